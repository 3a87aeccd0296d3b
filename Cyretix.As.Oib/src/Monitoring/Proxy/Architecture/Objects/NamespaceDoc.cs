namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Documents the Namespace
    /// </summary>
    class NamespaceDoc
    {
    }
}
