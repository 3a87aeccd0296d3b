// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System;
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data
{
    /// <summary>
    /// Declares the traceability service's data contracts as plain property bags with no behaviour.
    /// TraceabilityData is the root record, nesting arrays of jobs, panels, locations, packaging
    /// units and pre-placement results; BoardProducedRequest carries one of these together with a
    /// lock state. Each ProcessData class wraps one production-event payload, whose nested types
    /// describe the board, head, setup and per-component pick, place and measurement steps. No
    /// attribute sets Name, Namespace or Order, so DataContractSerializer takes each wire name from
    /// the property name, derives the contract namespace from the CLR namespace, and writes members
    /// in alphabetical order. Renaming a property or moving a class therefore changes the wire
    /// format.
    /// </summary>
    [DataContract]
    public class TraceabilityData
    {
        [DataMember]
        public string BaseType { get; set; }
        [DataMember]
        public string BoardID { get; set; }
        /// <summary>
        /// DateTime is a value type, so when a received record lacks this element the property
        /// keeps default(DateTime), which is DateTime.MinValue. A missing date and a real minimum
        /// date cannot be told apart here; the same holds for every non-nullable DateTime in this
        /// file.
        /// </summary>
        [DataMember]
        public DateTime DateBegin { get; set; }
        [DataMember]
        public DateTime DateComplete { get; set; }
        [DataMember]
        public DateTime DateCorrelationBegin { get; set; }
        [DataMember]
        public DateTime DateCorrelationEnd { get; set; }
        [DataMember]
        public string Lane { get; set; }
        [DataMember]
        public string Line { get; set; }
        [DataMember]
        public string Station { get; set; }
        [DataMember]
        public string MachineID { get; set; }
        [DataMember]
        public string SubLane { get; set; }
        [DataMember]
        public string Version { get; set; }
        /// <summary>
        /// When the element is absent, the array is left null rather than empty. Code that reads
        /// any array member in these contracts has to check for null before it iterates.
        /// </summary>
        [DataMember]
        public ComponentType[] ComponentTypes { get; set; }
        [DataMember]
        public Consumption[] Consumptions { get; set; }
        /// <summary>
        /// This is a single object, not an array. The nesting is ErrorCodes, then ErrorCodesList
        /// (one ErrorStruct per level), then each ErrorStruct's own ErrorReasons, so reaching one
        /// Reason takes two levels of array.
        /// </summary>
        [DataMember]
        public ErrorCodes ErrorCodes { get; set; }
        [DataMember]
        public int ErrorLabel { get; set; }
        [DataMember]
        public Job[] Jobs { get; set; }
        /// <summary>
        /// Packaging units can be reached two ways: through Location, then Positions, then
        /// PackagingUnits, and directly through PackagingUnits below. The contract keeps the two
        /// collections independent and does not link them.
        /// </summary>
        [DataMember]
        public Location[] Locations { get; set; }
        [DataMember]
        public PackagingUnit[] PackagingUnits { get; set; }
        [DataMember]
        public Panel[] Panels { get; set; }
        /// <summary>
        /// Holds a single object whose Printers and Lenses arrays carry the pre-placement stage
        /// results; it is null when the element is absent.
        /// </summary>
        [DataMember]
        public PrePlacement PrePlacement { get; set; }
    }

    /// <summary>
    /// Each ProcessData class wraps exactly one payload member. Callers therefore create the
    /// wrapper and then set its single property; if they skip that step, the payload goes out as
    /// null.
    /// </summary>
    [DataContract]
    public class ProcessDataBoardMeasured
    {
        [DataMember]
        public BoardPositions BoardPositions { get; set; }
    }

    [DataContract]
    public class ProcessDataProductionAborted
    {
        [DataMember]
        public ProductionAbortedData AbortedData { get; set; }
    }

    [DataContract]
    public class ProcessDataProductionEnded
    {
        [DataMember]
        public ProductionEndedData EndedData { get; set; }
    }

    [DataContract]
    public class ProcessDataProductionProgress
    {
        [DataMember]
        public ProductionProgressData ProgressData { get; set; }
    }

    [DataContract]
    public class ProcessDataProductionStarted
    {
        [DataMember]
        public ProductionStartedData StartedData { get; set; }
    }

    /// <summary>
    /// Timing is carried as two values: ScanTime and MostCriticalMSDExpireDate are DateTime, while
    /// the check-in error is a bare int with no enum attached.
    /// </summary>
    [DataContract]
    public class BoardCheckInRequest
    {
        [DataMember]
        public string LineName { get; set; }
        [DataMember]
        public string BoardId { get; set; }
        [DataMember]
        public int CheckInErrorCode { get; set; }
        [DataMember]
        public DateTime MostCriticalMSDExpireDate { get; set; }
        [DataMember]
        public string RecipeName { get; set; }
        [DataMember]
        public DateTime ScanTime { get; set; }
    }

    /// <summary>
    /// Shares its shape with BoardProducedResponse, but the two are separate classes. Their
    /// contract names come from the class names, so they are distinct types on the wire and cannot
    /// be assigned to one another.
    /// </summary>
    [DataContract]
    public class BoardCheckInResponse
    {
        [DataMember]
        public int BoardValidationResult { get; set; }
        [DataMember]
        public string BoardValidationReason { get; set; }
    }

    [DataContract]
    public class BoardProducedRequest
    {
        [DataMember]
        public TraceabilityData TraceabilityData { get; set; }
        /// <summary>
        /// A bare int with no enum attached; this contract gives no meaning to any of its values.
        /// </summary>
        [DataMember]
        public int BoardLockState { get; set; }
    }

    [DataContract]
    public class BoardProducedResponse
    {
        [DataMember]
        public int BoardValidationResult { get; set; }
        [DataMember]
        public string BoardValidationReason { get; set; }
    }

    /// <summary>
    /// Has no DataMember, so DataContractSerializer writes it as an empty element. PingResponse
    /// below is empty in the same way.
    /// </summary>
    [DataContract]
    public class PingRequest
    {
    }

    [DataContract]
    public class PingResponse
    {
    }

    [DataContract]
    public class ComponentType
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string PackForm { get; set; }
    }

    [DataContract]
    public class Consumption
    {
        /// <summary>
        /// The counters are short, so each holds at most 32767. An incoming value outside
        /// -32768..32767 cannot be read into the property.
        /// </summary>
        [DataMember]
        public short AccessTotal { get; set; }
        [DataMember]
        public string PackagingUID { get; set; }
        [DataMember]
        public short RejectIdent { get; set; }
        [DataMember]
        public short RejectVacuum { get; set; }
        [DataMember]
        public short TrackEmpty { get; set; }
        [DataMember]
        public string DmyId { get; set; }
    }

    /// <summary>
    /// Wraps its list in its own class instead of exposing the array directly on TraceabilityData,
    /// which adds one element level to the XML.
    /// </summary>
    [DataContract]
    public class ErrorCodes
    {
        [DataMember]
        public ErrorStruct[] ErrorCodesList { get; set; }
    }

    [DataContract]
    public class ErrorStruct
    {
        [DataMember]
        public string ErrorLevel { get; set; }
        [DataMember]
        public ReasonStruct[] ErrorReasons { get; set; }
    }

    [DataContract]
    public class ReasonStruct
    {
        [DataMember]
        public string Reason { get; set; }
        [DataMember]
        public string Source { get; set; }
    }

    [DataContract]
    public class Job
    {
        [DataMember]
        public string BoardName { get; set; }
        [DataMember]
        public string BoardSide { get; set; }
        [DataMember]
        public string OrderID { get; set; }
        [DataMember]
        public string Recipe { get; set; }
        [DataMember]
        public string Setup { get; set; }
    }

    [DataContract]
    public class Location
    {
        /// <summary>
        /// Loc is an int, while Station and TableID are strings, so a location key mixes numeric
        /// and text parts.
        /// </summary>
        [DataMember]
        public int Loc { get; set; }
        [DataMember]
        public Position[] Positions { get; set; }
        [DataMember]
        public string Station { get; set; }
        [DataMember]
        public string TableID { get; set; }
    }

    /// <summary>
    /// Because members are ordered alphabetically on the wire, this class is written as Div, Level,
    /// PackagingUnits, Tower, Track, whatever order the properties are declared in. In this file
    /// that order happens to match the source.
    /// </summary>
    [DataContract]
    public class Position
    {
        [DataMember]
        public int Div { get; set; }
        [DataMember]
        public int Level { get; set; }
        [DataMember]
        public PackagingUnit[] PackagingUnits { get; set; }
        [DataMember]
        public int Tower { get; set; }
        [DataMember]
        public int Track { get; set; }
    }

    /// <summary>
    /// The widest record in the file, with 23 members. Only Quantity is nullable.
    /// </summary>
    [DataContract]
    public class PackagingUnit
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string PackagingId { get; set; }
        /// <summary>
        /// An unset bool keeps its default of false, so an absent Active element reads the same as
        /// an explicit false.
        /// </summary>
        [DataMember]
        public bool Active { get; set; }
        [DataMember]
        public string BatchId { get; set; }
        [DataMember]
        public string BrightnessClass { get; set; }
        [DataMember]
        public string ComponentBarcode { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public string ComponentTypeId { get; set; }
        /// <summary>
        /// CustomValue1 and Extra1 through Extra3 are untyped strings; nothing in this contract
        /// constrains their content.
        /// </summary>
        [DataMember]
        public string CustomValue1 { get; set; }
        /// <summary>
        /// DataContractSerializer keeps a DateTime's Kind in its text form: a trailing Z for Utc,
        /// an offset for Local, and neither for Unspecified. Whatever Kind the sender sets is what
        /// the receiver gets back.
        /// </summary>
        [DataMember]
        public DateTime ExpiryDate { get; set; }
        [DataMember]
        public string Extra1 { get; set; }
        [DataMember]
        public string Extra2 { get; set; }
        [DataMember]
        public string Extra3 { get; set; }
        [DataMember]
        public DateTime ManufactureDate { get; set; }
        [DataMember]
        public string Manufacturer { get; set; }
        [DataMember]
        public string MsdLevel { get; set; }
        [DataMember]
        public DateTime MsdOpenDate { get; set; }
        [DataMember]
        public string Operator { get; set; }
        [DataMember]
        public int OriginalQuantity { get; set; }
        /// <summary>
        /// Unlike OriginalQuantity, this is int?, so null and 0 stay distinct. A null value is
        /// written as an element marked nil rather than being omitted.
        /// </summary>
        [DataMember]
        public int? Quantity { get; set; }
        [DataMember]
        public string Serial { get; set; }
        [DataMember]
        public string Supplier { get; set; }
        [DataMember]
        public DateTime VerifiedDate { get; set; }
    }

    /// <summary>
    /// The nesting is Panel, then Packagings (one PanelPackaging per PackagingRefID), then
    /// ReferenceDesignators, each naming a part and its ComponentBarcode.
    /// </summary>
    [DataContract]
    public class Panel
    {
        [DataMember]
        public bool Omit { get; set; }
        [DataMember]
        public PanelPackaging[] Packagings { get; set; }
        /// <summary>
        /// PanelID is a string here, while PanelResult.PanelId and DefectPadsResult.PanelId are
        /// ints. Moving a value between these contracts takes a conversion.
        /// </summary>
        [DataMember]
        public string PanelID { get; set; }
        [DataMember]
        public string PanelName { get; set; }
    }

    [DataContract]
    public class PanelPackaging
    {
        [DataMember]
        public string PackagingRefID { get; set; }
        [DataMember]
        public PanelRefDes[] ReferenceDesignators { get; set; }
    }

    [DataContract]
    public class PanelRefDes
    {
        [DataMember]
        public string ComponentBarcode { get; set; }
        [DataMember]
        public string Name { get; set; }
    }

    /// <summary>
    /// Groups two independent arrays: PrinterData records and LensData records are kept side by
    /// side, and no key in the contract ties them together.
    /// </summary>
    [DataContract]
    public class PrePlacement
    {
        [DataMember]
        public PrinterData[] Printers { get; set; }
        [DataMember]
        public LensData[] Lenses { get; set; }
    }

    /// <summary>
    /// BoardState is a bare int like the other state and result fields in this file; its values
    /// carry no meaning in the contract.
    /// </summary>
    [DataContract]
    public class PrinterData
    {
        [DataMember]
        public int BoardsSinceLastClean { get; set; }
        [DataMember]
        public int BoardsSincePasteReplenish { get; set; }
        [DataMember]
        public int BoardState { get; set; }
        [DataMember]
        public BoardIndividual Individual { get; set; }
        [DataMember]
        public string MachineID { get; set; }
    }

    /// <summary>
    /// BoardNo is the only numeric member; the board's identifiers are all carried as strings.
    /// </summary>
    [DataContract]
    public class BoardIndividual
    {
        [DataMember]
        public string BatchID { get; set; }
        [DataMember]
        public string BoardBarcode { get; set; }
        [DataMember]
        public int BoardNo { get; set; }
        [DataMember]
        public string BoardWhisperGuid { get; set; }
    }

    /// <summary>
    /// Combines scalar inspection facts with three arrays of detail: per-pad defects, per-panel
    /// results and per-type quality summaries.
    /// </summary>
    [DataContract]
    public class LensData
    {
        [DataMember]
        public string BoardIndividualGUID { get; set; }
        [DataMember]
        public string BoardVendorInfo { get; set; }
        [DataMember]
        public string Comment { get; set; }
        /// <summary>
        /// Cycle is a double, unlike the int counters elsewhere in the pre-placement data.
        /// </summary>
        [DataMember]
        public double Cycle { get; set; }
        [DataMember]
        public DefectPadsResult[] DefectPadsResults { get; set; }
        [DataMember]
        public DateTime InspectionDate { get; set; }
        [DataMember]
        public int InspectionResult { get; set; }
        [DataMember]
        public string LotId { get; set; }
        [DataMember]
        public string OperatorName { get; set; }
        [DataMember]
        public int PCBIndex { get; set; }
        [DataMember]
        public PanelResult[] PanelResults { get; set; }
        [DataMember]
        public int PrintDirection { get; set; }
        [DataMember]
        public string PrintNumber { get; set; }
        [DataMember]
        public QualitySummary[] QualitySummaries { get; set; }
        [DataMember]
        public string RecipeName { get; set; }
        [DataMember]
        public string Stencil { get; set; }
    }

    /// <summary>
    /// All 23 members are ints except PadComment and ReferenceDesignator, and they are declared in
    /// the same alphabetical order the serializer writes them.
    /// </summary>
    [DataContract]
    public class DefectPadsResult
    {
        [DataMember]
        public int Area { get; set; }
        [DataMember]
        public int BridgeError { get; set; }
        [DataMember]
        public int GroupId { get; set; }
        [DataMember]
        public int Height { get; set; }
        [DataMember]
        public int OffsetX { get; set; }
        [DataMember]
        public int OffsetY { get; set; }
        [DataMember]
        public string PadComment { get; set; }
        [DataMember]
        public int PadId { get; set; }
        [DataMember]
        public int PadVerification { get; set; }
        [DataMember]
        public int PanelId { get; set; }
        [DataMember]
        public int PinNumber { get; set; }
        [DataMember]
        public int PositionX { get; set; }
        [DataMember]
        public int PositionY { get; set; }
        [DataMember]
        public int RealArea { get; set; }
        [DataMember]
        public int RealVolume { get; set; }
        [DataMember]
        public string ReferenceDesignator { get; set; }
        [DataMember]
        public int Result { get; set; }
        [DataMember]
        public int Shape { get; set; }
        [DataMember]
        public int ShapeError { get; set; }
        [DataMember]
        public int SizeArea { get; set; }
        [DataMember]
        public int SizeX { get; set; }
        [DataMember]
        public int SizeY { get; set; }
        [DataMember]
        public int Volume { get; set; }
    }

    /// <summary>
    /// One entry per panel. NumberOfDefects and NumberOfPads are plain ints, and nothing here
    /// checks them against the length of LensData.DefectPadsResults.
    /// </summary>
    [DataContract]
    public class PanelResult
    {
        [DataMember]
        public int NumberOfDefects { get; set; }
        [DataMember]
        public int NumberOfPads { get; set; }
        [DataMember]
        public int OperatorReview { get; set; }
        [DataMember]
        public string PanelBarcode { get; set; }
        [DataMember]
        public int PanelId { get; set; }
        [DataMember]
        public int Result { get; set; }
    }

    /// <summary>
    /// Type is the only key, a free string, and Average, Minimum and Maximum are doubles. The
    /// contract does not enforce Minimum ≤ Average ≤ Maximum.
    /// </summary>
    [DataContract]
    public class QualitySummary
    {
        [DataMember]
        public double Average { get; set; }
        [DataMember]
        public double Maximum { get; set; }
        [DataMember]
        public double Minimum { get; set; }
        [DataMember]
        public string Type { get; set; }
    }

    /// <summary>
    /// Carries each event time twice: StationTime as a DateTime and TimeStampSinceStationStarted as
    /// a double. The two are set independently and are not derived from each other.
    /// </summary>
    [DataContract]
    public class ProductionStartedData
    {
        [DataMember]
        public int ConveyorLanePosition { get; set; }
        [DataMember]
        public int ConveyorStopperPosition { get; set; }
        [DataMember]
        public PCB Pcb { get; set; }
        [DataMember]
        public int ProcessingAreaPosition { get; set; }
        [DataMember]
        public string SetupPath { get; set; }
        [DataMember]
        public DateTime StationTime { get; set; }
        [DataMember]
        public double TimeStampSinceStationStarted { get; set; }
    }

    /// <summary>
    /// Ended and Aborted repeat the same Pcb, StationTime and TimeStampSinceStationStarted members,
    /// with Aborted adding Reason. They share no base class, so code handling both has to read each
    /// type separately.
    /// </summary>
    [DataContract]
    public class ProductionEndedData
    {
        [DataMember]
        public PCB Pcb { get; set; }
        [DataMember]
        public DateTime StationTime { get; set; }
        [DataMember]
        public double TimeStampSinceStationStarted { get; set; }
    }

    [DataContract]
    public class ProductionAbortedData
    {
        [DataMember]
        public PCB Pcb { get; set; }
        [DataMember]
        public string Reason { get; set; }
        [DataMember]
        public DateTime StationTime { get; set; }
        [DataMember]
        public double TimeStampSinceStationStarted { get; set; }
    }

    /// <summary>
    /// The three context members hold arrays of BoardPanel, HeadSegment and PickupLocation entries,
    /// each of which has an Id. ComponentIndividual, Pick and Place refer out only through int
    /// fields, and nothing in these classes checks that such a value matches an entry.
    /// </summary>
    [DataContract]
    public class ProductionProgressData
    {
        [DataMember]
        public BoardContext BoardContext { get; set; }
        [DataMember]
        public ComponentIndividual[] ComponentIndividuals { get; set; }
        [DataMember]
        public HeadContext HeadContext { get; set; }
        [DataMember]
        public SetupContext SetupContext { get; set; }
    }

    /// <summary>
    /// Board-level positions are Position3D, while each fiducial result uses Position2D. The two
    /// types are separate classes with no conversion between them.
    /// </summary>
    [DataContract]
    public class BoardPositions
    {
        [DataMember]
        public Position3D ActualPosition { get; set; }
        [DataMember]
        public FiducialRecognitionResult[] FiducialPositions { get; set; }
        [DataMember]
        public Position3D NominalPosition { get; set; }
    }

    [DataContract]
    public class BoardContext
    {
        [DataMember]
        public BoardPanel[] BoardPanels { get; set; }
    }

    [DataContract]
    public class HeadContext
    {
        [DataMember]
        public HeadSegment[] HeadSegments { get; set; }
    }

    [DataContract]
    public class SetupContext
    {
        [DataMember]
        public PickupLocation[] PickupLocations { get; set; }
    }

    [DataContract]
    public class BoardPanel
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string PanelPath { get; set; }
    }

    /// <summary>
    /// One record per component. Dip, ElectricalMeasurement, Pick and Place are single objects that
    /// stay null when absent, while Measures is an array.
    /// </summary>
    [DataContract]
    public class ComponentIndividual
    {
        [DataMember]
        public Dip Dip { get; set; }
        [DataMember]
        public ElectricalMeasurement ElectricalMeasurement { get; set; }
        [DataMember]
        public int HeadSegmentId { get; set; }
        [DataMember]
        public Measure[] Measures { get; set; }
        [DataMember]
        public Pick Pick { get; set; }
        [DataMember]
        public Place Place { get; set; }
    }

    /// <summary>
    /// ZEndPosition and ZTargetPosition are ints, as are the matching fields on Pick and Place.
    /// </summary>
    [DataContract]
    public class Dip
    {
        [DataMember]
        public int Result { get; set; }
        [DataMember]
        public double TimeStampSinceStationStarted { get; set; }
        [DataMember]
        public int ZEndPosition { get; set; }
        [DataMember]
        public int ZTargetPosition { get; set; }
    }

    [DataContract]
    public class ElectricalMeasurement
    {
        [DataMember]
        public string DeviceSerialNumber { get; set; }
        [DataMember]
        public double MeasuredValue { get; set; }
        [DataMember]
        public double NominalValue { get; set; }
        [DataMember]
        public double TimeStampSinceStationStarted { get; set; }
    }

    /// <summary>
    /// Carries both a DateTime StationTime and a double TimeStampSinceStationStarted, like the
    /// production-event records. Nominal and actual positions are separate Position2D objects,
    /// either of which may be null.
    /// </summary>
    [DataContract]
    public class FiducialRecognitionResult
    {
        [DataMember]
        public Position2D ActualPosition { get; set; }
        [DataMember]
        public int CameraIndividualId { get; set; }
        [DataMember]
        public int FiducialFunction { get; set; }
        [DataMember]
        public int GantryId { get; set; }
        [DataMember]
        public int MeasurementResult { get; set; }
        [DataMember]
        public Position2D NominalPosition { get; set; }
        [DataMember]
        public string Path { get; set; }
        [DataMember]
        public DateTime StationTime { get; set; }
        [DataMember]
        public double TimeStampSinceStationStarted { get; set; }
        [DataMember]
        public string VisionDumpPath { get; set; }
    }

    [DataContract]
    public class HeadSegment
    {
        [DataMember]
        public string CameraName { get; set; }
        [DataMember]
        public int GantryId { get; set; }
        [DataMember]
        public int Head { get; set; }
        [DataMember]
        public string HeadName { get; set; }
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int NozzleTypeId { get; set; }
        [DataMember]
        public int SegmentNumber { get; set; }
    }

    /// <summary>
    /// Deviations are ints on X, Y and Phi, and result codes are bare ints, the same as on Pick,
    /// Place and Dip.
    /// </summary>
    [DataContract]
    public class Measure
    {
        [DataMember]
        public int CameraIndividualId { get; set; }
        [DataMember]
        public int MeasurementResult { get; set; }
        [DataMember]
        public int PhiDeviation { get; set; }
        [DataMember]
        public double TimeStampSinceStationStarted { get; set; }
        [DataMember]
        public string VisionDumpPath { get; set; }
        [DataMember]
        public int XDeviation { get; set; }
        [DataMember]
        public int YDeviation { get; set; }
    }

    [DataContract]
    public class PCB
    {
        [DataMember]
        public string Barcode { get; set; }
        [DataMember]
        public int BarcodeReaderPosition { get; set; }
        /// <summary>
        /// BoardSide is an int here but a string on Job.BoardSide, so the two cannot be copied into
        /// each other directly.
        /// </summary>
        [DataMember]
        public int BoardSide { get; set; }
        [DataMember]
        public string IndividualGUID { get; set; }
        [DataMember]
        public string LineJobGUID { get; set; }
        [DataMember]
        public string OrderNumber { get; set; }
        [DataMember]
        public string Path { get; set; }
        [DataMember]
        public int PcbIndividualID { get; set; }
        [DataMember]
        public string RecipePath { get; set; }
    }

    /// <summary>
    /// Records nominal and actual pick positions as two Position2D objects, next to vacuum and Z
    /// readings stored as ints.
    /// </summary>
    [DataContract]
    public class Pick
    {
        [DataMember]
        public Position2D ActualPickPosition { get; set; }
        [DataMember]
        public int MeasuredComponentHeight { get; set; }
        [DataMember]
        public Position2D NominalPickPosition { get; set; }
        [DataMember]
        public int PickupLocationId { get; set; }
        [DataMember]
        public int Result { get; set; }
        [DataMember]
        public double TimeStampSinceStationStarted { get; set; }
        [DataMember]
        public int VacuumAbsolute { get; set; }
        [DataMember]
        public int VacuumRelative { get; set; }
        [DataMember]
        public int ZEndPosition { get; set; }
        [DataMember]
        public int ZTargetPosition { get; set; }
    }

    /// <summary>
    /// Identifies a pickup location by several int coordinates plus string FeederId and
    /// PackagingUid values.
    /// </summary>
    [DataContract]
    public class PickupLocation
    {
        [DataMember]
        public int Division { get; set; }
        [DataMember]
        public string FeederId { get; set; }
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int Level { get; set; }
        [DataMember]
        public int Location { get; set; }
        [DataMember]
        public string PackagingUid { get; set; }
        [DataMember]
        public int StartTrackNumber { get; set; }
        [DataMember]
        public int SubLocation { get; set; }
        [DataMember]
        public int Tower { get; set; }
    }

    /// <summary>
    /// Mirrors Pick with nominal and actual Position2D objects and vacuum and Z ints, adding two
    /// pressure readings and BoardPanelId.
    /// </summary>
    [DataContract]
    public class Place
    {
        [DataMember]
        public Position2D ActualPlacePosition { get; set; }
        [DataMember]
        public int AirkissPressure { get; set; }
        [DataMember]
        public int BoardPanelId { get; set; }
        [DataMember]
        public int HoldingCircuitPressure { get; set; }
        [DataMember]
        public Position2D NominalPlacePosition { get; set; }
        [DataMember]
        public int Result { get; set; }
        [DataMember]
        public double TimeStampSinceStationStarted { get; set; }
        [DataMember]
        public int VacuumAbsolute { get; set; }
        [DataMember]
        public int VacuumRelative { get; set; }
        [DataMember]
        public int ZEndPosition { get; set; }
        [DataMember]
        public int ZTargetPosition { get; set; }
    }

    /// <summary>
    /// Angle, X and Y are all ints, so any fractional value is lost before it reaches this
    /// contract.
    /// </summary>
    [DataContract]
    public class Position2D
    {
        [DataMember]
        public int Angle { get; set; }
        [DataMember]
        public int X { get; set; }
        [DataMember]
        public int Y { get; set; }
    }

    /// <summary>
    /// Adds Z to Position2D's three members but does not inherit from Position2D. Turning one into
    /// the other means copying the fields one by one.
    /// </summary>
    [DataContract]
    public class Position3D
    {
        [DataMember]
        public int Angle { get; set; }
        [DataMember]
        public int X { get; set; }
        [DataMember]
        public int Y { get; set; }
        [DataMember]
        public int Z { get; set; }
    }
}
