namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The delivery.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Delivery
    {
        /// <summary>
        /// Gets or sets the target address.
        /// </summary>
        [DataMember(Name = "NotifyTo", IsRequired = true)]
        [Newtonsoft.Json.JsonIgnore]
        public EndpointAddressAugust2004 EndpointSerialiazable
        {
            get;
            set;
        }

        /// <summary>
        /// The target address as the mock SDK's JSON transport carries it (the August 2004 form
        /// has no JSON shape).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("NotifyTo")]
        private string NotifyToJson
        {
            get { return this.NotifyTo?.Uri.ToString(); }
            set { this.NotifyTo = value != null ? new EndpointAddress(value) : null; }
        }

        /// <summary>
        /// Gets or sets the delivery mode.
        /// </summary>
        [DataMember(Name = "DeliveryMode", IsRequired = true)]
        public string DeliveryMode
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Delivery"/> class.
        /// </summary>
        public Delivery()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Delivery"/> class.
        /// </summary>
        /// <param name="pushWithAck">The push with ack.</param>
        /// <param name="endpointAddress">The endpoint address.</param>
        public Delivery(DeliveryModeType pushWithAck, EndpointAddress endpointAddress)
        {
            // The mode is set through DeliveryModeType, so it is stored as its WS-Eventing URI
            // string. An unknown enum value throws ArgumentException here, before NotifyTo is
            // touched.
            this.DeliveryModeType = pushWithAck;
            // Going through NotifyTo converts the address into the serializable August 2004 form.
            // A null address leaves EndpointSerialiazable null even though the data member is
            // marked as required.
            this.NotifyTo = endpointAddress;
        }

        /// <summary>
        /// Gets or sets the notify to.
        /// </summary>
        [XmlIgnore]
        public EndpointAddress NotifyTo
        {
            get
            {
                // A new EndpointAddress is built on every read from the stored serializable form.
                // Null is returned when nothing is stored.
                return this.EndpointSerialiazable?.ToEndpointAddress();
            }
            set
            {
                // Only the converted form is kept, so NotifyTo and EndpointSerialiazable always
                // describe the same target.
                this.EndpointSerialiazable = value != null ? EndpointAddressAugust2004.FromEndpointAddress(value) : null;
            }
        }

        /// <summary>
        /// Gets or sets the delivery mode type.
        /// </summary>
        public DeliveryModeType DeliveryModeType
        {
            get
            {
                // The match is exact and ordinal, so a URI that differs only in case or by a
                // trailing slash reads back as Undefined.
                switch (this.DeliveryMode)
                {
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push": return DeliveryModeType.Push;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAck": return DeliveryModeType.PushWithAck;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushReliable": return DeliveryModeType.PushReliable;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatch": return DeliveryModeType.PushWithAckBatch;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatchUnreliable": return DeliveryModeType.PushWithAckBatchUnreliable;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable": return DeliveryModeType.PushWithAckUnreliable;
                    // Undefined also covers a null DeliveryMode, as on a freshly built Delivery.
                    default: return DeliveryModeType.Undefined;
                }
            }

            set
            {
                switch (value)
                {
                    case DeliveryModeType.Push:
                        this.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                        break;
                    case DeliveryModeType.PushReliable:
                        this.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushReliable";
                        break;
                    case DeliveryModeType.PushWithAck:
                        this.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAck";
                        break;
                    // Undefined is written as the Push URI, so it reads back as Push and not as
                    // Undefined.
                    case DeliveryModeType.Undefined:
                        this.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                        break;
                    case DeliveryModeType.PushWithAckBatch:
                        this.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatch";
                        break;
                    case DeliveryModeType.PushWithAckBatchUnreliable:
                        this.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatchUnreliable";
                        break;
                    case DeliveryModeType.PushWithAckUnreliable:
                        this.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable";
                        break;
                        // Only reached by a value cast from an int outside the declared members.
                        default:
                        throw new ArgumentException("Unknown delivery mode for WS.Eventing [" + value.ToString() + "]");
                }
            }
        }
    }

    /// <summary>
    /// The expires.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Expires
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [DataMember(Name = "Value", IsRequired = true)]
        public DateTime Value
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Expires"/> class.
        /// </summary>
        public Expires()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Expires"/> class.
        /// </summary>
        /// <param name="dt">The dt.</param>
        public Expires(DateTime dt)
        {
            // The DateTime keeps its Kind. Whether it is serialized as local or UTC time depends
            // on that Kind.
            this.Value = dt;
        }
    }

    /// <summary>
    /// The identifier.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Identifier
    {
        /// <summary>
        /// Gets or sets the guid string.
        /// </summary>
        [DataMember(Name = "Value", IsRequired = true)]
        public string GuidString { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Identifier"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public Identifier(string id)
        {
            // Both properties get the same id, but only GuidString is a data member, so Value is
            // not serialized.
            this.GuidString = id;
            this.Value = id;
        }

        /// <summary>
        /// The id itself, as the subscription's callers read it.
        /// </summary>
        public override string ToString()
        {
            return this.GuidString;
        }
    }

    /// <summary>
    /// The pause.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Pause
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public Identifier Identifier
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the subscription topic.
        /// </summary>
        public string SubscriptionTopic
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Pause"/> class.
        /// </summary>
        public Pause()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Pause"/> class.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <param name="subscriptionTopic">The subscription topic.</param>
        public Pause(Identifier identifier, string subscriptionTopic)
        {
            // The stored references are the ones passed in, and null values are not rejected.
            this.Identifier = identifier;
            this.SubscriptionTopic = subscriptionTopic;
        }
    }

    /// <summary>
    /// The renew.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Renew
    {
        /// <summary>
        /// Gets or sets the expires.
        /// </summary>
        public Expires Expires
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Renew"/> class.
        /// </summary>
        public Renew()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Renew"/> class.
        /// </summary>
        /// <param name="expires">The expires.</param>
        public Renew(Expires expires)
        {
            // A null Expires is accepted here and stays null.
            this.Expires = expires;
        }
    }

    /// <summary>
    /// The resume.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Resume
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public Identifier Identifier
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the subscription topic.
        /// </summary>
        public string SubscriptionTopic
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Resume"/> class.
        /// </summary>
        public Resume()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Resume"/> class.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <param name="subscriptionTopic">The subscription topic.</param>
        public Resume(Identifier identifier, string subscriptionTopic)
        {
            // The stored references are the ones passed in, and null values are not rejected.
            this.Identifier = identifier;
            this.SubscriptionTopic = subscriptionTopic;
        }
    }

    /// <summary>
    /// The subscribe result.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscribeResult
    {
        /// <summary>
        /// Gets or sets the subscription manager.
        /// </summary>
        [DataMember(Name = "SubscriptionManager")]
        public SubscriptionManager SubscriptionManager
        {
            get;
            set;
        }
    }

    /// <summary>
    /// The update subscription response.
    /// </summary>
    public class UpdateSubscriptionResponse
    {
        /// <summary>
        /// Gets or sets the updated subscription.
        /// </summary>
        public Subscription UpdatedSubscription
        {
            get; set;
        }
    }

    /// <summary>
    /// The message contract for the subscribe.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscribe
    {
        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        // Mono's DataContractSerializer can't describe an XPathMessageFilter, so the filter
        // stays off the WCF wire; the JSON transport still carries it.
        [Newtonsoft.Json.JsonProperty("Filter")]
         public XPathMessageFilter Filter { get; set; }

        /// <summary>
        /// Gets or sets the delivery.
        /// </summary>
        [DataMember(Name = "Delivery", IsRequired = true)]
         public Delivery Delivery { get; set; }

        /// <summary>
        /// Gets or sets the expires.
        /// </summary>
        [DataMember(Name = "Expires", IsRequired = true)]
         public Expires Expires { get; set; }

        /// <summary>
        /// Gets or sets the client app name.
        /// </summary>
        [DataMember(Name = "ClientAppName", IsRequired = false, Order = 1)]
        public string ClientAppName { get; set; } = Process.GetCurrentProcess().ProcessName;
    }

    /// <summary>
    /// The subscription manager.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionManager
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        [DataMember(Name = "Identifier", IsRequired = true)]
        public Identifier Identifier { get; set; }
    }

    /// <summary>
    /// The update subscription request.
    /// </summary>
    public class UpdateSubscriptionRequest
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string GuidString
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the notify to.
        /// </summary>
        public EndpointAddressAugust2004 EndpointAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        public XPathMessageFilter Filter
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether clear filter.
        /// </summary>
        public bool ClearFilter
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the delivery mode.
        /// </summary>
        public string DeliveryMode
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the delivery mode type.
        /// </summary>
        public DeliveryModeType DeliveryModeType
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the client app name.
        /// </summary>
        public string ClientAppName { get; set; } = Process.GetCurrentProcess().ProcessName;
    }

    /// <summary>
    /// The subscription.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscription
    {
        /// <summary>
        /// Gets or sets the manager.
        /// </summary>
        [DataMember(Name = "Manager", IsRequired = false)]
        public SubscriptionManager Manager { get; set; }

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        // Mono's DataContractSerializer can't describe an XPathMessageFilter, so the filter
        // stays off the WCF wire; the JSON transport still carries it.
        [Newtonsoft.Json.JsonProperty("Filter")]
        public XPathMessageFilter Filter { get; set; }

        /// <summary>
        /// Gets or sets the delivery.
        /// </summary>
        [DataMember(Name = "Delivery", IsRequired = true)]
        public Delivery Delivery { get; set; }
    }

    /// <summary>
    /// The subscription descriptor.
    /// </summary>
    [DataContract(Name = "SubscriptionDescriptor", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionDescriptor
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the topic.
        /// </summary>
        [DataMember]
        public string Topic { get; set; }

        /// <summary>
        /// Gets or sets the endpoint.
        /// </summary>
        [DataMember]
        public EndpointAddressAugust2004 Endpoint { get; set; }
    }
}
