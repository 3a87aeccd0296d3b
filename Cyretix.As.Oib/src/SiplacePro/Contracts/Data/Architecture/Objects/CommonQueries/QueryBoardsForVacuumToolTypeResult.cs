/*
 * Holds the rows returned by the query that pairs boards with vacuum tool types, as a data
 * contract, and renders them as one line of text for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForVacuumToolTypeResult
    {
        /// <summary>
        /// Gets or sets the Rows.
        /// </summary>
        /// <value>The Rows.</value>
        [DataMember]
        public List<QueryBoardsForVacuumToolTypeResultRow> Rows { get; set; }

        public QueryBoardsForVacuumToolTypeResult()
        {
            Rows = new List<QueryBoardsForVacuumToolTypeResultRow>();
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // The empty catch turns any formatting failure into an empty or partial string instead
            // of an exception from ToString.
            try
            {
                retVal.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
