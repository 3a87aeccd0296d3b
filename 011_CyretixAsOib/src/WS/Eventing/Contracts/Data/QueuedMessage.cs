/*
 * Describes one queued notification with its id, timestamps, target endpoint, subscription,
 * compression flag and payload. The raw MessageBytes are not a data member, so the payload is
 * carried only as MessageText, which decodes those bytes as UTF-8 on every read. Stamp and
 * Unsubscribed are not data members either, while Stamp2 and DebugMessageId are serialized with
 * Order 1, after the members that have the default order.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://www.oib-vendor.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class QueuedMessage
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// The endpoint is kept in its serializable August 2004 form, and ToString converts it back
        /// to an EndpointAddress.
        /// </summary>
        [DataMember]
        public EndpointAddressAugust2004 Endpoint { get; set; }

        [DataMember]
        public Identifier SubscriptionId { get; set; }

        [DataMember]
        public bool IsCompressed { get; set; }

        public byte[] MessageBytes { get; set; }

        [DataMember] 
        public string MessageText
        {
            // The bytes are decoded as UTF-8 on every read, with no caching.
            get { return Encoding.UTF8.GetString(MessageBytes); }
            set { }
        }
        public double Stamp { get; set; }

        /// <summary>
        /// You must not use this property it's replaced by ReceiverQueue.Unsubscribed
        /// </summary>
        [Obsolete("Do not use this property any more. Replaced by ReceiverQueue.Unsubscribed")]
        public bool Unsubscribed { get; set; }

        [DataMember(Order=1)]
        public long Stamp2 { get; set; }
        /// <summary>
        /// This is a public field rather than a property, yet it is still serialized because of
        /// DataMember.
        /// </summary>
        [DataMember(Order = 1)] 
        public string DebugMessageId;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Id: '{0}',", Id);
                // A null Endpoint throws here, and because the exception is caught the output then
                // stops after the Id entry.
                sb.AppendFormatSafe(" Endpoint: '{0}',", Endpoint.ToEndpointAddress());
                sb.AppendFormatSafe(" SubscriptionId: '{0}',", SubscriptionId);
                sb.AppendFormatSafe(" Stamp2: '{0}',", Stamp2);
                sb.AppendFormatSafe(" Created TimeStamp: '{0}',", TimeStamp);
                sb.AppendFormatSafe(" IsCompressed: '{0}',", IsCompressed);
                sb.AppendFormatSafe(" DebugMessageId: '{0}',", DebugMessageId);
            } catch { }
            return sb.ToString();
        }
    }
}
