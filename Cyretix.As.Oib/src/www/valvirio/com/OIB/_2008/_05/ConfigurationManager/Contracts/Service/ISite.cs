namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service." +
        "ISite")]
    public interface ISite {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBa" +
            "se/get_ObjectType", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBa" +
            "se/get_ObjectTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBa" +
            "se/get_ObjectTypeConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_Name", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Name(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_Name", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Name(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_Comment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Comment(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_Comment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Comment(int nOID, string strComment, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_Path", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_PathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_PathConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Path(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_ExtensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionData(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_ExtensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionData(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_ExtensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/get_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionSchema(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_ExtensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/set_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionSchema(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/CustomAttributesAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/CustomAttributesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/CustomAttributesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/CustomAttributesRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/CustomAttributesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/CustomAttributesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesRemove(int nOid, string key1, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/CustomAttributesClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/CustomAttributesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/CustomAttributesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/PredecessorsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/PredecessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/PredecessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/PredecessorsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/PredecessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/PredecessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/PredecessorsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/PredecessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/PredecessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/SuccessorsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/SuccessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/SuccessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/SuccessorsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/SuccessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/SuccessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/SuccessorsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/SuccessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95B" +
            "ase/SuccessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.WorkCell ISiteWorkCellsAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteWorkCellsRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteWorkCellsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsSwap", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteWorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsMove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteWorkCellsMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteWorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ProductionLine ISiteProductionLinesAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteProductionLinesRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteProductionLinesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesSwap", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteProductionLinesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesMove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteProductionLinesMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteProductionLinesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Area ISiteAreasAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteAreasRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteAreasClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasSwap", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteAreasSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasMove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ISite/IS" +
            "iteAreasMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ISiteAreasMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
    }
}
