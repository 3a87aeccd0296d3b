/*
 * Client-side WCF contracts for a WS-Eventing (August 2004) subscription manager: message
 * contracts that split each request into SOAP headers and a wrapped body, a ClientBase proxy, and
 * data contracts for subscription updates and receiver queue status. A caller uses a public proxy
 * method, which fills a request wrapper and calls the matching explicit ISubscriptionManager
 * member through an interface cast. That member hands the wrapper to base.Channel, and the reply
 * wrapper is unwrapped to its single result member. Operations without wrappers go straight to the
 * channel, which ClientBase builds from the binding and address, or configuration entry, given to
 * the constructor.
 */
namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RenewRequest", WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", IsWrapped=true)]
    public partial class RenewRequest {
        
        /// <summary>
        /// Sent as a SOAP header in the eventing namespace rather than in the body, so the service
        /// reads it from the message headers; its qualified name is this field's name plus that
        /// namespace.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Identifier Identifier;
        
        /// <summary>
        /// Also a header, but qualified by a second namespace, separate from the eventing one;
        /// changing this string changes the header's qualified name on the wire, and a receiver
        /// expecting the old name will not bind the value.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        /// <summary>
        /// The only body member; with IsWrapped set it is written inside a RenewRequest wrapper
        /// element, and since no Name is given the element takes the field name, so renaming the
        /// field changes the message.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Renew Renew;
        
        /// <summary>
        /// Leaves all three members null; callers that use this constructor, as the proxy's Renew
        /// method does, assign each field before the request is sent.
        /// </summary>
        public RenewRequest() {
        }
        
        /// <summary>
        /// Sets the same three members the proxy's Renew method assigns one by one, so either path
        /// yields an identical request.
        /// </summary>
        public RenewRequest(schemas.xmlsoap.org.ws._2004._08.eventing.Identifier Identifier, string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Renew Renew) {
            this.Identifier = Identifier;
            this.SubscriptionTopic = SubscriptionTopic;
            this.Renew = Renew;
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="SubscribeRequest", WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", IsWrapped=true)]
    public partial class SubscribeRequest {
        
        /// <summary>
        /// Message identifier header in the same secondary namespace as SubscriptionTopic;
        /// Subscribe requests carry it where Renew and Unsubscribe carry the Identifier header
        /// instead.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string MsgId;
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        /// <summary>
        /// Wrapped inside a SubscribeRequest element in the eventing namespace; Order=0 makes it
        /// the first body element, which only matters once more body members are added.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Subscribe Subscribe;
        
        /// <summary>
        /// Leaves MsgId, topic and body null; the proxy's Subscribe method fills them afterwards.
        /// </summary>
        public SubscribeRequest() {
        }
        
        public SubscribeRequest(string MsgId, string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Subscribe Subscribe) {
            this.MsgId = MsgId;
            this.SubscriptionTopic = SubscriptionTopic;
            this.Subscribe = Subscribe;
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="UnsubscribeRequest", WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", IsWrapped=true)]
    public partial class UnsubscribeRequest {
        
        /// <summary>
        /// EndpointAddressAugust2004 wraps an EndpointAddress so that it serializes in the
        /// WS-Addressing August 2004 form; it travels as a header next to the Identifier.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public System.ServiceModel.EndpointAddressAugust2004 Endpoint;
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Identifier Identifier;
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        /// <summary>
        /// With no Name given, the element name comes from the field name, so the body is written
        /// as UnsubscribeBody inside the UnsubscribeRequest wrapper; renaming the field changes
        /// what the service receives.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Unsubscribe UnsubscribeBody;
        
        public UnsubscribeRequest() {
        }
        
        /// <summary>
        /// Takes the four members in the same order the proxy's Unsubscribe method receives them.
        /// </summary>
        public UnsubscribeRequest(System.ServiceModel.EndpointAddressAugust2004 Endpoint, schemas.xmlsoap.org.ws._2004._08.eventing.Identifier Identifier, string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Unsubscribe UnsubscribeBody) {
            this.Endpoint = Endpoint;
            this.Identifier = Identifier;
            this.SubscriptionTopic = SubscriptionTopic;
            this.UnsubscribeBody = UnsubscribeBody;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SubscriptionManagerClient : System.ServiceModel.ClientBase<ISubscriptionManager>, ISubscriptionManager {
        
        /// <summary>
        /// ClientBase reads the client endpoint for ISubscriptionManager from application
        /// configuration instead of taking a binding and address from the caller.
        /// </summary>
        public SubscriptionManagerClient() {
        }
        
        /// <summary>
        /// Picks a named endpoint element from configuration, so several endpoints for the same
        /// contract can coexist and be chosen by name.
        /// </summary>
        public SubscriptionManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Uses the named configuration for binding and behaviours but replaces its address with
        /// remoteAddress, given as a URI string.
        /// </summary>
        public SubscriptionManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SubscriptionManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration at all: binding and address come entirely from the caller, which
        /// suits code that builds them at run time.
        /// </summary>
        public SubscriptionManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Pass-through operation with no wrapper; nothing here catches, so exceptions from the
        /// channel, such as faults or communication errors, reach the caller unchanged.
        /// </summary>
        public void CreateSubscriptionTopic(string strTopic) {
            base.Channel.CreateSubscriptionTopic(strTopic);
        }
        
        /// <summary>
        /// Returns whatever array the channel produces, with no check; a null or empty result is
        /// passed on as it is.
        /// </summary>
        public string[] GetAvailableSubscriptionTopics() {
            return base.Channel.GetAvailableSubscriptionTopics();
        }
        
        /// <summary>
        /// Explicit ISubscriptionManager member that carries the full message contract;
        /// EditorBrowsable Advanced hides it from editor completion lists, and the public overload
        /// below is what callers normally use.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        schemas.xmlsoap.org.ws._2004._08.eventing.UtcTimeResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.GetServiceUtcTime(schemas.xmlsoap.org.ws._2004._08.eventing.UtcTimeRequest request) {
            return base.Channel.GetServiceUtcTime(request);
        }
        
        /// <summary>
        /// Builds an empty UtcTimeRequest, since the operation takes no arguments, and returns only
        /// UtcTimeResult from the reply wrapper.
        /// </summary>
        public System.DateTime GetServiceUtcTime() {
            schemas.xmlsoap.org.ws._2004._08.eventing.UtcTimeRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.UtcTimeRequest();
            // Casting this to ISubscriptionManager is how the explicit member is reached; it is
            // not callable through the class type, and the public overload has a different
            // signature.
            schemas.xmlsoap.org.ws._2004._08.eventing.UtcTimeResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).GetServiceUtcTime(inValue);
            return retVal.UtcTimeResult;
        }
        
        /// <summary>
        /// Receives a GetStatusRequest already carrying the Identifier header and the GetStatusBody
        /// body and forwards it unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        schemas.xmlsoap.org.ws._2004._08.eventing.GetStatusResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.GetStatus(schemas.xmlsoap.org.ws._2004._08.eventing.GetStatusRequest request) {
            return base.Channel.GetStatus(request);
        }
        
        /// <summary>
        /// Copies Identifier into the request header and GetStatusBody into its body, sends through
        /// the interface member, and unwraps GetStatusResponse1 from the reply.
        /// </summary>
        public schemas.xmlsoap.org.ws._2004._08.eventing.GetStatusResult GetStatus(schemas.xmlsoap.org.ws._2004._08.eventing.Identifier Identifier, schemas.xmlsoap.org.ws._2004._08.eventing.GetStatus GetStatusBody) {
            schemas.xmlsoap.org.ws._2004._08.eventing.GetStatusRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.GetStatusRequest();
            inValue.Identifier = Identifier;
            inValue.GetStatusBody = GetStatusBody;
            schemas.xmlsoap.org.ws._2004._08.eventing.GetStatusResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).GetStatus(inValue);
            return retVal.GetStatusResponse1;
        }
        
        /// <summary>
        /// Any filtering by searchCriteria happens on the service side; the proxy adds nothing
        /// before or after the channel call.
        /// </summary>
        public schemas.xmlsoap.org.ws._2004._08.eventing.Subscription[] GetSubscriptions(schemas.xmlsoap.org.ws._2004._08.eventing.SubscriptionDescriptor searchCriteria) {
            return base.Channel.GetSubscriptions(searchCriteria);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        schemas.xmlsoap.org.ws._2004._08.eventing.PauseResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Pause(schemas.xmlsoap.org.ws._2004._08.eventing.PauseRequest request) {
            return base.Channel.Pause(request);
        }
        
        /// <summary>
        /// Wraps Pause1 as the request body, since this request has no header values to set, and
        /// returns PauseResponse1 from the reply.
        /// </summary>
        public schemas.xmlsoap.org.ws._2004._08.eventing.PauseResult Pause(schemas.xmlsoap.org.ws._2004._08.eventing.Pause Pause1) {
            schemas.xmlsoap.org.ws._2004._08.eventing.PauseRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.PauseRequest();
            inValue.Pause = Pause1;
            schemas.xmlsoap.org.ws._2004._08.eventing.PauseResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Pause(inValue);
            return retVal.PauseResponse1;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        schemas.xmlsoap.org.ws._2004._08.eventing.RenewResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Renew(schemas.xmlsoap.org.ws._2004._08.eventing.RenewRequest request) {
            return base.Channel.Renew(request);
        }
        
        /// <summary>
        /// Mirrors the RenewRequest layout: Identifier and SubscriptionTopic become headers and
        /// Renew1 the body, so Renew(id, "A", body) sends headers holding id and "A" with body
        /// wrapped in RenewRequest.
        /// </summary>
        public schemas.xmlsoap.org.ws._2004._08.eventing.RenewResult Renew(schemas.xmlsoap.org.ws._2004._08.eventing.Identifier Identifier, string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Renew Renew1) {
            schemas.xmlsoap.org.ws._2004._08.eventing.RenewRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.RenewRequest();
            inValue.Identifier = Identifier;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.Renew = Renew1;
            schemas.xmlsoap.org.ws._2004._08.eventing.RenewResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Renew(inValue);
            return retVal.RenewResponse1;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        schemas.xmlsoap.org.ws._2004._08.eventing.ResumeResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Resume(schemas.xmlsoap.org.ws._2004._08.eventing.ResumeRequest request) {
            return base.Channel.Resume(request);
        }
        
        /// <summary>
        /// Same shape as Pause: only a body member, set from Resume1, and ResumeResponse1 is
        /// returned.
        /// </summary>
        public schemas.xmlsoap.org.ws._2004._08.eventing.ResumeResult Resume(schemas.xmlsoap.org.ws._2004._08.eventing.Resume Resume1) {
            schemas.xmlsoap.org.ws._2004._08.eventing.ResumeRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.ResumeRequest();
            inValue.Resume = Resume1;
            schemas.xmlsoap.org.ws._2004._08.eventing.ResumeResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Resume(inValue);
            return retVal.ResumeResponse1;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        schemas.xmlsoap.org.ws._2004._08.eventing.SubscribeResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Subscribe(schemas.xmlsoap.org.ws._2004._08.eventing.SubscribeRequest request) {
            return base.Channel.Subscribe(request);
        }
        
        /// <summary>
        /// Fills the MsgId and SubscriptionTopic headers and the Subscribe body, sends the wrapper,
        /// and returns SubscribeResponse1.
        /// </summary>
        public schemas.xmlsoap.org.ws._2004._08.eventing.SubscribeResult Subscribe(string MsgId, string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Subscribe Subscribe1) {
            schemas.xmlsoap.org.ws._2004._08.eventing.SubscribeRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.SubscribeRequest();
            inValue.MsgId = MsgId;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.Subscribe = Subscribe1;
            schemas.xmlsoap.org.ws._2004._08.eventing.SubscribeResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Subscribe(inValue);
            return retVal.SubscribeResponse1;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        schemas.xmlsoap.org.ws._2004._08.eventing.UnsubscribeResponse schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager.Unsubscribe(schemas.xmlsoap.org.ws._2004._08.eventing.UnsubscribeRequest request) {
            return base.Channel.Unsubscribe(request);
        }
        
        /// <summary>
        /// Builds all four parts and sends them, then discards the reply wrapper; the call is still
        /// request-reply, so it waits for the response and any exception from the channel still
        /// reaches the caller.
        /// </summary>
        public void Unsubscribe(System.ServiceModel.EndpointAddressAugust2004 Endpoint, schemas.xmlsoap.org.ws._2004._08.eventing.Identifier Identifier, string SubscriptionTopic, schemas.xmlsoap.org.ws._2004._08.eventing.Unsubscribe UnsubscribeBody) {
            schemas.xmlsoap.org.ws._2004._08.eventing.UnsubscribeRequest inValue = new schemas.xmlsoap.org.ws._2004._08.eventing.UnsubscribeRequest();
            inValue.Endpoint = Endpoint;
            inValue.Identifier = Identifier;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.UnsubscribeBody = UnsubscribeBody;
            schemas.xmlsoap.org.ws._2004._08.eventing.UnsubscribeResponse retVal = ((schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager)(this)).Unsubscribe(inValue);
        }
        
        /// <summary>
        /// Takes the data contract UpdateSubscriptionRequest declared below, which is serialized
        /// whole into the body with no header members.
        /// </summary>
        public www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.UpdateSubscriptionResponse UpdateSubscription(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.UpdateSubscriptionRequest request) {
            return base.Channel.UpdateSubscription(request);
        }
        
        /// <summary>
        /// Its result type is the same type UpdateSubscriptionSettings accepts, so a value read
        /// here can be edited and sent back.
        /// </summary>
        public schemas.xmlsoap.org.ws._2004._08.eventing.SubscriptionSettingsRequestResult ReadSubscriptionSettings() {
            return base.Channel.ReadSubscriptionSettings();
        }
        
        /// <summary>
        /// Returns the service's bool reply unchanged; the proxy does not act on false.
        /// </summary>
        public bool UpdateSubscriptionSettings(schemas.xmlsoap.org.ws._2004._08.eventing.SubscriptionSettingsRequestResult subscriptionSettings) {
            return base.Channel.UpdateSubscriptionSettings(subscriptionSettings);
        }
    }
}

namespace www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using schemas.xmlsoap.org.ws._2004._08.eventing;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UpdateSubscriptionRequest", Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public partial class UpdateSubscriptionRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Holds elements the DataContractSerializer found in incoming XML that match no member
        /// here, so they are written out again when this object is sent back rather than being
        /// lost.
        /// </summary>
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Each backing field is exposed through a property marked DataMember, and with no Name
        /// given the property name becomes the XML element name.
        /// </summary>
        private bool ClearFilterField;
        
        private string DeliveryModeField;
        
        private System.ServiceModel.EndpointAddressAugust2004 EndpointAddressField;
        
        /// <summary>
        /// XPathMessageFilter implements IXmlSerializable, so it writes its own XML for this member
        /// instead of being handled member by member.
        /// </summary>
        private System.ServiceModel.Dispatcher.XPathMessageFilter FilterField;
        
        private string GuidStringField;
        
        private string ClientAppNameField;
        
        /// <summary>
        /// Required by IExtensibleDataObject; the serializer reads and writes it, and application
        /// code normally leaves it alone.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Members without an Order are written first in alphabetical order, so ClearFilter,
        /// DeliveryMode, EndpointAddress, Filter and GuidString appear in that sequence ahead of
        /// ClientAppName.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClearFilter {
            get {
                return this.ClearFilterField;
            }
            set {
                this.ClearFilterField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryMode {
            get {
                return this.DeliveryModeField;
            }
            set {
                this.DeliveryModeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.ServiceModel.EndpointAddressAugust2004 EndpointAddress {
            get {
                return this.EndpointAddressField;
            }
            set {
                this.EndpointAddressField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.ServiceModel.Dispatcher.XPathMessageFilter Filter {
            get {
                return this.FilterField;
            }
            set {
                this.FilterField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GuidString {
            get {
                return this.GuidStringField;
            }
            set {
                this.GuidStringField = value;
            }
        }
        
        /// <summary>
        /// Order=5 places this member after all unordered ones; without it, ClientAppName would
        /// sort alphabetically into second place, between ClearFilter and DeliveryMode, and the
        /// element sequence would change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string ClientAppName {
            get {
                return this.ClientAppNameField;
            }
            set {
                this.ClientAppNameField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReceiverQueue", Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public partial class ReceiverQueue : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Same role as in UpdateSubscriptionRequest: keeps unknown incoming elements so they
        /// survive a round trip.
        /// </summary>
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Backing fields for the queue snapshot; no property checks or converts its value, so the
        /// object holds exactly what was deserialized or assigned.
        /// </summary>
        private System.ServiceModel.EndpointAddressAugust2004 EndpointField;
        
        private www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.QueueOfQueuedMessagefDZL9Gpu MessagesField;
        
        /// <summary>
        /// QueueStatus is referenced unqualified and resolves through this namespace or its using
        /// directives.
        /// </summary>
        private QueueStatus StatusField;
        
        private schemas.xmlsoap.org.ws._2004._08.eventing.Subscription[] SubscriptionsField;
        
        private bool HasQueueField;
        
        private int MessageCountField;
        
        /// <summary>
        /// An unset DateTime field stays at DateTime.MinValue, which is also what a missing element
        /// leaves after deserialization.
        /// </summary>
        private System.DateTime LastSuccessfulSendField;
        
        private System.DateTime LastReceivedMessageField;
        
        private string LastResultField;
        
        private bool PausedField;
        
        private int ErrorCountField;

        private int IncomingMessageCountField;

        private int MaxMessageCountForAllSubscriptionsQuotaField;

        private int MaxMessageCountForSubscriptionQuotaField;

        private int MaxMessageSizeQuotaField;

        private int OutgoingMessageCountField;

        private int ExceptionReasonField;

        private bool IsOibInternalQueueField;

        private System.DateTime LastUnsuccessfulSentMessageField;

        private int MaxMegabytesForAllPushSubcriptionsQuotaField;

        private int MaxMegabytesForPushSubcriptionQuotaField;

        private int MaxMessageCountForPushSubscriptionQuotaField;

        private bool ReliableBindingField;

        private System.DateTime ServiceStartTimeField;

        /// <summary>
        /// 64-bit, where the other counters and quotas here are int, so values above Int32.MaxValue
        /// (2,147,483,647) fit.
        /// </summary>
        private long MaxRemainingDataQuotaField;

        private int MessagesThrownAwaySinceLastRestartField;

        private long TotalStoredMessageCountField;

        private string DatabaseInstanceField;

        private string ClientAppNameField;

        private string ClientProcessInfoField;

        private string DatabaseNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The four members without Order are written first, alphabetically: Endpoint, Messages,
        /// Status, Subscriptions; HasQueue and the rest follow by their Order values 4 to 30.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.ServiceModel.EndpointAddressAugust2004 Endpoint {
            get {
                return this.EndpointField;
            }
            set {
                this.EndpointField = value;
            }
        }
        
        /// <summary>
        /// Uses the queue type exactly as named; its contents are serialized as part of this
        /// snapshot.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.QueueOfQueuedMessagefDZL9Gpu Messages {
            get {
                return this.MessagesField;
            }
            set {
                this.MessagesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public QueueStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        /// <summary>
        /// May hold any number of subscriptions, including none; a null array and an empty one
        /// serialize differently, so receivers can tell them apart.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Subscription[] Subscriptions {
            get {
                return this.SubscriptionsField;
            }
            set {
                this.SubscriptionsField = value;
            }
        }
        
        /// <summary>
        /// From here each member carries an explicit, increasing Order, so a new member needs a
        /// number that places it where the other side expects it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool HasQueue {
            get {
                return this.HasQueueField;
            }
            set {
                this.HasQueueField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int MessageCount {
            get {
                return this.MessageCountField;
            }
            set {
                this.MessageCountField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.DateTime LastSuccessfulSend {
            get {
                return this.LastSuccessfulSendField;
            }
            set {
                this.LastSuccessfulSendField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public System.DateTime LastReceivedMessage {
            get {
                return this.LastReceivedMessageField;
            }
            set {
                this.LastReceivedMessageField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string LastResult {
            get {
                return this.LastResultField;
            }
            set {
                this.LastResultField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool Paused {
            get {
                return this.PausedField;
            }
            set {
                this.PausedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public int ErrorCount {
            get {
                return this.ErrorCountField;
            }
            set {
                this.ErrorCountField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public int IncomingMessageCount {
            get {
                return this.IncomingMessageCountField;
            }
            set {
                this.IncomingMessageCountField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public int MaxMessageCountForAllSubscriptionsQuota {
            get {
                return this.MaxMessageCountForAllSubscriptionsQuotaField;
            }
            set {
                this.MaxMessageCountForAllSubscriptionsQuotaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public int MaxMessageCountForSubscriptionQuota {
            get {
                return this.MaxMessageCountForSubscriptionQuotaField;
            }
            set {
                this.MaxMessageCountForSubscriptionQuotaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public int MaxMessageSizeQuota {
            get {
                return this.MaxMessageSizeQuotaField;
            }
            set {
                this.MaxMessageSizeQuotaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public int OutgoingMessageCount {
            get {
                return this.OutgoingMessageCountField;
            }
            set {
                this.OutgoingMessageCountField = value;
            }
        }
        
        /// <summary>
        /// Kept as a plain int; nothing here attaches an enum or a meaning to its values.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ExceptionReason {
            get {
                return this.ExceptionReasonField;
            }
            set {
                this.ExceptionReasonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public bool IsOibInternalQueue {
            get {
                return this.IsOibInternalQueueField;
            }
            set {
                this.IsOibInternalQueueField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public System.DateTime LastUnsuccessfulSentMessage {
            get {
                return this.LastUnsuccessfulSentMessageField;
            }
            set {
                this.LastUnsuccessfulSentMessageField = value;
            }
        }
        
        /// <summary>
        /// Property names here are the element names on the wire; renaming any of them changes the
        /// contract.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public int MaxMegabytesForAllPushSubcriptionsQuota {
            get {
                return this.MaxMegabytesForAllPushSubcriptionsQuotaField;
            }
            set {
                this.MaxMegabytesForAllPushSubcriptionsQuotaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public int MaxMegabytesForPushSubcriptionQuota {
            get {
                return this.MaxMegabytesForPushSubcriptionQuotaField;
            }
            set {
                this.MaxMegabytesForPushSubcriptionQuotaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public int MaxMessageCountForPushSubscriptionQuota {
            get {
                return this.MaxMessageCountForPushSubscriptionQuotaField;
            }
            set {
                this.MaxMessageCountForPushSubscriptionQuotaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public bool ReliableBinding {
            get {
                return this.ReliableBindingField;
            }
            set {
                this.ReliableBindingField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public System.DateTime ServiceStartTime {
            get {
                return this.ServiceStartTimeField;
            }
            set {
                this.ServiceStartTimeField = value;
            }
        }
        
        /// <summary>
        /// A long, like TotalStoredMessageCount; narrowing either to int could not hold values
        /// above Int32.MaxValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public long MaxRemainingDataQuota {
            get {
                return this.MaxRemainingDataQuotaField;
            }
            set {
                this.MaxRemainingDataQuotaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public int MessagesThrownAwaySinceLastRestart {
            get {
                return this.MessagesThrownAwaySinceLastRestartField;
            }
            set {
                this.MessagesThrownAwaySinceLastRestartField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public long TotalStoredMessageCount {
            get {
                return this.TotalStoredMessageCountField;
            }
            set {
                this.TotalStoredMessageCountField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public string DatabaseInstance {
            get {
                return this.DatabaseInstanceField;
            }
            set {
                this.DatabaseInstanceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public string ClientAppName {
            get {
                return this.ClientAppNameField;
            }
            set {
                this.ClientAppNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public string ClientProcessInfo {
            get {
                return this.ClientProcessInfoField;
            }
            set {
                this.ClientProcessInfoField = value;
            }
        }
        
        /// <summary>
        /// Highest Order, 30, so this is the last element written.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public string DatabaseName {
            get {
                return this.DatabaseNameField;
            }
            set {
                this.DatabaseNameField = value;
            }
        }
    }
}
