using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A setup: the feeders and components assigned to a line.
    /// </summary>
    public interface ISetup
        : IObject
    {
    }
}
