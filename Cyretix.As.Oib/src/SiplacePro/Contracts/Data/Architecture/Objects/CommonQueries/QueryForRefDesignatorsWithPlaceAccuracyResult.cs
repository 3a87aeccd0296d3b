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
        /// Gets or sets the StandardDeviation.
        /// </summary>
        /// <value>The StandardDeviation.</value>
        [DataMember]
        public int StandardDeviation { get; set; }

        /// <summary>
        /// Gets or sets the RequiredPrecisionClass.
        /// </summary>
        /// <value>The RequiredPrecisionClass.</value>
        [DataMember]
        public int RequiredPrecisionClass { get; set; }

        /// <summary>
        /// Logs all five values.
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
