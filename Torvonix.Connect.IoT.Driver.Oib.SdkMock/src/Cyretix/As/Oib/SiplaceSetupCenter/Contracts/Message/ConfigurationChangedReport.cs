namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

    /// <summary>
    /// Report wrapper for the ConfigurationChanged event
    /// </summary>
    public class ConfigurationChangedReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationChangedReport"/> class.
        /// </summary>
        public ConfigurationChangedReport()
        {
        }
    }
}
