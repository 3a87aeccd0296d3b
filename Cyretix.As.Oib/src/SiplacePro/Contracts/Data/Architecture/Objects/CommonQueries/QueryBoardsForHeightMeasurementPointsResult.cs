/*
 * Holds the rows returned by the query that counts height measurement points per board, as a data
 * contract, and renders them as one line of text for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForHeightMeasurementPointsResult
    {
        /// <summary>
        /// Gets or sets the Rows.
        /// </summary>
        /// <value>The Rows.</value>
        [DataMember]
        public List<QueryBoardsForHeightMeasurementPointsResultRow> Rows { get; set; }

        public QueryBoardsForHeightMeasurementPointsResult()
        {
            Rows = new List<QueryBoardsForHeightMeasurementPointsResultRow>();
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // Any exception while formatting is swallowed by the empty catch, so ToString returns
            // whatever was appended before it, at worst an empty string.
            try
            {
                retVal.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
