using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// A production line.
    /// </summary>
    public interface ILine
        : IObject
    {
    }
}
