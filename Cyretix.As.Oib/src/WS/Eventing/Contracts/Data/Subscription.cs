using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    ///<summary>
    /// A class that is continuously serialized to describe a single event subscription
    ///</summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscription : IEquatable<Subscription> 
    {
        /// <summary>
        /// Volatile backing field for IsDeadQueue so a dead mark set by one thread is seen by
        /// delivery threads.
        /// </summary>
        private volatile bool _dead;
        private volatile bool _paused;
        ///<summary>
        /// Flag that defines if this subscription has a batch to deliver.
        ///</summary>
        [XmlIgnore]
        public bool Flushed;
        /// <summary>
        /// The last successfully sent massage to this subscription.
        /// </summary> 
        [XmlIgnore]
        public QueuedMessage LastSentMessage;

        ///<summary>
        /// Default constructor for serialization and creating mock eventing subscriptions
        ///</summary>
        public Subscription() { }

        ///<summary>
        /// Creates a new object out of a <see cref="Subscribe"/> instance, a <see cref="SubscriptionManager"/> and a <see cref="SubscriptionDescriptor"/>
        ///</summary>
        ///<param name="subscribe">The base of the subscription</param>
        ///<param name="manager">A subscription manager</param>
        ///<param name="sd">A subscription descriptor. Use <see cref="Topics.FindSubscriptionDescriptor"/> to find a valid subscription descriptor</param>
        ///<exception cref="ArgumentNullException"></exception>
        public Subscription(Subscribe subscribe, SubscriptionManager manager, SubscriptionDescriptor sd)
        {
            // Only subscribe is checked; a null sd throws a NullReferenceException when Topic is
            // read below.
            if (subscribe == null)
            {
                throw new ArgumentNullException(nameof(subscribe));
            }
            Manager = manager;
            EndTo = subscribe.EndTo;
            Delivery = subscribe.Delivery;
            // Reading Value throws if subscribe.Expires is null, so a subscribe request must carry
            // an expiry.
            Expires = subscribe.Expires.Value;
            Filter = subscribe.Filter;
            Topic = sd.Topic;
            ClientAppName = subscribe.ClientAppName;
        }

        ///<summary>
        /// Copies from another subscription, for use with the push subscriptions in the database
        ///</summary>
        ///<param name="copy"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public Subscription(Subscription copy)
        {
            if (copy == null)
            {
                throw new ArgumentNullException(nameof(copy));
            }
            // Manager and Delivery are rebuilt with their copy constructors, so changing them here
            // does not change the source; a null Manager or Delivery on the source is passed on to
            // those constructors.
            Manager = new SubscriptionManager(copy.Manager);
            EndTo = copy.EndTo;
            Delivery = new Delivery(copy.Delivery);
            Expires = copy.Expires;
            Topic = copy.Topic;
            ClientAppName = copy.ClientAppName;
            ClientProcessInfo = copy.ClientProcessInfo;
            ClientApplicationCompany = copy.ClientApplicationCompany;
            ClientApplicationCopyright = copy.ClientApplicationCopyright;
            ClientApplicationProductName = copy.ClientApplicationProductName;
            ClientApplicationVersion = copy.ClientApplicationVersion;
            IsCyretixClient = copy.IsCyretixClient;

            if (copy.Filter != null)
            {
                //copes namespace manager
                XmlNamespaceManager xnmCopy = new XmlNamespaceManager(copy.Filter.Namespaces.NameTable);
                foreach (string prefix in copy.Filter.Namespaces)
                {
                    // "xml" and "xmlns" are predefined in every XmlNamespaceManager, so adding
                    // them again is skipped.
                    if (prefix == "xml" || prefix == "xmlns")
                    {
                        continue;
                    }
                    string nameSpace = copy.Filter.Namespaces.LookupNamespace(prefix);
                    // Skips prefixes with no or empty namespace and any prefix the new manager
                    // already has, so each prefix is added only once.
                    if (!string.IsNullOrEmpty(nameSpace) && !xnmCopy.HasNamespace(prefix))
                    {
                        xnmCopy.AddNamespace(prefix, nameSpace);
                    }
                }
                // A new filter with the same XPath keeps the copy from sharing the source's
                // namespace manager.
                Filter = new XPathMessageFilter(copy.Filter.XPath, xnmCopy);
            }
            else
            {
                Filter = null;
            }

        }
        #region data contract stuff

        ///<summary>
        /// Where to call back with completed arguments. If null the subscriber assumes the source of the subscription (e.g. the client). <strong>At least one of EndTo and Delivery must be non-null</strong>.
        ///</summary>
        [Obsolete("Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint.")]
        [DataMember(Name = nameof(EndTo), IsRequired = false)]
        // Order is not possible, because the EndTo property was added long before the DataMemberAttribute was introduced.
        public EndpointAddressAugust2004 EndpointSerializable { get; set; }

        /// <summary>
        /// Description on the delivery of the subscriber callback.
        /// </summary>
        [DataMember(Name = nameof(Delivery), IsRequired = true)]
        public Delivery Delivery { get; set; }


        ///<summary>
        /// The time until which the subscription is valid.
        ///</summary>
        [DataMember(Name = nameof(Expires), IsRequired = true)]
        public DateTime Expires { get; set; }


        ///<summary>
        /// A filter for the return data that is sent to the subscriber. Expressions must be XPath 1.0, service dependant.
        ///</summary>
        [DataMember(Name = nameof(Filter), IsRequired = false)]
        public XPathMessageFilter Filter { get; set; }

        /// <summary>
        ///The manager that corresponds for this subscription.
        /// </summary>
        [DataMember(Name = nameof(Manager), IsRequired = false)]
        public SubscriptionManager Manager { get; set; }


        /// <summary>
        /// For the Push Subscriptions, there is a need indicate whether the subscription was distributed to more than one service.
        /// </summary>
        [DataMember(Name = nameof(IsReadOnly), IsRequired = false)]
        [Obsolete("This property was never used")]
        public bool IsReadOnly { get; set; }
        #endregion

        #region Convenience properties

        /// <summary>
        /// Where the subscriber calls back with completed arguments. If null the subscriber assumes the source of the subscription (e.g. the client). <strong>At least one of EndTo and Delivery must be non-null</strong>.
        /// </summary>
        [Obsolete("Please use the Delivery.EndpointSerialiazable for specifying the callback endpoint.")]
        [XmlIgnore]
        public EndpointAddress EndTo
        {
            get
            {
                // Both directions convert through the serializable form, so this property always
                // reflects EndpointSerializable.
                return EndpointSerializable?.ToEndpointAddress();
            }
            set
            {
                EndpointSerializable = value != null ? EndpointAddressAugust2004.FromEndpointAddress(value) : null;
            }
        }


        ///<summary>
        /// An identifier for the matching description of the message that the subscriber analyzes (for example, a WSDL URI).
        ///</summary>
        [DataMember(Name = nameof(Topic), IsRequired = false, Order = 1)]
        public string Topic { get; set; }

        /// <summary>
        /// Whether the event processing for this subscription is paused.
        /// </summary>
        [DataMember(Order = 24, Name = "Paused", IsRequired = false)]
        public bool Paused
        {
            get { return _paused; }
            set { _paused = value; }
        }

        /// <summary>
        /// True, if the queue has been marked as dead, and no more data should be sent to this queue.
        /// </summary>
        [DataMember(Order = 25, Name = "Dead", IsRequired = false)]
        public bool IsDeadQueue
        {
            get { return _dead; }
            set { _dead = value; }
        }

        /// <summary>
        /// Specifies the name of the application that runs the client code.
        /// Usually the AppDomainName will be something like MyApp.exe
        /// This information gets only transfered to the eventing in case of a push queue
        /// </summary>
        [DataMember(Order = 26, Name = "ClientAppName", IsRequired = false)]
        public string ClientAppName { get; set; }

        /// <summary>
        /// Specifies additional information about the host on which the client code runs
        /// Machine Name, IP, etc...
        /// This information gets only transfered to the eventing in case of a push queue
        /// </summary>
        [DataMember(Order = 26, Name = "ClientProcessInfo", IsRequired = false)]
        public string ClientProcessInfo { get; set; }

        /// <summary>
        /// Version of the client, if the client application has this information embedded into the executable
        /// </summary>
        [DataMember(Order = 27)]
        public string ClientApplicationVersion { get; set; }

        /// <summary>
        /// Company of the consumer of this callback. If empty, the consumer does not provide any information about this.
        /// </summary>
        [DataMember(Order = 27)]
        public string ClientApplicationCompany { get; set; }

        /// <summary>
        /// Copyright of the product. If empty, the consumer does not provide any information about this.
        /// </summary>
        [DataMember(Order = 27)]
        public string ClientApplicationCopyright { get; set; }

        /// <summary>
        /// Product Name. If empty, the consumer does not provide any information about this.
        /// </summary>
        [DataMember(Order = 27)]
        public string ClientApplicationProductName { get; set; }

        /// <summary>
        /// True if this consumer is a client application from the cyretix series.
        /// </summary>
        [DataMember(Order = 27)]
        public bool? IsCyretixClient { get; set; }

        /// <summary>
        /// True, if the subscription is expired.
        /// </summary>
        public bool IsExpired
        {
            // Compares against UTC, so Expires must hold a UTC time; a local time shifts the
            // moment of expiry by the zone offset.
            get { return Expires < DateTime.UtcNow; }
        }

        /// <summary>
        /// True, if this is a subscription for internal use by OIB
        /// </summary>
        public bool IsOibInternalQueue
        {
            get
            {
                // Both words must appear in Topic, and the check is case-sensitive and ignores
                // word order; a null Topic is never internal.
                return Topic != null && Topic.Contains("Discovery") && Topic.Contains("WS");
            }
        }
        #endregion

        #region object methods

        /// <summary>
        /// checks equality by subscription manager
        /// </summary>
        /// <param name="other">the subscription to compare to</param>
        /// <returns>true if the queues are the same queue.</returns>
        public bool Equals(Subscription other)
        {
            // Casting to object avoids calling the overloaded == operator, which would recurse
            // back into Equals.
            if (other == (object)null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Identity is the manager alone: two subscriptions with equal managers are equal even
            // when topic, delivery or expiry differ.
            return Equals(other.Manager, Manager);
        }
        /// <summary>
        /// checks equality by subscription manager
        /// </summary>
        /// <param name="obj">the subscription to compare to</param>
        /// <returns>true if equal</returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type check, so a subclass instance is never equal to a Subscription.
            if (obj.GetType() != typeof(Subscription)) return false;
            return Equals((Subscription)obj);
        }

        /// <summary>
        /// hashcode is equal for the same manager
        /// </summary>
        /// <returns>the hashcode of the manager or 0</returns>
        public override int GetHashCode()
        {
            // Matches Equals: subscriptions with equal managers hash alike, and all subscriptions
            // without a manager hash to 0.
            return Manager?.GetHashCode() ?? 0;
        }
        /// <summary>
        /// overloaded comparator
        /// </summary>
        /// <param name="left">left</param>
        /// <param name="right">right hand side</param>
        /// <returns>result of comparison</returns>
        public static bool operator ==(Subscription left, Subscription right)
        {
            // object.Equals handles null on either side and then calls the virtual Equals, so two
            // nulls compare equal.
            return Equals(left, right);
        }
        /// <summary>
        /// overloaded comparator
        /// </summary>
        /// <param name="left">left</param>
        /// <param name="right">right hand side</param>
        /// <returns>result of operation</returns>
        public static bool operator !=(Subscription left, Subscription right)
        {
            return !Equals(left, right);
        }

        #endregion
        #region convenience

        /// <summary>
        /// used to create a readble string for output
        /// </summary>
        /// <returns>human readble string</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // IsExpired is evaluated at the time of logging, so the same subscription can log
                // differently later.
                sb.Append(IsExpired ? "EXPIRED Subscription: " : "Subscription: ");
                sb.AppendFormatSafe("Topic: '{0}',", Topic);
                sb.AppendFormatSafe("Id: '{0}',", Manager);
                sb.AppendFormatSafe("Delivery: '{0}',", Delivery);
                sb.AppendFormatSafe("Expires: '{0}',", Expires);
                sb.AppendFormatSafe("Paused: '{0}',", Paused);
                sb.AppendFormatSafe("IsDeadQueue: '{0}'", IsDeadQueue);
                // Depending on the LogFilter extension, a null Filter may throw here; the catch
                // then drops the remaining fields from the output.
                sb.AppendFormatSafe("Filter: '{0}',", Filter.LogFilter());
                sb.AppendFormatSafe("LastSentMessage: '{0}',", LastSentMessage);
                sb.AppendFormatSafe("ClientAppName: '{0}',", ClientAppName);
                sb.AppendFormatSafe("ClientProcessInfo: '{0}',", ClientProcessInfo);
                sb.AppendFormatSafe("ClientApplicationCompany: {0}, ", ClientApplicationCompany);
                sb.AppendFormatSafe("ClientApplicationCopyright: {0}, ", ClientApplicationCopyright);
                sb.AppendFormatSafe("ClientApplicationProductName: {0}, ", ClientApplicationProductName);
                sb.AppendFormatSafe("ClientApplicationVersion: {0}, ", ClientApplicationVersion);
                sb.AppendFormatSafe("IsCyretixClient: {0}", IsCyretixClient);
            }
            catch { }
            return sb.ToString();
        }
        #endregion
    }
}
