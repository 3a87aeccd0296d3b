/*
 * Gives a restriction target an int OID on top of IObject.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    
    
    public interface IRestrictionTargetBase : IObject {
        int OID { get; }
    }
}
