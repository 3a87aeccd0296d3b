namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for used
    /// </summary>
    public enum UsedType
    {
        /// <summary>
        /// Undefined is 0, so a default value means unknown, not False; True is 1 and False is 2.
        /// </summary>
        Undefined = 0,
        True,
        False,
    }
}
