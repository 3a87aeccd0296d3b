namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    /// <summary>
    /// Report wrapper for the PrinterToolUnverified event
    /// </summary>
    public class PrinterToolUnverifiedReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterToolUnverifiedReport"/> class.
        /// </summary>
        public PrinterToolUnverifiedReport()
        {
        }
    }
}
