namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for processing mode.  This enumeration is only used within an OIB message definition.  
    /// If the value is serialized, it will be directly assigned to it’s configured value.  
    /// </summary>
    public enum ProcessingModeType
    {
        /// <summary>
        /// Undefined should not be returned, this is a bug.
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// The station is working in alternating mode using the default processing cycle.
        /// </summary>
        Alternating,
        /// <summary>
        /// The station is working in IPlacement mode using the default processing cycle.
        /// </summary>
        IPlacement,
        /// <summary>
        /// The station is working on the right conveyor only.
        /// </summary>
        Right,
        /// <summary>
        /// The station is working on the left conveyor only.
        /// </summary>
        Left,
        /// <summary>
        /// The station is working in alternating mode using equal cycles processing time.
        /// </summary>
        AlternatingEqualCycleTimes
    }
}
