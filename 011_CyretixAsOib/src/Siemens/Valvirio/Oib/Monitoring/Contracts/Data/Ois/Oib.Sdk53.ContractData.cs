/*
 * Defines station-level data-contract types: a processed board, a station event, a pickup error, a
 * station description and a state transition. Several types keep an obsolete enum field beside an
 * int field for the same value, and both are serialized; ToString logs only the int forms. Types
 * with a StationTime convert it in place through DateTimeHelper.ToUtc when ConvertTimesToUTC is
 * called, as EventComposite does for its base event. ProcessedBoard and PickupError report
 * ContainsBuggyReference when their reference value is 0.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois {
    
    
    /// <summary>
    /// Members are ordered by Order, then alphabetically within it. Order 0 runs from Barcode to
    /// SubConveyor, then BuildTimePA1, BuildTimePA2 and RecipeReference at 1, and ProducedPanels at
    /// 2. Last come BoardStatusInt, ConveyorInt, PCBGuid and SubConveyorInt at 3. Renaming a member
    /// or changing its Order moves it on the wire.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ProcessedBoard", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public sealed class ProcessedBoard {
        
        [DataMember(Order = 0)]
        public string Barcode;
        
        [DataMember(Order = 0)]
        public string BoardFullPath;
        
        [DataMember(Order = 0)]
        public string BoardName;
        
        [DataMember(Order = 0)]
        public int BoardNumber;
        
        [DataMember(Order = 0)]
        public byte BoardSide;
        
        [DataMember(Order = 3)]
        public int BoardStatusInt;
        
        [DataMember(Order = 1)]
        public int BuildTimePA1;
        
        [DataMember(Order = 1)]
        public int BuildTimePA2;
        
        /// <summary>
        /// Still serialized beside ConveyorInt. Obsolete only makes the compiler warn on use, and
        /// the two are separate fields, so setting one never updates the other.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.ConveyorType Conveyor;
        
        [DataMember(Order = 3)]
        public int ConveyorInt;
        
        [DataMember(Order = 0)]
        public short Duration;
        
        [DataMember(Order = 0)]
        public string LineJobGuid;
        
        [DataMember(Order = 0)]
        public int PanelCount;
        
        [DataMember(Order = 3)]
        public string PCBGuid;
        
        [DataMember(Order = 2)]
        public List<Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.ProducedPanel> ProducedPanels;
        
        [DataMember(Order = 1)]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.MonitoringReference RecipeReference;
        
        [DataMember(Order = 0)]
        public DateTime StationTime;
        
        [DataMember(Order = 0)]
        [Obsolete("Please use BoardStatusInt instead")]
        public BoardStatusType Status;
        
        [DataMember(Order = 0)]
        [Obsolete("Please use SubConveyorInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.SubConveyorType SubConveyor;
        
        [DataMember(Order = 3)]
        public int SubConveyorInt;
        
        /// <summary>
        /// The new reference holds 0, so a board built in code reports ContainsBuggyReference as
        /// true until RecipeReference.Reference is set.
        /// </summary>
        public ProcessedBoard() {
            ProducedPanels = new List<Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.ProducedPanel>();
            RecipeReference = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.MonitoringReference();
        }
        
        /// <summary>
        /// False when RecipeReference is null, which a deserialized board can have because this
        /// type's constructor does not run then.
        /// </summary>
        public bool ContainsBuggyReference {
            get {
                return RecipeReference != null && RecipeReference.ContainsBuggyReference;
            }
        }
        
        /// <summary>
        /// Obsolete enum fields are left out of the log; RecipeReference is rendered through its
        /// own ToString.
        /// </summary>
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[ProcessedBoard]:", new object[0]);
                text.AppendFormatSafeLine("StationTime: {0}", new object[] { StationTime });
                text.AppendFormatSafeLine("BoardName: {0}", new object[] { BoardName });
                text.AppendFormatSafeLine("BoardFullPath: {0}", new object[] { BoardFullPath });
                text.AppendFormatSafeLine("BoardNumber: {0}", new object[] { BoardNumber });
                text.AppendFormatSafeLine("PCBGuid: {0}", new object[] { PCBGuid });
                text.AppendFormatSafeLine("ConveyorInt: {0}", new object[] { ConveyorInt });
                text.AppendFormatSafeLine("Duration: {0}", new object[] { Duration });
                text.AppendFormatSafeLine("Barcode: {0}", new object[] { Barcode });
                text.AppendFormatSafeLine("BoardStatusInt: {0}", new object[] { BoardStatusInt });
                text.AppendFormatSafeLine("PanelCount: {0}", new object[] { PanelCount });
                text.AppendFormatSafeLine("SubConveyorInt: {0}", new object[] { SubConveyorInt });
                text.AppendFormatSafeLine("BoardSide: {0}", new object[] { BoardSide });
                text.AppendFormatSafeLine("LineJobGuid: {0}", new object[] { LineJobGuid });
                text.AppendFormatSafeLine("RecipeReference: {0}", new object[] { RecipeReference });
                text.AppendFormatSafeLine("BuildTimePA1: {0}", new object[] { BuildTimePA1 });
                text.AppendFormatSafeLine("BuildTimePA2: {0}", new object[] { BuildTimePA2 });
                text.AppendFormatSafeLine("ProducedPanels: {0}", new object[] { ProducedPanels.Log() });
            } catch {
            }
            return text.ToString();
        }
        
        /// <summary>
        /// Only StationTime is converted; Duration and the build times are plain integers.
        /// </summary>
        public void ConvertTimesToUTC() {
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois {
    
    
    /// <summary>
    /// Each obsolete enum has an int counterpart at Order 1, so all int forms are written after
    /// every Order 0 member.
    /// </summary>
    [Serializable]
    [DataContract(Name = "StationEvent", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public sealed class StationEvent {
        
        [DataMember(Order = 0)]
        public int BoardNumber;
        
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.ConveyorType Conveyor;
        
        [DataMember(Order = 1)]
        public int ConveyorInt;
        
        [DataMember(Order = 0)]
        public byte ProcessingArea;
        
        [DataMember(Order = 0)]
        [Obsolete("Please use ProcessingModeInt instead")]
        public ProcessingModeType ProcessingMode;
        
        [DataMember(Order = 1)]
        public int ProcessingModeInt;
        
        [DataMember(Order = 0)]
        [Obsolete("Please use StationEventTypeInt instead")]
        public StationEventType StationEventType;
        
        [DataMember(Order = 1)]
        public int StationEventTypeInt;
        
        [DataMember(Order = 0)]
        public DateTime StationTime;
        
        [DataMember(Order = 0)]
        [Obsolete("Please use SubConveyorInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.SubConveyorType SubConveyor;
        
        [DataMember(Order = 1)]
        public int SubConveyorInt;
        
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[StationEvent]:", new object[0]);
                text.AppendFormatSafeLine("StationTime: {0}", new object[] { StationTime });
                text.AppendFormatSafeLine("BoardNumber: {0}", new object[] { BoardNumber });
                text.AppendFormatSafeLine("ConveyorInt: {0}", new object[] { ConveyorInt });
                text.AppendFormatSafeLine("StationEventTypeInt: {0}", new object[] { StationEventTypeInt });
                text.AppendFormatSafeLine("ProcessingArea: {0}", new object[] { ProcessingArea });
                text.AppendFormatSafeLine("ProcessingModeInt: {0}", new object[] { ProcessingModeInt });
                text.AppendFormatSafeLine("SubConveyorInt: {0}", new object[] { SubConveyorInt });
            } catch {
            }
            return text.ToString();
        }
        
        public void ConvertTimesToUTC() {
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois {
    
    
    /// <summary>
    /// FeederId is the only Order 1 member, so it is written after all the others.
    /// </summary>
    [Serializable]
    [DataContract(Name = "PickupError", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public sealed class PickupError {
        
        [DataMember(Order = 0)]
        public int ErrorType;
        
        [DataMember(Order = 1)]
        public string FeederId;
        
        [DataMember(Order = 0)]
        public int Gantry;
        
        [DataMember(Order = 0)]
        public byte Head;
        
        [DataMember(Order = 0)]
        public short Nozzle;
        
        [DataMember(Order = 0)]
        public byte Segment;
        
        [DataMember(Order = 0)]
        public DateTime StationTime;
        
        [DataMember(Order = 0)]
        public int TrackEntryId;
        
        /// <summary>
        /// True when TrackEntryId is 0, which is also its value in a new instance.
        /// </summary>
        public bool ContainsBuggyReference {
            get {
                return TrackEntryId == 0;
            }
        }
        
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[PickupError]:", new object[0]);
                text.AppendFormatSafeLine("StationTime: {0}", new object[] { StationTime });
                text.AppendFormatSafeLine("Head: {0}", new object[] { Head });
                text.AppendFormatSafeLine("Segment: {0}", new object[] { Segment });
                text.AppendFormatSafeLine("Nozzle: {0}", new object[] { Nozzle });
                text.AppendFormatSafeLine("ErrorType: {0}", new object[] { ErrorType });
                text.AppendFormatSafeLine("Gantry: {0}", new object[] { Gantry });
                text.AppendFormatSafeLine("TrackEntryId: {0}", new object[] { TrackEntryId });
                text.AppendFormatSafeLine("FeederId: {0}", new object[] { FeederId });
            } catch {
            }
            return text.ToString();
        }
        
        public void ConvertTimesToUTC() {
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois {
    
    
    /// <summary>
    /// Has no time fields and therefore no ConvertTimesToUTC. Without an Equals override, Line
    /// equality compares stations by reference.
    /// </summary>
    [Serializable]
    [DataContract(Name = "Station", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public sealed class Station {
        
        [DataMember(Order = 0)]
        public string ComputerAddress;
        
        [DataMember(Order = 0)]
        public string LineFullPath;
        
        [DataMember(Order = 0)]
        public string LineName;
        
        [DataMember(Order = 0)]
        public string MachineId;
        
        [DataMember(Order = 0)]
        public byte ProcessingAreaCount;
        
        [DataMember(Order = 0)]
        public string StationFullPath;
        
        [DataMember(Order = 0)]
        public int StationId;
        
        [DataMember(Order = 0)]
        public string StationName;
        
        [DataMember(Order = 0)]
        public int StationOrder;
        
        [DataMember(Order = 0)]
        public string Text;
        
        [DataMember(Order = 2)]
        public int MachineType;
        
        [DataMember(Order = 3)]
        public string Isa95Path;
        
        /// <summary>
        /// The empty-string default applies only when the object is constructed in code.
        /// Deserialization skips field initializers, so a message lacking this member leaves it
        /// null.
        /// </summary>
        [DataMember(Order = 1)]
        public string TypeName = "";
        
        [DataMember(Order = 1)]
        public string SWVersion = "";
        
        /// <summary>
        /// The log order is fixed here and does not follow the serialization Order.
        /// </summary>
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[Station]:", new object[0]);
                text.AppendFormatSafeLine("LineName: {0}", new object[] { LineName });
                text.AppendFormatSafeLine("LineFullPath: {0}", new object[] { LineFullPath });
                text.AppendFormatSafeLine("StationOrder: {0}", new object[] { StationOrder });
                text.AppendFormatSafeLine("StationName: {0}", new object[] { StationName });
                text.AppendFormatSafeLine("StationFullPath: {0}", new object[] { StationFullPath });
                text.AppendFormatSafeLine("ProcessingAreaCount: {0}", new object[] { ProcessingAreaCount });
                text.AppendFormatSafeLine("Text: {0}", new object[] { Text });
                text.AppendFormatSafeLine("ComputerAddress: {0}", new object[] { ComputerAddress });
                text.AppendFormatSafeLine("StationId: {0}", new object[] { StationId });
                text.AppendFormatSafeLine("MachineId: {0}", new object[] { MachineId });
                text.AppendFormatSafeLine("SWVersion: {0}", new object[] { SWVersion });
                text.AppendFormatSafeLine("TypeName: {0}", new object[] { TypeName });
                text.AppendFormatSafeLine("MachineType: {0}", new object[] { MachineType });
            } catch {
            }
            return text.ToString();
        }
    }
}

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois {
    
    
    /// <summary>
    /// The int members at Order 1 follow the obsolete enum members at Order 0 on the wire; the log
    /// shows only the int forms.
    /// </summary>
    [Serializable]
    [DataContract(Name = "StateTransition", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public sealed class StateTransition {
        
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.ConveyorType Conveyor;
        
        [DataMember(Order = 1)]
        public int ConveyorInt;
        
        [DataMember(Order = 0)]
        public byte ProcessingArea;
        
        [DataMember(Order = 0)]
        [Obsolete("Please use StationStateInt instead")]
        public StationStateType StationState;
        
        [DataMember(Order = 1)]
        public int StationStateInt;
        
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[StateTransition]:", new object[0]);
                text.AppendFormatSafeLine("ConveyorInt: {0}", new object[] { ConveyorInt });
                text.AppendFormatSafeLine("ProcessingArea: {0}", new object[] { ProcessingArea });
                text.AppendFormatSafeLine("StationStateInt: {0}", new object[] { StationStateInt });
            } catch {
            }
            return text.ToString();
        }
    }
}

#pragma warning restore 1591
