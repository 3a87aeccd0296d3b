using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query boards for vacuum tool type result.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForVacuumToolTypeResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryBoardsForVacuumToolTypeResult"/> class.
        /// </summary>
        public QueryBoardsForVacuumToolTypeResult()
        {
            // Rows starts empty so result builders can add rows without a null check; a query with
            // no matches sends an empty list.
            Rows = new List<QueryBoardsForVacuumToolTypeResultRow>();
        }

        /// <summary>
        /// Gets or sets the result rows. 
        /// </summary>
        /// <value>The result rows.</value>
        [DataMember]
        public List<QueryBoardsForVacuumToolTypeResultRow> Rows { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // A null Rows list throws here and the catch turns the output into an empty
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
