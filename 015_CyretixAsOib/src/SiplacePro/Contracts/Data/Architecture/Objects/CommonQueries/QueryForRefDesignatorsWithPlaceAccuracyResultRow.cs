using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query for ref designators with place accuracy result row.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsWithPlaceAccuracyResultRow
    {
        /// <summary>
        /// Gets or sets the placement list identity.
        /// </summary>
        /// <value>The placement list identity.</value>
        [DataMember]
        public Identity PlacementListIdentity { get; set; }

        /// <summary>
        /// Gets or sets the reference designator.
        /// </summary>
        /// <value>The reference designator.</value>
        [DataMember]
        public string ReferenceDesignator { get; set; }

        /// <summary>
        /// Gets or sets the position accuracy.
        /// </summary>
        /// <value>The position accuracy.</value>
        [DataMember]
        public int PositionAccuracy { get; set; }

        /// <summary>
        /// Gets or sets the standard deviation.
        /// </summary>
        /// <value>The standard deviation.</value>
        [DataMember]
        public int StandardDeviation { get; set; }

        /// <summary>
        /// Gets or sets the required precision class.
        /// </summary>
        /// <value>The required precision class.</value>
        [DataMember]
        public int RequiredPrecisionClass { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
                sb.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
                sb.AppendFormatSafe("PositionAccuracy: '{0}',", PositionAccuracy);
                sb.AppendFormatSafe("StandardDeviation: '{0}',", StandardDeviation);
                sb.AppendFormatSafe("RequiredPrecisionClass: '{0}',", RequiredPrecisionClass);

            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
