/*
 * Holds one WS-Eventing subscription as a data contract: its delivery target, expiry, optional
 * XPath filter, topic and the manager whose identifier gives the subscription its identity. It is
 * built either from an incoming Subscribe request plus a descriptor that supplies the topic, or by
 * copying another subscription, where the filter is rebuilt with its own namespace manager instead
 * of being shared. Equality and hashing rest only on Manager, which compares identifiers, so two
 * subscriptions with different topics or filters still count as equal when their managers match.
 */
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
    /// <summary>
    /// A class to store a subscription
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscription : IEquatable<Subscription>
    {
        /// <summary>
        /// Not a data member, so the data contract serializer skips it, and XmlIgnore keeps it out
        /// of XML serialization as well; it carries runtime state only.
        /// </summary>
        [XmlIgnore]
        public bool Flushed;

        /// <summary>
        /// Runtime-only like Flushed; ToString logs it last.
        /// </summary>
        [XmlIgnore]
        public QueuedMessage LastSentMessage;

        public Subscription()
        {
        }

        /// <summary>
        /// Only subscribe is checked for null; sd must also be non-null because its Topic is read,
        /// and the expiry comes from subscribe.Expires.Value. The delivery and filter objects are
        /// assigned as they are, so this subscription shares them with the request.
        /// </summary>
        public Subscription(Subscribe subscribe, SubscriptionManager manager, SubscriptionDescriptor sd)
        {
            if (subscribe == null)
            {
                throw new ArgumentNullException(nameof(subscribe));
            }

            Manager = manager;
            EndTo = subscribe.EndTo;
            Delivery = subscribe.Delivery;
            Expires = subscribe.Expires.Value;
            Filter = subscribe.Filter;
            Topic = sd.Topic;
        }

        /// <summary>
        /// Manager and Delivery go through their own copy constructors, and the filter is rebuilt
        /// below. copy.Manager must be non-null and have a non-null Endpoint, because the manager
        /// copy constructor passes that endpoint to EndpointAddressBuilder.
        /// </summary>
        public Subscription(Subscription copy)
        {
            if (copy == null)
            {
                throw new ArgumentNullException(nameof(copy));
            }

            Manager = new SubscriptionManager(copy.Manager);
            EndTo = copy.EndTo;
            Delivery = new Delivery(copy.Delivery);
            Expires = copy.Expires;
            if (copy.Filter != null)
            {
                // Starting from the source filter's name table gives a manager that already holds
                // the reserved xml and xmlns bindings and shares atomized names with the source.
                var nsManager = new XmlNamespaceManager(copy.Filter.Namespaces.NameTable);
                foreach (string prefix in copy.Filter.Namespaces)
                {
                    // The reserved prefixes are skipped because AddNamespace rejects rebinding
                    // them and the new manager already defines them.
                    if (prefix == "xml" || prefix == "xmlns")
                    {
                        continue;
                    }

                    var targetNamespace = copy.Filter.Namespaces.LookupNamespace(prefix);
                    // An empty namespace, such as the default-namespace entry, is not copied, and
                    // HasNamespace stops a prefix from being bound a second time.
                    if (!string.IsNullOrEmpty(targetNamespace) && !nsManager.HasNamespace(prefix))
                    {
                        nsManager.AddNamespace(prefix, targetNamespace);
                    }
                }

                // The same XPath text is compiled against the rebuilt manager, so the copy
                // resolves the same prefixes without sharing the source's namespace manager.
                Filter = new XPathMessageFilter(copy.Filter.XPath, nsManager);
            }
            else
            {
                Filter = null;
            }

            Topic = copy.Topic;
        }

        /// <summary>
        /// Contains the callback endpoint as string.
        /// </summary>
        [DataMember(Name = "EndTo", IsRequired = false)]
        [Obsolete("The property is now obsolete and was not implemented. Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint. This property was intended to specify where to send a SubscriptionEnd message if the subscription is terminated unexpectedly.")]
        public EndpointAddressAugust2004 EndpointSerializable { get; set; }

        /// <summary>
        /// Delivery and Expires are required data members, so deserializing data that lacks either
        /// one fails.
        /// </summary>
        [DataMember(Name = nameof(Delivery), IsRequired = true)]
        public Delivery Delivery { get; set; }

        [DataMember(Name = nameof(Expires), IsRequired = true)]
        public DateTime Expires { get; set; }

        [DataMember(Name = nameof(Filter), IsRequired = false)]
        public XPathMessageFilter Filter { get; set; }

        [DataMember(Name = nameof(Manager), IsRequired = false)]
        public SubscriptionManager Manager { get; set; }

        [DataMember(Name = nameof(IsReadOnly), IsRequired = false)]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Contains the callback endpoint.
        /// </summary>
        [Obsolete("The property is now obsolete and was not implemented. Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint. This property was intended to specify where to send a SubscriptionEnd message if the subscription is terminated unexpectedly.")]
        [XmlIgnore]
        public EndpointAddress EndTo
        {
            get
            {
                return EndpointSerializable?.ToEndpointAddress();
            }

            set
            {
                // Null clears the stored endpoint; otherwise the address is converted into the
                // serializable form written as the EndTo data member, and the getter converts it
                // back on every read.
                EndpointSerializable = value != null ? EndpointAddressAugust2004.FromEndpointAddress(value) : null;
            }
        }

        /// <summary>
        /// The topic of the subscription (this can be set by the subscribing sender or by the service with an xml attribute)
        /// </summary>
        [DataMember(Name = nameof(Topic), IsRequired = false, Order = 1)]
        public string Topic { get; set; }

        /// <summary>
        /// Pause the in delivery of the subscription, when paused a subscription will not be set to end (although the timeout is definitely the max)
        /// <remarks>Ersetzt durch das Attribut "Status" auf der Queue-Ebene, da die Queue nun angehalten werden kann.</remarks>
        /// </summary>
        [DataMember(Order = 24, Name = nameof(Paused), IsRequired = false)]
        public bool Paused { get; set; }

        /// <summary>
        /// The subscription is to the dead letter queue if this is true.
        /// </summary>
        [DataMember(Order = 25, Name = "Dead", IsRequired = false)]
        public bool IsDeadQueue { get; set; }

        /// <summary>
        /// Compares against UTC now, and DateTime comparison ignores Kind, so Expires is treated as
        /// UTC. Example: Expires 10:00 with UTC now 10:01 gives true.
        /// </summary>
        public bool IsExpired => Expires < DateTime.UtcNow;

        /// <summary>
        /// Case-sensitive test that the topic contains both substrings in any order: "WS/Discovery"
        /// gives true, "ws/discovery" gives false, and a null topic gives false.
        /// </summary>
        public bool IsOibInternalQueue => Topic != null && Topic.Contains("Discovery") && Topic.Contains("WS");

        public bool Equals(Subscription other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Identity is the manager alone. Static object.Equals treats two null managers as
            // equal and otherwise defers to SubscriptionManager equality, which compares
            // identifiers.
            return Equals(other.Manager, Manager);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type check, so an instance of a derived type never equals a Subscription here.
            if (obj.GetType() != typeof(Subscription))
            {
                return false;
            }

            return Equals((Subscription)obj);
        }

        public override int GetHashCode()
        {
            // Hashes only Manager to stay consistent with Equals; a null manager hashes to 0.
            return Manager != null ? Manager.GetHashCode() : 0;
        }

        public static bool operator ==(Subscription left, Subscription right)
        {
            // Static object.Equals returns true for two nulls and false for one null, and
            // otherwise calls Equals(object) above.
            return Equals(left, right);
        }

        public static bool operator !=(Subscription left, Subscription right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Create a string representation of this object
        /// </summary>
        /// <returns>String representation of this object.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();

            // An exception while formatting any member stops further appends, and the text built
            // so far is still returned.
            try
            {
                builder.Append(IsExpired ? "EXPIRED Subscription: " : "Subscription: ");
                builder.AppendFormatSafe("Topic: '{0}',", Topic);
                builder.AppendFormatSafe(" Id: '{0}',", Manager);
                builder.AppendFormatSafe(" Delivery: '{0}',", Delivery);
                builder.AppendFormatSafe(" Expires: '{0}',", Expires);
                builder.AppendFormatSafe(" Paused: '{0}',", Paused);
                builder.AppendFormatSafe(" IsDeadQueue: '{0}'", IsDeadQueue);
                builder.AppendFormatSafe(" Filter: '{0}',", Filter.LogFilter());
                builder.AppendFormatSafe(" LastSentMessage: '{0}'", LastSentMessage);
            }
            catch
            {
                // ignored
            }

            return builder.ToString();
        }
    }
}
