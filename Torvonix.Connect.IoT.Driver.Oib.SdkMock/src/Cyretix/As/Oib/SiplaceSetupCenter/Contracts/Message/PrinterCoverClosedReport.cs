namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    /// <summary>
    /// Report wrapper for the PrinterCoverClosed event
    /// </summary>
    public class PrinterCoverClosedReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterCoverClosedReport"/> class.
        /// </summary>
        public PrinterCoverClosedReport()
        {
        }
    }
}
