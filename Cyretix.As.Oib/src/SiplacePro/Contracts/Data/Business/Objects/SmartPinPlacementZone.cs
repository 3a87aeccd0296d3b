namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Defines a smart pin placement zone
    /// </summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "SmartPinPlacementZone", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class SmartPinPlacementZone : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the shape as int.
        /// </summary>
        /// <value>The shape as int.</value>
        [DataMember]
        public int Shape_Int { get; set; }

        /// <summary>
        /// Gets or sets X.
        /// </summary>
        /// <value>The X.</value>
        [DataMember]
        public double X { get; set; }

        /// <summary>
        /// Gets or sets Y.
        /// </summary>
        /// <value>The Y.</value>
        [DataMember]
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets the size X.
        /// </summary>
        /// <value>The size X.</value>
        [DataMember]
        public double SizeX { get; set; }

        /// <summary>
        /// Gets or sets the size Y.
        /// </summary>
        /// <value>The size Y.</value>
        [DataMember]
        public double SizeY { get; set; }

        /// <summary>
        /// Gets or sets the radius.
        /// </summary>
        /// <value>The radius.</value>
        [DataMember]
        public double Radius { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any failure while the summary is built is swallowed, and the partial text is
            // returned.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // Shape_Int is a bare integer with no enum defined on this record.
                builder.AppendFormatSafe("Shape_Int: {0}, ", Shape_Int);
                // All geometry fields are logged whatever the shape, so the rectangle sizes and
                // the radius both appear even where one of them carries no meaning for the shape.
                builder.AppendFormatSafe("X: {0}, ", X);
                builder.AppendFormatSafe("Y: {0}, ", Y);
                builder.AppendFormatSafe("SizeX: {0}, ", SizeX);
                builder.AppendFormatSafe("SizeY: {0}, ", SizeY);
                // The radius is logged as received, with no check for zero or negative values.
                builder.AppendFormatSafe("Radius: {0}, ", Radius);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
