namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD: .\MonitoringProxy\Datatype.Monitoring.xsd
    /// ProcessingModeType class which represents the XSD type ProcessingModeType
    /// </summary>
    public enum ProcessingModeType
    {

        /// <summary>
        /// XSD VALUE: Undefined
        /// </summary>
        
        Undefined,

        /// <summary>
        /// XSD VALUE: Alternating
        /// </summary>
        
        Alternating,

        /// <summary>
        /// XSD VALUE: IPlacement
        /// </summary>
        
        IPlacement,

        /// <summary>
        /// XSD VALUE: Right
        /// </summary>
        
        Right,

        /// <summary>
        /// XSD VALUE: Left
        /// </summary>
        
        Left,

        /// <summary>
        /// XSD VALUE: AlternatingEqualCycleTimes
        /// </summary>
        
        AlternatingEqualCycleTimes,
    }
}
