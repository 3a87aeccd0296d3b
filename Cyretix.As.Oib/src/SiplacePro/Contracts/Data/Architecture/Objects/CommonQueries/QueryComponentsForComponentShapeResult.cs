/*
 * Lists the components that use one component shape as a WCF data contract. The result holds the
 * shape identity and rows, each naming a single component. Both types override ToString to build
 * log text, and the result hands its row list to the Log extension.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Types;

    [DataContract(Name = "QueryComponentsForComponentShapeResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentsForComponentShapeResultRow {
        #region Properties
        [DataMember]
        public Identity ComponentIdentity { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Produces the text for one component identity. On an exception it returns whatever had
        /// been appended, which may be nothing.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }

    [DataContract(Name = "QueryComponentsForComponentShapeResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentsForComponentShapeResult {
        #region Constructor(s)
        /// <summary>
        /// A new result starts with an empty Rows list. Deserialization does not run this
        /// constructor, so a received result keeps the list carried in the message.
        /// </summary>
        public QueryComponentsForComponentShapeResult() {
            Rows = new List<QueryComponentsForComponentShapeResultRow>();
        }
        #endregion
        #region Properties
        /// <summary>
        /// ComponentShapeIdentity
        /// </summary>
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// The inner list of our Output
        /// </summary>
        [DataMember]
        public List<QueryComponentsForComponentShapeResultRow> Rows { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// The shape identity is written before the rows, so it survives in the output if
        /// formatting the rows throws.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                output.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }
}
