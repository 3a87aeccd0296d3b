namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD: .\MonitoringProxy\Datatype.Monitoring.xsd
    /// UsedType class which represents the XSD type UsedType
    /// </summary>
    public enum UsedType
    {

        /// <summary>
        /// XSD VALUE: Undefined
        /// </summary>
        
        Undefined,

        /// <summary>
        /// XSD VALUE: True
        /// </summary>
        
        True,

        /// <summary>
        /// XSD VALUE: False
        /// </summary>
        
        False,
    }
}
