namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Result code for the synchronize subscriptions call
    /// </summary>
    public enum SynchronizeResultType
    {
        /// <summary>
        /// Undefined is zero so an unset result is distinguishable from every real outcome, which
        /// all follow implicitly.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Subscription not found (e.g. because it has been deleted).
        /// </summary>
        NotFound,

        /// <summary>
        /// Internal state was already equal to the input parameter
        /// </summary>
        AlreadyEqual,

        /// <summary>
        /// Internal state was different to input parameter and has been set to the given value.
        /// </summary>
        SetToEqual,

        /// <summary>
        /// Subscription not found, but added to the database.
        /// </summary>
        Added
    }
}
