/*
 * Declares a reserve type with an int OID and a ToFeederType conversion; IFeederType.ToReserveType
 * converts the other way.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    
    
    public interface IReserveType : IObject {
        int OID { get; }
        
        IFeederType ToFeederType();
    }
}
