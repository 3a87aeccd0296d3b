namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD: .\MonitoringProxy\Datatype.Monitoring.xsd
    /// ConveyorType class which represents the XSD type ConveyorType
    /// </summary>
    public enum ConveyorType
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
