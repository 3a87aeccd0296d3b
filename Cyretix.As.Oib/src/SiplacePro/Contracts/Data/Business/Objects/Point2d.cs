namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// This object represents a runtime instance of the 2D-point used within the set-up description. </summary>
    [DataContractAttribute(Name = "Point2d", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Point2d : NonServerObjectBase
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
            // A formatting failure is swallowed and returns whatever text was built so far, so
            // logging never throws from here.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                // Doubles are written with the current culture, so the decimal separator in the
                // log can differ between machines.
                ExtensionMethods.AppendFormatSafe(sb, "X: {0}, ", X);
                ExtensionMethods.AppendFormatSafe(sb, "Y: {0}, ", Y);
            }
            catch { }
            return sb.ToString();
        }
    }
}
