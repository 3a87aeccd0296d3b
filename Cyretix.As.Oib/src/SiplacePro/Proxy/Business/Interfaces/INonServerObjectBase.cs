using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// An object that lives inside a server object and has no server identity of its own.
    /// </summary>
    public interface INonServerObjectBase
        : IObject
    {
    }
}
