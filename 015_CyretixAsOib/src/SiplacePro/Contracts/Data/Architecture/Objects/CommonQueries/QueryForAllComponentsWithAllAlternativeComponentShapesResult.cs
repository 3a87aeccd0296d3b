using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query for all components with all alternative component shapes result.
    /// </summary>
    [DataContract(Name = "QueryForAllComponentsWithAllAlternativeComponentShapesResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentsWithAllAlternativeComponentShapesResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForAllComponentsWithAllAlternativeComponentShapesResult"/> class.
        /// </summary>
        public QueryForAllComponentsWithAllAlternativeComponentShapesResult()
        {
            // Rows starts as an empty list when built in code; each row pairs one component with
            // one alternative shape, so a component with several shapes shows up in several rows.
            Rows = new List<QueryForAllComponentsWithAllAlternativeComponentShapesResultRow>();
        }

        /// <summary>
        /// Gets or sets the result rows.
        /// </summary>
        /// <value>The result rows.</value>
        [DataMember]
        public List<QueryForAllComponentsWithAllAlternativeComponentShapesResultRow> Rows { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Whatever Rows.Log throws is swallowed, and the text is then empty.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
