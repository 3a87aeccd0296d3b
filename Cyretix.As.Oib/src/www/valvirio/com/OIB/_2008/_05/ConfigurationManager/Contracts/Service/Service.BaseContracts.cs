namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service
{
    using System.ServiceModel;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName = "www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IPersistBase")]
    public interface IPersistBase
    {
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/get_O" +
            "bjectType", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/get_O" +
            "bjectTypeResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/get_O" +
            "bjectTypeConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDele" +
        "ted")]
    public interface IObjectDeleted
    {
        
        [OperationContractAttribute(IsOneWay=true, Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service\\ObjectDeleted")]
        void ObjectDeletedReport(ObjectDeletedReportRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectCrea" +
        "ted")]
    public interface IObjectCreated
    {
        
        [OperationContractAttribute(IsOneWay=true, Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service\\ObjectCreated")]
        void ObjectCreatedReport(ObjectCreatedReportRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDele" +
        "tedReceiver")]
    public interface IObjectDeletedReceiver
    {
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service\\ObjectDeleted", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IObjectDe" +
            "letedReceiver/ObjectDeletedReportResponse")]
        ObjectDeletedReportResponse ObjectDeletedReport(ObjectDeletedReportRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectC" +
        "reatedReceiver")]
    public interface IObjectCreatedReceiver
    {
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service\\ObjectCreated", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IObjectCr" + 
            "eatedReceiver/ObjectCreatedReportResponse")]
        ObjectCreatedReportResponse ObjectCreatedReport(ObjectCreatedReportRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IIsa95Base")]
    public interface IIsa95Base
    {
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/get_O" +
            "bjectType", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/get_O" +
            "bjectTypeResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IPersistBase/get_O" +
            "bjectTypeConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Nam" +
            "e", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Nam" +
            "eResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Nam" +
            "eConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Name(int nOID);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Nam" +
            "e", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Nam" +
            "eResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Nam" +
            "eConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Name(int nOID, string strName, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Com" +
            "ment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Com" +
            "mentResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Com" +
            "mentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Comment(int nOID);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Com" +
            "ment", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Com" +
            "mentResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Com" +
            "mentConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_Comment(int nOID, string strComment, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Pat" +
            "h", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Pat" +
            "hResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Pat" +
            "hConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_Path(int nOID);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Ext" +
            "ensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Ext" +
            "ensionDataResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Ext" +
            "ensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionData(int nOID);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Ext" +
            "ensionData", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Ext" +
            "ensionDataResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Ext" +
            "ensionDataConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionData(int nOID, string strName, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Ext" +
            "ensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Ext" +
            "ensionSchemaResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/get_Ext" +
            "ensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        string get_ExtensionSchema(int nOID);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Ext" +
            "ensionSchema", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Ext" +
            "ensionSchemaResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/set_Ext" +
            "ensionSchemaConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void set_ExtensionSchema(int nOID, string strName, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomA" +
            "ttributesAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomA" +
            "ttributesAddResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomA" +
            "ttributesAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomA" +
            "ttributesRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomA" +
            "ttributesRemoveResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomA" +
            "ttributesRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesRemove(int nOid, string key1, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomA" +
            "ttributesClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomA" +
            "ttributesClearResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/CustomA" +
            "ttributesClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void CustomAttributesClear(int nOid, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Predeces" +
            "sorsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Predeces" +
            "sorsAddResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Predeces" +
            "sorsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Predeces" +
            "sorsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Predeces" +
            "sorsRemoveResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Predeces" +
            "sorsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Predeces" +
            "sorsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Predeces" +
            "sorsClearResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Predeces" +
            "sorsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void PredecessorsClear(int nOid, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Success" +
            "orsAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Success" +
            "orsAddResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Success" +
            "orsAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Success" +
            "orsRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Success" +
            "orsRemoveResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Success" +
            "orsRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Success" +
            "orsClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Success" +
            "orsClearResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IIsa95Base/Success" +
            "orsClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void SuccessorsClear(int nOid, ref int nVersion);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IExternal" +
        "ReferencesManager")]
    public interface IExternalReferencesManager
    {
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "esManager/ReferencesOfClientAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "esManager/ReferencesOfClientAddResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "esManager/ReferencesOfClientAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ExternalReferences ReferencesOfClientAdd(int nOid, string key, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "esManager/ReferencesOfClientRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "esManager/ReferencesOfClientRemoveResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "esManager/ReferencesOfClientRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ReferencesOfClientRemove(int nOid, string key1, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "esManager/ReferencesOfClientClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "esManager/ReferencesOfClientClearResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "esManager/ReferencesOfClientClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void ReferencesOfClientClear(int nOid, ref int nVersion);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IExternal" +
        "References")]
    public interface IExternalReferences
    {
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "es/Isa95BaseAdd", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "es/Isa95BaseAddResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "es/Isa95BaseAddConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void Isa95BaseAdd(int nOid, int nIsa95BaseOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "es/Isa95BaseRemove", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "es/Isa95BaseRemoveResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "es/Isa95BaseRemoveConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void Isa95BaseRemove(int nOid, int nRemoveOID, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion);
        
        [OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "es/Isa95BaseClear", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "es/Isa95BaseClearResponse")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault), Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/IExternalReferenc" +
            "es/Isa95BaseClearConfigurationManagerFaultFault", Name="ConfigurationManagerFault", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
        void Isa95BaseClear(int nOid, ref int nVersion);
    }
}
