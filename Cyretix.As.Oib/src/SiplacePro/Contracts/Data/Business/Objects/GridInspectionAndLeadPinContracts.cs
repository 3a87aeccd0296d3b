namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
    
    
    /// <summary>
    /// Transport object representing an package type within a panel type
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/"
        , Name="GridPackageType")]
    public class GridPackageType : NonServerObjectBase
    {
        
        /// <summary>
        /// Gets or sets the PackageTypeName.
        /// </summary>
        [DataMember]
        public string Name {get; set;}
        /// <summary>
        /// Gets or sets the X offset.
        /// </summary>
        [DataMember]
        public double OffsetX {get; set;}
        /// <summary>
        /// Gets or sets the Y offset.
        /// </summary>
        [DataMember]
        public double OffsetY {get; set;}
        /// <summary>
        /// Gets or sets the Angle.
        /// </summary>
        [DataMember]
        public double Angle {get; set;}
        /// <summary>
        /// Gets or sets the Color.
        /// </summary>
        [DataMember]
        public System.Drawing.Color Color {get; set;}
        /// <summary>
        /// Gets or sets the Transparent.
        /// </summary>
        [DataMember]
        public bool Transparent {get; set;}
        /// <summary>
        /// Gets or sets the TransparencyLevel.
        /// </summary>
        [DataMember]
        public int TransparencyLevel {get; set;}
        /// <summary>
        /// Gets or sets the PlacementList.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new PlacementList_Long property instead.")]
        public int PlacementList
        {
            // The cast truncates: a PlacementList_Long above int.MaxValue wraps to an unrelated
            // int (for example 2147483648 reads back as -2147483648). Both members are data
            // members, so the serialized form carries the wrapped int alongside the correct long.
            get { return (int)PlacementList_Long; }
            // Writing the int widens it into PlacementList_Long, so the long always wins. The last
            // one assigned during deserialization decides the stored value, which makes member
            // order significant.
            set { PlacementList_Long = value; }
        }
        /// <summary>
        /// Gets or sets the Omit.
        /// </summary>
        [DataMember]
        public bool Omit {get; set;}
        /// <summary>
        /// Gets or sets the PlacementListToUse.
        /// </summary>
        [DataMember(Order = 26)]
        public long PlacementList_Long {get; set;}

        /// <summary>
        /// Gets or sets the FiducialListToUse.
        /// </summary>
        [DataMember(Order = 26)]
        public FiducialList FiducialList {get; set;}

        /// <summary>
        /// Gets or sets the InkSpotToUse.
        /// </summary>
        [DataMember(Order = 26)]
        [System.Obsolete("Please use the new Inkspot_Long property instead.")]
        public int Inkspot
        {
            // Truncating cast; an Inkspot_Long beyond the int range reads back wrapped here.
            get { return (int)Inkspot_Long; }
            // Setting this overwrites Inkspot_Long. Because Inkspot and Inkspot_Long share Order
            // 26, DataContractSerializer orders them alphabetically, so Inkspot is read first and
            // Inkspot_Long then replaces it.
            set { Inkspot_Long = value; }
        }
        /// <summary>
        /// Gets or sets the InkSpotToUse.
        /// </summary>
        [DataMember(Order = 26)]
        public long Inkspot_Long {get; set;}
        /// <summary>
        /// Gets or sets the ServerOID.
        /// </summary>
        [DataMember(Order = 26)]
        public long Inkspot_ServerOID_Long {get; set;}

        /// <summary>
        /// Builds a one-line log summary, each entry ending in ", ". The obsolete int mirrors are
        /// left out, since they only restate the long members.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Any exception while formatting is swallowed. The text built so far is returned, so a
            // log line can end early without any sign that it was cut short.
            try
            {
                // The base summary comes first, so every entry from this class follows the base
                // class entries.
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "{0}, ", new object[] {
                        base.ToString()});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Name: {0}, ", new object[] {
                        this.Name});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OffsetX: {0}, ", new object[] {
                        this.OffsetX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OffsetY: {0}, ", new object[] {
                        this.OffsetY});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Angle: {0}, ", new object[] {
                        this.Angle});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Color: {0}, ", new object[] {
                        this.Color});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Transparent: {0}, ", new object[] {
                        this.Transparent});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "TransparencyLevel: {0}, ", new object[] {
                        this.TransparencyLevel});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "PlacementList_Long: {0}, ", new object[] {
                        this.PlacementList_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Omit: {0}, ", new object[] {
                        this.Omit});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "FiducialList: {0}, ", new object[] {
                        this.FiducialList});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Inkspot_Long: {0}, ", new object[] {
                        this.Inkspot_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Inkspot_ServerOID_Long: {0}, ", new object[] {
                        this.Inkspot_ServerOID_Long});
                // CoordinateSystemOrigin_Int is declared after this method but is an ordinary
                // auto-property, so it is in scope here.
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "CoordinateSystemOrigin_Int: {0}, ", new object[] {
                        this.CoordinateSystemOrigin_Int});
            }
            catch {
            }

            // The result always ends in ", " when at least one entry was written.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Defaults to 2 on construction, so a GridPackageType built in code carries origin 2
        /// unless it is changed. Whether a deserialized instance keeps 2 when the member is absent
        /// depends on DataContractSerializer, which does not run field initializers or constructors
        /// on deserialization, so a message without this member yields 0, not 2.
        /// </summary>
        [DataMember(Order = 28)]
        public int CoordinateSystemOrigin_Int { get; set; } = 2;
    }
    
    /// <summary>
    /// How to place panels onto the placement table / track lanes.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/"
        , Name="GridPanel")]
    public class GridPanel : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the Angle of this panel array.
        /// </summary>
        [DataMember]
        public double Angle {get; set;}

        /// <summary>
        /// Gets or sets the X offset of this panel array.
        /// </summary>
        [DataMember]
        public double OffsetX {get; set;}

        /// <summary>
        /// Gets or sets the Y offset of this panel array.
        /// </summary>
        [DataMember]
        public double OffsetY {get; set;}

        /// <summary>
        /// Gets or sets if it is prohibited, to place panels
        /// of the type [PanelType] in panels array.
        /// </summary>
        [DataMember]
        public bool Omit {get; set;}

        /// <summary>
        /// Gets or sets the reference to the panel type.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new PanelType_Long property instead.")]
        public int PanelType
        {
            // Truncating cast of PanelType_Long. Values outside the int range wrap, so readers of
            // this obsolete member can see a different panel type reference.
            get { return (int)PanelType_Long; }
            // Overwrites PanelType_Long. This member has no Order and is read before the Order 26
            // long, so a message with both ends up holding the long value.
            set { PanelType_Long = value; }
        }

        /// <summary>
        /// Gets or sets the server OID of the panel type.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new PanelType_ServerOID_Long property instead.")]
        public int PanelType_ServerOID
        {
            // Truncating cast, as for PanelType.
            get { return (int)PanelType_ServerOID_Long; }
            // Read before PanelType_ServerOID_Long (Order 26), which replaces it when both are
            // present.
            set { PanelType_ServerOID_Long = value; }
        }

        /// <summary>
        /// Gets or sets if to count this kind of panels separately.
        /// </summary>
        [DataMember]
        public bool CountAsAssembledPCB {get; set;}

        /// <summary>
        /// Gets or sets a reference to the Ink.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new Inkspot_Long property instead.")]
        public int Inkspot
        {
            // Truncating cast of Inkspot_Long.
            get { return (int)Inkspot_Long; }
            // Read before Inkspot_Long (Order 26), which replaces it when both are present.
            set { Inkspot_Long = value; }
        }

        /// <summary>
        /// Gets or sets the server OID of the ink spot type.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new Inkspot_ServerOID_Long property instead.")]
        public int Inkspot_ServerOID
        {
            // Truncating cast of Inkspot_ServerOID_Long.
            get { return (int)Inkspot_ServerOID_Long; }
            // Read before Inkspot_ServerOID_Long (Order 26), which replaces it when both are
            // present.
            set { Inkspot_ServerOID_Long = value; }
        }

        /// <summary>
        /// Gets or sets the OffsetZ.
        /// </summary>
        [DataMember]
        public double OffsetZ {get; set;}

        /// <summary>
        /// Gets or sets the PanelType.
        /// </summary>
        [DataMember(Order = 26)]
        public long PanelType_Long {get; set;}

        /// <summary>
        /// Gets or sets the Inkspot.
        /// </summary>
        [DataMember(Order = 26)]
        public long Inkspot_Long {get; set;}

        /// <summary>
        /// Gets or sets the Inkspot_ServerOID.
        /// </summary>
        [DataMember(Order = 26)]
        public long Inkspot_ServerOID_Long {get; set;}

        /// <summary>
        /// Gets or sets the PanelType_ServerOID.
        /// </summary>
        [DataMember(Order = 26)]
        public long PanelType_ServerOID_Long {get; set;}

        /// <summary>
        /// Logs only the long reference members; the obsolete int views are not repeated.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A failure partway through is swallowed and the partial text is returned.
            try
            {
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "{0}, ", new object[] {
                        base.ToString()});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Angle: {0}, ", new object[] {
                        this.Angle});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OffsetX: {0}, ", new object[] {
                        this.OffsetX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OffsetY: {0}, ", new object[] {
                        this.OffsetY});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Omit: {0}, ", new object[] {
                        this.Omit});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "PanelType_Long: {0}, ", new object[] {
                        this.PanelType_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "PanelType_ServerOID_Long: {0}, ", new object[] {
                        this.PanelType_ServerOID_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "CountAsAssembledPCB: {0}, ", new object[] {
                        this.CountAsAssembledPCB});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Inkspot_Long: {0}, ", new object[] {
                        this.Inkspot_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Inkspot_ServerOID_Long: {0}, ", new object[] {
                        this.Inkspot_ServerOID_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OffsetZ: {0}, ", new object[] {
                        this.OffsetZ});
            }
            catch {
            }

            return stringBuilder.ToString();
        }
    }

    /// <summary>
    /// Represents a panel type composed of individual rectangles
    /// grid.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/"
        , Name="GridPanelType")]
    public class GridPanelType : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets RowPitch.
        /// </summary>
        [DataMember]
        public double RowPitch {get; set;}
        /// <summary>
        /// Gets or sets ColumnPitch.
        /// </summary>
        [DataMember]
        public double ColumnPitch {get; set;}
        /// <summary>
        /// Gets or sets the color of the subpanel.
        /// </summary>
        [DataMember]
        public System.Drawing.Color Color {get; set;}
        /// <summary>
        ///  Gets or sets the X size of the package.
        /// </summary>
        [DataMember]
        public double PackageSizeX {get; set;}
        /// <summary>
        ///  Gets or sets the Y size of the package.
        /// </summary>
        [DataMember]
        public double PackageSizeY {get; set;}
        /// <summary>
        /// Gets or sets CorrectionMethod.
        /// </summary>
        [DataMember]
        public int CorrectionMethod_Int {get; set;}
        /// <summary>
        /// Gets or sets the fiducials of this subpanel.
        /// </summary>
        [DataMember]
        public FiducialList Fiducials {get; set;}
        /// <summary>
        /// Gets or sets if this subpanel should be drawn transparently.
        /// </summary>
        [DataMember]
        public bool Transparent {get; set;}
        /// <summary>
        /// Gets or sets the TransparencyLevel. 0 is fully transparent, 100 is not transparent.
        /// </summary>
        [DataMember]
        public int TransparencyLevel {get; set;}
        /// <summary>
        /// Gets or sets the package types.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.Dictionary<char,GridPackageType> PackageTypes {get; set;}
        /// <summary>
        ///  Gets or sets the package array.
        /// </summary>
        [DataMember]
        public GridPackageMap PackageArray {get; set;}
        /// <summary>
        /// Gets or sets the Shape of an individual feature.
        /// </summary>
        [DataMember]
        public int Shape_Int {get; set;}
        /// <summary>
        /// Gets or sets X size of the outline.
        /// </summary>
        [DataMember]
        public double OutlineSizeX {get; set;}

        /// <summary>
        /// Gets or sets the Y size of the outline.
        /// </summary>
        [DataMember]
        public double OutlineSizeY {get; set;}

        /// <summary>
        /// Gets or sets the offset of the the outline in x direction from the
        /// zero point of the shape of the panel type.
        /// </summary>
        [DataMember]
        public double OutlineOffsetX {get; set;}

        /// <summary>
        /// Gets or sets the offset of the the outline in y direction from the
        /// zero point of the shape of the panel type.
        /// </summary>
        [DataMember]
        public double OutlineOffsetY {get; set;}

        /// <summary>
        /// Gets or sets the offset of the the package array in x direction from the
        /// zero point of the shape of the panel type.
        /// </summary>
        [DataMember]
        public double PackageArrayOffsetX {get; set;}

        /// <summary>
        /// Gets or sets the offset of the the package array in y direction from the
        /// zero point of the shape of the panel type.
        /// </summary>
        [DataMember]
        public double PackageArrayOffsetY {get; set;}


        /// <summary>
        /// Gets or sets the fiducials used for the height measurement
        /// </summary>
        [DataMember(Order = 23)]
        public FiducialList HeightMeasurementPoints {get; set;}

        /// <summary>
        /// Gets or sets the fiducial used as Barcode fiducial.
        /// </summary>
        [DataMember(Order = 26)]
        [System.Obsolete("Please use the new BarcodeFiducial_Long property instead.")]
        public int BarcodeFiducial
        {
            // Truncating cast of BarcodeFiducial_Long. Values outside the int range wrap.
            get { return (int)BarcodeFiducial_Long; }
            // Shares Order 26 with BarcodeFiducial_Long. Alphabetical ordering within the same
            // Order reads this int first, so the long value read afterwards is the one kept.
            set { BarcodeFiducial_Long = value; }
        }
        /// <summary>
        /// Gets or sets the fiducial used as Barcode fiducial.
        /// </summary>
        [DataMember(Order = 26)]
        public long BarcodeFiducial_Long {get; set;}
        /// <summary>
        /// Gets or sets the ServerOID.
        /// </summary>
        [DataMember(Order = 26)]
        public long BarcodeFiducial_ServerOID_Long {get; set;}

        /// <summary>
        /// Gets or sets the CoordinateSystemOrigin.
        /// </summary>
        [DataMember(Order = 28)]
        public int CoordinateSystemOrigin_Int {get; set;}

        /// <summary>
        /// Dictionary and list members go through ExtensionMethods.Log so their contents are
        /// written instead of the collection type name. Fiducials and PackageArray are formatted
        /// directly.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A failure partway through is swallowed and the partial text is returned.
            try
            {
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "{0}, ", new object[] {
                        base.ToString()});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "RowPitch: {0}, ", new object[] {
                        this.RowPitch});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "ColumnPitch: {0}, ", new object[] {
                        this.ColumnPitch});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Color: {0}, ", new object[] {
                        this.Color});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "PackageSizeX: {0}, ", new object[] {
                        this.PackageSizeX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "PackageSizeY: {0}, ", new object[] {
                        this.PackageSizeY});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "CorrectionMethod_Int: {0}, ", new object[] {
                        this.CorrectionMethod_Int});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Fiducials: {0}, ", new object[] {
                        this.Fiducials});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Transparent: {0}, ", new object[] {
                        this.Transparent});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "TransparencyLevel: {0}, ", new object[] {
                        this.TransparencyLevel});
                // PackageTypes is keyed by char; Log formats the entries.
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "PackageTypes: {0}, ", new object[] {
                        ExtensionMethods.Log(this.PackageTypes)});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "PackageArray: {0}, ", new object[] {
                        this.PackageArray});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Shape_Int: {0}, ", new object[] {
                        this.Shape_Int});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OutlineSizeX: {0}, ", new object[] {
                        this.OutlineSizeX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OutlineSizeY: {0}, ", new object[] {
                        this.OutlineSizeY});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OutlineOffsetX: {0}, ", new object[] {
                        this.OutlineOffsetX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OutlineOffsetY: {0}, ", new object[] {
                        this.OutlineOffsetY});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "PackageArrayOffsetX: {0}, ", new object[] {
                        this.PackageArrayOffsetX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "PackageArrayOffsetY: {0}, ", new object[] {
                        this.PackageArrayOffsetY});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "HeightMeasurementPoints: {0}, ", new object[] {
                        ExtensionMethods.Log(this.HeightMeasurementPoints)});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "BarcodeFiducial_Long: {0}, ", new object[] {
                        this.BarcodeFiducial_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "BarcodeFiducial_ServerOID_Long: {0}, ", new object[] {
                        this.BarcodeFiducial_ServerOID_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "CoordinateSystemOrigin_Int: {0}, ", new object[] {
                        this.CoordinateSystemOrigin_Int});
            }
            catch {
            }

            return stringBuilder.ToString();
        }
    }
    
    /// <summary>
    /// Inspection systems known by the machine.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/"
        , Name="InspectionSystem")]
    public class InspectionSystem : NamedObjectBase
    {
        /// <summary>
        /// Gets or sets the name of the machine.
        /// </summary>
        [DataMember]
        public string IPName {get; set;}
        /// <summary>
        /// Gets or sets the IP address of the machine.
        /// </summary>
        [DataMember]
        public int IPAddress {get; set;}
        /// <summary>
        /// Gets or sets the comments at the CR.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, System.String>> Comments_CR {get; set;}
        /// <summary>
        /// Gets or sets the external links.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks {get; set;}

        /// <summary>
        /// Gets or sets the software version of the remote client.
        /// </summary>
        [DataMember]
        public string SoftwareVersion {get; set;}
        /// <summary>
        /// Gets or sets the type of inspection system. This works together with RemoteClientType.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new Type_Long property instead.")]
        public int Type
        {
            // Truncating cast of Type_Long. Values outside the int range wrap.
            get { return (int)Type_Long; }
            // Read before Type_Long (Order 26), which replaces it when both are present.
            set { Type_Long = value; }
        }

        /// <summary>
        /// Gets or sets the comments at the CR.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, System.String>> Comments_CR_Long {get; set;}
        /// <summary>
        /// Gets or sets the type of inspection system. This works together with RemoteClientType.
        /// </summary>
        [DataMember(Order = 26)]
        public long Type_Long {get; set;}

        /// <summary>
        /// Gets or sets if this is a traceability system.
        /// </summary>
        [DataMember(Order = 27)]
        public bool TraceabilitySystem {get; set;}

        /// <summary>
        /// Logs Comments_CR_Long but not the obsolete Comments_CR dictionary. That is a separate
        /// data member with no link to the long version, so its contents never appear here.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A failure partway through is swallowed and the partial text is returned.
            try
            {
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "{0}, ", new object[] {
                        base.ToString()});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "IPName: {0}, ", new object[] {
                        this.IPName});
                // IPAddress is held as an int and printed as a plain integer, not in dotted form.
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "IPAddress: {0}, ", new object[] {
                        this.IPAddress});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Comments_CR_Long: {0}, ", new object[] {
                        ExtensionMethods.Log(this.Comments_CR_Long)});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "ExternalLinks: {0}, ", new object[] {
                        ExtensionMethods.Log(this.ExternalLinks)});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "SoftwareVersion: {0}, ", new object[] {
                        this.SoftwareVersion});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Type_Long: {0}, ", new object[] {
                        this.Type_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "TraceabilitySystem: {0}, ", new object[] {
                        this.TraceabilitySystem});
            }
            catch {
            }

            return stringBuilder.ToString();
        }
    }
    
    /// <summary>
    /// Represents a specific inspection system that is a part of the configuration 
    /// of the machine.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/"
        , Name="InspectionSystemInLine")]
    public class InspectionSystemInLine : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the reference to the static object of the InspectionSystem.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new InspectionSystem_Long property instead.")]
        public int InspectionSystem
        {
            // Truncating cast of InspectionSystem_Long.
            get { return (int)InspectionSystem_Long; }
            // Read before InspectionSystem_Long (Order 26), which replaces it when both are
            // present.
            set { InspectionSystem_Long = value; }
        }
        /// <summary>
        /// Gets or sets the TheHermesStandardWhisperingConfiguration.
        /// </summary>
        [DataMember]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration {get; set;}
        /// <summary>
        /// Gets or sets the amount of tracks in this machine.
        /// </summary>
        /// <value>The conveyor lane count.</value>
        [DataMember]
        public int ConveyorLaneCount {get; set;}

        /// <summary>
        /// Gets or sets the reference to the static object of the InspectionSystem.
        /// </summary>
        [DataMember(Order = 26)]
        public long InspectionSystem_Long {get; set;}
        /// <summary>
        /// Gets or sets a value indicating whether [inverted orientation in line].
        /// </summary>
        [DataMember(Order = 26)]
        public bool InvertedOrientationInLine {get; set;}

        /// <summary>
        /// Logs InspectionSystem_Long; the obsolete int view is omitted.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A failure partway through is swallowed and the partial text is returned.
            try
            {
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "{0}, ", new object[] {
                        base.ToString()});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "InspectionSystem_Long: {0}, ", new object[] {
                        this.InspectionSystem_Long});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "TheHermesStandardWhisperingConfiguration: {0}, ", new object[] {
                        this.TheHermesStandardWhisperingConfiguration});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "ConveyorLaneCount: {0}, ", new object[] {
                        this.ConveyorLaneCount});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "InvertedOrientationInLine: {0}, ", new object[] {
                        this.InvertedOrientationInLine});
            }
            catch {
            }

            return stringBuilder.ToString();
        }
    }

    
    /// <summary>
    /// Represents an inspection system type.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/"
        , Name="InspectionSystemType")]
    public class InspectionSystemType : StaticObjectBase
    {
        /// <summary>
        /// Gets or sets the size of a single element.
        /// </summary>
        [DataMember]
        public double SizeX {get; set;}
        /// <summary>
        /// Gets or sets the size of a single element.
        /// </summary>
        [DataMember]
        public double SizeY {get; set;}
        /// <summary>
        /// Gets or sets the size of a single element.
        /// </summary>
        [DataMember]
        public double SizeZ {get; set;}
        /// <summary>
        /// Gets or sets the offset of the zero point of this rectangle related to the machine / other RectangleElements.
        /// </summary>
        [DataMember]
        public double OffsetZeroPointX {get; set;}
        /// <summary>
        /// Gets or sets the offset of the zero point of this rectangle related to the machine / other RectangleElements.
        /// </summary>
        [DataMember]
        public double OffsetZeroPointY {get; set;}
        /// <summary>
        /// Gets or sets the offset of the zero point of this rectangle related to the machine / other RectangleElements.
        /// </summary>
        [DataMember]
        public double OffsetZeroPointZ {get; set;}
        /// <summary>
        /// Gets or sets the points that represent the OutLine of the device.
        /// </summary>
        [DataMember]
        public Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> DrawPoints {get; set;}
        /// <summary>
        /// Gets or sets the ISSubclass.
        /// </summary>
        [DataMember]
        public int Subclass_Int {get; set;}

        /// <summary>
        /// DrawPoints is keyed by int and logged through ExtensionMethods.Log.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A failure partway through is swallowed and the partial text is returned.
            try
            {
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "{0}, ", new object[] {
                        base.ToString()});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "SizeX: {0}, ", new object[] {
                        this.SizeX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "SizeY: {0}, ", new object[] {
                        this.SizeY});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "SizeZ: {0}, ", new object[] {
                        this.SizeZ});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OffsetZeroPointX: {0}, ", new object[] {
                        this.OffsetZeroPointX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OffsetZeroPointY: {0}, ", new object[] {
                        this.OffsetZeroPointY});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "OffsetZeroPointZ: {0}, ", new object[] {
                        this.OffsetZeroPointZ});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "DrawPoints: {0}, ", new object[] {
                        ExtensionMethods.Log(this.DrawPoints)});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Subclass_Int: {0}, ", new object[] {
                        this.Subclass_Int});
            }
            catch {
            }

            return stringBuilder.ToString();
        }
    }
    
    /// <summary>
    /// Defines a type of lead/pin that is a Rectangle.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/"
        , Name="LeadPinRectangle")]
    public class LeadPinRectangle : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets a value indicating if the feature is bright or dark.
        /// </summary>
        [DataMember]
        public bool FeatureIsBright {get; set;}
        /// <summary>
        /// Gets or sets the size x.
        /// </summary>
        [DataMember]
        public double SizeX {get; set;}
        /// <summary>
        /// Gets or sets the size y.
        /// </summary>
        [DataMember]
        public double SizeY {get; set;}
        /// <summary>
        /// Gets or sets the tolerance for size x.
        /// </summary>
        [DataMember]
        public double SizeTolX {get; set;}
        /// <summary>
        /// Gets or sets the tolerance for size y.
        /// </summary>
        [DataMember]
        public double SizeTolY {get; set;}
        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        [DataMember]
        public System.Drawing.Color Color {get; set;}

        /// <summary>
        /// Produces a log summary of the rectangle's size, tolerances and colour.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A failure partway through is swallowed and the partial text is returned.
            try
            {
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "{0}, ", new object[] {
                        base.ToString()});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "FeatureIsBright: {0}, ", new object[] {
                        this.FeatureIsBright});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "SizeX: {0}, ", new object[] {
                        this.SizeX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "SizeY: {0}, ", new object[] {
                        this.SizeY});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "SizeTolX: {0}, ", new object[] {
                        this.SizeTolX});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "SizeTolY: {0}, ", new object[] {
                        this.SizeTolY});
                // Color prints through System.Drawing.Color.ToString, which gives a name or ARGB
                // components.
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Color: {0}, ", new object[] {
                        this.Color});
            }
            catch {
            }

            return stringBuilder.ToString();
        }
    }
    
    /// <summary>
    /// Defines a type of lead/pin that is round.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/"
        , Name="LeadPinRound")]
    public class LeadPinRound : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets a value indicating if the feature is bright or dark.
        /// </summary>
        [DataMember]
        public bool FeatureIsBright {get; set;}
        /// <summary>
        /// Gets or sets the diameter.
        /// </summary>
        [DataMember]
        public double Diameter {get; set;}
        /// <summary>
        /// Gets or sets the tolerance for diameter.
        /// </summary>
        [DataMember]
        public double DiameterTol {get; set;}
        /// <summary>
        /// Gets or sets the color of the feature.
        /// </summary>
        [DataMember]
        public System.Drawing.Color Color {get; set;}

        /// <summary>
        /// Produces a log summary of the diameter, tolerance and colour.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A failure partway through is swallowed and the partial text is returned.
            try
            {
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "{0}, ", new object[] {
                        base.ToString()});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "FeatureIsBright: {0}, ", new object[] {
                        this.FeatureIsBright});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Diameter: {0}, ", new object[] {
                        this.Diameter});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "DiameterTol: {0}, ", new object[] {
                        this.DiameterTol});
                Cyretix.As.Oib.Common.Utilities.ExtensionMethods.AppendFormatSafe(stringBuilder, "Color: {0}, ", new object[] {
                        this.Color});
            }
            catch {
            }

            return stringBuilder.ToString();
        }
    }
}
