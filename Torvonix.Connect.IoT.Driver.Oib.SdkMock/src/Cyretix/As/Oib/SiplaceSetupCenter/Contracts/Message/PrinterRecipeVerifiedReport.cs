namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    /// <summary>
    /// Report wrapper for the PrinterRecipeVerified event
    /// </summary>
    public class PrinterRecipeVerifiedReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterRecipeVerifiedReport"/> class.
        /// </summary>
        public PrinterRecipeVerifiedReport()
        {
        }
    }
}
