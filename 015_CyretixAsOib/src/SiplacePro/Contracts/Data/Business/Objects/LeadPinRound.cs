namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Drawing;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Definition of the circle for the lead pin
    /// <para>
    /// [de] Definition des Kreises für den Federkontakt
    /// </para>
    /// </summary>
    [DataContract(Name = "LeadPinRound", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LeadPinRound : NonServerObjectBase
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
        /// [en] Diameter of the pinmark (in mm)
        /// <para>
        /// [de] Durchmesser der Pinmarke (in mm)
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double Diameter { get; set; }

        /// <summary>
        /// [en] Tolerance of length in X direction
        /// <para>
        /// [de] Längentoleranz in X-Richtung
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double DiameterTol { get; set; }

        /// <summary>
        /// [en] Color of lead pin circle in reporting
        /// <para>
        /// [de] Farbe des Kreises des Federkontakt im Reporting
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
            // Same layout as LeadPinRectangle, but with a single diameter and tolerance in place
            // of separate X and Y values.
            var str = new System.Text.StringBuilder();
            try
            {
                // An exception at any step ends the dump quietly and returns the text built so
                // far.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("FeatureIsBright: {0}, ", this.FeatureIsBright);
                str.AppendFormatSafe("Diameter: {0}, ", this.Diameter);
                str.AppendFormatSafe("DiameterTol: {0}, ", this.DiameterTol);
                // System.Drawing.Color formats itself by name, or by ARGB components when it has
                // no name.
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
