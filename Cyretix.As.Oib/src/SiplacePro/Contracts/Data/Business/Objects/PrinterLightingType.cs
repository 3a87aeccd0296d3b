namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// This class decribes the lighting profile of the printer. Chose the best and suitable setting for cleanest results.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterLightingType")]
    public class PrinterLightingType : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the vertical.
        /// </summary>
        /// <value>The vertical.</value>
        [DataMember]
        public int Vertical { get; set; }

        /// <summary>
        /// Gets or sets the oblique.
        /// </summary>
        /// <value>The oblique.</value>
        [DataMember]
        public int Oblique { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterLightingType"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterLightingType"/>.
        /// </returns>
        public override string ToString()
        {
            // Outside the try so partial text is returned on failure.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // Vertical and Oblique are plain ints; no range is enforced here.
                sb.AppendFormatSafe("Vertical: {0}, ", Vertical);
                sb.AppendFormatSafe("Oblique: {0}, ", Oblique);
            }
            catch
            {
            }

            // Ends with a trailing ", ".
            return sb.ToString();
        }
    } // class
} // namespace
