/*
 * Download modes numbered zero to three without Flags; each value stands alone.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    public enum RecipeDownloadMode {
        Undefined = 0,
        LineWiseDownload = 1,
        StationWiseDownload = 2,
        AutomaticallyBarcodeDrivenDownload = 3,
    }
}
