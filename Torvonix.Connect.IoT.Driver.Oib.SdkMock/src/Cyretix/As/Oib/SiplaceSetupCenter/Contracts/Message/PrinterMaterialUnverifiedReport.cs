namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    /// <summary>
    /// Report wrapper for the PrinterMaterialUnverified event
    /// </summary>
    public class PrinterMaterialUnverifiedReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterMaterialUnverifiedReport"/> class.
        /// </summary>
        public PrinterMaterialUnverifiedReport()
        {
        }
    }
}
