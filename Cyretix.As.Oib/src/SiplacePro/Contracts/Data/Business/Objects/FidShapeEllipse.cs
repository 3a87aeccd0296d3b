using System.Text;
using System.Runtime.Serialization;
using System.Drawing;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>Fid shape ellipse contains all settings of a ellipse</summary>
    [DataContract(Name = "FidShapeEllipse", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FidShapeEllipse : NonServerObjectBase
    {
        /// <summary>
        /// Fiducial feature is bright
        /// </summary>
        [DataMember]
        public bool FeatureIsBright { get; set; }

        /// <summary>
        /// Width of the ellipse
        /// </summary>
        [DataMember]
        public double Width { get; set; }

        /// <summary>
        /// Length of the ellipse
        /// </summary>
        [DataMember]
        public double Length { get; set; }
        
        /// <summary>
        /// Tolerance size in x of the ellipse
        /// </summary>
        [DataMember]
        public double SizeTolX { get; set; }
        
        /// <summary>
        /// Tolerance size in y of the ellipse
        /// </summary>
        [DataMember]
        public double SizeTolY { get; set; }
        
        /// <summary>
        /// Open or filled shape
        /// </summary>
        [DataMember]
        public bool Open { get; set; }
        
        /// <summary>
        /// Thickness of the border of an open shape
        /// </summary>
        [DataMember]
        public double Thickness { get; set; }

        /// <summary>
        /// Tolerance of the ring thickness in case of an open shape
        /// </summary>
        [DataMember]
        public double ThicknessTol { get; set; }

        /// <summary>
        /// Color of the shape
        /// </summary>
        [DataMember]
        public System.Drawing.Color Color { get; set; }

        /// <summary>
        /// Offset of the shape to the fiducial in x if the fiducial is composed of more than one shape
        /// </summary>
        [DataMember]
        public double OffsetX { get; set; }

        /// <summary>
        /// Offset of the shape to the fiducial in y if the fiducial is composed of more than one shape
        /// </summary>
        [DataMember]
        public double OffsetY { get; set; }

        /// <summary>
        /// Check the inner circle position for an open shape
        /// </summary>
        [DataMember(Order = 3)]
        public bool CheckFiducialInnerCircle { get; set; }
        
        /// <summary>
        /// Builds a one-line "Name: value, " dump for logging, beginning with the base object's
        /// text. Any exception thrown while formatting is swallowed, and whatever was appended up
        /// to that point is returned. A partial dump is therefore possible, but the method never
        /// throws.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            try
            {
                // The base text goes first, so every dump starts with the inherited fields and the
                // ellipse settings follow them.
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("FeatureIsBright: {0}, ", this.FeatureIsBright);
                stringBuilder.AppendFormatSafe("Width: {0}, ", this.Width);
                stringBuilder.AppendFormatSafe("Length: {0}, ", this.Length);
                stringBuilder.AppendFormatSafe("SizeTolX: {0}, ", this.SizeTolX);
                stringBuilder.AppendFormatSafe("SizeTolY: {0}, ", this.SizeTolY);
                stringBuilder.AppendFormatSafe("Open: {0}, ", this.Open);
                stringBuilder.AppendFormatSafe("Thickness: {0}, ", this.Thickness);
                stringBuilder.AppendFormatSafe("ThicknessTol: {0}, ", this.ThicknessTol);
                stringBuilder.AppendFormatSafe("Color: {0}, ", this.Color);
                stringBuilder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                stringBuilder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                // Every entry, the last one included, ends with ", ", so the dump always has a
                // trailing separator.
                stringBuilder.AppendFormatSafe("CheckFiducialInnerCircle: {0}, ", this.CheckFiducialInnerCircle);
            }
            catch { }
            // If base.ToString() itself throws, the result is an empty string.
            return stringBuilder.ToString();
        }
    }
}
