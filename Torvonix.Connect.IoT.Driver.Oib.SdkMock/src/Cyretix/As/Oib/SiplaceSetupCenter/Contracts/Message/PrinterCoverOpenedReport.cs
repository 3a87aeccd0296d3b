namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    /// <summary>
    /// Report wrapper for the PrinterCoverOpened event
    /// </summary>
    public class PrinterCoverOpenedReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterCoverOpenedReport"/> class.
        /// </summary>
        public PrinterCoverOpenedReport()
        {
        }
    }
}
