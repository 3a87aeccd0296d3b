using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Common queries input with one identity.
    /// </summary>
    [DataContract(Name = "CommonQueriesInputOneObject", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class CommonQueriesInputOneObject
    {
        /// <summary>
        /// Gets or sets the identity.
        /// </summary>
        /// <value>The identity.</value>
        [DataMember]
        public Identity Identity { get; set; }

        /// <summary>
        /// Gets or sets the additional string parameter.
        /// </summary>
        /// <value>The additional string parameter.</value>
        [DataMember]
        public string AdditionalStringParameter { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Identity is logged even when it is null, so the log line always starts with this
                // field.
                sb.AppendFormatSafe("Identity: '{0}',", Identity);

                // The parameter is left out when it is null or empty, so its absence in the log
                // does not tell the two apart.
                if (!string.IsNullOrEmpty(AdditionalStringParameter))
                {
                    sb.AppendFormatSafe("AdditionalStringParameter: '{0}',", AdditionalStringParameter);
                }
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
