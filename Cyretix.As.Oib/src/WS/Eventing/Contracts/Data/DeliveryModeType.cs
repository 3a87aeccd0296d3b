/*
 * Enumerates subscription delivery modes; the members after Undefined take implicit values 1
 * through 7 in declaration order.
 */
namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// The defined delivery mode types.
    /// </summary>
    public enum DeliveryModeType
    {
        Undefined = 0,

        Push,

        PushWithAck,

        /// <summary>
        /// Obsolete members stay in place so that later values keep their numbers, for example
        /// PushReliable = 4 and PushWithAckUnreliable = 7.
        /// </summary>
        [System.Obsolete]
        Wrapped,

        PushReliable,

        [System.Obsolete]
        PushWithAckBatch,

        [System.Obsolete]
        PushWithAckBatchUnreliable,

        PushWithAckUnreliable
    }
}
