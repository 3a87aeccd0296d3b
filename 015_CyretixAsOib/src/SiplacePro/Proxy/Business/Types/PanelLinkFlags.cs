/*
 * Panel link flags; Omit is 2 (1 << 1) and None is zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum PanelLinkFlags
    {
        None = 0,
        Omit = 1 << 1
    }
}
