namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClaimValueType", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
    public enum ClaimValueType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        String = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Double = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bool = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllowedValue = 3,
    }
}
