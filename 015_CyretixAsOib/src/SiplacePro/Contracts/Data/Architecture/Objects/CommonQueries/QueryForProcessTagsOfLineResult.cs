using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query for process tags of line result.
    /// </summary>
    [DataContract(Name = "QueryForProcessTagsOfLineResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForProcessTagsOfLineResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForProcessTagsOfLineResult"/> class.
        /// </summary>
        public QueryForProcessTagsOfLineResult()
        {
            // Rows starts empty so a line without process tags yields an empty list rather than
            // null.
            Rows = new List<QueryForProcessTagsOfLineResultRow>();
        }

        /// <summary>
        /// Gets or sets the result rows.
        /// </summary>
        /// <value>The result rows.</value>
        [DataMember]
        public List<QueryForProcessTagsOfLineResultRow> Rows { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Rows.Log throws on a null list and the catch then returns an empty string.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
