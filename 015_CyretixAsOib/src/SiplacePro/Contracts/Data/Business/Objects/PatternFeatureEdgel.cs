using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.EventData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.ExceptionHandler;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// PatternFeatureEdgel. This object is contained within the PatternFeature object's Edgels property.
    /// </summary>
    [DataContract(Name = "PatternFeatureEdgel", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PatternFeatureEdgel : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// X offset from the PatternFeature center.
        /// </summary>
        [DataMember]
        public Double OffsetX { get; set; }

        /// <summary>
        /// Y offset from the PatternFeature center.
        /// </summary>
        [DataMember]
        public Double OffsetY { get; set; }

        /// <summary>
        /// Lines Only. The Angle of the line.
        /// </summary>
        [DataMember]
        public Double Angle { get; set; }

        /// <summary>
        /// Edgel Properties used by Vision internally. The format of this string is not defined externally.
        /// </summary>
        [DataMember]
        public String VisionInternalProperties { get; set; }

        /// <summary>
        /// The width (in pixels) of either the horizontal or vertical line drawn on the Diagnostic View. 
        /// </summary>
        [DataMember]
        public Double DrawLineWidth { get; set; }

        /// <summary>
        /// The length (in pixels) of either the horizontal or vertical line drawn on the Diagnostic View.
        /// </summary>
        [DataMember]
        public Double DrawLineLength { get; set; }

        #endregion

        /// <summary>
        /// Logs the offsets, angle, the vision-internal string and the draw sizes after the base
        /// text. VisionInternalProperties is passed through as it is, which can make the line long.
        /// A null string is left for AppendFormatSafe to handle. Exceptions are swallowed and the
        /// partial text is returned.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                stringBuilder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                stringBuilder.AppendFormatSafe("Angle: {0}, ", Angle);
                stringBuilder.AppendFormatSafe("VisionInternalProperties: {0}, ", VisionInternalProperties);
                stringBuilder.AppendFormatSafe("DrawLineWidth: {0}, ", DrawLineWidth);
                stringBuilder.AppendFormatSafe("DrawLineLength: {0}, ", DrawLineLength);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
