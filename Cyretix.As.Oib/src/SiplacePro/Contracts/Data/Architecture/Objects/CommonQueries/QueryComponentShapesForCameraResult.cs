/*
 * Lists the component shapes linked to one camera as a WCF data contract, mirroring the
 * camera-for-shape result with the roles reversed. The result holds the camera identity and rows,
 * each naming one shape. Each type's ToString produces log text, and the result formats its rows
 * with the Log extension.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Types;

    [DataContract(Name = "QueryComponentShapesForCameraResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentShapesForCameraResultRow {
        #region Properties
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Builds the text for one shape identity; an exception is discarded and the string built
        /// so far is returned.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }

    [DataContract(Name = "QueryComponentShapesForCameraResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentShapesForCameraResult {
        #region Constructor(s)
        /// <summary>
        /// Only code-built objects get this empty list; the serializer creates instances without
        /// calling constructors, so Rows is whatever the message supplied.
        /// </summary>
        public QueryComponentShapesForCameraResult() {
            Rows = new List<QueryComponentShapesForCameraResultRow>();
        }
        #endregion
        #region Properties
        /// <summary>
        /// CameraIdentity
        /// </summary>
        [DataMember]
        public Identity CameraIdentity { get; set; }

        /// <summary>
        /// The inner list of our Output
        /// </summary>
        [DataMember]
        public List<QueryComponentShapesForCameraResultRow> Rows { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// The camera identity comes before the rows, so it still appears if logging the rows
        /// fails.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("CameraIdentity: '{0}',", CameraIdentity);
                output.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }
}
