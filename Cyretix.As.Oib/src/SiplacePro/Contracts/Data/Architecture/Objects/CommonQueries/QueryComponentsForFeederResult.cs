/*
 * Reports the components available for one feeder or reserve type as a WCF data contract. Each row
 * pairs a component identity with its component shape identity. Both types override ToString to
 * produce log text, and the result writes its row list through the Log extension.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Types;

    [DataContract(Name = "QueryComponentsForFeederResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentsForFeederResultRow {
        #region Properties
        [DataMember]
        public Identity ComponentIdentity { get; set; }

        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Appends the component and shape identities with no separator between pairs. An exception
        /// is swallowed and the partial text is returned.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                output.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }

    [DataContract(Name = "QueryComponentsForFeederResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentsForFeederResult {
        #region Constructor(s)
        /// <summary>
        /// Objects built in code get an empty list here. The serializer skips constructors, so a
        /// deserialized result keeps Rows exactly as received.
        /// </summary>
        public QueryComponentsForFeederResult() {
            Rows = new List<QueryComponentsForFeederResultRow>();
        }
        #endregion
        #region Properties
        /// <summary>
        /// FeederOrReserveTypeIdentity
        /// </summary>
        [DataMember]
        public Identity FeederOrReserveTypeIdentity { get; set; }

        /// <summary>
        /// The inner list of our Output
        /// </summary>
        [DataMember]
        public List<QueryComponentsForFeederResultRow> Rows { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// FeederOrReserveTypeIdentity is logged under the label "FeederTypeIdentity", so log
        /// searches must use that label, not the property name. The identity is written before the
        /// rows, and exceptions are discarded.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("FeederTypeIdentity: '{0}',", FeederOrReserveTypeIdentity);
                output.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }
}
