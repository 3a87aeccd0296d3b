using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query for ref designators with place accuracy result.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsWithPlaceAccuracyResult
    {
        /// <summary>
        /// Gets or sets the result rows.
        /// </summary>
        /// <value>The result rows.</value>
        [DataMember]
        public List<QueryForRefDesignatorsWithPlaceAccuracyResultRow> Rows { get; set; } = new List<QueryForRefDesignatorsWithPlaceAccuracyResultRow>();

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            // Rows is set by a property initializer instead of a constructor; the
            // DataContractSerializer runs neither, so a deserialized instance holds only what the
            // message carried.
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
