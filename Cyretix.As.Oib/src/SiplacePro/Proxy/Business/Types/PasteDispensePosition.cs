/*
 * Paste dispense positions; Auto is 2, and Front, at zero, is the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum PasteDispensePosition
    {
        Front = 0,
        Rear = 1,
        Auto = 2
    }
}
