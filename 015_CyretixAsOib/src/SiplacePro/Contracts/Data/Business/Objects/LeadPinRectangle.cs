namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Drawing;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Definition of the rectangle for the lead pin
    /// <para>
    /// [de] Definition des Rechtecks für den Federkontakt
    /// </para>
    /// </summary>
    [DataContract(Name = "LeadPinRectangle", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LeadPinRectangle : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] Is set to true, if the pin area is light
        /// <para>
        /// [de] Ist der Pinmarkenbereich hell, sollte FareaIsBright auf TRUE gesetzt sein
        /// </para>
        /// </summary>
        [DataMember]
        public System.Boolean FeatureIsBright { get; set; }

        /// <summary>
        /// [en] Horizontal size of the pin mark (in mm)
        /// <para>
        /// [de] Horizontale Abmessung der Pinmarke (in mm)
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double SizeX { get; set; }

        /// <summary>
        /// [en] Vertical size of the pin mark (in mm)
        /// <para>
        /// [de] Vertikale Abmessung der Pinmarke (in mm)
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double SizeY { get; set; }

        /// <summary>
        /// [en] Tolerance of length in X direction
        /// <para>
        /// [de] Längentoleranz in X-Richtung
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double SizeTolX { get; set; }

        /// <summary>
        /// [en] Tolerance of length in Y direction
        /// <para>
        /// [de] Längentoleranz in Y-Richtung
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double SizeTolY { get; set; }

        /// <summary>
        /// [en] Color of lead pin rectangle in reporting
        /// <para>
        /// [de] Farbe des Rechteckes des Federkontakts im Reporting
        /// </para>
        /// </summary>
        [DataMember]
        public System.Drawing.Color Color { get; set; }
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
            // The dump lists the brightness flag, the sizes and their tolerances, then the color.
            var str = new System.Text.StringBuilder();
            try
            {
                // If the base dump or any later step throws, the remaining fields are skipped
                // without an error.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("FeatureIsBright: {0}, ", this.FeatureIsBright);
                str.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
                str.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
                // The tolerances are logged separately from the sizes. Combining them, for example
                // 1.0 ± 0.1 mm, is left to the consumer.
                str.AppendFormatSafe("SizeTolX: {0}, ", this.SizeTolX);
                str.AppendFormatSafe("SizeTolY: {0}, ", this.SizeTolY);
                // Color is written with System.Drawing.Color's own ToString, which gives text such
                // as "Color [Red]" rather than a numeric value.
                str.AppendFormatSafe("Color: {0}, ", this.Color);
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
