/*
 * Reserve type contract with an int OID and ToFeederType, the counterpart of
 * IFeederType.ToReserveType.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    public interface IReserveType
        : IObject
    {
        int OID { get; }

        IFeederType ToFeederType();
    }
}
