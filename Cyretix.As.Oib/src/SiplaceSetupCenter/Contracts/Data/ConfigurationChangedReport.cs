/*
 * Wraps a single Configuration object as a serializable report and turns it into one log line; if
 * anything inside the try block throws, the catch discards it and ToString returns whatever had
 * already been appended.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ConfigurationChangedReport
    {
        [DataMember()]
        public Configuration Configuration { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                // The output has the form "Configuration: '<configuration text>', " and keeps the
                // trailing comma and space.
                buffer.AppendFormatSafe("Configuration: '{0}', ", this.Configuration);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
