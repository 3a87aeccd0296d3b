namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Enums
{
    /// <summary>
    /// An event subscription that is used for asynchronous actions triggered by the platform (machine or board events). 
    /// Synchronous requests that are made from the CF/SMEMA(automation) services to the machine (interlocking).
    /// </summary>
    public enum OperationMode
    {
        /// <summary>
        /// The only operation mode available in the driver in early versions.
        /// </summary>
        Subscription,

        /// <summary>
        /// Provide as an option, but is not fully implemented yet.
        /// </summary>
        Interlocking,

        /// <summary>
        /// Inclusion of both operating cases.
        /// </summary>
        Both
    }
}
