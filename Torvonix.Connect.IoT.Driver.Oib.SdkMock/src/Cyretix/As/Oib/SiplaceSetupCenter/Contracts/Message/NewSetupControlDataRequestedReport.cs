namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    /// <summary>
    /// Report wrapper for the NewSetupControlDataRequested event
    /// </summary>
    public class NewSetupControlDataRequestedReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NewSetupControlDataRequestedReport"/> class.
        /// </summary>
        public NewSetupControlDataRequestedReport()
        {
        }
    }
}
