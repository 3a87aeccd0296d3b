namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeperMock.BaseProxy
{
    /// <summary>
    /// Acceptable values for "BoardNotification.Result."
    /// </summary>
    public enum BoardNotificationResultValues
    {
        /// <summary>
        /// Board was confirmed and can be released.
        /// </summary>
        Confirmed = 1,

        /// <summary>
        /// Board was rejected.
        /// </summary>
        Rejected = 2,

        /// <summary>
        /// Board caused internal error.
        /// </summary>
        Internal_Error = 3,

        /// <summary>
        /// Board passed.
        /// </summary>
        Pass = 4
    }
}
