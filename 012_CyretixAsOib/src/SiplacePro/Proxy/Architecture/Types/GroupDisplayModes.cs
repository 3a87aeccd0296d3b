/*
 * Three group display choices; Both is the default zero value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    
    
    /// <remarks/>
    public enum GroupDisplayModes {
        Both,
        ICOS,
        SIPLACEVision,
    }
}
