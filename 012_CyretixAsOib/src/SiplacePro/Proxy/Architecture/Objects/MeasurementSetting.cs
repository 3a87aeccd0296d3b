/*
 * Lists six length units, with implicit values from mm = 0 to um = 5.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum MeasurementSetting {
        mm,
        mm100,
        inch,
        inch100,
        mils,
        um,
    }
}
