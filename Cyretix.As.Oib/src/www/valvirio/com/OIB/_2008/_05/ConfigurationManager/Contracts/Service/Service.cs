namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IConfigurationManager")]
    public interface IConfigurationManager {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/Load", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/LoadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/LoadConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ConfigurationManager Load();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/LoadNi", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/LoadNiResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/LoadNiConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ConfigurationManager LoadNi();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/Save", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/SaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/SaveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        bool Save(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ConfigurationManager configurationManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectName", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectNameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string GetObjectName(int nOID, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType nOT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectId", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectIdConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        int GetObjectId(string strObjectName, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType nOT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObject", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base GetObject(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectIdByPath", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectIdByPathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetObjectIdByPathConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        int GetObjectIdByPath(string strObjectPath, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType nOT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetParent", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetParentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/GetParentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base GetParent(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base configurationObject);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/LoadExternalReferences", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/LoadExternalReferencesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IConfigurationManager/LoadExternalReferencesConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ExternalReferencesManager LoadExternalReferences();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IEnterprise")]
    public interface IEnterprise {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/get_ObjectType", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/get_ObjectTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/get_ObjectTypeConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Name", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Name(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Name", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Name(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Comment", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Comment(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Comment", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Comment(int nOID, string strComment, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Path", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_PathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_PathConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Path(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_ExtensionData", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionData(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_ExtensionData", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionData(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_ExtensionSchema", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionSchema(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_ExtensionSchema", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionSchema(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomAttributesAdd", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomAttributesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomAttributesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomAttributesRemove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomAttributesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomAttributesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesRemove(int nOid, string key1, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomAttributesClear", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomAttributesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomAttributesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/PredecessorsAdd", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/PredecessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/PredecessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/PredecessorsRemove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/PredecessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/PredecessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/PredecessorsClear", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/PredecessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/PredecessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/SuccessorsAdd", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/SuccessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/SuccessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/SuccessorsRemove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/SuccessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/SuccessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/SuccessorsClear", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/SuccessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/SuccessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesAdd", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Site SitesAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesRemove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SitesRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesClear", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SitesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesSwap", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SitesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesMove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IEnterprise/SitesMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SitesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
    }
}
