using System.Text;
using System.Runtime.Serialization;
using System.Drawing;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>Fid shape rectangle contains all settings of a rectangle</summary>
    [DataContract(Name = "FidShapeRectangle", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FidShapeRectangle : NonServerObjectBase
    {
        /// <summary>
        /// Fiducial feature is bright
        /// </summary>
        [DataMember]
        public bool FeatureIsBright { get; set; }

        /// <summary>
        /// Width of the rectangle
        /// </summary>
        [DataMember]
        public double Width { get; set; }

        /// <summary>
        /// Length of the rectangle
        /// </summary>
        [DataMember]
        public double Length { get; set; }
        
        /// <summary>
        /// Tolerance size in x of the rectangle
        /// </summary>
        [DataMember]
        public double SizeTolX { get; set; }
        
        /// <summary>
        /// Tolerance size in y of the rectangle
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
        /// Rounding of the shape
        /// </summary>
        [DataMember(Order = 1)]
        public double Rounding { get; set; }

        /// <summary>
        /// Notch
        /// </summary>
        [DataMember(Order = 23)]
        public bool Notch { get; set; }
        
        /// <summary>
        /// Builds a one-line "Name: value, " dump for logging, beginning with the base object's
        /// text. Exceptions are swallowed and any partial text is returned, so logging a rectangle
        /// never throws.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("FeatureIsBright: {0}, ", this.FeatureIsBright);
                stringBuilder.AppendFormatSafe("Width: {0}, ", this.Width);
                stringBuilder.AppendFormatSafe("Length: {0}, ", this.Length);
                stringBuilder.AppendFormatSafe("SizeTolX: {0}, ", this.SizeTolX);
                stringBuilder.AppendFormatSafe("SizeTolY: {0}, ", this.SizeTolY);
                stringBuilder.AppendFormatSafe("Open: {0}, ", this.Open);
                stringBuilder.AppendFormatSafe("Thickness: {0}, ", this.Thickness);
                stringBuilder.AppendFormatSafe("ThicknessTol: {0}, ", this.ThicknessTol);
                // Color is written through its own ToString, so the text shows the named or ARGB
                // form rather than a number.
                stringBuilder.AppendFormatSafe("Color: {0}, ", this.Color);
                stringBuilder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                stringBuilder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                // Rounding is the last field written. Notch is a data member but does not appear
                // in this dump.
                stringBuilder.AppendFormatSafe("Rounding: {0}, ", this.Rounding);
            }
            catch { }
            // On a failure part-way through, the string holds only the fields appended before the
            // exception.
            return stringBuilder.ToString();
        }
    }
}
