namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD: .\MonitoringProxy\Datatype.Monitoring.xsd
    /// BoardStatusType class which represents the XSD type BoardStatusType
    /// </summary>
    public enum BoardStatusType
    {

        /// <summary>
        /// XSD VALUE: Completed
        /// </summary>
        
        Completed,

        /// <summary>
        /// XSD VALUE: Cancelled
        /// </summary>
        
        Cancelled,

        /// <summary>
        /// XSD VALUE: PartlyPlaced
        /// </summary>
        
        PartlyPlaced,

        /// <summary>
        /// XSD VALUE: CombinedPCB
        /// </summary>
        
        CombinedPCB,

        /// <summary>
        /// XSD VALUE: Reserved1
        /// </summary>
        
        Reserved1,

        /// <summary>
        /// XSD VALUE: Reserved2
        /// </summary>
        
        Reserved2,

        /// <summary>
        /// XSD VALUE: Reserved3
        /// </summary>
        
        Reserved3,
    }
}
