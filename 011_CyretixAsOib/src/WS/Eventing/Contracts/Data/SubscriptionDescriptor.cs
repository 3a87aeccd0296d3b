/*
 * Describes a subscription by id, name, topic, endpoint and timestamps as a data contract, and
 * exposes its contract name and namespace for building a qualified XML name. Each constructor
 * fills a different subset of fields and leaves the rest at default values; those taking a
 * UniqueId reject null and store the id as its string form. The copy constructor produces new
 * string instances for id, name and topic while sharing the endpoint object.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Xml;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Defines filter by topic, the typed filter is implemented in the derived classes.
    /// </summary>
    [DataContract(
        Name = DataContractName,
        Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionDescriptor
    {
        /// <summary>
        /// Used both in the DataContract attribute and in XmlQualifiedName, so the serialized name
        /// and the qualified name stay in step.
        /// </summary>
        public const string DataContractName = "SubscriptionDescriptor";

        public SubscriptionDescriptor()
        {
        }

        /// <summary>
        /// GuidSubscriber Constructors
        /// </summary>
        /// <param name="id"></param>
        public SubscriptionDescriptor(UniqueId id)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            Id = id.ToString();
        }

        public SubscriptionDescriptor(UniqueId id, DateTime expires)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            Id = id.ToString();
            Expires = expires;
        }

        /// <summary>
        /// Expires stays at DateTime.MinValue here and in every other constructor that takes no
        /// expires argument.
        /// </summary>
        public SubscriptionDescriptor(UniqueId id, string strTopic, EndpointAddressAugust2004 endpoint)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            Id = id.ToString();
            Topic = strTopic;
            Endpoint = endpoint;
        }

        public SubscriptionDescriptor(UniqueId id, string strTopic)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            Id = id.ToString();
            Topic = strTopic;
        }

        /// <summary>
        /// Id stays null in constructors without a UniqueId, and neither the endpoint nor the topic
        /// is checked for null.
        /// </summary>
        public SubscriptionDescriptor(EndpointAddressAugust2004 ea, string strTopic)
        {
            Endpoint = ea;
            Topic = strTopic;
        }

        public SubscriptionDescriptor(string strTopic)
        {
            Topic = strTopic;
        }

        public SubscriptionDescriptor(UniqueId id, DateTime expires, string strTopic, EndpointAddressAugust2004 endpoint)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            Id = id.ToString();
            Expires = expires;
            Topic = strTopic;
            Endpoint = endpoint;
        }

        /// <summary>
        /// A null rd gives an empty descriptor instead of throwing. Id is parsed into a UniqueId
        /// and turned back into a string, while Name and Topic become new string instances through
        /// String.Copy.
        /// </summary>
        public SubscriptionDescriptor(SubscriptionDescriptor rd)
        {
            if (rd != null)
            {
                if (rd.Id != null)
                    Id = new UniqueId(rd.Id).ToString();

                if (rd.Name != null)
                    Name = String.Copy(rd.Name);

                if (rd.Topic != null)
                    Topic = string.Copy(rd.Topic);

                Expires = rd.Expires;
                Created = rd.Created;
                Updated = rd.Updated;
                // The endpoint is assigned by reference, so both descriptors point to the same
                // EndpointAddressAugust2004 object.
                Endpoint = rd.Endpoint;
            }
        }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Topic { get; set; }

        [DataMember]
        public DateTime Expires { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        [DataMember]
        public DateTime Updated { get; set; }

        [DataMember]
        public EndpointAddressAugust2004 Endpoint { get; set; }

        /// <summary>
        /// Converts on every read and yields null when Endpoint is null; only ToString uses it.
        /// </summary>
        private EndpointAddress EP => Endpoint?.ToEndpointAddress();

        /// <summary>
        /// Builds a new name on each call from the same contract name and namespace that the
        /// DataContract attribute uses.
        /// </summary>
        public static XmlQualifiedName XmlQualifiedName => new XmlQualifiedName(DataContractName, "http://schemas.xmlsoap.org/ws/2004/08/eventing");

        /// <summary>
        ///     Returns a string with the summary of this object content
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var builder = new StringBuilder("SubscriptionDescriptor: ");

            // An exception from any append ends the output early, and the partial text is returned
            // instead of being thrown.
            try
            {
                builder.AppendFormatSafe("Topic: {0}, ", Topic);
                builder.AppendFormatSafe("Id: {0}, ", Id);
                builder.AppendFormatSafe("EP: {0}, ", EP);
                builder.AppendFormatSafe("Name: {0}, ", Name);
                builder.AppendFormatSafe("Expires: {0}, ", Expires);
                builder.AppendFormatSafe("Created: {0}, ", Created);
                builder.AppendFormatSafe("Updated: {0}, ", Updated);
            }
            catch
            {
                // ignored
            }

            return builder.ToString();
        }
    }
}
