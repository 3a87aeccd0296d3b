/*
 * Reports the component shapes found for one feeder or reserve as a WCF data contract, holding
 * that identity and a list of QueryComponentShapesForFeederResultRow entries. ToString writes the
 * identity and then the rows through the Log extension for logging.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Types;

    [DataContract(Name = "QueryComponentShapesForFeederResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentShapesForFeederResult {
        #region Constructor(s)
        /// <summary>
        /// The constructor supplies an empty list for objects built in code; deserialization
        /// bypasses it, so Rows reflects the payload.
        /// </summary>
        public QueryComponentShapesForFeederResult() {
            Rows = new List<QueryComponentShapesForFeederResultRow>();
        }
        #endregion
        #region Properties
        /// <summary>
        /// FeederIdentity or ReserveIdentity
        /// </summary>
        [DataMember]
        public Identity FeederOrReserveIdentity { get; set; }

        /// <summary>
        /// The inner list of our Output
        /// </summary>
        [DataMember]
        public List<QueryComponentShapesForFeederResultRow> Rows { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Any exception during formatting is swallowed, and the text appended before it is
        /// returned.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("FeederOrReserveIdentity: '{0}',", FeederOrReserveIdentity);
                output.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }
}
