/*
 * Holds the rows returned by the query for process tags of a line, as a data contract, and renders
 * them as one line of text for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Represents the Result value of the QueryProcessTagsOfLine method.
    /// </summary>
    [DataContract(Name = "QueryForProcessTagsOfLineResult", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForProcessTagsOfLineResult
    {
        public QueryForProcessTagsOfLineResult()
        {
            Rows = new List<QueryForProcessTagsOfLineResultRow>();
        }

        [DataMember]
        public List<QueryForProcessTagsOfLineResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            // The empty catch means a formatting failure yields an empty string rather than an
            // exception.
            try
            {
                retVal.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
