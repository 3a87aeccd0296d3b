/*
 * Paste source; Automatic is zero and therefore the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum PasteSource
    {
        Automatic = 0,
        Manual = 1
    }
}
