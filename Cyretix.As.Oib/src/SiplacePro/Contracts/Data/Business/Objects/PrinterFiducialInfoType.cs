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
    /// This class decribes the type of a fiducial and its position.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterFiducialInfoType")]
    public class PrinterFiducialInfoType : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the type of the fiducial_ long.
        /// </summary>
        /// <value>The type of the fiducial_ long.</value>
        [DataMember]
        public long FiducialType_Long { get; set; }

        /// <summary>
        /// Gets or sets the angle.
        /// </summary>
        /// <value>The angle.</value>
        [DataMember]
        public double Angle { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterFiducialInfoType"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterFiducialInfoType"/>.
        /// </returns>
        public override string ToString()
        {
            // Outside the try so text survives an exception.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // The type is logged as its raw long value, not as a name.
                sb.AppendFormatSafe("FiducialType_Long: {0}, ", FiducialType_Long);
                // The angle is printed with the current culture's number format.
                sb.AppendFormatSafe("Angle: {0}, ", Angle);
            }
            catch
            {
            }

            // The result always ends with ", ".
            return sb.ToString();
        }
    } // class
} // namespace
