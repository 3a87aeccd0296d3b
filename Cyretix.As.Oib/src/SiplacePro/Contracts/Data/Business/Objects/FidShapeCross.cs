using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Optical inspection fiducial shape Cross parameters
    /// </summary>
    [DataContract(Name = "FidShapeCross", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FidShapeCross : NonServerObjectBase
    {
        /// <summary>
        /// The two nested crossed elements are brigt or additive.
        /// </summary>
        [DataMember]
        public bool FeatureIsBright {get; set;}

        /// <summary>
        /// Width of the cross bars in mm.
        /// </summary>
        [DataMember]
        public double Width {get; set;}

        /// <summary>
        /// Length of the cross bars in mm.
        /// </summary>
        [DataMember]
        public double Length { get; set;}

        /// <summary>
        /// Tolerance of the length in x-direction in mm.
        /// </summary>
        [DataMember]
        public double SizeTolX { get; set;}

        /// <summary>
        /// Tolerance of the lenght in y-direction in mm.
        /// </summary>
        [DataMember]
        public double SizeTolY { get; set;}

        /// <summary>
        /// Backgorund is not removed if there are no free pixels at at least 2 sides.
        /// </summary>
        [DataMember]
        public bool Open { get; set;}

        /// <summary>
        /// Thickness of the background reference frame around the fiducial in mm.
        /// </summary>
        [DataMember]
        public double Thickness {get; set;}

        /// <summary>
        /// Tolerance of the background thickness in mm (default 100).
        /// </summary>
        [DataMember]
        public double ThicknessTol { get; set;}

        /// <summary>
        /// Color
        /// </summary>
        [DataMember]
        public System.Drawing.Color Color { get; set; }

        /// <summary>
        /// X-Offset to the default search position in mm.
        /// </summary>
        [DataMember]
        public double OffsetX { get; set;}

        /// <summary>
        /// Y-Offset to the default search position in mm.
        /// </summary>
        [DataMember]
        public double OffsetY { get; set;}

        /// <summary>
        /// Width of the cross bars in mm.
        /// </summary>
        [DataMember]
        public double StrokeWidth { get; set;}

        /// <summary>
        /// Tolerance of the width of the wire frame in mm.
        /// </summary>
        [DataMember]
        public double StrokeWidthTol { get; set;}

        /// <summary>
        /// Extension / free space around the pin in mm.
        /// </summary>
        [DataMember]
        public double Extension { get; set;}

        /// <summary>
        /// Tolerance of the extension in mm.
        /// </summary>
        [DataMember]
        public double ExtensionTol { get; set;}

        /// <summary>
        /// Dumps all property to a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Values are printed in declaration order, so a new member must be added here as well
            // to show up in logs.
            var sb = new System.Text.StringBuilder();
            try
            {
                // The shared base fields come first, the same way as in the other records that
                // call base.ToString().
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
                sb.AppendFormatSafe("Width: {0}, ", Width);
                sb.AppendFormatSafe("Length: {0}, ", Length);
                sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
                sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
                sb.AppendFormatSafe("Open: {0}, ", Open);
                sb.AppendFormatSafe("Thickness: {0}, ", Thickness);
                sb.AppendFormatSafe("ThicknessTol: {0}, ", ThicknessTol);
                // System.Drawing.Color prints as "Color [Name]" for named colors, or as "Color
                // [A=.., R=.., G=.., B=..]" otherwise.
                sb.AppendFormatSafe("Color: {0}, ", Color);
                sb.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                sb.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                // StrokeWidth and Width are separate members even though both are documented as
                // the cross bar width. Both are logged so that neither value is lost.
                sb.AppendFormatSafe("StrokeWidth: {0}, ", StrokeWidth);
                sb.AppendFormatSafe("StrokeWidthTol: {0}, ", StrokeWidthTol);
                sb.AppendFormatSafe("Extension: {0}, ", Extension);
                sb.AppendFormatSafe("ExtensionTol: {0}, ", ExtensionTol);
            }
            catch {}
            // If formatting fails, the partial dump is returned and no exception reaches the
            // logger.
            return sb.ToString();
        }
    }
}
