namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    /// <summary>
    /// Report wrapper for the PrinterCapabilitiesChanged event
    /// </summary>
    public class PrinterCapabilitiesChangedReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterCapabilitiesChangedReport"/> class.
        /// </summary>
        public PrinterCapabilitiesChangedReport()
        {
        }
    }
}
