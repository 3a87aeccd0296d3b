#region Using directives

using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Xml;
using Cyretix.As.Oib.Common.Utilities;

#endregion

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Delcares a Subscription Descriptor.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing", Name = DataContractName)]
    public class SubscriptionDescriptor
    {
        /// <summary>
        /// Use the same Data Contract name across.
        /// </summary>
        public const string DataContractName = "SubscriptionDescriptor";

        /// <summary>
        /// Ctor.
        /// </summary>
        public SubscriptionDescriptor()
        {
        } // eof ctor

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="id">Mandatory.</param>
        /// <exception cref="ArgumentNullException">When null id argument.</exception>
        public SubscriptionDescriptor(UniqueId id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            // Id is stored as the string form of the UniqueId, so a serialized descriptor carries
            // only that text.
            Id = id.ToString();
        } // eof ctor

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="id">Miandatory.</param>
        /// <param name="expires">Mandatory.</param>
        /// <exception cref="ArgumentNullException">When null id argument.</exception>
        public SubscriptionDescriptor(UniqueId id, DateTime expires)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            Id = id.ToString();
            Expires = expires;
        } // eof ctor

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="id">Mandatory.</param>
        /// <param name="strTopic">Mandatory.</param>
        /// <param name="endpoint">Optional.</param>
        /// <exception cref="ArgumentNullException">When null id argument.</exception>
        public SubscriptionDescriptor(UniqueId id, string strTopic, EndpointAddressAugust2004 endpoint)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            Id = id.ToString();
            Topic = strTopic;
            Endpoint = endpoint;
        } // eof ctor

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="id">Mandatory.</param>
        /// <param name="strTopic">Mandatory.</param>
        /// <exception cref="ArgumentNullException">When null id argument.</exception>
        public SubscriptionDescriptor(UniqueId id, string strTopic)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            Id = id.ToString();
            Topic = strTopic;
        } // eof ctor

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="ea">Optional.</param>
        /// <param name="strTopic">Optional.</param>
        public SubscriptionDescriptor(EndpointAddressAugust2004 ea, string strTopic)
        {
            // This constructor and the topic-only one leave Id null, and the copy constructor
            // keeps that null.
            Endpoint = ea;
            Topic = strTopic;
        } // eof

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="strTopic"><see cref="string"/> Mandatory.</param>
        public SubscriptionDescriptor(string strTopic)
        {
            Topic = strTopic;
        } // eof

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="id">Mandatory.</param>
        /// <param name="expires">Mandatory.</param>
        /// <param name="strTopic">Mandatory.</param>
        /// <param name="endpoint">Optional.</param>
        /// <exception cref="ArgumentNullException">When null id argument.</exception>
        public SubscriptionDescriptor(UniqueId id, DateTime expires, string strTopic, EndpointAddressAugust2004 endpoint)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            Id = id.ToString();
            Expires = expires;
            Topic = strTopic;
            Endpoint = endpoint;
        } // eof ctor

        /// <summary>
        /// Copy Ctor.
        /// </summary>
        /// <param name="rd">The <see cref="SubscriptionDescriptor"/> to copy from.</param>
        public SubscriptionDescriptor(SubscriptionDescriptor rd)
        {
            if (rd == null)
            {
                // Copying from null yields a descriptor with every member at its default, instead
                // of throwing.
                return;
            }

            if (rd.Id != null)
            {
                // Round-trips the string through UniqueId, so an Id that UniqueId cannot parse
                // makes the copy throw.
                Id = new UniqueId(rd.Id).ToString();
            }

            if (rd.Name != null)
            {
                Name = string.Copy(rd.Name);
            }

            if (rd.Topic != null)
            {
                Topic = string.Copy(rd.Topic);
            }

            Expires = rd.Expires;
            Created = rd.Created;
            Updated = rd.Updated;
            // Endpoint is assigned by reference, so the copy and the source share the same
            // endpoint object.
            Endpoint = rd.Endpoint;
        } // eof

        /// <summary>
        /// UUID identifying the subscription.
        /// </summary>
        [DataMember]
        public string Id { get; set; }
        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Topic to which the subscription MANAGER has subscribed.
        /// </summary>
        [DataMember]
        public string Topic { get; set; }

        /// <summary>
        /// Subscription expiry date, this is so that events can stop being sent.
        /// </summary>
        [DataMember]
        public DateTime Expires { get; set; }

        /// <summary>
        /// The time that the subscription descriptor was created.
        /// </summary>
        [DataMember]
        public DateTime Created { get; set; }

        /// <summary>
        /// The time that the subscription descriptor was updated.
        /// <seealso cref="ISubscriptionManager.Renew"/>
        /// </summary>
        [DataMember]
        public DateTime Updated { get; set; }

        /// <summary>
        /// The endpoint on the client to where to send the event messages.
        /// </summary>
        [DataMember]
        public EndpointAddressAugust2004 Endpoint { get; set; }

        /// <summary>
        /// Return the EndpointReference property as a <see cref="EndpointAddress"/> if set, else return null.
        /// </summary>
        private EndpointAddress EP
        {
            get
            {
                EndpointAddressAugust2004 ea = Endpoint;
                if (ea != null)
                {
                    return ea.ToEndpointAddress();
                }

                return null;
            }
        } // eoM

        /// <summary>
        /// Create a qualified type name for the SubscriptionDescriptor.
        /// </summary>
        public static XmlQualifiedName XmlQualifiedName
        {
            get
            {
                // The namespace must match the DataContract attribute on this class, or this name
                // will not resolve to this contract.
                return new XmlQualifiedName(DataContractName, "http://schemas.xmlsoap.org/ws/2004/08/eventing");
            }
        } // eom

        /// <summary>
        /// Return textual description of object.
        /// </summary>
        /// <returns>Textual description.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder("SubscriptionDescriptor: ");
            try
            {
                sb.AppendFormatSafe("Topic: {0}, ", Topic);
                sb.AppendFormatSafe("Id: {0}, ", Id);
                // EP converts the endpoint on every call and gives null when Endpoint is unset.
                sb.AppendFormatSafe("EP: {0}, ", EP);
                sb.AppendFormatSafe("Name: {0}, ", Name);
                sb.AppendFormatSafe("Expires: {0}, ", Expires);
                sb.AppendFormatSafe("Created: {0}, ", Created);
                sb.AppendFormatSafe("Updated: {0}, ", Updated);
            }
            catch
            {
            }

            return sb.ToString();
        } // eof
    } // eoc
}
