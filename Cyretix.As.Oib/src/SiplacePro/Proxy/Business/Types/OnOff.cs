/*
 * On is zero and Off is one, so default(OnOff) is On.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum OnOff
    {
        On = 0,
        Off = 1
    }
}
