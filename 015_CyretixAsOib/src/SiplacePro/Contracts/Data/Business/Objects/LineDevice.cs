namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Generic object for instances of a server object or an inline object
    /// <para>
    /// [de] Generisches Objekt für die Instanzen aller Serverobjekte und aller Inline-Objekten
    /// </para>
    /// </summary>
    [DataContract(Name = "LineDevice", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LineDevice : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] Connection between the feeder and the conveyor(s), have to be set from the lowest lane to the highest
        /// <para>
        /// [de] Bahnzuordnung für alle assoziierten Versorgungsgeräte an der Linie
        /// </para>
        /// </summary>
        [DataMember]
        public List<ConveyorLaneAssignment> ConveyorLaneAssignments { get; set; }

        /// <summary>
        /// [en] Generic object type that this instance represents
        /// <para>
        /// [de] Der von dieser Instanz dargestellte generische Objekttyp
        /// </para>
        /// </summary>
        [DataMember]
        public System.Int32 DeviceInLineSpecies_Int { get; set; }

        /// <summary>
        /// [en] The id of the StationInLine
        /// <para>
        /// [de] Id der Station in der Linie
        /// </para>
        /// </summary>
        [Obsolete("Please use the new StationInLineRef_Long property instead.")]
        [DataMember]
        public System.Int32 StationInLineRef
        {
            // This is a narrowing view of StationInLineRef_Long. Ids beyond the Int32 range do not
            // survive the cast, while setting always widens exactly.
            get { return (Int32)this.StationInLineRef_Long; }
            set { this.StationInLineRef_Long = value; }
        }

        /// <summary>
        /// [en] The id of the PrinterInLine
        /// <para>
        /// [de] Id des Druckers in der Linie
        /// </para>
        /// </summary>
        [Obsolete("Please use the new PrinterInLineRef_Long property instead.")]
        [DataMember]
        public System.Int32 PrinterInLineRef
        {
            // The getter narrows PrinterInLineRef_Long to Int32, and the setter writes the value
            // through to it.
            get { return (Int32)this.PrinterInLineRef_Long; }
            set { this.PrinterInLineRef_Long = value; }
        }

        /// <summary>
        /// [en] The id of the GenericDeviceInLine
        /// <para>
        /// [de] Id des Zusatzgeräts in der Linie
        /// </para>
        /// </summary>
        [Obsolete("Please use the new GenericDeviceInLineRef_Long property instead.")]
        [DataMember]
        public System.Int32 GenericDeviceInLineRef
        {
            // The getter narrows GenericDeviceInLineRef_Long to Int32, and the setter writes the
            // value through to it.
            get { return (Int32)this.GenericDeviceInLineRef_Long; }
            set { this.GenericDeviceInLineRef_Long = value; }
        }

        /// <summary>
        /// [en] The server id of the StationInLine
        /// <para>
        /// [de] Server-Id der Station in der Linie
        /// </para>
        /// </summary>
        [Obsolete("Please use the new StationInLineRef_ServerOID_Long property instead.")]
        [DataMember(Order = 22)]
        public System.Int32 StationInLineRef_ServerOID
        {
            // Order 22 places this member before the Order 26 Long members on the wire. When both
            // arrive, the Long member is read later and its value is the one kept.
            get { return (Int32)this.StationInLineRef_ServerOID_Long; }
            set { this.StationInLineRef_ServerOID_Long = value; }
        }

        /// <summary>
        /// [en] The server id of the PrinterInLine
        /// <para>
        /// [de] Server-Id des Druckers in der Linie
        /// </para>
        /// </summary>
        [Obsolete("Please use the new PrinterInLineRef_ServerOID_Long property instead.")]
        [DataMember(Order = 22)]
        public System.Int32 PrinterInLineRef_ServerOID
        {
            // Same pattern as the other server id views: it is narrowed on read and widened on
            // write into the Long member.
            get { return (Int32)this.PrinterInLineRef_ServerOID_Long; }
            set { this.PrinterInLineRef_ServerOID_Long = value; }
        }

        /// <summary>
        /// [en] The server id of the GenericDeviceInLine
        /// <para>
        /// [de] Server-Id des Zusatzgeräts in der Linie
        /// </para>
        /// </summary>
        [Obsolete("Please use the new GenericDeviceInLineRef_ServerOID_Long property instead.")]
        [DataMember(Order = 22)]
        public System.Int32 GenericDeviceInLineRef_ServerOID
        {
            // Same pattern as the other server id views: it is narrowed on read and widened on
            // write into the Long member.
            get { return (Int32)this.GenericDeviceInLineRef_ServerOID_Long; }
            set { this.GenericDeviceInLineRef_ServerOID_Long = value; }
        }

        /// <summary>
        /// [en] The id of the inspection system in the line
        /// <para>
        /// [de] Die Id des Prüfsystems in der Linie
        /// </para>
        /// </summary>
        [Obsolete("Please use the new InspectionSystemInLineRef_Long property instead.")]
        [DataMember(Order = 24)]
        public System.Int32 InspectionSystemInLineRef
        {
            // Order 24 comes before the Long members at Order 26, so on deserialization the Long
            // member is read last and its value wins.
            get { return (Int32)this.InspectionSystemInLineRef_Long; }
            set { this.InspectionSystemInLineRef_Long = value; }
        }

        /// <summary>
        /// [en] The server id of the inspection system in the line
        /// <para>
        /// [de] Die Server-Id des Prüfsystems in der Linie
        /// </para>
        /// </summary>
        [Obsolete("Please use the new InspectionSystemInLineRef_ServerOID_Long property instead.")]
        [DataMember(Order = 24)]
        public System.Int32 InspectionSystemInLineRef_ServerOID
        {
            // This is a narrowing view of InspectionSystemInLineRef_ServerOID_Long and stores
            // nothing of its own.
            get { return (Int32)this.InspectionSystemInLineRef_ServerOID_Long; }
            set { this.InspectionSystemInLineRef_ServerOID_Long = value; }
        }

        /// <summary>
        /// [en] The id of the StationInLine
        /// <para>
        /// [de] Id der Station in der Linie
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 StationInLineRef_Long { get; set; }

        /// <summary>
        /// [en] The id of the PrinterInLine
        /// <para>
        /// [de] Id des Druckers in der Linie
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 PrinterInLineRef_Long { get; set; }

        /// <summary>
        /// [en] The id of the GenericDeviceInLine
        /// <para>
        /// [de] Id des Zusatzgeräts in der Linie
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 GenericDeviceInLineRef_Long { get; set; }

        /// <summary>
        /// [en] The server id of the StationInLine
        /// <para>
        /// [de] Server-Id der Station in der Linie
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 StationInLineRef_ServerOID_Long { get; set; }

        /// <summary>
        /// [en] The server id of the PrinterInLine
        /// <para>
        /// [de] Server-Id des Druckers in der Linie
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 PrinterInLineRef_ServerOID_Long { get; set; }

        /// <summary>
        /// [en] The server id of the GenericDeviceInLine
        /// <para>
        /// [de] Server-Id des Zusatzgeräts in der Linie
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 GenericDeviceInLineRef_ServerOID_Long { get; set; }

        /// <summary>
        /// [en] The id of the inspection system in the line
        /// <para>
        /// [de] Die Id des Prüfsystems in der Linie
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 InspectionSystemInLineRef_Long { get; set; }

        /// <summary>
        /// [en] The server id of the inspection system in the line
        /// <para>
        /// [de] Die Server-Id des Prüfsystems in der Linie
        /// </para>
        /// </summary>
        [DataMember(Order = 26)]
        public System.Int64 InspectionSystemInLineRef_ServerOID_Long { get; set; }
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
            // Only the Long reference members are dumped. The obsolete Int32 views are skipped
            // because they mirror these values.
            var str = new System.Text.StringBuilder();
            try
            {
                // The base text comes first. A failure later returns a partial dump, because the
                // catch is empty.
                str.AppendFormatSafe("{0}, ", base.ToString());
                // ConveyorLaneAssignments is listed in stored order, and nothing here checks the
                // lowest-to-highest lane order that the property's summary requires.
                str.AppendFormatSafe("ConveyorLaneAssignments: {0}, ", this.ConveyorLaneAssignments.Log());
                str.AppendFormatSafe("DeviceInLineSpecies_Int: {0}, ", this.DeviceInLineSpecies_Int);
                // Each reference is paired with its ServerOID counterpart so that related ids sit
                // next to each other in the log.
                str.AppendFormatSafe("StationInLineRef_Long: {0}, ", this.StationInLineRef_Long);
                str.AppendFormatSafe("StationInLineRef_ServerOID_Long: {0}, ", this.StationInLineRef_ServerOID_Long);
                str.AppendFormatSafe("PrinterInLineRef_Long: {0}, ", this.PrinterInLineRef_Long);
                str.AppendFormatSafe("PrinterInLineRef_ServerOID_Long: {0}, ", this.PrinterInLineRef_ServerOID_Long);
                str.AppendFormatSafe("GenericDeviceInLineRef_Long: {0}, ", this.GenericDeviceInLineRef_Long);
                str.AppendFormatSafe("GenericDeviceInLineRef_ServerOID_Long: {0}, ", this.GenericDeviceInLineRef_ServerOID_Long);
                str.AppendFormatSafe("InspectionSystemInLineRef_Long: {0}, ", this.InspectionSystemInLineRef_Long);
                str.AppendFormatSafe("InspectionSystemInLineRef_ServerOID_Long: {0}, ", this.InspectionSystemInLineRef_ServerOID_Long);
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
