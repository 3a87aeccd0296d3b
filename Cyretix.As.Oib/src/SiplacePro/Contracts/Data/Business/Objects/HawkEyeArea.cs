namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Definition of a HawkEye area
    /// <para>
    /// [de] HawkEye-Erfassungsfelddefitionen definiert die Dimensionierung der HawkEye-Erfassungsfelder
    /// </para>
    /// </summary>
    [DataContract(Name = "HawkEyeArea", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class HawkEyeArea : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] Display name
        /// <para>
        /// [de] Anzeigename
        /// </para>
        /// </summary>
        [DataMember]
        public System.String Name { get; set; }

        /// <summary>
        /// [en] Defines the frame rate for HawkEye recognition
        /// <para>
        /// [de] Erfassungsgeschwindigkeit des Siplace HawkEye-Systems
        /// </para>
        /// </summary>
        [DataMember]
        public System.Int32 StartRate { get; set; }

        /// <summary>
        /// [en] Defines the frame rate for HawkEye recognition
        /// <para>
        /// [de] Erfassungsgeschwindigkeit des Siplace HawkEye-Systems
        /// </para>
        /// </summary>
        [DataMember]
        public System.Int32 Rate { get; set; }

        /// <summary>
        /// Serialized as a plain integer alongside the rate fields. The code sets no ordering rule
        /// between this and ErrorThreshold.
        /// </summary>
        [DataMember]
        public System.Int32 WarningThreshold { get; set; }

        /// <summary>
        /// No check here keeps this above or below WarningThreshold. Any ordering between the two
        /// must be enforced by whoever fills the object.
        /// </summary>
        [DataMember]
        public System.Int32 ErrorThreshold { get; set; }

        /// <summary>
        /// [en] Corner of the HawkEye recognition area (lower-left corner on left-bottom), in mm
        /// <para>
        /// [de] Ecke des HawkEye-Erfassungsfelds (z.B., untere linke Ecke für links-unten), in mm
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double Left { get; set; }

        /// <summary>
        /// [en] Corner of the HawkEye recognition area (lower-left corner on left-bottom), in mm
        /// <para>
        /// [de] Ecke des HawkEye-Erfassungsfelds (z.B., untere linke Ecke für links-unten), in mm
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double Bottom { get; set; }

        /// <summary>
        /// [en] Corner of the HawkEye recognition area (upper-right corner on left-bottom), in mm
        /// <para>
        /// [de] Ecke des HawkEye-Erfassungsfelds (z.B., obere rechte Ecke für links-unten), in mm
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double Right { get; set; }

        /// <summary>
        /// [en] Corner of the HawkEye recognition area (upper-right corner on left-bottom), in mm
        /// <para>
        /// [de] Ecke des HawkEye-Erfassungsfelds (z.B., obere rechte Ecke für links-unten), in mm
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double Top { get; set; }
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
            // Every field is appended as "Label: value, ", so the text always ends with a trailing
            // comma and space.
            var str = new System.Text.StringBuilder();
            // If any append throws, the empty catch swallows it and the text built up to that
            // point is returned. Logging this object therefore never raises an exception.
            try
            {
                // The base part comes first, so the base class's own fields lead the dump.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("Name: {0}, ", this.Name);
                str.AppendFormatSafe("StartRate: {0}, ", this.StartRate);
                str.AppendFormatSafe("Rate: {0}, ", this.Rate);
                str.AppendFormatSafe("WarningThreshold: {0}, ", this.WarningThreshold);
                str.AppendFormatSafe("ErrorThreshold: {0}, ", this.ErrorThreshold);
                // The corner values are written unformatted with the current culture. A value such
                // as 12.5 can appear as "12,5" on a German locale.
                str.AppendFormatSafe("Left: {0}, ", this.Left);
                str.AppendFormatSafe("Bottom: {0}, ", this.Bottom);
                str.AppendFormatSafe("Right: {0}, ", this.Right);
                str.AppendFormatSafe("Top: {0}, ", this.Top);
            }
            catch
            {
            }
            // A partial string is returned when the try block stopped early, so a truncated dump
            // points to the field where the failure occurred.
            return str.ToString();
        }
        #endregion Methods
    }
}
