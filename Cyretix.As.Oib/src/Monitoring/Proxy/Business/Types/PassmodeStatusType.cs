namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for passmode status.  This enumeration is only used within an OIB message definition.  
    /// If the value is serialized, it will be directly assigned to it’s configured value.  
    /// </summary>
    public enum PassmodeStatusType
    {
        /// <summary>
        /// Undefined should never be returned. This might be a bug.
        /// </summary>
        Undefined = 1,
        /// <summary>
        /// Passmode not bypassed.
        /// </summary>
        NotBypassed,
        /// <summary>
        /// Passmode was bypassed by placement program.
        /// </summary>
        BypassedByRecipe,
        /// <summary>
        /// Passmode was bypassed by customer program.
        /// </summary>
        BypassedByStation,
    }
}
