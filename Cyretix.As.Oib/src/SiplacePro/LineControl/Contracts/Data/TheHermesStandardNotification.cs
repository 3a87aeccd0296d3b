/*
 * Carries one Hermes standard notification as an int code, an int severity and a description. It
 * is the value type of the error dictionaries in both configuration results. ToString logs the
 * three fields unquoted.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class TheHermesStandardNotification
    {
        [DataMember]
        public int NotificationCode { get; set; }

        /// <summary>
        /// A bare int; this type gives its values no meaning or range.
        /// </summary>
        [DataMember]
        public int Severity { get; set; }
        [DataMember]
        public string Description { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("NotificationCode: {0}, ", NotificationCode);
                builder.AppendFormatSafe("Severity: {0}, ", Severity);
                builder.AppendFormatSafe("Description: {0}, ", Description);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
