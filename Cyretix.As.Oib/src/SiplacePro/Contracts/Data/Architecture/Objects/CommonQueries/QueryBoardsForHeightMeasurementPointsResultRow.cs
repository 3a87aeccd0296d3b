/*
 * One row of the height measurement points result, pairing a board identity with its count of such
 * points, as a data contract that renders itself as text for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForHeightMeasurementPointsResultRow
    {
        /// <summary>
        /// Gets or sets the BoardIdentifier.
        /// </summary>
        /// <value>The BoardIdentifier.</value>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// Gets or sets the CountHeightMeasurementPoints.
        /// </summary>
        /// <value>The CountHeightMeasurementPoints.</value>
        [DataMember]
        public int CountHeightMeasurementPoints { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // Fields are appended in a fixed order, board first and then count, so if formatting
            // the board throws, the catch skips the count and the text stays empty.
            try
            {
                retVal.AppendFormatSafe("BoardIdentity: '{0}', ", BoardIdentity);
                retVal.AppendFormatSafe("CountHeightMeasurementPoints: '{0}',", CountHeightMeasurementPoints);
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
