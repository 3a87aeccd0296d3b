namespace www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueueOfQueuedMessagefDZL9Gpu", Namespace="http://schemas.datacontract.org/2004/07/System.Collections.Generic")]
    public class QueueOfQueuedMessagefDZL9Gpu : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.QueuedMessage[] _arrayField;
        
        private int _headField;
        
        private int _sizeField;
        
        private int _tailField;
        
        private int _versionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.QueuedMessage[] _array {
            get {
                return this._arrayField;
            }
            set {
                this._arrayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _head {
            get {
                return this._headField;
            }
            set {
                this._headField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _size {
            get {
                return this._sizeField;
            }
            set {
                this._sizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _tail {
            get {
                return this._tailField;
            }
            set {
                this._tailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _version {
            get {
                return this._versionField;
            }
            set {
                this._versionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BatchSendRequest", WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", IsWrapped=true)]
    public class BatchSendRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public string[] BatchDataBody;
        
        public BatchSendRequest() {
        }
        
        public BatchSendRequest(string SubscriptionTopic, string[] BatchDataBody) {
            this.SubscriptionTopic = SubscriptionTopic;
            this.BatchDataBody = BatchDataBody;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EventingAdministrationClient : System.ServiceModel.ClientBase<IEventingAdministration>, IEventingAdministration {
        
        public EventingAdministrationClient() {
        }
        
        public EventingAdministrationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EventingAdministrationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EventingAdministrationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EventingAdministrationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.Dictionary<System.ServiceModel.EndpointAddressAugust2004, www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue> GetAllQueues() {
            return base.Channel.GetAllQueues();
        }
        
        public System.Collections.Generic.Dictionary<System.ServiceModel.EndpointAddressAugust2004, www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue> GetLiveQueues() {
            return base.Channel.GetLiveQueues();
        }
        
        public void RestartQueue(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue queue) {
            base.Channel.RestartQueue(queue);
        }
        
        public void RemoveMessage(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.QueuedMessage message) {
            base.Channel.RemoveMessage(message);
        }
        
        public void PauseQueue(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue queue) {
            base.Channel.PauseQueue(queue);
        }
        
        public void ResumeQueue(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue queue) {
            base.Channel.ResumeQueue(queue);
        }
        
        public www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue GetReceiverQueue(string strEndpoint) {
            return base.Channel.GetReceiverQueue(strEndpoint);
        }
        
        public int CheckAlive() {
            return base.Channel.CheckAlive();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RequestResponseClient : System.ServiceModel.ClientBase<IRequestResponse>, IRequestResponse {
        
        public RequestResponseClient() {
        }
        
        public RequestResponseClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RequestResponseClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RequestResponseClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RequestResponseClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void RequestResponse(System.ServiceModel.Channels.Message request) {
            base.Channel.RequestResponse(request);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubscribeOneWayRequest", WrapperNamespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message", IsWrapped=true)]
    public class SubscribeOneWayRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string MsgId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Subscribe Subscribe;
        
        public SubscribeOneWayRequest() {
        }
        
        public SubscribeOneWayRequest(string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Subscribe Subscribe) {
            this.SubscriptionTopic = SubscriptionTopic;
            this.Subscribe = Subscribe;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RenewOneWayRequest", WrapperNamespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message", IsWrapped=true)]
    public class RenewOneWayRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Renew Renew;
        
        public RenewOneWayRequest() {
        }
        
        public RenewOneWayRequest(string SubscriptionTopic, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Renew Renew) {
            this.SubscriptionTopic = SubscriptionTopic;
            this.Identifier = Identifier;
            this.Renew = Renew;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnsubscribeOneWayRequest", WrapperNamespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message", IsWrapped=true)]
    public class UnsubscribeOneWayRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public System.ServiceModel.EndpointAddressAugust2004 Endpoint;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Unsubscribe UnsubscribeBody;
        
        public UnsubscribeOneWayRequest() {
        }
        
        public UnsubscribeOneWayRequest(System.ServiceModel.EndpointAddressAugust2004 Endpoint, string SubscriptionTopic, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Unsubscribe UnsubscribeBody) {
            this.Endpoint = Endpoint;
            this.SubscriptionTopic = SubscriptionTopic;
            this.Identifier = Identifier;
            this.UnsubscribeBody = UnsubscribeBody;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PauseOneWayRequest", WrapperNamespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message", IsWrapped=true)]
    public class PauseOneWayRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Pause Pause;
        
        public PauseOneWayRequest() {
        }
        
        public PauseOneWayRequest(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Pause Pause) {
            this.Pause = Pause;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResumeOneWayRequest", WrapperNamespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message", IsWrapped=true)]
    public class ResumeOneWayRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Resume Resume;
        
        public ResumeOneWayRequest() {
        }
        
        public ResumeOneWayRequest(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Resume Resume) {
            this.Resume = Resume;
        }
    }
}
