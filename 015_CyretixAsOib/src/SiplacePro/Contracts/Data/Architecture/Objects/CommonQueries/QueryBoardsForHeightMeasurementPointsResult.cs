using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query boards for height measurement points result.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForHeightMeasurementPointsResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryBoardsForHeightMeasurementPointsResult"/> class.
        /// </summary>
        public QueryBoardsForHeightMeasurementPointsResult()
        {
            // Rows starts empty when the object is built in code, so a query that finds no boards
            // returns an empty list rather than null.
            Rows = new List<QueryBoardsForHeightMeasurementPointsResultRow>();
        }

        /// <summary>
        /// Gets or sets the result rows.
        /// </summary>
        /// <value>The result rows.</value>
        [DataMember]
        public List<QueryBoardsForHeightMeasurementPointsResultRow> Rows { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // A null Rows, which deserialization can produce, makes Log throw; the catch then
                // returns an empty string rather than failing the caller.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
