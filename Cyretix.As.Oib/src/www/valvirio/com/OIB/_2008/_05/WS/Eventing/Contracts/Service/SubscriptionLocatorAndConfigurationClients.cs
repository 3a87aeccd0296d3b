namespace www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SubscriptionManagerOneWayClient : System.ServiceModel.ClientBase<ISubscriptionManagerOneWay>, ISubscriptionManagerOneWay {
        
        public SubscriptionManagerOneWayClient() {
        }

        public SubscriptionManagerOneWayClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public SubscriptionManagerOneWayClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public SubscriptionManagerOneWayClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public SubscriptionManagerOneWayClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public void CreateSubscriptionTopic(string strTopic) {
            base.Channel.CreateSubscriptionTopic(strTopic);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay.Subscribe(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.SubscribeOneWayRequest request) {
            base.Channel.Subscribe(request);
        }

        public void Subscribe(string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Subscribe Subscribe1) {
            www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.SubscribeOneWayRequest inValue = new www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.SubscribeOneWayRequest();
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.Subscribe = Subscribe1;
            ((www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay)(this)).Subscribe(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay.Renew(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.RenewOneWayRequest request) {
            base.Channel.Renew(request);
        }

        public void Renew(string SubscriptionTopic, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Renew Renew1) {
            www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.RenewOneWayRequest inValue = new www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.RenewOneWayRequest();
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.Identifier = Identifier;
            inValue.Renew = Renew1;
            ((www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay)(this)).Renew(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay.Unsubscribe(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.UnsubscribeOneWayRequest request) {
            base.Channel.Unsubscribe(request);
        }

        public void Unsubscribe(System.ServiceModel.EndpointAddressAugust2004 Endpoint, string SubscriptionTopic, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Unsubscribe UnsubscribeBody) {
            www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.UnsubscribeOneWayRequest inValue = new www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.UnsubscribeOneWayRequest();
            inValue.Endpoint = Endpoint;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.Identifier = Identifier;
            inValue.UnsubscribeBody = UnsubscribeBody;
            ((www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay)(this)).Unsubscribe(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay.Pause(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.PauseOneWayRequest request) {
            base.Channel.Pause(request);
        }

        public void Pause(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Pause Pause1) {
            www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.PauseOneWayRequest inValue = new www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.PauseOneWayRequest();
            inValue.Pause = Pause1;
            ((www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay)(this)).Pause(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay.Resume(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ResumeOneWayRequest request) {
            base.Channel.Resume(request);
        }

        public void Resume(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Resume Resume1) {
            www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ResumeOneWayRequest inValue = new www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ResumeOneWayRequest();
            inValue.Resume = Resume1;
            ((www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.ISubscriptionManagerOneWay)(this)).Resume(inValue);
        }
    }
}

namespace www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Service {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceLocatorClient : System.ServiceModel.ClientBase<IServiceLocator>, IServiceLocator {
        
        public ServiceLocatorClient() {
        }

        public ServiceLocatorClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public ServiceLocatorClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public ServiceLocatorClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public ServiceLocatorClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription RegisterService(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description) {
            return base.Channel.RegisterService(description);
        }

        public void UnregisterService(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description) {
            base.Channel.UnregisterService(description);
        }

        public www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription[] GetAllServices() {
            return base.Channel.GetAllServices();
        }

        public www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription[] GetServices(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base configuredObject) {
            return base.Channel.GetServices(configuredObject);
        }

        public www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription[] FindServices(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceMatchCriteria description) {
            return base.Channel.FindServices(description);
        }

        public void Save(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description) {
            base.Channel.Save(description);
        }

        public www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription[] GetServicesWithoutParents(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base configuredObject) {
            return base.Channel.GetServicesWithoutParents(configuredObject);
        }

        public void SaveServiceDescription(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description) {
            base.Channel.SaveServiceDescription(description);
        }

        public void SaveServiceDescription2(www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data.ServiceDescription description, bool allowConfigurationOverwrite) {
            base.Channel.SaveServiceDescription2(description, allowConfigurationOverwrite);
        }
    }
}

namespace www.valvirio.com.OIB._2008._05.ServiceLocator.Contracts.Data {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceDescription", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
    public class ServiceDescription : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base[] ConfigurationsField;
        
        private string DescriptionField;
        
        private bool GroupedField;
        
        private System.Nullable<int> IDField;
        
        private System.Uri[] MetadataEndpointsField;
        
        private string ProductField;

        private string ServiceNameField;
        
        private string ServiceVersionField;
        
        private System.Nullable<int> VersionField;

        private string EquipmentConnectorEndpointField;

        private www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base ConfigurationField;

        private int FactoryElementIdField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base[] Configurations {
            get {
                return this.ConfigurationsField;
            }
            set {
                this.ConfigurationsField = value;
            }
        }

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool Grouped {
            get {
                return this.GroupedField;
            }
            set {
                this.GroupedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Uri[] MetadataEndpoints {
            get {
                return this.MetadataEndpointsField;
            }
            set {
                this.MetadataEndpointsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Product {
            get {
                return this.ProductField;
            }
            set {
                this.ProductField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ServiceName {
            get {
                return this.ServiceNameField;
            }
            set {
                this.ServiceNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ServiceVersion {
            get {
                return this.ServiceVersionField;
            }
            set {
                this.ServiceVersionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string EquipmentConnectorEndpoint {
            get {
                return this.EquipmentConnectorEndpointField;
            }
            set {
                this.EquipmentConnectorEndpointField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base Configuration {
            get {
                return this.ConfigurationField;
            }
            set {
                this.ConfigurationField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public int FactoryElementId {
            get {
                return this.FactoryElementIdField;
            }
            set {
                this.FactoryElementIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceMatchCriteria", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
    public class ServiceMatchCriteria : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string EndpointField;
        
        private bool GroupedField;
        
        private string ProductField;
        
        private string ServiceNameField;
        
        private string ServiceVersionField;
        
        private System.Collections.Generic.Dictionary<string, string> CustomPropertiesField;
        
        private string SIPLACEProDBIdField;
        
        private int SIPLACEProOIDField;
        
        private string SIPLACEProObjectTypeField;
        
        private string SIPLACEProPathField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Endpoint {
            get {
                return this.EndpointField;
            }
            set {
                this.EndpointField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Grouped {
            get {
                return this.GroupedField;
            }
            set {
                this.GroupedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Product {
            get {
                return this.ProductField;
            }
            set {
                this.ProductField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceName {
            get {
                return this.ServiceNameField;
            }
            set {
                this.ServiceNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceVersion {
            get {
                return this.ServiceVersionField;
            }
            set {
                this.ServiceVersionField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.Collections.Generic.Dictionary<string, string> CustomProperties {
            get {
                return this.CustomPropertiesField;
            }
            set {
                this.CustomPropertiesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string SIPLACEProDBId {
            get {
                return this.SIPLACEProDBIdField;
            }
            set {
                this.SIPLACEProDBIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int SIPLACEProOID {
            get {
                return this.SIPLACEProOIDField;
            }
            set {
                this.SIPLACEProOIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string SIPLACEProObjectType {
            get {
                return this.SIPLACEProObjectTypeField;
            }
            set {
                this.SIPLACEProObjectTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string SIPLACEProPath {
            get {
                return this.SIPLACEProPathField;
            }
            set {
                this.SIPLACEProPathField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocatorFault", Namespace="http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
    public class ServiceLocatorFault : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ErrorCodeField;
        
        private string ExtendedMessageField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtendedMessage {
            get {
                return this.ExtendedMessageField;
            }
            set {
                this.ExtendedMessageField = value;
            }
        }
    }
}

namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PersistBaseClient : System.ServiceModel.ClientBase<IPersistBase>, IPersistBase {
        
        public PersistBaseClient() {
        }
        
        public PersistBaseClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PersistBaseClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersistBaseClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersistBaseClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID) {
            return base.Channel.get_ObjectType(nOID);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Isa95BaseClient : System.ServiceModel.ClientBase<IIsa95Base>, IIsa95Base {
        
        public Isa95BaseClient() {
        }
        
        public Isa95BaseClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Isa95BaseClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Isa95BaseClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Isa95BaseClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID) {
            return base.Channel.get_ObjectType(nOID);
        }
        
        public string get_Name(int nOID) {
            return base.Channel.get_Name(nOID);
        }
        
        public void set_Name(int nOID, string strName, ref int nVersion) {
            base.Channel.set_Name(nOID, strName, ref nVersion);
        }
        
        public string get_Comment(int nOID) {
            return base.Channel.get_Comment(nOID);
        }
        
        public void set_Comment(int nOID, string strComment, ref int nVersion) {
            base.Channel.set_Comment(nOID, strComment, ref nVersion);
        }
        
        public string get_Path(int nOID) {
            return base.Channel.get_Path(nOID);
        }
        
        public string get_ExtensionData(int nOID) {
            return base.Channel.get_ExtensionData(nOID);
        }
        
        public void set_ExtensionData(int nOID, string strName, ref int nVersion) {
            base.Channel.set_ExtensionData(nOID, strName, ref nVersion);
        }
        
        public string get_ExtensionSchema(int nOID) {
            return base.Channel.get_ExtensionSchema(nOID);
        }
        
        public void set_ExtensionSchema(int nOID, string strName, ref int nVersion) {
            base.Channel.set_ExtensionSchema(nOID, strName, ref nVersion);
        }

        public void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion) {
            base.Channel.CustomAttributesAdd(nOid, key, value, ref nVersion);
        }

        public void CustomAttributesRemove(int nOid, string key1, ref int nVersion) {
            base.Channel.CustomAttributesRemove(nOid, key1, ref nVersion);
        }
        
        public void CustomAttributesClear(int nOid, ref int nVersion) {
            base.Channel.CustomAttributesClear(nOid, ref nVersion);
        }
        
        public void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion) {
            base.Channel.PredecessorsAdd(nOid, nPredecessorOid, type, ref nVersion);
        }
        
        public void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion) {
            base.Channel.PredecessorsRemove(nOid, nRemoveOID, ref nVersion);
        }
        
        public void PredecessorsClear(int nOid, ref int nVersion) {
            base.Channel.PredecessorsClear(nOid, ref nVersion);
        }
        
        public void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion) {
            base.Channel.SuccessorsAdd(nOid, nSuccessorOid, type, ref nVersion);
        }
        
        public void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion) {
            base.Channel.SuccessorsRemove(nOid, nRemoveOID, ref nVersion);
        }
        
        public void SuccessorsClear(int nOid, ref int nVersion) {
            base.Channel.SuccessorsClear(nOid, ref nVersion);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AreaClient : System.ServiceModel.ClientBase<IArea>, IArea {
        
        public AreaClient() {
        }
        
        public AreaClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AreaClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AreaClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AreaClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID) {
            return base.Channel.get_ObjectType(nOID);
        }
        
        public string get_Name(int nOID) {
            return base.Channel.get_Name(nOID);
        }
        
        public void set_Name(int nOID, string strName, ref int nVersion) {
            base.Channel.set_Name(nOID, strName, ref nVersion);
        }
        
        public string get_Comment(int nOID) {
            return base.Channel.get_Comment(nOID);
        }
        
        public void set_Comment(int nOID, string strComment, ref int nVersion) {
            base.Channel.set_Comment(nOID, strComment, ref nVersion);
        }
        
        public string get_Path(int nOID) {
            return base.Channel.get_Path(nOID);
        }
        
        public string get_ExtensionData(int nOID) {
            return base.Channel.get_ExtensionData(nOID);
        }
        
        public void set_ExtensionData(int nOID, string strName, ref int nVersion) {
            base.Channel.set_ExtensionData(nOID, strName, ref nVersion);
        }
        
        public string get_ExtensionSchema(int nOID) {
            return base.Channel.get_ExtensionSchema(nOID);
        }
        
        public void set_ExtensionSchema(int nOID, string strName, ref int nVersion) {
            base.Channel.set_ExtensionSchema(nOID, strName, ref nVersion);
        }
        
        public void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion) {
            base.Channel.CustomAttributesAdd(nOid, key, value, ref nVersion);
        }
        
        public void CustomAttributesRemove(int nOid, string key1, ref int nVersion) {
            base.Channel.CustomAttributesRemove(nOid, key1, ref nVersion);
        }
        
        public void CustomAttributesClear(int nOid, ref int nVersion) {
            base.Channel.CustomAttributesClear(nOid, ref nVersion);
        }
        
        public void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion) {
            base.Channel.PredecessorsAdd(nOid, nPredecessorOid, type, ref nVersion);
        }
        
        public void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion) {
            base.Channel.PredecessorsRemove(nOid, nRemoveOID, ref nVersion);
        }
        
        public void PredecessorsClear(int nOid, ref int nVersion) {
            base.Channel.PredecessorsClear(nOid, ref nVersion);
        }
        
        public void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion) {
            base.Channel.SuccessorsAdd(nOid, nSuccessorOid, type, ref nVersion);
        }
        
        public void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion) {
            base.Channel.SuccessorsRemove(nOid, nRemoveOID, ref nVersion);
        }
        
        public void SuccessorsClear(int nOid, ref int nVersion) {
            base.Channel.SuccessorsClear(nOid, ref nVersion);
        }

        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ProductionLine IAreaProductionLinesAdd(int nOid, ref int nVersion) {
            return base.Channel.IAreaProductionLinesAdd(nOid, ref nVersion);
        }
        
        public void IAreaProductionLinesRemove(int nOid, int nIndex, ref int nVersion) {
            base.Channel.IAreaProductionLinesRemove(nOid, nIndex, ref nVersion);
        }
        
        public void IAreaProductionLinesClear(int nOid, ref int nVersion) {
            base.Channel.IAreaProductionLinesClear(nOid, ref nVersion);
        }
        
        public void IAreaProductionLinesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion) {
            base.Channel.IAreaProductionLinesSwap(nOid, nIndex1, nIndex2, ref nVersion);
        }
        
        public void IAreaProductionLinesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion) {
            base.Channel.IAreaProductionLinesMove(nOid, nIndexFrom, nIndexTo, ref nVersion);
        }

        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.WorkCell IAreaWorkCellsAdd(int nOid, ref int nVersion) {
            return base.Channel.IAreaWorkCellsAdd(nOid, ref nVersion);
        }
        
        public void IAreaWorkCellsRemove(int nOid, int nIndex, ref int nVersion) {
            base.Channel.IAreaWorkCellsRemove(nOid, nIndex, ref nVersion);
        }
        
        public void IAreaWorkCellsClear(int nOid, ref int nVersion) {
            base.Channel.IAreaWorkCellsClear(nOid, ref nVersion);
        }
        
        public void IAreaWorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion) {
            base.Channel.IAreaWorkCellsSwap(nOid, nIndex1, nIndex2, ref nVersion);
        }
        
        public void IAreaWorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion) {
            base.Channel.IAreaWorkCellsMove(nOid, nIndexFrom, nIndexTo, ref nVersion);
        }

        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.StorageZone IAreaStorageZonesAdd(int nOid, ref int nVersion) {
            return base.Channel.IAreaStorageZonesAdd(nOid, ref nVersion);
        }
        
        public void IAreaStorageZonesRemove(int nOid, int nIndex, ref int nVersion) {
            base.Channel.IAreaStorageZonesRemove(nOid, nIndex, ref nVersion);
        }
        
        public void IAreaStorageZonesClear(int nOid, ref int nVersion) {
            base.Channel.IAreaStorageZonesClear(nOid, ref nVersion);
        }
        
        public void IAreaStorageZonesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion) {
            base.Channel.IAreaStorageZonesSwap(nOid, nIndex1, nIndex2, ref nVersion);
        }
        
        public void IAreaStorageZonesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion) {
            base.Channel.IAreaStorageZonesMove(nOid, nIndexFrom, nIndexTo, ref nVersion);
        }
    }
}
