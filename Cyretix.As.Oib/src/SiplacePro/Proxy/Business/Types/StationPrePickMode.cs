/*
 * Default is 0, so an unset field reads as Default, not PrePick.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum StationPrePickMode
    {
        Default,
        PrePick,
        NoPrePick
    }
}
