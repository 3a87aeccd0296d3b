namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration to describe the gantry event type
    /// </summary>
    public enum GantryEventType
    {
        /// <summary>
        /// Event type: undefined
        /// </summary>
        Undefined,
        /// <summary>
        /// Event type: Idle
        /// </summary>
        Idle,
        /// <summary>
        /// Event type: Interrupted
        /// </summary>
        Interrupted,
        /// <summary>
        /// Event type: Processing
        /// </summary>
        Processing
    }
}
