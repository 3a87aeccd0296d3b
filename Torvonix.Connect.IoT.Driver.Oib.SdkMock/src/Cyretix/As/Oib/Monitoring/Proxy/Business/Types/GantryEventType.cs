namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD: .\MonitoringProxy\Datatype.Monitoring.xsd
    /// GantryEventType class which represents the XSD type GantryEventType
    /// </summary>
    public enum GantryEventType
    {
        /// <summary>
        /// XSD VALUE: Undefined
        /// </summary>
        Undefined,

        /// <summary>
        /// XSD VALUE: Idle
        /// </summary>
        Idle,

        /// <summary>
        /// XSD VALUE: Interrupted
        /// </summary>
        Interrupted,

        /// <summary>
        /// XSD VALUE: Processing
        /// </summary>
        Processing,
    }
}
