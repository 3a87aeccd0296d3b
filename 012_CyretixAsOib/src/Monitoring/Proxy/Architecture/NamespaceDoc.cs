namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture
{
    /// <summary>
    /// Please see <see cref="Architecture.Objects.MonitoringManager"/> for API usage and <see cref="Business.BaseClasses"/> and <see cref="Business.Types"/> for structure and supporting types.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
