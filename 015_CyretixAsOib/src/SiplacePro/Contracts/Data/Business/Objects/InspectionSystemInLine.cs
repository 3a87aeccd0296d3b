namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Parameters for inspection system instances within a line
    /// <para>
    /// [de] Parameter für Prüfsysteminstanzen innerhalb einer Linie
    /// </para>
    /// </summary>
    [DataContract(Name = "InspectionSystemInLine", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class InspectionSystemInLine : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] Reference to a common Typeobject
        /// <para>
        /// [de] Referenz auf die Allgemeine Typeobjektdefinition
        /// </para>
        /// </summary>
        [Obsolete("Please use the new InspectionSystem_Long property instead.")]
        [DataMember]
        public System.Int32 InspectionSystem
        {
            // This is a narrowing view of InspectionSystem_Long. Members without an Order are
            // serialized before Order 26, so on deserialization the Long member is read last and
            // its value wins.
            get { return (Int32)this.InspectionSystem_Long; }
            // Setting the legacy member replaces the Long value, keeping both members consistent.
            set { this.InspectionSystem_Long = value; }
        }

        /// <summary>
        /// [en] Definition for the Hermes' whispering procedure
        /// <para>
        /// [de] Einstellungen für Flüsterverfahren bei Hermes-Köpfen
        /// </para>
        /// </summary>
        [DataMember]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration { get; set; }

        /// <summary>
        /// [en] Vision - Count of conveyor lanes
        /// <para>
        /// [de] Inspektion Anzahl der Transportspuren
        /// </para>
        /// </summary>
        [DataMember]
        public System.Int32 ConveyorLaneCount { get; set; }

        /// <summary>
        /// [en] Reference to a common Typeobject
        /// <para>
        /// [de] Referenz auf die Allgemeine Typeobjektdefinition
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 InspectionSystem_Long { get; set; }

        /// <summary>
        /// [en] Vision - Defines if the inclined camera is installed inverted
        /// <para>
        /// [de] Inspektion - Definiert, ob die schräge Mechaniner-Kamera invertiert oder nicht-invertiert installiert ist.
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Boolean InvertedOrientationInLine { get; set; }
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
            // The obsolete InspectionSystem member is left out because it only mirrors
            // InspectionSystem_Long.
            var str = new System.Text.StringBuilder();
            try
            {
                // The base part is appended first. Any exception afterwards returns only the
                // fields logged so far.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("InspectionSystem_Long: {0}, ", this.InspectionSystem_Long);
                // The nested whispering configuration is embedded through its own ToString.
                str.AppendFormatSafe("TheHermesStandardWhisperingConfiguration: {0}, ", this.TheHermesStandardWhisperingConfiguration);
                str.AppendFormatSafe("ConveyorLaneCount: {0}, ", this.ConveyorLaneCount);
                str.AppendFormatSafe("InvertedOrientationInLine: {0}, ", this.InvertedOrientationInLine);
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
