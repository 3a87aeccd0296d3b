/*
 * Restriction target contract that exposes only an int OID.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    public interface IRestrictionTargetBase
        : IObject
    {
        int OID { get; }
	};
}
