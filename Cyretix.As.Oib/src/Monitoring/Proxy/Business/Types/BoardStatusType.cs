namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for board status.  This enumeration is only used within an OIB message definition.  
    /// If the value is serialized, it will be directly assigned to it’s configured value.  
    /// </summary>
    public enum BoardStatusType
    {
        /// <summary>
        /// Board Status: Completed
        /// </summary>
        Completed,
        /// <summary>
        /// Board Status: Cancelled
        /// </summary>
        Cancelled,
        /// <summary>
        /// Board Status: PartlyPlaced
        /// </summary>
        PartlyPlaced,
        /// <summary>
        /// Board Status: CombinedPCB
        /// </summary>
        CombinedPCB,
        /// <summary>
        /// Reserved 
        /// </summary>
        Reserved1,
        /// <summary>
        /// Reserved 
        /// </summary>
        Reserved2,
        /// <summary>
        /// Reserved 
        /// </summary>
        Reserved3,
    }
}
