/*
 * Defines the data-contract types that carry monitoring events and track-entry requests through
 * DataContractSerializer. Six event classes derive from MonitoringData and add their own payload.
 * Five of them run the base's ConvertTimesToUTCBase and then convert their own times or delegate
 * to nested objects. Every ToString builds a multi-line dump with AppendFormatSafeLine inside an
 * empty catch. The ContainsBuggyReference properties report zero ids or empty Guid lists before
 * such data is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring
{
    /// <summary>
    /// All members share Order 0, so DataContractSerializer writes them alphabetically: Barcode,
    /// IsCircuit, MatrixIndexX, MatrixIndexY, Name, SkipState. Renaming a property can move it on
    /// the wire.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class Panel
    {
        [DataMember(Order = 0)]
        public string Barcode { get; set; }

        [DataMember(Order = 0)]
        public String Name { get; set; }

        [DataMember(Order = 0)]
        public Int32 MatrixIndexX { get; set; }

        [DataMember(Order = 0)]
        public Int32 MatrixIndexY { get; set; }

        [DataMember(Order = 0)]
        public Boolean IsCircuit { get; set; }

        [DataMember(Order = 0)]
        public Int32 SkipState { get; set; }

        public override string ToString()
        {
            // The empty catch below swallows any exception raised while appending, so callers get
            // the lines built up to that point instead of an error. The other ToString overrides
            // in this file follow the same pattern.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[Panel]:");
                sb.AppendFormatSafeLine("Barcode: {0}", Barcode);
                sb.AppendFormatSafeLine("Name: {0}", Name);
                sb.AppendFormatSafeLine("MatrixIndexX: {0}", MatrixIndexX);
                sb.AppendFormatSafeLine("MatrixIndexY: {0}", MatrixIndexY);
                sb.AppendFormatSafeLine("IsCircuit: {0}", IsCircuit);
                sb.AppendFormatSafeLine("SkipState: {0}", SkipState);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// There is no constructor, so both lists stay null unless a caller or the serializer sets
    /// them.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class BoardIdentifier
    {
        [DataMember(Order = 0)]
        public Guid OisTrackingGuid { get; set; }

        [DataMember(Order = 0)]
        public List<String> WhisperGuidsList { get; set; }

        [DataMember(Order = 0)]
        public List<String> BarcodeList { get; set; }

        [DataMember(Order = 0)]
        public Int32 BoardNumber { get; set; }

        [DataMember(Order = 0)]
        public String BoardFullPath { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[BoardIdentity]:");
                sb.AppendFormatSafeLine("BoardNumber: {0}", BoardNumber.ToString());
                sb.AppendFormatSafeLine("OisTrackingGuid: {0}", OisTrackingGuid.ToString());
                sb.AppendFormatSafeLine("BoardFullPath: {0}", BoardFullPath);
                sb.AppendFormatSafeLine("WhisperGuidsList: {0}", WhisperGuidsList.Log());
                sb.AppendFormatSafeLine("BarcodeList: {0}", BarcodeList.Log());

            }
            catch
            { }

            return sb.ToString();
        }

        /// <summary>
        /// The checks run in order, so the null test guards the Any and All calls. For example,
        /// BoardNumber 3 with ["", null] returns true, and with ["", "g1"] returns false.
        /// BarcodeList and OisTrackingGuid are not examined.
        /// </summary>
        public Boolean ContainsBuggyReference
        {
            get
            {
                if (BoardNumber == 0)
                {
                    return true;
                }
                if (WhisperGuidsList == null)
                {
                    return true;
                }
                if (!WhisperGuidsList.Any())
                {
                    return true;
                }

                if (WhisperGuidsList.All(string.IsNullOrEmpty))
                {
                    return true;
                }

                return false;
            }
        }
    }

    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [KnownType(typeof(BoardIdentifier))]
    [Serializable]
    public class BoardTrackingEventData : MonitoringData
    {
        [DataMember(Order = 0)]
        public BoardIdentifier Identifier { get; set; }

        [DataMember(Order = 0)]
        public Int32 VirtualLane { get; set; }

        [DataMember(Order = 0)]
        public Int32 Section { get; set; }

        [DataMember(Order = 0)]
        public Int32 StepTypeInt { get; set; }

        [DataMember(Order = 0)]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Order 1 places Panels after every Order 0 member, and those members are themselves
        /// written alphabetically.
        /// </summary>
        [DataMember(Order = 1)]
        public List<Panel> Panels { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[BoardTrackingEventData]:");
                sb.AppendFormatSafeLine("VLane: {0}", VirtualLane.ToString());
                sb.AppendFormatSafeLine("Section: {0}", Section.ToString());
                sb.AppendFormatSafeLine("StepTypeInt: {0}", StepTypeInt.ToString());
                sb.AppendFormatSafeLine("TimeStamp: {0}", TimeStamp);
                // If Identifier is null, this call throws. The catch then returns only the lines
                // above, so Panels and the base text are dropped.
                sb.AppendFormatSafeLine("Identity: {0}", Identifier.ToString());
                sb.AppendFormatSafeLine("Panels: {0}", Panels.Log());
                sb.AppendFormatSafeLine("Base: {0}", base.ToString());
            }
            catch
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// Base times are converted first, then TimeStamp through the ToUtc extension.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
            TimeStamp = TimeStamp.ToUtc();
        }

        /// <summary>
        /// A null Identifier yields false, so an event with no identifier is not flagged by this
        /// check.
        /// </summary>
        public Boolean ContainsBuggyReference
        {
            get
            {
                return (Identifier != null) && (Identifier.ContainsBuggyReference);
            }
        }
    }

    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class FeederErrorEventData : MonitoringData
    {
        [DataMember]
        public ErrorData Details { get; set; }

        [DataMember]
        public FeederLocation Location { get; set; }

        /// <summary>
        /// Location gets no conversion here. Details, when present, has only its base-time
        /// conversion run.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();

            if (Details != null)
            {
                Details.ConvertTimesToUTCBase();
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[FeederErrorEventData]:");
                sb.AppendFormatSafeLine("Location: {0}", Location);
                sb.AppendFormatSafeLine("Details: {0}", Details);
                sb.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class GetTrackEntriesRequest
    {
        /// <summary>
        /// The parameterless constructor starts with an empty list. DataContractSerializer does not
        /// run constructors, so a deserialized instance can still hold null.
        /// </summary>
        public GetTrackEntriesRequest()
        {
            TrackEntryIds = new List<long>();
        }

        /// <summary>
        /// The caller's list reference is stored as is, so later changes to that list show up here,
        /// and a null argument stays null.
        /// </summary>
        public GetTrackEntriesRequest(List<long> ids)
        {
            TrackEntryIds = ids;
        }

        [DataMember]
        public List<Int64> TrackEntryIds { get; set; }

        /// <summary>
        /// Returns true at the first id equal to 0; for example, [5, 0, 7] returns true at the
        /// second element. A null or empty list returns false.
        /// </summary>
        public Boolean ContainsBuggyReference
        {
            get
            {
                if (TrackEntryIds != null)
                {
                    foreach (var id in TrackEntryIds)
                    {
                        if (id == 0)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[GetTrackEntriesRequest]:");
                sb.AppendFormatSafeLine("TrackEntryIds: {0}", TrackEntryIds.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    #region GetTrackEntriesResponse

    /// <summary>
    /// Track entries are keyed by their Int64 id. The constructor starts with an empty dictionary.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class GetTrackEntriesResponse
    {
        public GetTrackEntriesResponse()
        {
            TrackEntries = new Dictionary<long, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.TrackEntry>();
        }

        [DataMember]
        public Dictionary<Int64, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.TrackEntry> TrackEntries { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[GetTrackEntriesResponse]:");
                sb.AppendFormatSafeLine("TrackEntries: {0}", TrackEntries.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    #endregion

    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public sealed class LineJobGuidChangedEventData : MonitoringData
    {
        [DataMember]
        public ProcessingLocationId ProcessingLocationId { get; set; }

        [DataMember]
        public string LineJobGuid { get; set; }

        [DataMember]
        public DateTime StationTime { get; set; }

        /// <summary>
        /// StationTime starts at DateTime.MinValue, whose Kind is Unspecified.
        /// </summary>
        public LineJobGuidChangedEventData()
        {
            StationTime = DateTime.MinValue;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[LineJobGuidChangedEventData]:");
                sb.AppendFormatSafeLine("LineJobGuid: {0}", LineJobGuid);
                sb.AppendFormatSafeLine("TimeStamp: {0}", StationTime);
                sb.AppendFormatSafeLine("ProcessingLocationId: {0}", ProcessingLocationId);
                sb.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only StationTime is converted, using DateTime.ToUniversalTime. A Local or Unspecified
        /// value is treated as local time, and a Utc value comes back unchanged.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            StationTime = StationTime.ToUniversalTime();
        }
    }

    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class SpeedLossReason
    {
        [DataMember(Order = 0)]
        public Int64 Id { get; set; }

        [DataMember(Order = 0)]
        public Int32 Type { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[SpeedLossReason]:");
                sb.AppendFormatSafeLine("Id: {0}", Id);
                sb.AppendFormatSafeLine("Type: {0}", Type);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// The explicit Name keeps the wire contract name fixed even if the class is renamed.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data", Name = "SpeedLossReasonChangedEventData")]
    [Serializable]
    public class SpeedLossReasonChangedEventData : MonitoringData
    {
        [DataMember(Order = 0)]
        public DateTime TimeStamp { get; set; }

        [DataMember(Order = 0)]
        public List<SpeedLossReason> ActiveSpeedLossReasons { get; set; }

        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
            TimeStamp = TimeStamp.ToUtc();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[SpeedLossReasonChangedEventData]:");
                sb.AppendFormatSafeLine("TimeStamp: {0}", TimeStamp);
                sb.AppendFormatSafeLine("ActiveSpeedLossReasons: {0}", ActiveSpeedLossReasons.Log());
                sb.AppendFormatSafeLine("Base: {0}", base.ToString());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class StationAvailabilityEventData : MonitoringData
    {
        [DataMember]
        public List<PlocAvailabilityState> PlocAvailabilities { get; set; }

        /// <summary>
        /// This default does not apply to instances created by DataContractSerializer, which is why
        /// the methods below test for null.
        /// </summary>
        public StationAvailabilityEventData()
        {
            PlocAvailabilities = new List<PlocAvailabilityState>();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[AvailabilityCollection]:");
                sb.AppendFormatSafeLine("PlocAvailabilities: {0}", PlocAvailabilities.Log());
                sb.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converts the base times, then the per-location states.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();

            if (PlocAvailabilities == null)
            {
                return;
            }
            // A null element in the list throws NullReferenceException here, and nothing in this
            // method catches it.
            foreach (PlocAvailabilityState availability in PlocAvailabilities)
            {
                availability.ConvertTimesToUTC();
            }
        }

        /// <summary>
        /// Each location state fills its own encodings. A null list returns without doing anything.
        /// </summary>
        public void FillNewEncodings()
        {
            if (PlocAvailabilities == null)
            {
                return;
            }
            foreach (PlocAvailabilityState availability in PlocAvailabilities)
            {
                availability.FillNewEncodings();
            }
        }
    }

    [DataContract(Namespace = "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class PickupErrorEventData : MonitoringData
    {
        /// <summary>
        /// This is a public field rather than a property. DataMember serializes it just the same.
        /// </summary>
        [DataMember]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.PickupError PickupError;

        /// <summary>
        /// The call is forwarded to the nested PickupError. When it is null, nothing happens.
        /// </summary>
        public override void FillNewPropertiesForOldMonService()
        {
            if (PickupError != null)
            {
                PickupError.FillNewPropertiesForOldMonService();
            }
        }

        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();

            if (PickupError != null)
            {
                PickupError.ConvertTimesToUTC();
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("[PickupErrorEventData]:");
                sb.AppendFormatSafeLine("PickupError: {0}", PickupError);
                sb.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
