/*
 * Lists two angle units, radians with value 0 and degrees with value 1.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum AngleSetting {
        radians,
        degrees,
    }
}
