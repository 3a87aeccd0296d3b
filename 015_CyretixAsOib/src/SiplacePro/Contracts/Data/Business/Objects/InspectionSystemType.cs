namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Static definition of inspection system types
    /// <para>
    /// [de] Detaildefinitionen von Prüfsystemtypen
    /// </para>
    /// </summary>
    [DataContract(Name = "InspectionSystemType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class InspectionSystemType : StaticObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] Size X (in mm)
        /// <para>
        /// [de] Größe X (in mm)
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double SizeX { get; set; }

        /// <summary>
        /// [en] Size Y (in mm)
        /// <para>
        /// [de] Größe Y (in mm)
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double SizeY { get; set; }

        /// <summary>
        /// [en] Size Z (in mm)
        /// <para>
        /// [de] Größe Z (in mm)
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double SizeZ { get; set; }

        /// <summary>
        /// [en] Offset X (in mm)
        /// <para>
        /// [de] Versatz X (in mm)
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double OffsetZeroPointX { get; set; }

        /// <summary>
        /// [en] Offset Y (in mm)
        /// <para>
        /// [de] Versatz Y (in mm)
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double OffsetZeroPointY { get; set; }

        /// <summary>
        /// [en] Offset Z (in mm)
        /// <para>
        /// [de] Versatz Z (in mm)
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double OffsetZeroPointZ { get; set; }

        /// <summary>
        /// [en] Drawing reference points for peripheral devices or inspection systems
        /// <para>
        /// [de] Zeichenreferenzpunkte für Zusatzgeräte und Prüfsysteme
        /// </para>
        /// </summary>
        [DataMember]
        public Dictionary<System.Int32, Point3d> DrawPoints { get; set; }

        /// <summary>
        /// [en] Mainclass for inspection systems
        /// <para>
        /// [de] Hauptklasse für Prüfsysteme
        /// </para>
        /// </summary>
        [DataMember]
        public System.Int32 Subclass_Int { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// [en] Convert to string representation
        /// <para>
        /// [de] Konvertiere zu Datentext-Repräsentation
        /// </para>
        /// </summary>
        /// <returns>
        /// [en] String representation of the object
        /// <para>
        /// [de] Datentext-Repräsentation des Objekts
        /// </para>
        /// </returns>
        public override string ToString()
        {
            // Sizes and offsets are logged as raw doubles in mm with no formatting or rounding.
            var str = new System.Text.StringBuilder();
            try
            {
                // The empty catch keeps logging from throwing, at the cost of a possibly truncated
                // dump.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
                str.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
                str.AppendFormatSafe("SizeZ: {0}, ", this.SizeZ);
                str.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
                str.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
                str.AppendFormatSafe("OffsetZeroPointZ: {0}, ", this.OffsetZeroPointZ);
                // DrawPoints is keyed by an int index and listed through Log so that each point is
                // shown.
                str.AppendFormatSafe("DrawPoints: {0}, ", this.DrawPoints.Log());
                // Subclass_Int is written as its raw integer. No enum mapping happens in this
                // class.
                str.AppendFormatSafe("Subclass_Int: {0}, ", this.Subclass_Int);
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
