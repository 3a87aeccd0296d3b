/*
 * Holds the rows returned by the query that lists components with their alternative component
 * shapes, as a data contract, and renders them as one line of text for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForAllComponentsWithAllAlternativeComponentShapesResult", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentsWithAllAlternativeComponentShapesResult
    {
        /// <summary>
        /// The resultValues.
        /// </summary>
        [DataMember]
        public List<QueryForAllComponentsWithAllAlternativeComponentShapesResultRow> Rows { get; set; }

        public QueryForAllComponentsWithAllAlternativeComponentShapesResult()
        {
            Rows = new List<QueryForAllComponentsWithAllAlternativeComponentShapesResultRow>();
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            // Formatting errors are swallowed, so logging a result never throws from here and may
            // yield an empty string.
            try
            {
                retVal.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
