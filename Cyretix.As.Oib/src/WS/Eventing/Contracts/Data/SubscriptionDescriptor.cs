/*
 * Describes one subscription by string Id, topic, expiry and callback endpoint, serialized under a
 * fixed contract name that the static XmlQualifiedName reuses. Constructors taking a UniqueId
 * reject null and store its string form; the others set only topic and endpoint. The copy
 * constructor re-parses Id, duplicates Topic and assigns Expires and Endpoint directly, and
 * ToString reports topic, id, converted endpoint and expiry.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Name = DataContractName, Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionDescriptor
    {
        #region Construction

        public SubscriptionDescriptor()
        {
        }
        public SubscriptionDescriptor(UniqueId id)
        {
            // Null is rejected before ToString is called on it; Id is kept as a string, so the
            // contract carries plain text rather than a UniqueId.
            if (id == null)
                throw new ArgumentNullException("id");

            Id = id.ToString();
        }
        public SubscriptionDescriptor(UniqueId id, DateTime expires)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            Id = id.ToString();
            Expires = expires;
        }
        /// <summary>
        /// Expires is not set here and stays DateTime.MinValue, the DateTime default.
        /// </summary>
        public SubscriptionDescriptor(UniqueId id,
            string strTopic,
            EndpointAddressAugust2004 endpoint)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            Id = id.ToString();
            Topic = strTopic;
            Endpoint = endpoint;
        }

        public SubscriptionDescriptor(UniqueId id,
            string strTopic)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            Id = id.ToString();
            Topic = strTopic;
        }
        /// <summary>
        /// Id stays null in this and the topic-only overload.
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

        public SubscriptionDescriptor(UniqueId id,
            DateTime expires,
            string strTopic,
            EndpointAddressAugust2004 endpoint)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            Id = id.ToString();
            Expires = expires;
            Topic = strTopic;
            Endpoint = endpoint;
        }

        public SubscriptionDescriptor(SubscriptionDescriptor rd)
        {
            // A null source yields an empty descriptor with Id, Topic and Endpoint null.
            if (rd == null)
            {
                return;
            }

            if (rd.Id != null)
            {
                // The Id is parsed back into a UniqueId and rendered again, so a value UniqueId
                // rejects makes this constructor throw.
                Id = new UniqueId(rd.Id).ToString();
            }

            if (rd.Topic != null)
            {
                // String.Copy yields a distinct string instance with the same text.
                Topic = String.Copy(rd.Topic);
            }

            Expires = rd.Expires;
            Endpoint = rd.Endpoint;
        }

        #endregion


        #region DataMembers

        [DataMember]
        public string Id { get; set; }

        [Obsolete("This property is not used anywhere")]
        [DataMember]
        public string Name { get; set; }
        
        [DataMember]
        public string Topic { get; set; }
        
        [DataMember]
        public DateTime Expires { get; set; }
        
        [Obsolete("This property is not used anywhere")]
        [DataMember]
        public DateTime Created { get; set; }
        
        [Obsolete("This property is not used anywhere")]
        [DataMember]
        public DateTime Updated { get; set; }
        
        [DataMember]
        public EndpointAddressAugust2004 Endpoint { get; set; }

        #endregion

        /// <summary>
        /// Converts Endpoint only for ToString; null when no endpoint is stored.
        /// </summary>
        private EndpointAddress EP => Endpoint?.ToEndpointAddress();

        /// <summary>
        /// Builds a new qualified name on each read from the same name and namespace as the
        /// DataContract attribute, so lookups by this name match the serialized element.
        /// </summary>
        public static XmlQualifiedName XmlQualifiedName => new XmlQualifiedName(DataContractName, "http://schemas.xmlsoap.org/ws/2004/08/eventing");

        public const string DataContractName = "SubscriptionDescriptor";

        public override string ToString()
        {
            var msg = new System.Text.StringBuilder($"{nameof(SubscriptionDescriptor)}: ");

            try
            {
                msg.AppendFormatSafe($"{nameof(Topic)}: {{0}}, ", Topic);
                msg.AppendFormatSafe($"{nameof(Id)}: {{0}}, ", Id);
                msg.AppendFormatSafe($"{nameof(EP)}: {{0}}, ", EP);
                msg.AppendFormatSafe($"{nameof(Expires)}: {{0}}, ", Expires);
            }
            catch { }

            return msg.ToString();
        }
    }
}
