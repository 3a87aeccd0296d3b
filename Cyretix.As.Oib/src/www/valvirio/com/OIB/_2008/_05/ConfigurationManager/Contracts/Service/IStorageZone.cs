namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IStorageZone")]
    public interface IStorageZone
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/ge" +
            "t_ObjectType", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/ge" +
            "t_ObjectTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/ge" +
            "t_ObjectTypeConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_Name", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Name(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_Name", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Name(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_Comment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Comment(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_Comment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Comment(int nOID, string strComment, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_Path", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_PathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_PathConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Path(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_ExtensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionData(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_ExtensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionData(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_ExtensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/ge" +
            "t_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionSchema(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_ExtensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/se" +
            "t_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionSchema(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Cu" +
            "stomAttributesAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Cu" +
            "stomAttributesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Cu" +
            "stomAttributesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Cu" +
            "stomAttributesRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Cu" +
            "stomAttributesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Cu" +
            "stomAttributesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesRemove(int nOid, string key1, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Cu" +
            "stomAttributesClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Cu" +
            "stomAttributesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Cu" +
            "stomAttributesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Pr" +
            "edecessorsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Pr" +
            "edecessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Pr" +
            "edecessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Pr" +
            "edecessorsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Pr" +
            "edecessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Pr" +
            "edecessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Pr" +
            "edecessorsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Pr" +
            "edecessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Pr" +
            "edecessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Su" +
            "ccessorsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Su" +
            "ccessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Su" +
            "ccessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Su" +
            "ccessorsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Su" +
            "ccessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Su" +
            "ccessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Su" +
            "ccessorsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Su" +
            "ccessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Su" +
            "ccessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsClear(int nOid, ref int nVersion);

        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.StorageUnit IStorageZoneStorageUnitsAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IStorageZoneStorageUnitsRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IStorageZoneStorageUnitsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsSwap", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IStorageZoneStorageUnitsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsMove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IStorageZo" +
            "ne/IStorageZoneStorageUnitsMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void IStorageZoneStorageUnitsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
    }
}
