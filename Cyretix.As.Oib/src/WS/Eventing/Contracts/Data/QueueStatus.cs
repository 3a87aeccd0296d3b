using System.Runtime.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// The status of a queue.
    /// </summary>
    [DataContract(Namespace = "http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public enum QueueStatus
    {
        /// <summary>
        /// The Active means. the queue currently try to send the messages to the receiver.
        /// </summary>
        [EnumMember]
        Active = 0,

        /// <summary>
        /// Disabled means, that the queue isn't trying anymore to send messages.
        /// </summary>
        [EnumMember]
        Disabled = 1
    }
}
