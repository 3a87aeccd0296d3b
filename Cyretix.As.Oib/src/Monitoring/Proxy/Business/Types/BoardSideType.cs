namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for board sides.  This enumeration is only used within an OIB message definition.  
    /// If the value is serialized, it will be directly assigned to it’s configured value.  
    /// </summary>
    public enum BoardSideType
    {
        /// <summary>
        /// Board side: Undefined (no board side)
        /// </summary>
        Undefined,
        /// <summary>
        /// Board side: Top 
        /// </summary>
        Top,
        /// <summary>
        /// Board side: Bottom 
        /// </summary>
        Bottom,
    }
}
