using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query boards for height measurement points result row.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForHeightMeasurementPointsResultRow
    {
        /// <summary>
        /// Gets or sets the board identity.
        /// </summary>
        /// <value>The board identity.</value>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// Gets or sets the height measurement points count.
        /// </summary>
        /// <value>The height measurement points count.</value>
        [DataMember]
        public int CountHeightMeasurementPoints { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // BoardIdentity is logged even when null; the count is an int and always prints,
                // with 0 when the board has no points.
                sb.AppendFormatSafe("BoardIdentity: '{0}', ", BoardIdentity);
                sb.AppendFormatSafe("CountHeightMeasurementPoints: '{0}',", CountHeightMeasurementPoints);

            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
