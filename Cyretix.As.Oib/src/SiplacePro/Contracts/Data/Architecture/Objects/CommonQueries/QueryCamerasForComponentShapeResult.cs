/*
 * Lists the cameras tied to one component shape as a WCF data contract. A result carries the shape
 * identity and rows, each holding one camera identity. ToString on each type turns its members
 * into log text, and the result delegates the row list to the Log extension.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Types;

    [DataContract(Name = "QueryCamerasForComponentShapeResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryCamerasForComponentShapeResultRow {
        #region Properties
        [DataMember]
        public Identity CameraIdentity { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Formats the single camera identity; any exception is swallowed, leaving an empty string.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("CameraIdentity: '{0}',", CameraIdentity);
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }

    [DataContract(Name = "QueryCamerasForComponentShapeResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryCamerasForComponentShapeResult {
        #region Constructor(s)
        /// <summary>
        /// Rows is non-null only for objects constructed in code. Deserialized instances skip this
        /// constructor and keep the list from the payload.
        /// </summary>
        public QueryCamerasForComponentShapeResult() {
            Rows = new List<QueryCamerasForComponentShapeResultRow>();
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
        public List<QueryCamerasForComponentShapeResultRow> Rows { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Appends the shape identity first and then the rows through Log, returning any partial
        /// text if either step throws.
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
