namespace Cyretix.As.Oib.WS.Eventing.Types
{
    /// <summary>
    /// List of predefined reasons that an operation is completed or canceled
    /// </summary>
    public enum SubscriptionEndCode
    {
        /// <summary>
        /// DeliveryFailure is zero, so a default value reads as a delivery failure; None is last,
        /// at three.
        /// </summary>
        DeliveryFailure = 0,
        SourceShuttingDown,
        SourceCanceling,
        None
    }
}
