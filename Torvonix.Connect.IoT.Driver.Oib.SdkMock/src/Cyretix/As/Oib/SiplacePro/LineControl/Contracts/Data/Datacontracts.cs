/*
 * Declares plain data shapes in two families: line-control status records tagged for
 * DataContractSerializer, and monitoring objects with event-argument wrappers that carry station,
 * board, recipe and state data. A line status holds a list of station statuses, and each station
 * status holds a left and a right conveyor status, so one line object serializes as a tree.
 * Monitoring payloads derive from MonitoringData, which adds send time and layout path, or from
 * StationBase, which also adds the Station; the items nested inside them derive from
 * MonitoringBase. Each event-args class wraps exactly one payload. Several counters keep an
 * obsolete narrow property beside a separate wider one.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{

    /// <summary>
    /// The contract namespace qualifies every serialized element of this type, so both peers must
    /// use the same string. Changing it breaks exchange with existing senders and receivers even if
    /// every member name stays the same. With no Name given, the contract name is the class name.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class LineControlConveyorStatus
    {

        /// <summary>
        /// Members with no Order are written before all ordered ones and sort alphabetically among
        /// themselves. The sequence therefore starts AbortedBoards, BoardName, BoardSide,
        /// LastDownloadedRecipeTimeStamp, LotSize, LotSizeMode, then the Process and Recipe
        /// members. After those come ProductionScheduleElementId (Order 1),
        /// StationwiseDownloadState (2), LineJobGUID (3) and finally the Order 28 pair.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RecipeName { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BoardName { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BoardSide { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessState { get; set; }

        /// <summary>
        /// Members are optional by default, so a missing element leaves 0 here. An absent count and
        /// a reported zero therefore look the same after deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ProcessedBoards { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long AbortedBoards { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LotSizeMode { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long LotSize { get; set; }

        /// <summary>
        /// A missing element leaves DateTime.MinValue. The Kind of a value that is sent travels
        /// with it, so local and UTC stamps are not normalized here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastDownloadedRecipeTimeStamp { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string ProductionScheduleElementId { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public StationwiseDownloadState StationwiseDownloadState { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string LineJobGUID { get; set; }

        /// <summary>
        /// Both members share Order 28, so the tie is broken alphabetically and
        /// ClientIdentification is written before ClientMachine, whatever the declaration order.
        /// Gaps in the Order numbers, such as 4 to 27 here, are allowed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public string ClientMachine { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public string ClientIdentification { get; set; }
    }

    /// <summary>
    /// This is the root of the status tree. Ordering follows the same rules: the four members with
    /// no Order come first, then the Order 1 pair, then Job.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class LineControlLineStatus
    {

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Line { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LineControlServerHostName { get; set; }

        /// <summary>
        /// A null list and an empty list serialize differently, as a nil element versus an empty
        /// element, and they stay distinct after a round trip. Callers iterating this list must
        /// handle null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.LineControlStationStatus> LineControlStationStati { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductionSchedule { get; set; }

        /// <summary>
        /// Both download-state members share Order 1, so StationwiseDownloadStateLeft is written
        /// before StationwiseDownloadStateRight even though Right is declared first.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public StationwiseDownloadState StationwiseDownloadStateRight { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public StationwiseDownloadState StationwiseDownloadStateLeft { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string Job { get; set; }
    }

    /// <summary>
    /// Each station carries two conveyor statuses, either of which may be null when it is absent on
    /// the wire. ObjectType, with Order 1, is written after all the members that have no Order.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class LineControlStationStatus
    {

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HostName { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HostIP { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// Missing boolean elements deserialize as false, which cannot be told apart from a
        /// reported false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEndOfCluster { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsControlledByExternSystem { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionState { get; set; }

        /// <summary>
        /// This nested object follows its own member ordering, so the rules for
        /// LineControlConveyorStatus apply inside this element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.LineControlConveyorStatus LeftConveyorStatus { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.LineControlConveyorStatus RightConveyorStatus { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SetupName { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastDownloadedSetupTimeStamp { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string ObjectType { get; set; }
    }

    /// <summary>
    /// Both members are optional, so a missing element yields 0. IsRequired=false here matches the
    /// serializer's default.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class OIDInfo
    {

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=false)]
        public long HighestOID { get; set; }

        /// <summary>
        /// This is an int, unlike HighestOID, so it tops out at 2,147,483,647 while HighestOID can
        /// hold larger values.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=false)]
        public int MaxOidIntCount { get; set; }
    }
}
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Unlike most list properties in this namespace, the two lists here have no initializer and
    /// stay null until assigned. Callers must create them before adding items.
    /// </summary>
    public class BoardIdentifier : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        /// <summary>
        /// An unset Guid is Guid.Empty, all zeros, so a default instance carries no distinguishing
        /// tracking value.
        /// </summary>
        public System.Guid OisTrackingGuid { get; set; }
        
        public System.Collections.Generic.List<string> WhisperGuidsList { get; set; }
        
        public System.Collections.Generic.List<string> BarcodeList { get; set; }
        
        public int BoardNumber { get; set; }
    }
    
    
    /// <summary>
    /// Every instance gets its own Monitoring object and four empty lists, so items can be added
    /// right away without null checks. The public setters can still replace any of them with null.
    /// </summary>
    public class BoardProcessedData : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.StationBase {
        
        /// <summary>
        /// The Monitoring object created here starts with MachineErrorStrings null, so creating it
        /// does not fill in any error texts.
        /// </summary>
        public Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring MonitoringInstance { get; set; } = new Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring();
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.ProcessedBoard> ProcessedBoards { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.ProcessedBoard>();
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationEvent> StationEvents { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationEvent>();
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.UsedDetail> UsedDetails { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.UsedDetail>();
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.PickupError> PickupErrors { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.PickupError>();
        
        /// <summary>
        /// Recipe and ContentSummaryType have no initializer. Recipe is null until assigned.
        /// </summary>
        public Recipe Recipe { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ContentSummaryType ContentSummaryType { get; set; }
    }
    
    
    /// <summary>
    /// The Serializable marker allows field-based runtime serialization, which writes the backing
    /// fields of the auto-properties rather than calling their accessors.
    /// </summary>
    [System.SerializableAttribute()]
    public class BoardTrackingEventData : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.StationBase {
        public Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring MonitoringInstance { get; set; } = new Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring();
        
        public BoardIdentifier Identifier { get; set; }
        
        /// <summary>
        /// VirtualLane and Section are plain ints with no range check. Any value, negative
        /// included, is accepted.
        /// </summary>
        public int VirtualLane { get; set; }
        
        public int Section { get; set; }
        
        public BoardTrackingStepEnum Step { get; set; }
        
        public System.DateTime TimeStamp { get; set; }
        
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Panel> Panels { get; set; }
    }
    
    
    /// <summary>
    /// Pairs one recipe with the moment it was downloaded. Because it derives from MonitoringData,
    /// it also carries FactoryLayoutPath and MessageSendTime, but it has no Station.
    /// </summary>
    public class DownloadRecipe : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringData {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Recipe Recipe { get; set; }
        
        public System.DateTime DownloadTime { get; set; }
    }
    
    
    /// <summary>
    /// GantryNumber, ProcessingArea, ErrorReason and BoardNumber are unrestricted ints. Nothing
    /// here maps ErrorReason to a text.
    /// </summary>
    public class GantryState : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.GantryEventType State { get; set; }
        
        public int GantryNumber { get; set; }
        
        public int ProcessingArea { get; set; }
        
        public int ErrorReason { get; set; }
        
        public int BoardNumber { get; set; }
        
        public System.DateTime StationTime { get; set; }
    }
    
    
    /// <summary>
    /// Head items are collected in Recipe.Heads. Bypassed defaults to false when it is not set.
    /// </summary>
    public class Head : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public int HeadNumber { get; set; }
        
        public int GantryNumber { get; set; }
        
        public string HeadType { get; set; }
        
        public bool Bypassed { get; set; }
    }
    
    
    /// <summary>
    /// Derives from MonitoringData rather than StationBase, so it carries the layout path and send
    /// time but no single Station.
    /// </summary>
    public class HeartBeatEventData : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringData {
        
        public System.Nullable<bool> IsAdapterConnectedToMon {
            get {
                return default(System.Nullable<bool>);
            }
        }
        
        public System.DateTime AdapterToMonStateChangeDetected {
            get {
                return default(System.DateTime);
            }
        }
        
        public System.Nullable<bool> IsAdapterConnectedToCore {
            get {
                return default(System.Nullable<bool>);
            }
        }
        
        public System.DateTime AdapterToCoreStateChangeDetected {
            get {
                return default(System.DateTime);
            }
        }
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Station> Stations {
            get {
                return default(System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Station>);
            }
        }
    }
    
    
    /// <summary>
    /// Refers to a TrackEntry object directly rather than by id. Several PickupError instances can
    /// share one TrackEntry.
    /// </summary>
    public class PickupError : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public int Gantry { get; set; }
        
        public string ErrorDescription {
            get {
                return default(string);
            }
        }
        
        public int ErrorType { get; set; }
        
        /// <summary>
        /// Nozzle is a short and Segment and Head are bytes, 0 to 255. Assigning a wider value
        /// needs an explicit cast, which wraps: (byte)300 becomes 44.
        /// </summary>
        public short Nozzle { get; set; }
        
        public byte Segment { get; set; }
        
        public byte Head { get; set; }
        
        public string FeederId { get; set; }
        
        public System.DateTime StationTime { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.TrackEntry TrackEntry { get; set; }
    }
    
    
    /// <summary>
    /// ProducedPanels starts empty. PanelCount is a separate int and nothing keeps it equal to
    /// ProducedPanels.Count.
    /// </summary>
    public class ProcessedBoard : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.ProducedPanel> ProducedPanels { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.ProducedPanel>();
        
        public string PCBGuid { get; set; }
        
        public int BuildTimePa2 { get; set; }
        
        public int BuildTimePa1 { get; set; }
        
        public string BoardFullPath { get; set; }
        
        /// <summary>
        /// Board side appears in three forms in this file: a byte here, a BoardSideType enum in
        /// TargetBoard, and a string in LineControlConveyorStatus. Moving a value between them
        /// needs an explicit mapping.
        /// </summary>
        public byte BoardSide { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.SubConveyorType SubConveyor { get; set; }
        
        public int PanelCount { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.BoardStatusType Status { get; set; }
        
        public string Barcode { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ConveyorType Conveyor { get; set; }
        
        public int BoardNumber { get; set; }
        
        public string BoardName { get; set; }
        
        public System.DateTime StationTime { get; set; }
        
        /// <summary>
        /// The obsolete short and BuildTimeInt are independent auto-properties, so setting one
        /// leaves the other unchanged. A build time of 40000 fits only BuildTimeInt, because a
        /// short stops at 32767.
        /// </summary>
        [System.ObsoleteAttribute("Please use BuildTimeInt instead.")]
        public short BuildTime { get; set; }
        
        public int BuildTimeInt { get; set; }
    }
    
    
    /// <summary>
    /// Holds a current and a previous state code, each with a separate Mes variant. Nothing here
    /// keeps the two forms consistent.
    /// </summary>
    public class ProcessingLocationAvailabilityState : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StateChangeTrigger> StateChangeTriggers { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StateChangeTrigger>();
        
        /// <summary>
        /// Has no initializer, so it is null until assigned, while StateChangeTriggers starts as an
        /// empty list.
        /// </summary>
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.ProcessingLocationId ProcessingLocationId { get; set; }
        
        public string CurrentStateCode { get; set; }
        
        public string CurrentStateCodeMes { get; set; }
        
        public System.DateTime CurrentStateBegin { get; set; }
        
        public string PreviousStateCode { get; set; }
        
        public string PreviousStateCodeMes { get; set; }
    }
    
    
    /// <summary>
    /// Conveyor is an int here but a ConveyorType enum in ProcessingLocationState and StationEvent,
    /// so matching locations across these types needs an explicit conversion.
    /// </summary>
    public class ProcessingLocationId : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public int Conveyor { get; set; }
        
        public int VirtualLane { get; set; }
        
        public int ProcessingArea { get; set; }
    }
    
    
    public class ProcessingLocationState : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ConveyorType Conveyor { get; set; }
        
        public int ProcessingArea { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.StationStateType State { get; set; }
        
        /// <summary>
        /// SequenceNumber and SequenceIdentifier are separate stores. Values above 2,147,483,647
        /// fit only the long SequenceIdentifier.
        /// </summary>
        [System.ObsoleteAttribute("Please use SequenceIdentifier instead")]
        public int SequenceNumber { get; set; }
        
        public System.DateTime StationTime { get; set; }
        
        public long SequenceIdentifier { get; set; }
    }
    
    
    public class ProducedPanel : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        /// <summary>
        /// A nullable bool gives three states: null means no value was set, which is distinct from
        /// an explicit false.
        /// </summary>
        public System.Nullable<bool> CountAsAssembledPcb { get; set; }
        
        public int CountOmitted { get; set; }
        
        public int CountProduced { get; set; }
        
        public string PlacementListName { get; set; }
    }
    
    
    /// <summary>
    /// The four collections start empty for every instance. All the other references here,
    /// including the strings, are null until assigned.
    /// </summary>
    public class Recipe : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Head> Heads { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Head>();
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.TargetBoard> TargetBoards { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.TargetBoard>();
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.TrackEntry> TrackEntries { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.TrackEntry>();
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.RecipeAddOn> RecipeAddOnEntries { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.RecipeAddOn>();
        
        public string RecipeName { get; set; }
        
        public string RecipeFullPath { get; set; }
        
        public string SetupName { get; set; }
        
        public string SetupFullPath { get; set; }
        
        public System.TimeSpan CycleTime { get; set; }
        
        public bool ComponentBarcode { get; set; }
        
        /// <summary>
        /// The validity flags StationCycleTimeValid and ParallelProcessingFactorValid are separate
        /// booleans. A zero TimeSpan or a zero factor alone does not show whether a value was
        /// reported.
        /// </summary>
        public bool StationCycleTimeValid { get; set; }
        
        public System.TimeSpan StationCycleTime { get; set; }
        
        public int ParallelProcessingFactor { get; set; }
        
        public bool Bypassed { get; set; }
        
        public string OrderId { get; set; }
        
        public bool LBOActive { get; set; }
        
        public bool LBOActiveStationInLine { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ConveyorType Conveyor { get; set; }
        
        public byte DownloadMode { get; set; }
        
        public System.DateTime StartTime { get; set; }
        
        public string StationName { get; set; }
        
        public string BoardFullPath { get; set; }
        
        public string StationFullPath { get; set; }
        
        public int ConveyorMode { get; set; }
        
        public System.DateTime EndTime { get; set; }
        
        /// <summary>
        /// The obsolete int and RecipeId_Long are independent properties, and setting one does not
        /// update the other.
        /// </summary>
        [System.ObsoleteAttribute("Please use IdRecipe_Long instead")]
        public int RecipeId { get; set; }
        
        public string BoardName { get; set; }
        
        public string LineJobGuid { get; set; }
        
        public bool ParallelProcessingFactorValid { get; set; }
        
        public string LineName { get; set; }
        
        public string LineFullPath { get; set; }
        
        public long RecipeId_Long { get; set; }
        
        public int ProductionMode { get; set; }
    }
    
    
    /// <summary>
    /// ProcessingArea is a byte here and in StationEvent, but an int in GantryState and
    /// ProcessingLocationId. Converting from the int forms needs an explicit cast.
    /// </summary>
    public class RecipeAddOn : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public byte ProcessingArea { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ProcessingModeType PlacementMode { get; set; }
        
        public int BuildTime { get; set; }
        
        public int StationTactTime { get; set; }
        
        public int ParallelProcessingFactor { get; set; }
        
        public bool SteppingActive { get; set; }
    }
    
    
    /// <summary>
    /// Each obsolete short counter has an _Int twin, and the two are stored independently. A count
    /// of 70000 fits only the int, since (short)70000 wraps to 4464.
    /// </summary>
    public class RejectInfo : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public int ComponentPresenceAfterPlace_Int { get; set; }
        
        public int DroppedError_Int { get; set; }
        
        public int TreatmentError_Int { get; set; }
        
        public int ComponentMaterialDefect_Int { get; set; }
        
        public int ComponentAbsenceBeforePlace_Int { get; set; }
        
        public int ComponentAbsenceAfterPick_Int { get; set; }

        [System.ObsoleteAttribute("Please use PickupRetries_Int instead")]
        public short PickupRetries { get; set; }
        
        [System.ObsoleteAttribute("Please use IdentError_Int instead")]
        public short IdentError { get; set; }
        
        [System.ObsoleteAttribute("Please use ComponentPresenceAfterPlace_Int instead")]
        public short ComponentPresenceAfterPlace { get; set; }
        
        [System.ObsoleteAttribute("Please use DroppedError_Int instead")]
        public short DroppedError { get; set; }
        
        [System.ObsoleteAttribute("Please use TreatmentError_Int instead")]
        public short TreatmentError { get; set; }
        
        [System.ObsoleteAttribute("Please use ComponentMaterialDefect_Int instead")]
        public short ComponentMaterialDefect { get; set; }
        
        [System.ObsoleteAttribute("Please use ComponentAbsenceBeforePlace_Int instead")]
        public short ComponentAbsenceBeforePlace { get; set; }
        
        [System.ObsoleteAttribute("Please use ComponentAbsenceAfterPick_Int instead")]
        public short ComponentAbsenceAfterPick { get; set; }
        
        public int IdentError_Int { get; set; }
        
        public int PickupRetries_Int { get; set; }
    }
    
    
    /// <summary>
    /// The translation dictionary starts empty and uses the default case-sensitive string comparer,
    /// so "de" and "DE" are separate keys. Add with a duplicate key throws ArgumentException, while
    /// the indexer overwrites.
    /// </summary>
    public class StateChangeReason : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public System.Collections.Generic.Dictionary<string, string> DescriptionTranslations { get; set; } = new System.Collections.Generic.Dictionary<string, string>();
        
        public long AssistId { get; set; }
        
        public string ErrorNo { get; set; }
    }
    
    
    /// <summary>
    /// The reasons list starts empty for each trigger, so callers can add reasons without a null
    /// check.
    /// </summary>
    public class StateChangeTrigger : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StateChangeReason> StateChangeReasons { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StateChangeReason>();
        
        public System.DateTime TimeStamp { get; set; }
    }
    
    
    /// <summary>
    /// Mixes a byte ProcessingArea with an int Conveyor. Neither value is range-checked.
    /// </summary>
    public class StateTransition : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public byte ProcessingArea { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.StationStateType StationState { get; set; }
        
        public int Conveyor { get; set; }
    }
    
    
    /// <summary>
    /// Has no base class, so unlike the MonitoringBase items it has no MessageOID.
    /// ProcessingAreaCount is a byte, 0 to 255.
    /// </summary>
    public class Station {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.MachineType MachineType { get; set; }
        
        public string TypeName { get; set; }
        
        public string SoftwareVersion { get; set; }
        
        public string MachineId { get; set; }
        
        public string ComputerAddress { get; set; }
        
        public string Text { get; set; }
        
        public byte ProcessingAreaCount { get; set; }
        
        public string FullPath { get; set; }
        
        public int StationOrder { get; set; }
        
        public string Name { get; set; }
        
        public string LineName { get; set; }
        
        public string LineFullPath { get; set; }
        
        public string Isa95Path { get; set; }
    }
    
    
    /// <summary>
    /// Wraps a station-level list of availability states, which starts empty. The Station itself
    /// comes from StationBase.
    /// </summary>
    public class StationAvailabilityCollection : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.StationBase {
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.ProcessingLocationAvailabilityState> ProcessingLocationAvailabilityStates { get; set; } = new System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.ProcessingLocationAvailabilityState>();
    }
    
    
    /// <summary>
    /// Has the same scalar fields as StationEventComposite, but it derives from MonitoringBase
    /// instead of StationBase, so it carries no Station or send time of its own.
    /// </summary>
    public class StationEvent : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public int BoardNumber { get; set; }
        
        public System.DateTime StationTime { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ConveyorType Conveyor { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.StationEventType StationEventType { get; set; }
        
        public byte ProcessingArea { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ProcessingModeType ProcessingMode { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.SubConveyorType SubConveyor { get; set; }
    }
    
    
    public class StationEventComposite : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.StationBase {
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StateTransition> StateTransitions {
            get {
                return default(System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StateTransition>);
            }
        }
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.ProcessingLocationState> ProcessingLocationStates {
            get {
                return default(System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.ProcessingLocationState>);
            }
        }
        
        public System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.GantryState> GantryStates {
            get {
                return default(System.Collections.Generic.List<Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.GantryState>);
            }
        }
        
        /// <summary>
        /// These scalar fields mirror StationEvent one for one, so a change to either type's fields
        /// affects code that copies between them.
        /// </summary>
        public int BoardNumber { get; set; }
        
        public System.DateTime StationTime { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ConveyorType Conveyor { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.StationEventType StationEventType { get; set; }
        
        public byte ProcessingArea { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ProcessingModeType ProcessingMode { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.SubConveyorType SubConveyor { get; set; }
    }
    
    
    /// <summary>
    /// LotSize is an int here but a long in LineControlConveyorStatus, so values above
    /// 2,147,483,647 cannot move into this type without loss.
    /// </summary>
    public class TargetBoard : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public int LotSize { get; set; }
        
        public int PanelLotSize { get; set; }
        
        public string BoardName { get; set; }
        
        public string BoardFullPath { get; set; }
        
        public string OrderId { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.BoardSideType BoardSide { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.SubConveyorType SubConveyor { get; set; }
        
        public int ComponentCount { get; set; }
    }
    
    
    /// <summary>
    /// UsedDetail and PickupError both reference this type. Its location fields use small integer
    /// types (byte Tower and TableLocation, short Track, Level and Division), while
    /// TrackEntryId_Long is a long.
    /// </summary>
    public class TrackEntry : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.UsedType Used { get; set; }
        
        public string TableTypeName { get; set; }
        
        public string FeederTypeName { get; set; }
        
        public int FeederLongType { get; set; }
        
        public string ComponentShapeFullPath { get; set; }
        
        public string ComponentShapeName { get; set; }
        
        public string ComponentFullPath { get; set; }
        
        public string ComponentName { get; set; }
        
        public short FeederType { get; set; }
        
        public short Division { get; set; }
        
        public short Level { get; set; }
        
        public byte Tower { get; set; }
        
        public short Track { get; set; }
        
        public byte TableLocation { get; set; }
        
        public int TableType { get; set; }
        
        public long TrackEntryId_Long { get; set; }
    }
    
    
    /// <summary>
    /// Each obsolete short counter has an _Int twin, and the two are stored independently.
    /// ExtendedRejects and TrackEntry are null until assigned.
    /// </summary>
    public class UsedDetail : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringBase {

        [System.ObsoleteAttribute("Only valid for Stations with SW version < 708. Please use ExtendedRejects instead for 708 and higher")]
        public int RejectVacuum_Int { get; set; }
        
        [System.ObsoleteAttribute("Only valid for Stations with SW version < 708. Please use ExtendedRejects instead for 708 and higher")]
        public int RejectIdent_Int { get; set; }
        
        public int AccessTotal_Int { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.RejectInfo ExtendedRejects { get; set; }

        [System.ObsoleteAttribute("Please use PlacedComponents_Int instead")]
        public short PlacedComponents { get; set; }
        
        public string FeederId { get; set; }

        [System.ObsoleteAttribute("Please use TrackEmpty_Int instead")]
        public short TrackEmpty { get; set; }
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.TrackEntry TrackEntry { get; set; }
        
        public int TrackEmpty_Int { get; set; }

        [System.ObsoleteAttribute("Please use RejectVacuum_Int instead")]
        public short RejectVacuum { get; set; }
        
        [System.ObsoleteAttribute("Please use AccessTotal_Int instead")]
        public short AccessTotal { get; set; }

        [System.ObsoleteAttribute("Please use RejectIdent_Int instead")]
        public short RejectIdent { get; set; }
        
        public int PlacedComponents_Int { get; set; }
    }
}
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs {
    
    
    /// <summary>
    /// Wraps one BoardProcessedData. Like the other wrappers below, it has no base class, so it is
    /// not a System.EventArgs subtype, and its payload is null until assigned.
    /// </summary>
    public class BoardProcessedEventArgs {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.BoardProcessedData BoardProcessedData { get; set; }
    }
    
    
    public class BoardTrackingEventArgs {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.BoardTrackingEventData BoardTrackingEventData { get; set; }
    }
    
    
    public class DownloadRecipeEventArgs {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.DownloadRecipe DownloadRecipe { get; set; }
    }
    
    
    public class HeartBeatEventArgs {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.HeartBeatEventData HeartBeatEventData { get; set; }
    }
    
    
    public class StationAvailabilityEventArgs {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationAvailabilityCollection StationAvailabilityCollection { get; set; }
    }
    
    
    public class StationEventArgs {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationEventComposite StationEventComposite { get; set; }
    }
}
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses {
    
    
    /// <summary>
    /// The common base for items nested inside messages, such as boards, heads, track entries and
    /// state records.
    /// </summary>
    public abstract class MonitoringBase {
        
        public int MessageOID { get; }
    }
    
    
    /// <summary>
    /// The base for top-level messages. MessageSendTime defaults to DateTime.MinValue when it is
    /// not set.
    /// </summary>
    public abstract class MonitoringData {
        
        public string FactoryLayoutPath { get; set; }
        
        public System.DateTime MessageSendTime { get; set; }
    }
    
    
    /// <summary>
    /// Adds the sending Station to MonitoringData. It is null until assigned, so consumers must
    /// check it before reading its fields.
    /// </summary>
    public abstract class StationBase : Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses.MonitoringData {
        
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Station Station { get; set; }
    }
}
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects {
    
    
    /// <summary>
    /// MachineErrorStrings is keyed by int and has no initializer, so it is null in every
    /// Monitoring created by BoardProcessedData or BoardTrackingEventData until a caller assigns
    /// it.
    /// </summary>
    public class Monitoring {
        
        public System.Collections.Generic.IDictionary<int, string> MachineErrorStrings { get; set; }
    }
}
