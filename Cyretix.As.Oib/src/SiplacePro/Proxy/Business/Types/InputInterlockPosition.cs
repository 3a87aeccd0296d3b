/*
 * Interlock positions numbered 0 to 2, with Upline as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum InputInterlockPosition
    {
        Upline = 0,
        Inroad = 1,
        PrintStation = 2
    }
}
