namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;

    /// <summary>
    /// Defines the indicator event for committing a transaction.
    /// </summary>
    public delegate void TransactionCommitEvent(object sender, TransactionCommittedArgs args);
}
