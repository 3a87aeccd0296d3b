namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// This object represents a runtime instance of the polygon and polyline point used within the set-up description. </summary>
    [DataContractAttribute(Name = "PolygonPoint", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PolygonPoint : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the x position.
        /// </summary>
        [DataMember]
        public double X { get; set; }

        /// <summary>
        /// Gets or sets the y position.
        /// </summary>
        [DataMember]
        public double Y { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Formatting errors are swallowed and the partial text is returned.
            try
            {
                // Same layout as Point2d, base text then X and Y, so log readers can treat both
                // alike.
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                ExtensionMethods.AppendFormatSafe(sb, "X: {0}, ", X);
                ExtensionMethods.AppendFormatSafe(sb, "Y: {0}, ", Y);
            }
            catch { }
            return sb.ToString();
        }
    }
}
