namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Tpe defines the delivery mode
    /// </summary>
    public enum DeliveryModeType
    {

        /// <summary>
        /// Mode not defined (No Traceability)
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Plain event message with no Ack expected
        /// </summary>
        Push = 1,
        
        /// <summary>
        /// Message with Ack expected for reliable delivery
        /// </summary>
        PushWithAck = 2,
        
        /// <summary>
        /// Wrapped Message not supported yet!
        /// </summary>
        Wrapped = 3,

        /// <summary>
        /// Reliable mode where the Provider handels the issue of delivery (always sending Ack)
        /// </summary>
        PushReliable = 4,

        /// <summary>
        /// Batch mode. Multiple messages are transfered in one wcf call.
        /// </summary>
        PushWithAckBatch = 5,

        /// <summary>
        /// Unreliable. Good for notifications where speed is more important as reliability.
        /// </summary>
        PushWithAckBatchUnreliable = 6,

        /// <summary>
        /// Unreliable. Good for notifications where speed is more important as reliability.
        /// </summary>
        PushWithAckUnreliable = 7
    }
}
