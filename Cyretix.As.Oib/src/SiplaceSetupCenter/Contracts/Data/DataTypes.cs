/*
 * Defines the data contracts that carry setup-center reports and their parts across a WCF-style
 * boundary. Every type uses the same XML namespace, so the serializer matches elements by that
 * namespace plus each contract name. Report classes pair a payload list or fields with
 * FactoryLocation and a TimeStamp. FeederLocation, MachineSetup and MaterialMoveData nest shared
 * parts such as MachineLocator, Table and PackagingUnitLocation. Each type overrides ToString to
 * build a one-line text of its fields. Those texts are built through the AppendFormatSafe and Log
 * helpers from the utilities namespace, and nested types call one another's ToString.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Report listing packaging units by their management data. On deserialization,
    /// DataContractSerializer creates the object without running the constructor, so the
    /// constructor defaults apply only to instances built in code.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PackagingUnitDeletedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PackagingUnitDeletedReport : object {
        
        /// <summary>
        /// IsRequired makes deserialization fail when this element is absent from the incoming
        /// message.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="PackagingUnitManagementDataList", IsRequired=true)]
        public List<PackagingUnitManagementData> PackagingUnitManagementDataList;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FactoryLocation", IsRequired=false)]
        public string FactoryLocation;

        /// <summary>
        /// Optional on the wire. A deserialized report without this element keeps
        /// default(DateTime), not the time it was received, because the constructor is skipped.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=false)]
        public System.DateTime TimeStamp;
        
        /// <summary>
        /// Sets the list and the creation time so a report built in code can be filled and sent at
        /// once. TimeStamp gets DateTimeKind.Utc.
        /// </summary>
        public PackagingUnitDeletedReport() {
            // Starts with an empty list rather than null so callers can Add without a check.
            this.PackagingUnitManagementDataList = new List<PackagingUnitManagementData>();
            this.TimeStamp = System.DateTime.UtcNow;
        }

        /// <summary>
        /// Text is built field by field. The empty catch swallows any exception and returns
        /// whatever was appended before it, so this never throws to a logging caller.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation); 
                sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp); 
                // The list's text comes from the Log extension; a failure here still leaves the
                // two earlier fields in the result.
                sb.AppendFormatSafe(" PackagingUnitManagementDataList: '{0}', ", PackagingUnitManagementDataList.Log()); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Same shape and defaults as PackagingUnitDeletedReport, under its own contract name, so the
    /// two reports serialize to different root elements.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PackagingUnitCreatedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PackagingUnitCreatedReport : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="PackagingUnitManagementDataList", IsRequired=true)]
        public List<PackagingUnitManagementData> PackagingUnitManagementDataList;

        [System.Runtime.Serialization.DataMemberAttribute(Name="FactoryLocation", IsRequired=false)]
        public string FactoryLocation;

        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=false)]
        public System.DateTime TimeStamp;
        
        /// <summary>
        /// Same defaults as the deleted report: an empty list and the current UTC time, for
        /// code-built instances only.
        /// </summary>
        public PackagingUnitCreatedReport() {
            this.PackagingUnitManagementDataList = new List<PackagingUnitManagementData>();
            this.TimeStamp = System.DateTime.UtcNow;
        }

        /// <summary>
        /// Same layout as the deleted report's text; an exception truncates the text instead of
        /// propagating.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation); 
                sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp); 
                sb.AppendFormatSafe(" PackagingUnitManagementDataList: '{0}', ", PackagingUnitManagementDataList.Log()); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Identifies a docking station by a single required id.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DockingStation", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class DockingStation : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="DockingStationId", IsRequired=true)]
        public string DockingStationId { get; set; }

        /// <summary>
        /// Yields "DockingStationId: '...', ", or an empty string if formatting throws.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("DockingStationId: '{0}', ", DockingStationId); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Derives from TableLocation, so the serializer writes the base class members before these.
    /// Within this class, members without an Order come first in alphabetical order, then by
    /// increasing Order.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="FeederLocation", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class FeederLocation : TableLocation {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Track", IsRequired=true)]
        public int Track { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FeederId", IsRequired=false)]
        public string FeederId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FeederType", IsRequired=false)]
        public int FeederType { get; set; }
        
        /// <summary>
        /// Int variant kept for older clients. Order 1 places it after FeederId, FeederType and
        /// Track. The long property at Order 6 holds the same kind of value with a wider range.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="FeederTypeSpiOid", IsRequired=false, Order=1)]
        [Obsolete("Please use FeederTypeSpiOidLong instead")]
        public int FeederTypeSpiOid { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Divisions", IsRequired=false, Order=2)]
        public List<Division> Divisions { get; set; }
        
        /// <summary>
        /// No Name or IsRequired is given, so the element name is the property name and the element
        /// is optional.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int TargetTrack { get; set; }
        
        /// <summary>
        /// Three members share Order 4, so the serializer writes them alphabetically: CartridgeId,
        /// CassetteId, CassetteLevel.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string CartridgeId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string CassetteId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int CassetteLevel { get; set; }
        
        /// <summary>
        /// The Order 5 group goes out alphabetically: TargetLine, TargetLocation, TargetSetup,
        /// TargetStation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string TargetSetup { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string TargetLine { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string TargetStation { get; set; }
        
        /// <summary>
        /// Nullable, so an unset location stays distinguishable from location zero.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public Nullable<int> TargetLocation { get; set; }
        
        /// <summary>
        /// Nullable long. When it is null, the text written by ToString shows an empty value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public Nullable<long> FeederTypeSpiOidLong { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string TrayCarrierId { get; set; }

        /// <summary>
        /// Starts with the base class text, then appends feeder, cassette, tray and target fields.
        /// The first appended piece begins with ", " to separate it from the base output.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.Append(base.ToString()); // serialize contents of base class
                sb.AppendFormatSafe(", Track: '{0}', ", Track); 
                sb.AppendFormatSafe(" FeederId: '{0}', ", FeederId); 
                sb.AppendFormatSafe(" FeederType: '{0}', ", FeederType); 
                sb.AppendFormatSafe(" FeederTypeSpiOid: '{0}', ", FeederTypeSpiOid); 
                sb.AppendFormatSafe(" FeederTypeSpiOidLong: '{0}', ", FeederTypeSpiOidLong); 
                sb.AppendFormatSafe(" CartridgeId: '{0}', ", CartridgeId); 
                sb.AppendFormatSafe(" CassetteId: '{0}', ", CassetteId); 
                sb.AppendFormatSafe(" CassetteLevel: '{0}', ", CassetteLevel); 
                sb.AppendFormatSafe(" TrayCarrierId: '{0}', ", TrayCarrierId); 
                sb.AppendFormatSafe(" TargetSetup: '{0}', ", TargetSetup); 
                sb.AppendFormatSafe(" TargetLine: '{0}', ", TargetLine); 
                sb.AppendFormatSafe(" TargetStation: '{0}', ", TargetStation); 
                sb.AppendFormatSafe(" TargetLocation: '{0}', ", TargetLocation); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Report of feeders placed, one FeederLocation per feeder. It shares its layout with
    /// FeederRemovedReport.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="FeederPlacedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class FeederPlacedReport : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FeederLocations", IsRequired=true)]
        public List<FeederLocation> FeederLocations;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FactoryLocation", IsRequired=false)]
        public string FactoryLocation;

        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=false)]
        public System.DateTime TimeStamp;
        
        /// <summary>
        /// An empty list and the UTC creation time, for code-built reports; deserialized instances
        /// keep the values from the message or type defaults.
        /// </summary>
        public FeederPlacedReport() {
            this.FeederLocations = new List<FeederLocation>();
            this.TimeStamp = System.DateTime.UtcNow;
        }

        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation); 
                sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp); 
                sb.AppendFormatSafe(" FeederLocations: '{0}', ", FeederLocations.Log()); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Report of feeders removed. It has the same members and order as FeederPlacedReport under its
    /// own contract name.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="FeederRemovedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class FeederRemovedReport : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FeederLocations", IsRequired=true)]
        public List<FeederLocation> FeederLocations;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FactoryLocation", IsRequired=false)]
        public string FactoryLocation;

        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=false)]
        public System.DateTime TimeStamp;
        
        /// <summary>
        /// Same defaults as FeederPlacedReport: an empty feeder list and the current UTC time.
        /// </summary>
        public FeederRemovedReport() {
            this.FeederLocations = new List<FeederLocation>();
            this.TimeStamp = System.DateTime.UtcNow;
        }

        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation); 
                sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp); 
                sb.AppendFormatSafe(" FeederLocations: '{0}', ", FeederLocations.Log()); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None keeps COM from generating a class interface, so COM clients can
    /// reach this class only through interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineLocator", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MachineLocator : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="MachineId", IsRequired=false)]
        public string MachineId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="MachineName", IsRequired=false)]
        public string MachineName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="MachineType", IsRequired=false, Order=1)]
        public string MachineType { get; set; }
        
        /// <summary>
        /// Obsolete, yet still a data member at Order 1. Older peers can go on sending and reading
        /// it next to LinePath.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="LineName", IsRequired=false, Order=1)]
        [System.Obsolete("Please use LinePath property instead")]
        public string LineName { get; set; }

        /// <summary>
        /// Order 2 writes it after MachineType and LineName.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string LinePath { get; set; }

        /// <summary>
        /// Writes id, name and type, then a single line field. LinePath is preferred, with LineName
        /// as the fallback.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("MachineId: '{0}', ", MachineId); 
                sb.AppendFormatSafe(" MachineName: '{0}', ", MachineName); 
                sb.AppendFormatSafe(" MachineType: '{0}', ", MachineType); 
                // For example, LinePath null or "" with LineName "L1" gives "LineName: 'L1', ". A
                // LinePath of "A/B" gives "LinePath: 'A/B', " and LineName is then not shown.
                if (string.IsNullOrEmpty(LinePath))
                {
                    sb.AppendFormatSafe("LineName: '{0}', ", LineName);
                }
                else
                {
                    sb.AppendFormatSafe("LinePath: '{0}', ", LinePath);
                }
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Pairs a machine locator with its tables; both members are required on the wire.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineSetup", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MachineSetup : object {
        
        /// <summary>
        /// The locator's own ToString supplies the text shown for it in this class's output.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="MachineLocator", IsRequired=true)]
        public MachineLocator MachineLocator { get; set; }
        
        /// <summary>
        /// Tables are rendered through Log. If that throws, the text keeps only the locator part.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="Tables", IsRequired=true)]
        public List<Table> Tables { get; set; }

        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("MachineLocator: '{0}', ", MachineLocator); 
                sb.AppendFormatSafe(" Tables: '{0}', ", Tables.Log()); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// One material movement entry. There is no constructor, so TimeStamp stays default(DateTime)
    /// unless the caller sets it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MaterialMoveData", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MaterialMoveData : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="PackagingUnitLocation", IsRequired=false)]
        public PackagingUnitLocation PackagingUnitLocation;
        
        /// <summary>
        /// Required plain ints. Their meaning is not defined here, and ToString prints them as
        /// numbers.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="Action", IsRequired=true)]
        public int Action;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Source", IsRequired=true)]
        public int Source;
        
        /// <summary>
        /// Required, so an incoming entry without a timestamp is rejected during deserialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=true)]
        public System.DateTime TimeStamp;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Line", IsRequired=true)]
        public string Line;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Setup", IsRequired=true)]
        public string Setup;
        
        /// <summary>
        /// Optional. Order 4 writes it after all the unordered members, which go out
        /// alphabetically.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="Operator", IsRequired=false, Order=4)]
        public string Operator;

        /// <summary>
        /// Lists every field in declaration order. The location's text comes from its own ToString,
        /// and an exception cuts the output short.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("PackagingUnitLocation: '{0}', ", PackagingUnitLocation); 
                sb.AppendFormatSafe(" Action: '{0}', ", Action); 
                sb.AppendFormatSafe(" Source: '{0}', ", Source); 
                sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp); 
                sb.AppendFormatSafe(" Line: '{0}', ", Line); 
                sb.AppendFormatSafe(" Setup: '{0}', ", Setup); 
                sb.AppendFormatSafe(" Operator: '{0}', ", Operator); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Report wrapping a list of material movement entries, with FactoryLocation and TimeStamp.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MaterialMovedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MaterialMovedReport : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="MaterialMovementData", IsRequired=true)]
        public List<MaterialMoveData> MaterialMovementData;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FactoryLocation", IsRequired=false)]
        public string FactoryLocation;

        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=false)]
        public System.DateTime TimeStamp;
        
        /// <summary>
        /// Creates an empty entry list and stamps the UTC creation time for code-built reports.
        /// </summary>
        public MaterialMovedReport() {
            this.MaterialMovementData = new List<MaterialMoveData>();
            this.TimeStamp = System.DateTime.UtcNow;
        }

        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation); 
                sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp); 
                sb.AppendFormatSafe(" MaterialMovementData: '{0}', ", MaterialMovementData.Log()); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Reorder request for one component at one location. The constructor is not defined here, so
    /// every field starts at its type default.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MaterialReorderData", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MaterialReorderData : object {
        
        /// <summary>
        /// The field is named Location, but its wire element is ComponentLocation. Renaming either
        /// side alone breaks compatibility with peers.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="ComponentLocation", IsRequired=true)]
        public ComponentLocation Location;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Component", IsRequired=true)]
        public string Component;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=true)]
        public System.DateTime TimeStamp;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Line", IsRequired=true)]
        public string Line;

        /// <summary>
        /// Order 1 writes it after the four unordered members. An absent element deserializes as
        /// false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool IsSpliceChainAllowed;
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("Location: '{0}', ", Location); 
                sb.AppendFormatSafe("Component: '{0}', ", Component); 
                sb.AppendFormatSafe("TimeStamp: '{0}', ", TimeStamp); 
                sb.AppendFormatSafe("Line: '{0}', ", Line); 
                // Unlike the lines above, this uses nameof for the label and ends without a
                // trailing comma, giving for example "IsSpliceChainAllowed: 'True'".
                sb.AppendFormatSafe("{0}: '{1}'", nameof(IsSpliceChainAllowed), IsSpliceChainAllowed); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Report carrying plain text messages plus location and time.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MessagesReceivedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MessagesReceivedReport : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Messages", IsRequired=true)]
        public List<string> Messages;

        [System.Runtime.Serialization.DataMemberAttribute(Name="FactoryLocation", IsRequired=false)]
        public string FactoryLocation;

        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=false)]
        public System.DateTime TimeStamp;
        
        /// <summary>
        /// Empty message list and UTC creation time. A deserialized report keeps whatever list the
        /// message supplied.
        /// </summary>
        public MessagesReceivedReport() {
            this.Messages = new List<string>();
            this.TimeStamp = System.DateTime.UtcNow;
        }

        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation); 
                sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp); 
                sb.AppendFormatSafe(" Messages: '{0}', ", Messages.Log()); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Announces that a setup became active at a station. This report has no list and no collection
    /// defaults.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="NewSetupActiveReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class NewSetupActiveReport : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="SetupName", IsRequired=true)]
        public string SetupName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="StationName", IsRequired=true)]
        public string StationName;

        /// <summary>
        /// Has no explicit Name, so the wire element is "Machine". Order 1 writes it after
        /// FactoryLocation, SetupName, StationName and TimeStamp.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public MachineLocator Machine;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FactoryLocation", IsRequired=false)]
        public string FactoryLocation;

        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=false)]
        public System.DateTime TimeStamp;
        
        /// <summary>
        /// Only the timestamp is defaulted, so SetupName and StationName stay null until set,
        /// although the contract requires them.
        /// </summary>
        public NewSetupActiveReport() {
            this.TimeStamp = System.DateTime.UtcNow;
        }

        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation); 
                sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp); 
                sb.AppendFormatSafe(" SetupName: '{0}', ", SetupName); 
                sb.AppendFormatSafe(" StationName: '{0}', ", StationName); 
                sb.AppendFormatSafe(" Machine: '{0}', ", Machine); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Report of changed quantities per packaging unit.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PackagingQuantityChangedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PackagingQuantityChangedReport : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="PackagingUnitQuantities", IsRequired=true)]
        public List<PackagingUnitQuantityData> PackagingUnitQuantities;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="FactoryLocation", IsRequired=false)]
        public string FactoryLocation;

        [System.Runtime.Serialization.DataMemberAttribute(Name="TimeStamp", IsRequired=false)]
        public System.DateTime TimeStamp;
        
        /// <summary>
        /// Empty quantity list and the UTC creation time, applied only when the report is built in
        /// code.
        /// </summary>
        public PackagingQuantityChangedReport() {
            this.PackagingUnitQuantities = new List<PackagingUnitQuantityData>();
            this.TimeStamp = System.DateTime.UtcNow;
        }

        /// <summary>
        /// Location and time first, then the quantity list via Log. Any exception ends the text
        /// early instead of reaching the caller.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                 // internal data
                sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation); 
                sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp); 
                sb.AppendFormatSafe(" PackagingUnitQuantities: '{0}', ", PackagingUnitQuantities.Log()); 
            }
            catch  {
            }
            return sb.ToString();
        }
    }
}
