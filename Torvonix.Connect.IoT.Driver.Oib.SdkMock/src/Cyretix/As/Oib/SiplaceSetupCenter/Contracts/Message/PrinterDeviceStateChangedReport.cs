namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    /// <summary>
    /// Report wrapper for the PrinterDeviceStateChanged event
    /// </summary>
    public class PrinterDeviceStateChangedReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterDeviceStateChangedReport"/> class.
        /// </summary>
        public PrinterDeviceStateChangedReport()
        {
        }
    }
}
