namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums
{
    /// <summary>
    /// The log levels available
    /// </summary>
    public enum SdkLogLevel
    {
        /// <summary>
        /// No logging
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Log debug
        /// </summary>
        Debug = 1,

        /// <summary>
        /// Log only information
        /// </summary>
        Information = 2,

        /// <summary>
        /// Log only warning
        /// </summary>
        Warning = 3,

        /// <summary>
        /// Log only error
        /// </summary>
        Error = 4,
    }
}
