using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query for process tags of board bottom side result.
    /// </summary>
    [DataContract(Name = "QueryForProcessTagsOfBoardBottomSideResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForProcessTagsOfBoardBottomSideResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForProcessTagsOfBoardBottomSideResult"/> class.
        /// </summary>
        public QueryForProcessTagsOfBoardBottomSideResult()
        {
            // Rows starts empty when built in code, so a bottom side with no tags gives an empty
            // list.
            Rows = new List<QueryForProcessTagsOfBoardBottomSideResultRow>();
        }

        /// <summary>
        /// Gets or sets the result rows.
        /// </summary>
        /// <value>The result rows.</value>
        [DataMember]
        public List<QueryForProcessTagsOfBoardBottomSideResultRow> Rows { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // A null Rows list makes Log throw, and the catch turns the output into an empty
                // string.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
