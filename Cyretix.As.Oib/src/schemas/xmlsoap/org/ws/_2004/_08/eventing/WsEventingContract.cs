using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NotificationManagerClient : System.ServiceModel.ClientBase<schemas.xmlsoap.org.ws._2004._08.eventing.INotificationManager>, schemas.xmlsoap.org.ws._2004._08.eventing.INotificationManager {
        public NotificationManagerClient() {
        }
        public NotificationManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public NotificationManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public NotificationManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public NotificationManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void CancelSubscription(System.Uri code, string reason, string culturename) {
            base.Channel.CancelSubscription(code, reason, culturename);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NotificationManagerSynchronousClient : System.ServiceModel.ClientBase<Cyretix.As.Oib.WS.Eventing.Contracts.Service.INotificationManagerSynchronous>, Cyretix.As.Oib.WS.Eventing.Contracts.Service.INotificationManagerSynchronous {
        public NotificationManagerSynchronousClient() {
        }
        public NotificationManagerSynchronousClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public NotificationManagerSynchronousClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public NotificationManagerSynchronousClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public NotificationManagerSynchronousClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void FireSubscription(System.ServiceModel.Channels.Message message) {
            base.Channel.FireSubscription(message);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubscribeRequest", WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", IsWrapped=true)]
    public class SubscribeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string MsgId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Subscribe Subscribe;
        
        public SubscribeRequest() {
        }
        
        public SubscribeRequest(string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Subscribe Subscribe) {
            this.SubscriptionTopic = SubscriptionTopic;
            this.Subscribe = Subscribe;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatusRequest", WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", IsWrapped=true)]
    public class GetStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.GetStatus GetStatusBody;
        
        public GetStatusRequest() {
        }
        
        public GetStatusRequest(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, Cyretix.As.Oib.WS.Eventing.Contracts.Data.GetStatus GetStatusBody) {
            this.Identifier = Identifier;
            this.GetStatusBody = GetStatusBody;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RenewRequest", WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", IsWrapped=true)]
    public class RenewRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier;

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Renew Renew;
        
        public RenewRequest() {
        }
        
        public RenewRequest(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, string SubscriptionTopic, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Renew Renew) {
            this.Identifier = Identifier;
            this.SubscriptionTopic = SubscriptionTopic;
            this.Renew = Renew;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnsubscribeRequest", WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", IsWrapped=true)]
    public class UnsubscribeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public System.ServiceModel.EndpointAddressAugust2004 Endpoint;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier;

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Unsubscribe UnsubscribeBody;

        public UnsubscribeRequest() {
        }
        
        public UnsubscribeRequest(System.ServiceModel.EndpointAddressAugust2004 Endpoint, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, string SubscriptionTopic, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Unsubscribe UnsubscribeBody) {
            this.Endpoint = Endpoint;
            this.Identifier = Identifier;
            this.SubscriptionTopic = SubscriptionTopic;
            this.UnsubscribeBody = UnsubscribeBody;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SubscriptionManagerClient : System.ServiceModel.ClientBase<schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager>, schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager {
        public SubscriptionManagerClient() {
        }
        public SubscriptionManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public SubscriptionManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public SubscriptionManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public SubscriptionManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public string[] GetAvailableSubscriptionTopics()
        {
            return this.Channel.GetAvailableSubscriptionTopics();
        }

        public void CreateSubscriptionTopic(string strTopic)
        {
            this.Channel.CreateSubscriptionTopic(strTopic);
        }

        public schemas.xmlsoap.org.ws._2004._08.eventing.Subscription[] GetSubscriptions(schemas.xmlsoap.org.ws._2004._08.eventing.SubscriptionDescriptor searchCriteria)
        {
            return this.Channel.GetSubscriptions(searchCriteria);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.SubscribeResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Subscribe(schemas.xmlsoap.org.ws._2004._08.eventing.SubscribeRequest request) {
            return base.Channel.Subscribe(request);
        }
        
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscribeResult Subscribe(string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Subscribe Subscribe1) {
            schemas.xmlsoap.org.ws._2004._08.eventing.SubscribeRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.SubscribeRequest();
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.Subscribe = Subscribe1;
            Cyretix.As.Oib.WS.Eventing.Contracts.Messages.SubscribeResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Subscribe(inValue);
            return retVal.Body;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.GetStatusResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.GetStatus(schemas.xmlsoap.org.ws._2004._08.eventing.GetStatusRequest request) {
            return base.Channel.GetStatus(request);
        }
        
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.GetStatusResult GetStatus(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, Cyretix.As.Oib.WS.Eventing.Contracts.Data.GetStatus GetStatusBody) {
            schemas.xmlsoap.org.ws._2004._08.eventing.GetStatusRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.GetStatusRequest();
            inValue.Identifier = Identifier;
            inValue.GetStatusBody = GetStatusBody;
            Cyretix.As.Oib.WS.Eventing.Contracts.Messages.GetStatusResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).GetStatus(inValue);
            return retVal.Body;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.RenewResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Renew(schemas.xmlsoap.org.ws._2004._08.eventing.RenewRequest request) {
            return base.Channel.Renew(request);
        }
        
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.RenewResult Renew(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, string SubscriptionTopic, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Renew Renew1) {
            schemas.xmlsoap.org.ws._2004._08.eventing.RenewRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.RenewRequest();
            inValue.Identifier = Identifier;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.Renew = Renew1;
            Cyretix.As.Oib.WS.Eventing.Contracts.Messages.RenewResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Renew(inValue);
            return retVal.Body;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.UnsubscribeResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Unsubscribe(schemas.xmlsoap.org.ws._2004._08.eventing.UnsubscribeRequest request) {
            return base.Channel.Unsubscribe(request);
        }
        
        public void Unsubscribe(System.ServiceModel.EndpointAddressAugust2004 Endpoint, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier, string SubscriptionTopic, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Unsubscribe UnsubscribeBody) {
            schemas.xmlsoap.org.ws._2004._08.eventing.UnsubscribeRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.UnsubscribeRequest();
            inValue.Endpoint = Endpoint;
            inValue.Identifier = Identifier;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.UnsubscribeBody = UnsubscribeBody;
            ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Unsubscribe(inValue);
        }

        /// <summary>
        /// This is called by current subscribers to temporarily pause the delivery of events for the subscription. 
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.PauseResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Pause(Cyretix.As.Oib.WS.Eventing.Contracts.Messages.PauseRequest request) {
            return base.Channel.Pause(request);
        }
        
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.PauseResult Pause(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Pause Pause1) {
            Cyretix.As.Oib.WS.Eventing.Contracts.Messages.PauseRequest inValue = new Cyretix.As.Oib.WS.Eventing.Contracts.Messages.PauseRequest();
            inValue.Body = Pause1;
            Cyretix.As.Oib.WS.Eventing.Contracts.Messages.PauseResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Pause(inValue);
            return retVal.Body;
        }

        /// <summary>
        /// This is called by current subscribers to resume the delivery of events to their endpoint.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.ResumeResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Resume(Cyretix.As.Oib.WS.Eventing.Contracts.Messages.ResumeRequest request) {
            return base.Channel.Resume(request);
        }
        
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.ResumeResult Resume(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Resume Resume1) {
            Cyretix.As.Oib.WS.Eventing.Contracts.Messages.ResumeRequest inValue = new Cyretix.As.Oib.WS.Eventing.Contracts.Messages.ResumeRequest();
            inValue.Body = Resume1;
            Cyretix.As.Oib.WS.Eventing.Contracts.Messages.ResumeResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Resume(inValue);
            return retVal.Body;
        }

        /// <summary>
        /// Get current UTC time on the service 
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.UtcTimeResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.GetServiceUtcTime(Cyretix.As.Oib.WS.Eventing.Contracts.Messages.UtcTimeRequest request) {
            return base.Channel.GetServiceUtcTime(request);
        }
        
        public System.DateTime GetServiceUtcTime() {
            Cyretix.As.Oib.WS.Eventing.Contracts.Messages.UtcTimeRequest inValue = new Cyretix.As.Oib.WS.Eventing.Contracts.Messages.UtcTimeRequest();
            Cyretix.As.Oib.WS.Eventing.Contracts.Messages.UtcTimeResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).GetServiceUtcTime(inValue);
            return retVal.UtcTime;
        }
    }
}
