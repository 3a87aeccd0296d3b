/*
 * Gives restriction objects, which include IFeederType, an identity in two widths: an obsolete int
 * OID and OID_Long for long values.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    
    
    public interface IRestrictionObjectBase : IObject {
        
        [System.Obsolete("Please use the new OID_Long property instead.")]
        int OID { get; }
        
        /// <summary>
        /// Long value of OID
        /// </summary>
        long OID_Long { get; }
    }
}
