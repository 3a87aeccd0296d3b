namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IWor" +
        "kCell")]
    public interface IWorkCell {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersi" +
            "stBase/get_ObjectType", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersi" +
            "stBase/get_ObjectTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersi" +
            "stBase/get_ObjectTypeConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_Name", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Name(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_Name", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_NameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_NameConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Name(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_Comment", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Comment(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_Comment", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_CommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_CommentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Comment(int nOID, string strComment, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_Path", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_PathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_PathConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Path(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_ExtensionData", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionData(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_ExtensionData", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_ExtensionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_ExtensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionData(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_ExtensionSchema", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/get_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionSchema(int nOID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_ExtensionSchema", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_ExtensionSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/set_ExtensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionSchema(int nOID, string strName, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/CustomAttributesAdd", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/CustomAttributesAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/CustomAttributesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/CustomAttributesRemove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/CustomAttributesRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/CustomAttributesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesRemove(int nOid, string key1, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/CustomAttributesClear", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/CustomAttributesClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/CustomAttributesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/PredecessorsAdd", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/PredecessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/PredecessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/PredecessorsRemove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/PredecessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/PredecessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/PredecessorsClear", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/PredecessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/PredecessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/SuccessorsAdd", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/SuccessorsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/SuccessorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/SuccessorsRemove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/SuccessorsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/SuccessorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/SuccessorsClear", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/SuccessorsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95" +
            "Base/SuccessorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsAdd", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.WorkCell WorkCellsAdd(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsRemove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void WorkCellsRemove(int nOid, int nIndex, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsClear", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void WorkCellsClear(int nOid, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsSwap", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsSwapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsSwapConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void WorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsMove", ReplyAction="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsMoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IWork" +
            "Cell/WorkCellsMoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void WorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
    }
}

namespace www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Service {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2008._05.ServiceLocator.Contracts.Service.IServic" +
        "eLocator")]
    public interface IServiceLocator {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/RegisterService", ReplyAction="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/RegisterServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceLocatorFault), Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/RegisterServiceServiceLocatorFaultFault", Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription RegisterService(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/UnregisterService", ReplyAction="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/UnregisterServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceLocatorFault), Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/UnregisterServiceServiceLocatorFaultFault", Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
        void UnregisterService(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/GetAllServices", ReplyAction="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/GetAllServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceLocatorFault), Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/GetAllServicesServiceLocatorFaultFault", Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription[] GetAllServices();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/GetServices", ReplyAction="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/GetServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceLocatorFault), Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/GetServicesServiceLocatorFaultFault", Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription[] GetServices(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base configuredObject);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/FindServices", ReplyAction="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/FindServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceLocatorFault), Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/FindServicesServiceLocatorFaultFault", Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription[] FindServices(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceMatchCriteria description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/Save", ReplyAction="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/SaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceLocatorFault), Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/SaveServiceLocatorFaultFault", Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
        void Save(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/GetServicesWithoutParents", ReplyAction="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/GetServicesWithoutParentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceLocatorFault), Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/GetServicesWithoutParentsServiceLocatorFaultFault", Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription[] GetServicesWithoutParents(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base configuredObject);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/SaveServiceDescription", ReplyAction="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/SaveServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceLocatorFault), Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/SaveServiceDescriptionServiceLocatorFaultFault", Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
        void SaveServiceDescription(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/SaveServiceDescription2", ReplyAction="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/SaveServiceDescription2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceLocatorFault), Action="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service/IServiceL" +
            "ocator/SaveServiceDescription2ServiceLocatorFaultFault", Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
        void SaveServiceDescription2(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description, bool allowConfigurationOverwrite);
    }
}

namespace www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueueStatus", Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public enum QueueStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 1,
    }
}
