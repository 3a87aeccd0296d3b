namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    /// <summary>
    /// Event used to indicate a transaction abortion.
    /// </summary>
    public delegate void LocalTransactionAbortedEvent(object sender);
}
