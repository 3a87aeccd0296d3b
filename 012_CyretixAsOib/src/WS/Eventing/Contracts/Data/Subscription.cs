#region Using directives

using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

#endregion

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// This is the datacontract for a subscription.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscription : IEquatable<Subscription>
    {
        /// <summary>
        /// Set if this subscription has been flushed.
        /// </summary>
        [XmlIgnore]
        public bool Flushed;

        /// <summary>
        /// Last message we have sent.  Useful for faulted subscriptions.
        /// </summary>
        [XmlIgnore]
        public QueuedMessage LastSentMessage;

        /// <summary>
        /// True if the subscription is dead.
        /// </summary>
        private volatile bool _dead;

        /// <summary>
        /// True if paused.
        /// </summary>
        private volatile bool _paused;

        /// <summary>
        /// ctor.
        /// </summary>
        public Subscription()
        {
        } // eof ctor

        /// <summary>
        /// Construct from <see cref="Subscribe"/>.
        /// </summary>
        /// <param name="subscribe"><see cref="Subscribe"/></param>
        /// <param name="manager"><see cref="SubscriptionManager"/></param>
        /// <param name="sd"><see cref="SubscriptionDescriptor"/></param>
        /// <exception cref="ArgumentNullException">Null argument exception.</exception>
        public Subscription(Subscribe subscribe, SubscriptionManager manager, SubscriptionDescriptor sd)
        {
            // Only subscribe is checked. A null sd throws a NullReferenceException at Topic, and a
            // null Expires on subscribe throws InvalidOperationException from Value.
            if (subscribe == null)
            {
                throw new ArgumentNullException("subscribe");
            }

            Manager = manager;
            EndTo = subscribe.EndTo;
            Delivery = subscribe.Delivery;
            Expires = subscribe.Expires.Value;
            Filter = subscribe.Filter;
            Topic = sd.Topic;
            ClientAppName = subscribe.ClientAppName;
        } // eo ctor

        /// <summary>
        /// Copy ctor.
        /// </summary>
        /// <param name="copy"><see cref="Subscription"/> to copy from.</param>
        /// <exception cref="ArgumentNullException">Null copy.</exception>
        public Subscription(Subscription copy)
        {
            if (copy == null)
            {
                throw new ArgumentNullException("copy");
            }

            // The copy constructor gives no null guard for Manager or Delivery. A copy with either
            // one null fails inside those constructors.
            Manager = new SubscriptionManager(copy.Manager);
            EndTo = copy.EndTo;
            Delivery = new Delivery(copy.Delivery);
            Expires = copy.Expires;
            ClientAppName = copy.ClientAppName;
            ClientProcessInfo = copy.ClientProcessInfo;
            if (copy.Filter != null)
            {
                // The new namespace manager shares the source's name table, so the prefix strings
                // stay atomized in the same table.
                var xmlNsmgr = new XmlNamespaceManager(copy.Filter.Namespaces.NameTable);
                foreach (string name in copy.Filter.Namespaces)
                {
                    // The xml and xmlns prefixes are built into every XmlNamespaceManager, and
                    // adding them again would throw.
                    if (name == "xml" || name == "xmlns")
                    {
                        continue;
                    }

                    string uri = copy.Filter.Namespaces.LookupNamespace(name);
                    // Skips empty URIs, so the default namespace is not copied. HasNamespace keeps
                    // a prefix from being added twice.
                    if (!String.IsNullOrEmpty(uri) && !xmlNsmgr.HasNamespace(name))
                    {
                        xmlNsmgr.AddNamespace(name, uri);
                    }
                }

                // A fresh filter is built from the XPath and the copied prefixes, so the copy
                // shares no filter instance with the source.
                Filter = new XPathMessageFilter(copy.Filter.XPath, xmlNsmgr);
            }
            else
            {
                Filter = null;
            }

            // IsReadOnly, Paused, IsDeadQueue, Flushed and LastSentMessage are not copied, and a
            // new copy starts with their default values.
            Topic = copy.Topic;
        } // eof copy ctor

        /// <summary>
        /// Address to which the Subscribing Client Web service sends the SubscriptionEnd message 
        /// if delivery fails for the event sink or for some other reason,
        /// e.g. the delivery expires. This element is optional and MUST be specified in a SOAP envelope, if the allowable SOAP body content does not permit a response.
        /// </summary>
        [DataMember(Name = "EndTo", IsRequired = false)]
        [Obsolete(
            "The property is now obsolete and was not implemented. Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint. This property was intended to specify where to send a SubscriptionEnd message if the subscription is terminated unexpectedly."
            )]
        public EndpointAddressAugust2004 EndpointSerializable { get; set; }

        /// <summary>
        /// Specifies the delivery mode. This element is required and MUST contain a delivery mode URI and a NotifyTo element that specifies the address where
        /// event messages are sent.
        /// </summary>
        [DataMember(Name = "Delivery", IsRequired = true)]
        public Delivery Delivery { get; set; }

        /// <summary>
        /// Specifies the requested expiration time for the subscription.
        /// </summary>
        [DataMember(Name = "Expires", IsRequired = true)]
        public DateTime Expires { get; set; }

        /// <summary>
        /// Specifies an XPath expressed filter that the Web service uses to filter events that are sent to the event sink.
        /// This element is optional.
        /// </summary>
        [DataMember(Name = "Filter", IsRequired = false)]
        public XPathMessageFilter Filter { get; set; }

        /// <summary>
        /// Each subscription request MUST return a response that contains this element, which includes a response EPR and an Identifier.
        /// However, the response EPR MAY be omitted as an optimization; if omitted,
        /// the specified client-specified address is used (specified in any way allowable by WS-Addressing).
        /// </summary>
        [DataMember(Name = "Manager", IsRequired = false)]
        public SubscriptionManager Manager { get; set; }

        /// <summary>
        /// Get-/Set.
        /// </summary>
        [DataMember(Name = "IsReadOnly", IsRequired = false)]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Non-serializable version of the <see cref="EndpointSerializable"/>.
        /// </summary>
        [XmlIgnore]
        [Obsolete(
            "The property is now obsolete and was not implemented. Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint. This property was intended to specify where to send a SubscriptionEnd message if the subscription is terminated unexpectedly."
            )]
        public EndpointAddress EndTo
        {
            get
            {
                EndpointAddressAugust2004 ea = EndpointSerializable;
                if (ea != null)
                {
                    return ea.ToEndpointAddress();
                }

                return null;
            }

            set
            {
                // A null value clears the serialized endpoint, so getting after setting null
                // returns null.
                if (value != null)
                {
                    EndpointSerializable = EndpointAddressAugust2004.FromEndpointAddress(value);
                }
                else
                {
                    EndpointSerializable = null;
                }
            }
        }

        /// <summary>
        /// Get-/Set the topic for this subscription.
        /// </summary>
        [DataMember(Name = "Topic", IsRequired = false, Order = 1)]
        public string Topic { get; set; }

        /// <summary>
        /// Get-/Set if the Subscription is paused.
        /// </summary>
        [DataMember(Order = 24, Name = "Paused", IsRequired = false)]
        public bool Paused
        {
            get
            {
                return _paused;
            }

            set
            {
                _paused = value;
            }
        }

        /// <summary>
        /// Get-/Set if this Subscription is associated with a Dead queue.
        /// <remarks>This bool is set as part of the queue walking in GetReceiverQueues() in the dispatcher service.</remarks>
        /// <seealso cref="IDispatcher.GetReceiverQueues"/></summary>
        [DataMember(Order = 25, Name = "Dead", IsRequired = false)]
        public bool IsDeadQueue
        {
            get
            {
                return _dead;
            }

            set
            {
                _dead = value;
            }
        }

        /// <summary>
        /// Get-/Set the client application name as supplied by the client in the <see cref="Subscribe"/> message.
        /// </summary>
        [DataMember(Order = 26, Name = "ClientAppName", IsRequired = false)]
        public string ClientAppName { get; set; }

        /// <summary>
        /// Get-/Set the client process information of the subscribing client.
        /// </summary>
        [DataMember(Order = 26, Name = "ClientProcessInfo", IsRequired = false)]
        public string ClientProcessInfo { get; set; }

        /// <summary>
        /// True if this is subscription has expired.
        /// </summary>
        public bool IsExpired
        {
            get
            {
                // Compared against UtcNow, so Expires must be held in UTC. A local time would
                // shift expiry by the machine's UTC offset.
                return Expires < DateTime.UtcNow;
            }
        }

        /// <summary>
        /// True if this subscription is is shared by OIB via Discovery Service.
        /// </summary>
        public bool IsOibInternalQueue
        {
            get
            {
                // A plain, case-sensitive substring test. Any topic that contains both "Discovery"
                // and "WS", anywhere in it, counts as internal.
                return Topic != null && Topic.Contains("Discovery") && Topic.Contains("WS");
            }
        }

        /// <summary>
        /// Return true if this object is equal to other.
        /// </summary>
        /// <param name="other"><see cref="Subscription"/> object to compare to.</param>
        /// <returns>true if equal.</returns>
        public bool Equals(Subscription other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Identity depends on Manager alone. Two subscriptions with the same manager are equal
            // even when their topic, filter or delivery differ, which keeps this consistent with
            // GetHashCode.
            return Equals(other.Manager, Manager);
        } // eosm Equals()

        /// <summary>
        /// Return true if this object is equal to other.
        /// </summary>
        /// <param name="obj"><see cref="Subscription"/> object to compare to.</param>
        /// <returns>true if equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type must match, so an instance of a derived type never equals a
            // Subscription.
            if (obj.GetType() != typeof(Subscription))
            {
                return false;
            }

            return Equals((Subscription)obj);
        } // eosm Equals()

        /// <summary>
        /// Get a hash code for this object type.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // A null Manager hashes to 0, which matches Equals treating two null managers as
            // equal.
            return Manager != null ? Manager.GetHashCode() : 0;
        } // eosm GetHashCode()

        /// <summary>
        /// When equality is used.
        /// </summary>
        /// <param name="left"><see cref="Subscription"/> left.</param>
        /// <param name="right"><see cref="Subscription"/> right.</param>
        /// <returns>true if equal.</returns>
        public static bool operator ==(Subscription left, Subscription right)
        {
            // This uses static object.Equals, which handles null on either side before it reaches
            // the typed Equals. Using == here would recurse into this operator.
            return Equals(left, right);
        } // eosm ==

        /// <summary>
        /// When not equality is used.
        /// </summary>
        /// <param name="left"><see cref="Subscription"/> left.</param>
        /// <param name="right"><see cref="Subscription"/> right.</param>
        /// <returns>true if not equal.</returns>
        public static bool operator !=(Subscription left, Subscription right)
        {
            return !Equals(left, right);
        } // eosm != op.

        /// <summary>
        /// Return textual description of object.
        /// </summary>
        /// <returns>Textual description.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.Append(IsExpired ? "EXPIRED Subscription: " : "Subscription: ");
                sb.AppendFormatSafe("Topic: '{0}',", Topic);
                sb.AppendFormatSafe(" Id: '{0}',", Manager);
                sb.AppendFormatSafe(" Delivery: '{0}',", Delivery);
                sb.AppendFormatSafe(" Expires: '{0}',", Expires);
                sb.AppendFormatSafe(" Paused: '{0}',", Paused);
                sb.AppendFormatSafe(" IsDeadQueue: '{0}'", IsDeadQueue);
                // A null Filter may throw inside LogFilter. The catch then cuts the text short, so
                // LastSentMessage and the client fields are left out.
                sb.AppendFormatSafe(" Filter: '{0}',", Filter.LogFilter());
                sb.AppendFormatSafe(" LastSentMessage: '{0}'", LastSentMessage);
                sb.AppendFormatSafe(" ClientAppName: '{0}'", ClientAppName);
                sb.AppendFormatSafe(" ClientProcessInfo: '{0}'", ClientProcessInfo);
            }
            catch
            {
            }

            return sb.ToString();
        } // eof
    }
}
