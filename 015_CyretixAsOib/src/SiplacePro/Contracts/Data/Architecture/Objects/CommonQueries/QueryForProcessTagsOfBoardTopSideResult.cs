using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query for process tags of board top side result.
    /// </summary>
    [DataContract(Name = "QueryForProcessTagsOfBoardTopSideResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForProcessTagsOfBoardTopSideResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForProcessTagsOfBoardTopSideResult"/> class.
        /// </summary>
        public QueryForProcessTagsOfBoardTopSideResult()
        {
            // Rows starts as an empty list when built in code, so a board top side without tags
            // returns empty rather than null.
            Rows = new List<QueryForProcessTagsOfBoardTopSideResultRow>();
        }

        /// <summary>
        /// Gets or sets the result rows.
        /// </summary>
        /// <value>The result rows.</value>
        [DataMember]
        public List<QueryForProcessTagsOfBoardTopSideResultRow> Rows { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // If Rows is null, Log throws and the result is an empty string.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
