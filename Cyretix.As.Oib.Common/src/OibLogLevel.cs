namespace Cyretix.As.Oib.Common
{
    /// <summary>
    /// Logging level for use with OIB components
    /// </summary>
    public enum OibLogLevel
    {
        /// <summary>
        /// Debug level
        /// </summary>
        Debug = 0,
        /// <summary>
        /// Info level
        /// </summary>
        Info = 1,
        /// <summary>
        /// Error level
        /// </summary>
        Error = 2,
        /// <summary>
        /// Warning level
        /// </summary>
        Warn = 3
    }
}
