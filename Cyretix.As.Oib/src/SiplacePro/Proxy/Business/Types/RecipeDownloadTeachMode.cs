/*
 * Two teach timings; an unset field defaults to TeachDuringProduction.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    public enum RecipeDownloadTeachMode {
        TeachDuringProduction = 0,
        TeachBeforeProduction = 1,
    }
}
