namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    using System.ServiceModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IArea")]
    public interface IArea {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBas" +
            "e/get_ObjectType", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase" +
            "/get_ObjectTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBas" +
            "e/get_ObjectTypeConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_Name", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Name" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Name(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_Name", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Name" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Name(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_Comment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Comm" +
            "entResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Comment(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_Comment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Comm" +
            "entResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Comment(int nOID, string strComment, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_Path", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Path" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_PathConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Path(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_ExtensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionData(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_ExtensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionData(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_ExtensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/get_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionSchema(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_ExtensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/set_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionSchema(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/CustomAttributesAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/CustomAttributesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/CustomAttributesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/CustomAttributesRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/CustomAttributesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/CustomAttributesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesRemove(int nOid, string key1, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/CustomAttributesClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/CustomAttributesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/CustomAttributesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/PredecessorsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/PredecessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/PredecessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/PredecessorsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/PredecessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/PredecessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/PredecessorsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/PredecessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/PredecessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/SuccessorsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Suc" +
            "cessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/SuccessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/SuccessorsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Suc" +
            "cessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/SuccessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/SuccessorsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Suc" +
            "cessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base" +
            "/SuccessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaPro" +
            "ductionLinesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ProductionLine IAreaProductionLinesAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaPro" +
            "ductionLinesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaProductionLinesRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaPro" +
            "ductionLinesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaProductionLinesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesSwap", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaPro" +
            "ductionLinesSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaProductionLinesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesMove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaPro" +
            "ductionLinesMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "ProductionLinesMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaProductionLinesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaWork" +
            "CellsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.WorkCell IAreaWorkCellsAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaWork" +
            "CellsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaWorkCellsRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaWork" +
            "CellsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaWorkCellsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsSwap", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaWork" +
            "CellsSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaWorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsMove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaWork" +
            "CellsMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "WorkCellsMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaWorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaStor" +
            "ageZonesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.StorageZone IAreaStorageZonesAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaStor" +
            "ageZonesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaStorageZonesRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaStor" +
            "ageZonesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaStorageZonesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesSwap", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaStor" +
            "ageZonesSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaStorageZonesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesMove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IAreaStor" +
            "ageZonesMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IArea/IArea" +
            "StorageZonesMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IAreaStorageZonesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
    }
}
