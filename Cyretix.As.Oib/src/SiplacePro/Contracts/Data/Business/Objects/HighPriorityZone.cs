namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] A zone of type HighPriority for the use with SmartPin Tools
    /// <para>
    /// [de] Eine Zone der Klasse HighPriority für den Einsatz bei SmartPin Tools
    /// </para>
    /// </summary>
    [DataContract(Name = "HighPriorityZone", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class HighPriorityZone : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] Defined area for a SmartPin Tool
        /// <para>
        /// [de] Bereich an dem ein SmartPin Tool einen pneumatischen Pin auf den ein SMD Bauelement steckt aktivieren kann
        /// </para>
        /// </summary>
        [DataMember]
        public SmartPinPlacementZone Zone { get; set; }

        /// <summary>
        /// [en] In X-direction restricted Pitch value
        /// <para>
        /// [de] In X-Richtung eingeschränkter Pitch-Wert
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double MinimumPitchX { get; set; }

        /// <summary>
        /// [en] In Y-direction restricted Pitch value
        /// <para>
        /// [de] In Y-Richtung eingeschränkter Pitch-Wert
        /// </para>
        /// </summary>
        [DataMember]
        public System.Double MinimumPitchY { get; set; }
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
            // Zone is a nested contract object, and its own dump is embedded in this one.
            var str = new System.Text.StringBuilder();
            try
            {
                // The empty catch below means a failing nested ToString cuts the text short
                // instead of throwing.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("Zone: {0}, ", this.Zone);
                // Only the pitch values are logged here. No range or sign rule is applied to them
                // in this class.
                str.AppendFormatSafe("MinimumPitchX: {0}, ", this.MinimumPitchX);
                str.AppendFormatSafe("MinimumPitchY: {0}, ", this.MinimumPitchY);
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
