namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// How notifications reach a subscriber. Members carry no explicit values, so inserting or
    /// reordering them shifts the integer of every later member.
    /// </summary>
    public enum DeliveryModeType
    {
        Undefined,
        Push,
        PushWithAck,

        /// <summary>
        /// deprecated delivery mode
        /// </summary>
        [System.Obsolete]
        Wrapped,
        /// <summary>
        /// Kept after the obsolete Wrapped member, so its position must stay where it is.
        /// </summary>
        PushReliable,

        /// <summary>
        /// deprecated delivery mode
        /// </summary>
        [System.Obsolete]
        PushWithAckBatch ,

        /// <summary>
        /// deprecated delivery mode
        /// </summary>
        [System.Obsolete] 
        PushWithAckBatchUnreliable ,

        PushWithAckUnreliable
    }
}
