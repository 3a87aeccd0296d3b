/*
 * Dispenser modes; BothModes (3) numerically equals Mode1 plus Mode2.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum PasteDispenserMode
    {
        Disabled = 0,
        Mode1 = 1,
        Mode2 = 2,
        BothModes = 3,
    }
}
