using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Contains a queued message.
    /// </summary>
    [DataContract(Namespace = "http://www.pickplace.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class QueuedMessage
    {
        /// <summary>
        /// Kept for older peers that still read the int Id. It is derived by truncating Id_Long, so
        /// values above int.MaxValue wrap. Incoming values are discarded.
        /// </summary>
        [DataMember] [Obsolete("Please use the new Id_Long property instead.")]
        public int Id
        {
            get => (int)Id_Long;

            // Writes are dropped, so a deserialized Id never overrides Id_Long.
            set { /* ignored */ }
        }

        /// <summary>
        /// Used by the message queue to store the (DB) Queue message ID.
        /// </summary>
        [DataMember(Order = 1)] public string DebugMessageId;

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        /// <value>The time stamp.</value>
        [DataMember]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the endpoint.
        /// </summary>
        /// <value>The endpoint.</value>
        [DataMember]
        public EndpointAddressAugust2004 Endpoint { get; set; }

        /// <summary>
        /// Gets or sets the subscription id.
        /// </summary>
        /// <value>The subscription id.</value>
        [DataMember]
        public Identifier SubscriptionId { get; set; }

        /// <summary>
        /// Gets or sets if the messageText is compressed.
        /// </summary>
        /// <value><c>true</c> if this instance is compressed; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsCompressed { get; set; }

        /// <summary>
        /// Gets or sets the message bytes.
        /// </summary>
        /// <value>The message bytes.</value>
        public byte[] MessageBytes { get; set; }

        /// <summary>
        /// Gets or sets the message text.
        /// </summary>
        /// <value>The message text.</value>
        [DataMember]
        public string MessageText
        {
            // The text is decoded from MessageBytes as UTF-8 on every read. It is sent on the wire
            // in place of the bytes, which are not a data member.
            get => System.Text.Encoding.UTF8.GetString(this.MessageBytes);

            // Incoming text is ignored, so after deserialization MessageBytes is not filled from
            // MessageText.
            set { /* ignored */ }
        }

        /// <summary>
        /// Stamp is the current time in seconds (time when the Message was queued - usually on the Sender machine).
        /// </summary>
        /// <value>The stamp.</value>
        public double Stamp { get; set; }

        /// <summary>
        /// Flags if the subscription is still valid. If the subscription is not valid then
        /// the message should be discared and not sent. This flag is checked by the NotificationManager
        /// before he sends the message of the queue.
        ///
        /// The message should not be removed from the QueueManager. This will now be the responsibility
        /// of the ReceiverMessageQueue which deletes the subscription if the last message is removed from
        /// the queue.
        ///
        /// The code should basically view all messages destined to the NE as unsubscribed if the subscription
        /// no longer is valid.
        /// </summary>
        [Obsolete("Do not use this property any more. Replaced by ReceiverQueue.Unsubscribed")]
        public bool Unsubscribed { get; set; } = false;

        /// <summary>
        /// Order 1 places Stamp2 after the unordered members and alongside DebugMessageId.
        /// </summary>
        [DataMember(Order = 1)] public long Stamp2 { get; set; }

        /// <summary>
        /// Order 2 makes Id_Long serialize last, after the legacy Id.
        /// </summary>
        [DataMember(Order = 2)] public long Id_Long { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Id_Long: '{0}',", Id_Long);
                // Converting the endpoint can throw when it is null. The catch then returns only
                // the Id_Long part already written.
                sb.AppendFormatSafe(" Endpoint: '{0}',", Endpoint.ToEndpointAddress());
                sb.AppendFormatSafe(" SubscriptionId: '{0}',", SubscriptionId);
                sb.AppendFormatSafe(" Stamp2: '{0}',", Stamp2);
                sb.AppendFormatSafe(" Created TimeStamp: '{0}',", TimeStamp);
                sb.AppendFormatSafe(" IsCompressed: '{0}',", IsCompressed);
                sb.AppendFormatSafe(" DebugMessageId: '{0}',", DebugMessageId);

            }
            catch { }
            return sb.ToString();
        }
    }
}
