namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD: .\MonitoringProxy\Datatype.Monitoring.xsd
    /// BoardSideType class which represents the XSD type BoardSideType
    /// </summary>
    public enum BoardSideType
    {

        /// <summary>
        /// XSD VALUE: Undefined
        /// </summary>
        
        Undefined,

        /// <summary>
        /// XSD VALUE: Top
        /// </summary>
        
        Top,

        /// <summary>
        /// XSD VALUE: Bottom
        /// </summary>
        
        Bottom,
    }
}
