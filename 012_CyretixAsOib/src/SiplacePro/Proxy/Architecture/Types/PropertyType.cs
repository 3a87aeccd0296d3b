/*
 * Lists property kinds from Undefined through Collection, numbered implicitly from zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    
    
    /// <remarks/>
    public enum PropertyType {
        
        /// <remarks/>
        Undefined,
        
        /// <remarks/>
        Primitive,
        
        /// <remarks/>
        Aggregate,
        
        /// <remarks/>
        Composite,
        
        /// <remarks/>
        Coupler,
    /// <summary>
    /// Reference has value 5: Undefined is 0 and each later member adds one.
    /// </summary>
    Reference,
        
        /// <remarks/>
        Union,
        
        /// <remarks/>
        Collection,
    }
}
