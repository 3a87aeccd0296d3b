/*
 * Feeder kinds with bit values from Tape (1) to Wafer (32); Count is 33, one past Wafer.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FeederSpecies
    {
        Undefined = 0,

        Tape = 1 << 0,
        Tray = 1 << 1,

        Linear = 1 << 2,

        MatrixTray = 1 << 3,
        Processing = 1 << 4,
        Wafer = 1 << 5,

        Count = 33
    }
}
