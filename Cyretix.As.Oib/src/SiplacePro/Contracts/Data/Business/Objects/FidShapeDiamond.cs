namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Optical inspection fiducial shape diamond parameters
    /// </summary>
    [DataContract(Name = "FidShapeDiamond", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FidShapeDiamond : NonServerObjectBase
    {
        /// <summary>
        /// Specifies whether the diamond is bright or additive (object is to be detected particularly bright as opposed the background)
        /// </summary>
        [DataMember]
        public bool FeatureIsBright { get; set; }

        /// <summary>
        /// Specifies the width of the diamond in mm.
        /// </summary>
        [DataMember]
        public double Width { get; set; }

        /// <summary>
        /// Specifies the length of the diamond in mm.
        /// </summary>
        [DataMember]
        public double Length { get; set; }

        /// <summary>
        /// Specifies the tolerance of the width in mm.
        /// </summary>
        [DataMember]
        public double SizeTolX { get; set; }

        /// <summary>
        /// Specifies the tolerance of the length in mm.
        /// </summary>
        [DataMember]
        public double SizeTolY { get; set; }

        /// <summary>
        /// Specifies if the backgorund is not removed if there are no free pixels at at least 2 sides.
        /// </summary>
        [DataMember]
        public bool Open { get; set; }

        /// <summary>
        /// Specifies the thickness of the background reference frame around the fiducial in mm.
        /// </summary>
        [DataMember]
        public double Thickness { get; set; }

        /// <summary>
        /// Specifies the tolerance of the background thickness in mm (default 100).
        /// </summary>
        [DataMember]
        public double ThicknessTol { get; set; }

        /// <summary>
        /// Specifies the color of the solid frame or wireframe.
        /// </summary>
        [DataMember]
        public System.Drawing.Color Color { get; set; }

        /// <summary>
        /// Specifies the x-offset to the default search position in mm (if the object is not represented centrally in the data matrix).
        /// Gibt den X-Offset in X des Referenzpunktes als Paar vom Szenenzentrum in mm an (Default ist 0.0mm, wenn das Objekt zentrisch in der Matrix dargestellt ist).
        /// </summary>
        [DataMember]
        public double OffsetX { get; set; }

        /// <summary>
        /// Specifies the y-offset to the default search position in mm (if the object is not represented centrally in the data matrix) Gibt den Y-Offset in X des Referenzpunktes als Paar vom Szenenzentrum in mm an (Default ist 0.0mm, wenn das Objekt zentrisch in der Matrix dargestellt ist).
        /// </summary>
        [DataMember]
        public double OffsetY { get; set; }

        /// <summary>
        /// Dumps all property to a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Unlike FidShapeCross, this dump does not start with base.ToString(), so the shared
            // base fields are missing from diamond logs.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
                sb.AppendFormatSafe("Width: {0}, ", Width);
                sb.AppendFormatSafe("Length: {0}, ", Length);
                sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
                sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
                sb.AppendFormatSafe("Open: {0}, ", Open);
                sb.AppendFormatSafe("Thickness: {0}, ", Thickness);
                sb.AppendFormatSafe("ThicknessTol: {0}, ", ThicknessTol);
                // Color is printed through System.Drawing.Color.ToString, as a name for known
                // colors or as ARGB components otherwise.
                sb.AppendFormatSafe("Color: {0}, ", Color);
                // The offsets are in mm relative to the scene center, and 0.0 means the object is
                // centered in the matrix.
                sb.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                sb.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
            }
            catch {}
            // The trailing ", " is kept. Any formatting exception ends the dump early instead of
            // propagating.
            return sb.ToString();
        }
    }
}
