/*
 * Reserve kinds valued as distinct bits; Undefined is zero, the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    public enum ReserveSpecies {
        Undefined = 0,
        TapeFixed = 1,
        Linear = 2,
        Tray = 4,
    }
}
