namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IProductionLin" +
        "e")]
    public interface IProductionLine {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/g" +
            "et_ObjectType", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/g" +
            "et_ObjectTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/g" +
            "et_ObjectTypeConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_Name", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Name(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_Name", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Name(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_Comment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Comment(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_Comment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Comment(int nOID, string strComment, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_Path", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_PathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_PathConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Path(int nOID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_ExtensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionData(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_ExtensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionData(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_ExtensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "get_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionSchema(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_ExtensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "set_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionSchema(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "CustomAttributesAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "CustomAttributesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "CustomAttributesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "CustomAttributesRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "CustomAttributesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "CustomAttributesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesRemove(int nOid, string key1, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "CustomAttributesClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "CustomAttributesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "CustomAttributesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "PredecessorsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "PredecessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "PredecessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "PredecessorsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "PredecessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "PredecessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "PredecessorsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "PredecessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "PredecessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "SuccessorsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "SuccessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "SuccessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "SuccessorsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "SuccessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "SuccessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "SuccessorsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "SuccessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/" +
            "SuccessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.WorkCell IProductionLineWorkCellsAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IProductionLineWorkCellsRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IProductionLineWorkCellsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsSwap", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IProductionLineWorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsMove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IProductionLine" +
            "/IProductionLineWorkCellsMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IProductionLineWorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
    }
}
