/*
 * Wraps one Configuration as a serializable report and renders it as a single labelled field in
 * ToString.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class ConfigurationChangedReport
    {
        [DataMember]
        public Configuration Configuration { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            // An exception thrown while formatting is caught and dropped, so the method returns
            // whatever text was built, possibly empty.
            try
            {
                sb.AppendFormatSafe("Configuration: '{0}', ", Configuration);
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
