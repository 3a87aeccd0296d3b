/*
 * Feeder subclasses use bit values from Wpc (1) to NonFeeder (128) without the Flags attribute.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FeederSubclass
    {
        Undefined = 0,

        Wpc = 1 << 0,
        Mtc = 1 << 1,

        Linear = 1 << 2,

        Tape = 1 << 3,

        Bulk = 1 << 4,

        Tray = 1 << 5,
        Wafer = 1 << 6,

        /// <summary>
        /// Includes catcher tester, refeed, ...
        /// </summary>
        NonFeeder = 1 << 7,

        /// <summary>
        /// 129 is NonFeeder plus Wpc's bit, so HasFlag(NonFeeder) is true for this value, as it is
        /// for Mws.
        /// </summary>
        TrayOnPcbConveyor = 129,

        Mws = 130
    }
}
