namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD: .\MonitoringProxy\Datatype.Monitoring.xsd
    /// SubConveyorType class which represents the XSD type SubConveyorType
    /// </summary>
    public enum SubConveyorType
    {
        /// <summary>
        /// XSD VALUE: Undefined
        /// </summary>
        
        Undefined,

        /// <summary>
        /// XSD VALUE: Right
        /// </summary>
        
        Right,

        /// <summary>
        /// XSD VALUE: Left
        /// </summary>
        
        Left,
    }
}
