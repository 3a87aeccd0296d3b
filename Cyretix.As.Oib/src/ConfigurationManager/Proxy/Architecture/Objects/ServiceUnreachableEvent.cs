namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    /// <summary>
    /// Event raised when the service is unreachable.
    /// </summary>
    public delegate void ServiceUnreachableEvent(string strServiceEndpoint, string strComment);
}
