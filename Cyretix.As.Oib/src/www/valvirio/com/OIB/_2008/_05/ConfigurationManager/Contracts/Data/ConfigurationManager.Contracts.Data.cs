namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectType", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public enum ObjectType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkCell = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductionLine = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Area = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Site = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enterprise = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StorageZone = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StorageUnit = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalReferencesManager = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalReferences = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_1 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_2 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_3 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_4 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_5 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_6 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_7 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_8 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_9 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_10 = 19,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateType", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public enum UpdateType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateObject = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddList = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteList = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwapList = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearList = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoveList = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddDictionary = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteDictionary = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearDictionary = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddSet = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteSet = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearSet = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RearrangeList = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_1 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_2 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_3 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_4 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_5 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_6 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_7 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_8 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_9 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_10 = 22,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VarType", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public enum VarType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Int = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Double = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateTime = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        String = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bool = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReferenceType = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_1 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_2 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_3 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_4 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_5 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_6 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_7 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_8 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_9 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved_10 = 16,
    }
}
