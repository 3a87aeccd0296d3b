namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    /// <summary>
    /// Event raised when a service is reconnected.
    /// </summary>
    public delegate void ServiceReconnectEvent(string strServiceEndpoint, string strComment);
}
