/*
 * Defines the data contracts for line control: a request and result for finding the recipe of an
 * automatic program download, online status for a line, its stations and their left and right
 * conveyors, optimizer reports of missing components and feeders, and a production schedule with
 * its elements. Each class only carries data, and its serialized shape comes from its DataMember
 * attributes, so member names, types and Order values form the wire contract. Status and schedule
 * objects nest: a line status holds station statuses, each station status holds two conveyor
 * statuses, and a schedule holds elements. Every class overrides ToString for logging. Each
 * override builds its text with AppendFormatSafe inside a try block whose empty catch keeps
 * whatever text was already built.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;

    #region Datentypen

    /// <summary>
    /// Carries the line, the conveyor lane and up to two board barcodes with their read positions.
    /// The line can be given by LineFullPath or by an object id, and UseLineOID reports whether a
    /// positive id is present.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class GetRecipeForAutoProgramDownloadRequest
    {
        [DataMember]
        public ConveyorLanes ConveyorLane;

        [DataMember]
        public string IndividualBarcode;

        [DataMember]
        public string IndividualBarcode2;

        [DataMember]
        public string LineFullPath;

        /// <summary>
        /// Still serialized next to LineOID_Long. UseLineOID reads it only while LineOID_Long is
        /// null.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new LineOID_Long property instead.")]
        public int LineOID;

        /// <summary>
        /// Nullable, so a message that leaves this member out deserializes to null, and UseLineOID
        /// then falls back to the int field.
        /// </summary>
        [DataMember]
        public long? LineOID_Long { get; set; }

        [DataMember]
        public int PCBBarcodeReadPosition;

        [DataMember]
        public int PCBBarcodeReadPosition2;

        /// <summary>
        /// Not a DataMember, so it is not sent. Each side computes it from the ids it holds.
        /// </summary>
        public bool UseLineOID
        {
            get
            {
                // The long id wins whenever it has a value, even zero or a negative one, and only
                // null falls back to LineOID. For example, LineOID_Long = null with LineOID = 5
                // gives true, while LineOID_Long = 0 with LineOID = 5 gives false.
                return (LineOID_Long ?? LineOID) > 0;
            }
        }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            // Any exception from a format call is swallowed by the empty catch below. The method
            // then returns the text built up to that point instead of throwing while logging.
            try
            {
                _sb.AppendFormatSafe("LineFullPath: '{0}',", this.LineFullPath);
                _sb.AppendFormatSafe("LineOID: '{0}',", this.LineOID);
                _sb.AppendFormatSafe("LineOID_Long: '{0}',", this.LineOID_Long);
                _sb.AppendFormatSafe("ConveyorLane: '{0}',", this.ConveyorLane);
                _sb.AppendFormatSafe("IndividualBarcode: '{0}',", this.IndividualBarcode);
                _sb.AppendFormatSafe("IndividualBarcode2: '{0}'", this.IndividualBarcode2);
                _sb.AppendFormatSafe("PCBBarcodeReadPosition: '{0}'", this.PCBBarcodeReadPosition);
                _sb.AppendFormatSafe("PCBBarcodeReadPosition2: '{0}'", this.PCBBarcodeReadPosition2);
            }
            catch { }
            return _sb.ToString();
        }
    }

    /// <summary>
    /// Holds only the recipe path found for a GetRecipeForAutoProgramDownloadRequest.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class GetRecipeForAutoProgramDownloadResult
    {
        [DataMember]
        public string RecipePath;

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("RecipePath: '{0}',", this.RecipePath);
            }
            catch { }
            return _sb.ToString();
        }
    }

    #endregion

    #region Online-Status

    /// <summary>
    /// Status of one conveyor of a station. Members without an Order are serialized first, sorted
    /// by ordinal name, and members with an Order follow, sorted by ascending Order.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class LineControlConveyorStatus
    {
        [DataMember]
        public string RecipeName { get; set; }

        [DataMember]
        public string BoardName { get; set; }

        [DataMember]
        public string BoardSide { get; set; }

        [DataMember]
        public string ProcessState { get; set; }

        [DataMember]
        public long ProcessedBoards { get; set; }

        [DataMember]
        public long AbortedBoards { get; set; }

        [DataMember]
        public string LotSizeMode { get; set; }

        [DataMember]
        public long LotSize { get; set; }

        /// <summary>
        /// Not nullable, so a timestamp that was never set holds DateTime.MinValue rather than
        /// being absent.
        /// </summary>
        [DataMember]
        public DateTime LastDownloadedRecipeTimeStamp { get; set; }

        [DataMember(Order=1)]
        public string ProductionScheduleElementId { get; set; }

        /// <summary>
        /// Represents DownloadState of all stations of conveyor
        /// </summary>
        [DataMember(Order = 2)]
        public StationwiseDownloadState StationwiseDownloadState { get; set; }

        /// <summary>
        /// The Line job GUID
        /// </summary>
        [DataMember(Order = 3)]
        public string LineJobGUID { get; set; }

        /// <summary>
        /// Shares Order 28 with ClientIdentification. Equal Order values are sorted by ordinal
        /// name, so ClientIdentification comes before ClientMachine in the serialized element.
        /// </summary>
        [DataMember(Order = 28)]
        public string ClientMachine { get; set; }

        /// <summary>
        /// Identification of the client in use.
        /// </summary>
        [DataMember(Order = 28)]
        public string ClientIdentification { get; set; }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("RecipeName: '{0}'", this.RecipeName);
                _sb.AppendFormatSafe(", BoardName: '{0}'", this.BoardName);
                _sb.AppendFormatSafe(", BoardSide: '{0}'", this.BoardSide);
                _sb.AppendFormatSafe(", ProcessState: '{0}'", this.ProcessState);
                _sb.AppendFormatSafe(", ProcessedBoards: '{0}'", this.ProcessedBoards);
                _sb.AppendFormatSafe(", AbortedBoards: '{0}'", this.AbortedBoards);
                _sb.AppendFormatSafe(", LotSizeMode: '{0}'", this.LotSizeMode);
                _sb.AppendFormatSafe(", LotSize: '{0}'", this.LotSize);
                _sb.AppendFormatSafe(", LastDownloadedRecipeTimeStamp: '{0}'", this.LastDownloadedRecipeTimeStamp);
                _sb.AppendFormatSafe(", ProductionScheduleElementId: '{0}'", this.ProductionScheduleElementId);
                _sb.AppendFormatSafe(", StationwiseDownloadState: '{0},", this.StationwiseDownloadState);
                _sb.AppendFormatSafe(", LineJobGUID: '{0}'", this.LineJobGUID);
                _sb.AppendFormatSafe(", ClientMachine: '{0}'", this.ClientMachine);
                _sb.AppendFormatSafe(", ClientIdentification: '{0}'", this.ClientIdentification);
            }
            catch { }
            return _sb.ToString();
        }
    }


    /// <summary>
    /// Top of the status tree: one line with its station statuses, a download state for each
    /// conveyor side and the current job.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class LineControlLineStatus
    {
        [DataMember]
        public string Line { get; set; }

        [DataMember]
        public string LineControlServerHostName { get; set; }

        [DataMember]
        public List<LineControlStationStatus> LineControlStationStati { get; set; }

        [DataMember]
        public string ProductionSchedule { get; set; }

        /// <summary>
        /// Both sides share Order 1, so the ordinal name sort writes StationwiseDownloadStateLeft
        /// before StationwiseDownloadStateRight.
        /// </summary>
        [DataMember(Order = 1)]
        public StationwiseDownloadState StationwiseDownloadStateRight { get; set; }

        [DataMember(Order = 1)]
        public StationwiseDownloadState StationwiseDownloadStateLeft { get; set; }

        /// <summary>
        /// JobGUID of current job.
        /// </summary>
        [DataMember(Order = 2)]
        public string Job { get; set; }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("Line: '{0}',", this.Line);
                _sb.AppendFormatSafe(", LineControlServerHostName: '{0}',", this.LineControlServerHostName);
                _sb.AppendFormatSafe(", ProductionSchedule: '{0}',", this.ProductionSchedule);
                _sb.AppendFormatSafe(", StationwiseDownloadStateRight: '{0}',", this.StationwiseDownloadStateRight);
                _sb.AppendFormatSafe(", StationwiseDownloadStateLeft: '{0}',", this.StationwiseDownloadStateLeft);
                // The station list goes through the Log extension. If that call throws, the catch
                // also drops Job from the output, because Job is appended afterwards.
                _sb.AppendFormatSafe(", LineControlStationStati: '{0}'", this.LineControlStationStati.Log());
                _sb.AppendFormatSafe(", Job: '{0}'", this.Job);
            }
            catch { }
            return _sb.ToString();
        }
    }


    /// <summary>
    /// Status of one station in a line. It includes the station's host data and one
    /// LineControlConveyorStatus for each of its left and right conveyors.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class LineControlStationStatus
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string HostIP { get; set; }

        [DataMember]
        public string SoftwareVersion { get; set; }

        [DataMember]
        public bool IsEndOfCluster { get; set; }

        [DataMember]
        public bool IsControlledByExternSystem { get; set; }

        [DataMember]
        public string ConnectionState { get; set; }

        /// <summary>
        /// The left and right conveyors are separate members, and either one may be missing from a
        /// received message.
        /// </summary>
        [DataMember]
        public LineControlConveyorStatus LeftConveyorStatus { get; set; }

        [DataMember]
        public LineControlConveyorStatus RightConveyorStatus { get; set; }

        [DataMember]
        public string SetupName { get; set; }

        [DataMember]
        public DateTime LastDownloadedSetupTimeStamp { get; set; }

        /// <summary>
        /// Order 1 places ObjectType after every unordered member in the serialized element.
        /// </summary>
        [DataMember(Order = 1)]
        public string ObjectType { get; set; }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("Name: '{0}',", this.Name);
                _sb.AppendFormatSafe(", HostName: '{0}',", this.HostName);
                _sb.AppendFormatSafe(", HostIP: '{0}',", this.HostIP);
                _sb.AppendFormatSafe(", SoftwareVersion: '{0}',", this.SoftwareVersion);
                _sb.AppendFormatSafe(", IsEndOfCluster: '{0}',", this.IsEndOfCluster);
                _sb.AppendFormatSafe(", IsControlledByExternSystem: '{0}',", this.IsControlledByExternSystem);
                _sb.AppendFormatSafe(", ConnectionState: '{0}',", this.ConnectionState);
                _sb.AppendFormatSafe(", LeftConveyorStatus: '{0}',", this.LeftConveyorStatus);
                _sb.AppendFormatSafe(", RightConveyorStatus: '{0}',", this.RightConveyorStatus);
                _sb.AppendFormatSafe(", SetupName: '{0}',", this.SetupName);
                _sb.AppendFormatSafe(", LastDownloadedSetupTimeStamp: '{0}',", this.LastDownloadedSetupTimeStamp);
                _sb.AppendFormatSafe(", ObjectType: '{0}',", this.ObjectType);
            }
            catch { }
            return _sb.ToString();
        }
    }

    #endregion

    #region Optimizer-Messages

    /// <summary>
    /// Groups missing components by kind into three string-keyed dictionaries: not known at all,
    /// set up on a wrong table, and known but not set up.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class MissingComponents
    {
        /// <summary>
        /// The constructor gives each dictionary an empty instance. DataContractSerializer does not
        /// run constructors when deserializing, so a received object holds null for any dictionary
        /// the message left out.
        /// </summary>
        public MissingComponents()
        {
            this.ComponentsNotKnownAtAll = new Dictionary<string, ComponentNotKnownAtAll>();
            this.ComponentsSetUpOnWrongTable = new Dictionary<string, ComponentSetUpOnWrongTable>();
            this.ComponentsKnownButNotSetUp = new Dictionary<string, ComponentKnownButNotSetUp>();
        }

        /// <summary>
        /// Calculate total count of missing components. In case of duplicated components, this count is not accurate, because every
        /// component is counted only once, wheras the place count would be higher.
        /// </summary>
        public int MissingComponentsTotalCount
        {
            get
            {
                // Adds the entry counts of the three dictionaries and treats a null dictionary as
                // zero. For example, 3 known-but-not-set-up entries, a null wrong-table dictionary
                // and 2 unknown entries give 5. The property is not a DataMember, so receivers
                // recompute it.
                int cnt = 0;
                if (this.ComponentsKnownButNotSetUp != null)
                {
                    cnt += this.ComponentsKnownButNotSetUp.Count;
                }
                if (this.ComponentsSetUpOnWrongTable != null)
                {
                    cnt += this.ComponentsSetUpOnWrongTable.Count;
                }
                if (this.ComponentsNotKnownAtAll != null)
                {
                    cnt += this.ComponentsNotKnownAtAll.Count;
                }
                return cnt;
            }
        }

        [DataMember]
        public Dictionary<string, ComponentNotKnownAtAll> ComponentsNotKnownAtAll { get; set; }
        [DataMember]
        public Dictionary<string, ComponentSetUpOnWrongTable> ComponentsSetUpOnWrongTable { get; set; }
        [DataMember]
        public Dictionary<string, ComponentKnownButNotSetUp> ComponentsKnownButNotSetUp { get; set; }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                // The count is written first, so the text still contains it if a later Log call on
                // a dictionary fails.
                _sb.AppendFormatSafe("MissingComponentsTotalCount: '{0}',", this.MissingComponentsTotalCount);
                _sb.AppendFormatSafe("ComponentsNotKnownAtAll: '{0}',", this.ComponentsNotKnownAtAll.Log());
                _sb.AppendFormatSafe("ComponentsSetUpOnWrongTable: '{0}',", this.ComponentsSetUpOnWrongTable.Log());
                _sb.AppendFormatSafe("ComponentsKnownButNotSetUp: '{0}',", this.ComponentsKnownButNotSetUp.Log());
            }
            catch { }
            return _sb.ToString();
        }
    }

    /// <summary>
    /// Carries only the component path, unlike the other two kinds, which also name a station, a
    /// location and a device.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class ComponentNotKnownAtAll
    {
        [DataMember]
        public string ComponentFullPath { get; set; }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("ComponentFullPath: '{0}',", this.ComponentFullPath);
            }
            catch { }
            return _sb.ToString();
        }
    }

    /// <summary>
    /// Holds two sets of station path, location number and device number: the Actual ones and a
    /// second set, which is the same trio ComponentKnownButNotSetUp carries.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class ComponentSetUpOnWrongTable
    {
        [DataMember]
        public string ComponentFullPath { get; set; }

        [DataMember]
        public string ActualStationFullPath { get; set; }

        [DataMember]
        public int ActualLocationNumber { get; set; }

        [DataMember]
        public int ActualDeviceNumber { get; set; }

        [DataMember]
        public string StationFullPath { get; set; }

        [DataMember]
        public int LocationNumber { get; set; }

        [DataMember]
        public int DeviceNumber { get; set; }

        [DataMember]
        public bool AlreadyConfirmed { get; set; }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("ComponentFullPath: '{0}',", this.ComponentFullPath);
                _sb.AppendFormatSafe("ActualStationFullPath: '{0}',", this.ActualStationFullPath);
                _sb.AppendFormatSafe("ActualLocationNumber: '{0}',", this.ActualLocationNumber);
                _sb.AppendFormatSafe("ActualDeviceNumber: '{0}',", this.ActualDeviceNumber);
                _sb.AppendFormatSafe("StationFullPath: '{0}',", this.StationFullPath);
                _sb.AppendFormatSafe("LocationNumber: '{0}',", this.LocationNumber);
                _sb.AppendFormatSafe("DeviceNumber: '{0}',", this.DeviceNumber);
                _sb.AppendFormatSafe("AlreadyConfirmed: '{0}'", this.AlreadyConfirmed);
            }
            catch { }
            return _sb.ToString();
        }
    }

    /// <summary>
    /// Names the component together with a station path, location and device, plus the
    /// AlreadyConfirmed flag that ComponentSetUpOnWrongTable also has.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class ComponentKnownButNotSetUp
    {
        [DataMember]
        public string ComponentFullPath { get; set; }

        [DataMember]
        public string StationFullPath { get; set; }

        [DataMember]
        public int LocationNumber { get; set; }

        [DataMember]
        public int DeviceNumber { get; set; }

        [DataMember]
        public bool AlreadyConfirmed { get; set; }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("ComponentFullPath: '{0}',", this.ComponentFullPath);
                _sb.AppendFormatSafe("StationFullPath: '{0}',", this.StationFullPath);
                _sb.AppendFormatSafe("LocationNumber: '{0}',", this.LocationNumber);
                _sb.AppendFormatSafe("DeviceNumber: '{0}',", this.DeviceNumber);
                _sb.AppendFormatSafe("AlreadyConfirmed: '{0}'", this.AlreadyConfirmed);
            }
            catch { }
            return _sb.ToString();
        }
    }

    /// <summary>
    /// Names a component and a feeder type, which is given both by path and by object id.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class MissingFeeder
    {
        [DataMember]
        public string ComponentFullPath { get; set; }

        [DataMember]
        public string FeederTypeFullPath { get; set; }

        /// <summary>
        /// This property and FeederTypeOID_Long are both DataMembers over the same storage, so each
        /// message carries the id twice. On reading, unordered members are assigned in ordinal name
        /// order, so this setter runs first and FeederTypeOID_Long then overwrites it with the long
        /// value.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new FeederTypeOID_Long property instead.")]
        public int FeederTypeOID
        {
            get
            {
                // A narrowing cast: in the default unchecked context, ids beyond the int range
                // wrap. For example, 4294967297 (2^32 + 1) reads back as 1, and 2147483648 reads
                // back as -2147483648.
                return (int)this.FeederTypeOID_Long;
            }
            set
            {
                // Widening an int to a long loses nothing, so setting the id through this property
                // keeps its exact value.
                this.FeederTypeOID_Long = value;
            }
        }

        [DataMember]
        public long FeederTypeOID_Long { get; set; }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("ComponentFullPath: '{0}',", this.ComponentFullPath);
                _sb.AppendFormatSafe("FeederTypeFullPath: '{0}',", this.FeederTypeFullPath);
                // Only the long id is logged, because the int property just reads it back.
                _sb.AppendFormatSafe("FeederTypeOID_Long: '{0}'", this.FeederTypeOID_Long);
            }
            catch { }
            return _sb.ToString();
        }
    }

    /// <summary>
    /// One optimizer message with its type, numeric code, text and ordered string parameters.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class OptimizerMessage
    {
        [DataMember]
        public string MessageType { get; set; }

        [DataMember]
        public int MessageCode { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// The initializer applies only to objects built in code. Deserialization skips it, so an
        /// incoming message without Parameters leaves the list null.
        /// </summary>
        [DataMember]
        public List<string> Parameters { get; set; } = new List<string>();

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("MessageType: '{0}',", this.MessageType);
                _sb.AppendFormatSafe(", MessageCode: '{0}',", this.MessageCode);
                _sb.AppendFormatSafe(", Message: '{0}',", this.Message);
                _sb.AppendFormatSafe(", Parameters: '{0}'", this.Parameters.Log());
            }
            catch { }
            return _sb.ToString();
        }
    }
    #endregion

    /// <summary>
    /// A named production schedule for a line, holding its ordered elements.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class ProductionSchedule
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Member names become element names on the wire, so renaming lineName changes the
        /// contract.
        /// </summary>
        [DataMember]
        public string lineName { get; set; }

        /// <summary>
        /// A non-generic IList view that returns the same list object, not a copy, so changes
        /// through either property show in both. It is not serialized, and it returns null when
        /// ProductionScheduleElements is null.
        /// </summary>
        public System.Collections.IList ProductionScheduleElementsList { get { return this.ProductionScheduleElements; } }

        /// <summary>
        /// As with OptimizerMessage.Parameters, the initializer does not run on deserialization, so
        /// a schedule received without elements holds null here.
        /// </summary>
        [DataMember]
        public List<ProductionScheduleElement> ProductionScheduleElements { get; set; } = new List<ProductionScheduleElement>();

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("Name: '{0}',", this.Name);
                _sb.AppendFormatSafe(", lineName: '{0}',", this.lineName);
                _sb.AppendFormatSafe(", ProductionScheduleElements: '{0}'", this.ProductionScheduleElements.Log());
            }
            catch { }
            return _sb.ToString();
        }
    }

    /// <summary>
    /// One schedule entry: recipe, lanes, lot size, order ids, setup path, and the board elements
    /// for each board and for the printer.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class ProductionScheduleElement
    {
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Like lineName, this name is used as the element name on the wire, so renaming it changes
        /// the contract.
        /// </summary>
        [DataMember]
        public ConveyorLanes nLanes { get; set; }

        [DataMember]
        public string Recipe { get; set; }

        [DataMember]
        public int LotSize { get; set; }

        [DataMember]
        public string OrderId { get; set; }

        /// <summary>
        /// OrderId2, SetupFullPath, the board lists and the printer elements carry rising Order
        /// values. They are therefore written after all unordered members, in that sequence.
        /// </summary>
        [DataMember(Order = 1)]
        public string OrderId2 { get; set; }

        [DataMember(Order = 2)]
        public string SetupFullPath { get; set; }

        /// <summary>
        /// A public field rather than a property; DataContractSerializer handles both kinds of
        /// member. The list initializer is skipped on deserialization, so a missing element leaves
        /// the field null. It shares Order 3 with Board2Elements, and because '2' sorts before 'E'
        /// in ordinal comparison, Board2Elements is written first.
        /// </summary>
        [DataMember(Order = 3)]
        public List<BoardElement> BoardElements = new List<BoardElement>();

        [DataMember(Order = 3)]
        public List<BoardElement> Board2Elements = new List<BoardElement>();

        /// <summary>
        /// Single board elements, kept apart from the lists. Order 4 places them after the lists,
        /// and ordinal name order writes PrinterBoard2Element before PrinterBoardElement.
        /// </summary>
        [DataMember(Order = 4)]
        public BoardElement PrinterBoardElement { get; set; }

        [DataMember(Order = 4)]
        public BoardElement PrinterBoard2Element { get; set; }

        public override string ToString()
        {
            StringBuilder _sb = new StringBuilder();
            try
            {
                _sb.AppendFormatSafe("Id: '{0}',", this.Id);
                _sb.AppendFormatSafe(", nLanes: '{0}',", this.nLanes);
                _sb.AppendFormatSafe(", Recipe: '{0}',", this.Recipe);
                _sb.AppendFormatSafe(", LotSize: '{0}',", this.LotSize);
                _sb.AppendFormatSafe(", OrderId: '{0}',", this.OrderId);
                _sb.AppendFormatSafe(", OrderId2: '{0}',", this.OrderId2);
                _sb.AppendFormatSafe(", SetupFullPath: '{0}',", this.SetupFullPath);
                // Both lists go through Log. If either call throws, the text ends before the
                // printer elements.
                _sb.AppendFormatSafe(", BoardElements: '{0}',", this.BoardElements.Log());
                _sb.AppendFormatSafe(", Board2Elements: '{0}',", this.Board2Elements.Log());
                _sb.AppendFormatSafe(", PrinterBoardElement: '{0}',", this.PrinterBoardElement);
                _sb.AppendFormatSafe(", PrinterBoard2Element: '{0}',", this.PrinterBoard2Element);
            }
            catch { }
            return _sb.ToString();
        }
        
    }
}
