using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// One reference designator of a placement list, together with its placement accuracy values.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsWithPlaceAccuracyResultRow
    {
        /// <summary>
        /// Gets or sets the PlacementListIdentity.
        /// </summary>
        /// <value>The PlacementListIdentity.</value>
        [DataMember]
        public Identity PlacementListIdentity { get; set; }

        /// <summary>
        /// Gets or sets the ReferenceDesignator.
        /// </summary>
        /// <value>The ReferenceDesignator.</value>
        [DataMember]
        public string ReferenceDesignator { get; set; }

        /// <summary>
        /// Gets or sets the PositionAccuracy.
        /// </summary>
        /// <value>The PositionAccuracy.</value>
        [DataMember]
        public int PositionAccuracy { get; set; }

        /// <summary>
        /// This member has no DataMember attribute, so the serializer leaves it out and a receiver
        /// always sees 0. It appears only in local log text.
        /// </summary>
        public int StandardDeviation { get; set; }

        /// <summary>
        /// This member is not serialized either, so a value set on one side of the wire never
        /// reaches the other side.
        /// </summary>
        public int RequiredPrecisionClass { get; set; }

        /// <summary>
        /// Logs all five values, including the two that are not serialized.
        /// </summary>
        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            try
            {
                retVal.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
                retVal.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
                retVal.AppendFormatSafe("PositionAccuracy: '{0}',", PositionAccuracy);
                retVal.AppendFormatSafe("StandardDeviation: '{0}',", StandardDeviation);
                retVal.AppendFormatSafe("RequiredPrecisionClass: '{0}',", RequiredPrecisionClass);
            }
            catch {; }

            return retVal.ToString();
        }
    }

    /// <summary>
    /// Result of the reference designator accuracy query. The property initializer creates Rows
    /// only when a constructor runs.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsWithPlaceAccuracyResult
    {
        /// <summary>
        /// Gets or sets the Rows.
        /// </summary>
        /// <value>The Rows.</value>
        [DataMember]
        public List<QueryForRefDesignatorsWithPlaceAccuracyResultRow> Rows { get; set; } = new List<QueryForRefDesignatorsWithPlaceAccuracyResultRow>();

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            try
            {
                retVal.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
