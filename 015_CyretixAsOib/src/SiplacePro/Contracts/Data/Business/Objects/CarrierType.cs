namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Constants;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    /// <summary>
    /// Runtime Object Carrier Type
    /// </summary>
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class CarrierType : NonServerObjectBase {
        /// <summary>
        /// Gets or sets maximum reservation size of double-sided carriers
        /// </summary>
        [DataMember]
        public int MaxReserveCount { get; set; }

        /// <summary>
        /// Gets or sets a list of receptacle locations
        /// </summary>
        [DataMember]
        public List<Point3d> ReceptacleLocations { get; set; }

        /// <summary>
        /// Gets or sets SizeY
        /// </summary>
        [DataMember]
        public double SizeY { get; set; }

        /// <summary>
        /// Gets or sets SizeZ
        /// </summary>
        [DataMember]
        public double SizeZ { get; set; }

        /// <summary>
        /// Gets or sets SizeX
        /// </summary>
        [DataMember]
        public double SizeX { get; set; }

        /// <summary>
        /// Gets or sets OffsetZeroPointX
        /// </summary>
        [DataMember]
        public double OffsetZeroPointX { get; set; }

        /// <summary>
        /// Gets or sets OffsetZeroPointY
        /// </summary>
        [DataMember]
        public double OffsetZeroPointY { get; set; }

        /// <summary>
        /// Gets or sets OffsetZeroPointZ
        /// </summary>
        [DataMember]
        public double OffsetZeroPointZ { get; set; }

        /// <summary>
        /// Gets or sets color of this carrier type
        /// </summary>
        [DataMember]
        public Color Color { get; set; }

        /// <summary>
        /// Gets or sets TrayReferenceCorner
        /// </summary>
        [DataMember(Order = 3)]
        [Obsolete]
        public TrayReferenceCorner TrayReferenceCorner { get; set; }

        /// <summary>
        /// Gets or sets StaticHeightRestriction
        /// </summary>
        [DataMember(Order = 12)]
        public double StaticHeightRestriction { get; set; }

        /// <summary>
        /// Gets or sets TrayReferenceCorner_Int of TrayReferenceCorner
        /// </summary>
        [DataMember(Order = 16)]
        public int TrayReferenceCorner_Int { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString() {
            // Built outside the try so text appended before a failure is still returned.
            System.Text.StringBuilder log = new System.Text.StringBuilder();

            // Exceptions are swallowed so logging a carrier type never throws; output stops at the
            // first failing field.
            try {
                // Base text is written first, then the fields in a fixed order that does not
                // follow declaration order: SizeY precedes SizeX, and StaticHeightRestriction
                // comes last.
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("MaxReserveCount: {0}, ", this.MaxReserveCount);
                // ReceptacleLocations may be null after deserialization when the element is
                // absent; handling of null is up to the Log() extension, and a throw there drops
                // every later field.
                log.AppendFormatSafe("ReceptacleLocations: {0}, ", this.ReceptacleLocations.Log());
                log.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
                log.AppendFormatSafe("SizeZ: {0}, ", this.SizeZ);
                log.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
                log.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
                log.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
                log.AppendFormatSafe("OffsetZeroPointZ: {0}, ", this.OffsetZeroPointZ);
                // Color is logged through its own ToString, which gives a name or ARGB form rather
                // than a single number.
                log.AppendFormatSafe("Color: {0}, ", this.Color);
                // The integer mirror is logged in place of the obsolete TrayReferenceCorner enum.
                log.AppendFormatSafe("TrayReferenceCorner_Int: {0}, ", this.TrayReferenceCorner_Int);
                log.AppendFormatSafe("StaticHeightRestriction: {0}, ", this.StaticHeightRestriction);
            } catch {
            }

            // Partial or empty text on failure, never null.
            return log.ToString();
        }
    }
}
