namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Common defintion for inspection system's being used within SIPLACE machines
    /// <para>
    /// [de] Allgemeine Definition für Prüfsysteme die innerhalb von SIPLACE Maschinen eingesetzt werden
    /// </para>
    /// </summary>
    [DataContract(Name = "InspectionSystem", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class InspectionSystem : NamedObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] Local IP name in operation system
        /// <para>
        /// [de] Lokaler IP-Name im Betriebssystem, Länge=20
        /// </para>
        /// </summary>
        [DataMember]
        public System.String IPName { get; set; }

        /// <summary>
        /// [en] TCP/IP address for communication channel to inspection system
        /// <para>
        /// [de] TCP/IP-Adresse des Kommunikationspfades zum Prüfsystem
        /// </para>
        /// </summary>
        [DataMember]
        public System.Int32 IPAddress { get; set; }

        /// <summary>
        /// [en] Contains comments in CR code and assigned text string
        /// <para>
        /// [de] Enthält Kommentare in CR-Code und einem zugewiesenen Text
        /// </para>
        /// </summary>
        [Obsolete("Please use the new Comments_CR_Long property instead."), DataMember]
        public Dictionary<System.Int32, KeyValuePair<System.Int32, System.String>> Comments_CR { get; set; }

        /// <summary>
        /// [en] External links to other systems
        /// <para>
        /// [de] Zusätzliche Netzwerkangaben für Verbindungen zu externen Systemen
        /// </para>
        /// </summary>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// [en] Version of software for inspection system
        /// <para>
        /// [de] Software-Version eines Prüfsystems
        /// </para>
        /// </summary>
        [DataMember]
        public System.String SoftwareVersion { get; set; }

        /// <summary>
        /// [en] Type of inspection system
        /// <para>
        /// [de] Art eines Prüfsystems
        /// </para>
        /// </summary>
        [Obsolete("Please use the new Type_Long property instead."), DataMember]
        public System.Int32 Type
        {
            // The legacy Int32 view is only a cast of Type_Long. A stored value outside the Int32
            // range comes back changed, while setting it always widens without loss.
            get { return (Int32)this.Type_Long; }
            // Writing the legacy member overwrites Type_Long, so the two can never hold different
            // values.
            set { this.Type_Long = value; }
        }

        /// <summary>
        /// [en] Contains comments in CR code and assigned text string
        /// <para>
        /// [de] Enthält Kommentare in CR-Code und einem zugewiesenen Text
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<System.Int32, KeyValuePair<System.Int64, System.String>> Comments_CR_Long { get; set; }

        /// <summary>
        /// [en] Type of inspection system
        /// <para>
        /// [de] Art eines Prüfsystems
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 Type_Long { get; set; }

        /// <summary>
        /// [en] Traceability system flag
        /// <para>
        /// [de] Traceability System Kennzeichen
        /// </para>
        /// </summary>
        [DataMember(Order = 27)]
        public System.Boolean TraceabilitySystem { get; set; }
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
            // Only the Long members are dumped. The obsolete Type and Comments_CR are left out, so
            // legacy values that were never copied to the new members do not appear in logs.
            var str = new System.Text.StringBuilder();
            try
            {
                // The base is a named object, so its own text, presumably including the name,
                // leads the dump.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("IPName: {0}, ", this.IPName);
                str.AppendFormatSafe("IPAddress: {0}, ", this.IPAddress);
                // Collections go through the Log extension instead of ToString, so their contents
                // are listed rather than the type name.
                str.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                str.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                str.AppendFormatSafe("SoftwareVersion: {0}, ", this.SoftwareVersion);
                // Type is not written separately because it is only a view of this value.
                str.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
                str.AppendFormatSafe("TraceabilitySystem: {0}, ", this.TraceabilitySystem);
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
