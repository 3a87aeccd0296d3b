namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Helper
{
    /// <summary>
    /// The "Helper" layer provides utility functions and well as the "plumbing" to connect the major components of the framework. Divided into <a href="#B">basic utilities</a>, <a href="#A">derived data types</a>, and <a href="#F">factories</a>.
    /// </summary>
    class NamespaceDoc
    {
    }
}
