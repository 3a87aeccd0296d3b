using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A named object that other objects can refer to by reference.
    /// </summary>
    public interface IReferableNamedObject
        : IObject
    {
    }
}
