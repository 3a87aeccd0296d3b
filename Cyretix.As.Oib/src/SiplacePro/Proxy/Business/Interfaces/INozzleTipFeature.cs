using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A feature of a nozzle tip that the vision system checks.
    /// </summary>
    public interface INozzleTipFeature
        : IObject
    {
    }
}
