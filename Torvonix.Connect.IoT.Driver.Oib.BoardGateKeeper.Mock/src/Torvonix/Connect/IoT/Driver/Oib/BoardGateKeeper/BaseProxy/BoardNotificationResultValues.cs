namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.BaseProxy
{
    /// <summary>
    /// Defines the result values of the BoardNotification DataNotification operation
    /// </summary>
    public enum BoardNotificationResultValues
    {
        /// <summary>
        /// The MES has set the information as known
        /// </summary>
        Confirmed = 1,

        /// <summary>
        /// The MES has set the information as not known
        /// </summary>
        Rejected = 2,

        /// <summary>
        /// An error occurred while processing the information
        /// </summary>
        Internal_Error = 3,

        /// <summary>
        /// The data object has passed a check, but its meaning may be unknown to the
        /// MES.
        /// </summary>
        Pass = 4,
    }
}
