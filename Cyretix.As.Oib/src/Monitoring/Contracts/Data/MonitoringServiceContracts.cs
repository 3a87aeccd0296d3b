/*
 * Data-contract classes carry monitoring information: connection checks, heartbeats, feeder
 * positions, splices, availability states of processing locations, reject counters and canceled
 * boards. Each class overrides ToString. The override builds a log text inside a try with an empty
 * catch, so a failing append shortens the text instead of throwing. Several classes offer
 * ConvertTimesToUTC methods that rewrite their DateTime members in place and cascade into nested
 * lists, from SpliceEventData to SpliceEvent and from PlocAvailabilityState to StateChangeTrigger.
 * Two methods fill newer members from older ones when a message lacks them: FillNewEncodings for
 * state codes and FillNewPropertiesForOldMonService for reject counters.
 */
namespace Cyretix.As.Oib.Monitoring.Contracts.Data
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Reports two nullable connection flags, each paired with the time its change was detected,
    /// plus two process ids. The process ids carry Order = 1, so DataContractSerializer writes them
    /// after the unordered members, which stay in alphabetical order. A sender that omits them
    /// leaves them at 0 on the receiving side.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class CheckConnectionStateResponse
    {
        /// <summary>
        /// Nullable, so null is a third possible value next to true and false, and readers must
        /// treat it separately.
        /// </summary>
        [DataMember]
        public bool? IsAdapterConnectedToMon { get; set; }

        [DataMember]
        public DateTime AdapterToMonStateChangeDetected { get; set; }

        [DataMember]
        public bool? IsAdapterConnectedToCore { get; set; }

        [DataMember]
        public DateTime AdapterToCoreStateChangeDetected { get; set; }

        [DataMember(Order = 1)]
        public int OIBAdapterProcessId { get; set; }

        [DataMember(Order = 1)]
        public int MonitoringServiceProcessId { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Uses AppendFormatSafe rather than the Line variant, with ", " separators inside the
            // format strings, so the six values form one comma-separated sequence with the process
            // ids first.
            StringBuilder builder = new StringBuilder();
            // The empty catch keeps an exception from any append from escaping ToString. The text
            // appended before the failure is still returned.
            try
            {
                builder.AppendFormatSafe("OIBAdapterProcessId: '{0}', ", this.OIBAdapterProcessId);
                builder.AppendFormatSafe("MonitoringServiceProcessId: '{0}', ", this.MonitoringServiceProcessId);

                builder.AppendFormatSafe("IsAdapterConnectedToMon: '{0}', ", this.IsAdapterConnectedToMon);
                builder.AppendFormatSafe(" AdapterToMonStateChangeDetected: '{0}', ", this.AdapterToMonStateChangeDetected);

                builder.AppendFormatSafe(" IsAdapterConnectedToCore: '{0}', ", this.IsAdapterConnectedToCore);                              
                builder.AppendFormatSafe(" AdapterToCoreStateChangeDetected: '{0}', ", this.AdapterToCoreStateChangeDetected);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}

namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Ois
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// Sealed contract holding an error code and its time. [Serializable] next to [DataContract]
    /// lets the same type also pass through the classic runtime formatters.
    /// </summary>
    [DataContract(Name="ErrorData", Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public sealed class ErrorData
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Not a DataMember, so it is not serialized. It always returns false, unlike the property
        /// of the same name on BoardCanceledEventData, which asks its identifier.
        /// </summary>
        public bool ContainsBuggyReference
        {
            get{ return false;}
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Writes a header line, then one line per member, the same layout the other Line-based
            // overrides below use.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[ErrorData]:");
                builder.AppendFormatSafeLine("Code: {0}", this.Code);
                builder.AppendFormatSafeLine("TimeStamp: {0}", this.TimeStamp);
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Internal, so only code in this assembly can run it. It replaces TimeStamp in place with
        /// the result of DateTimeHelper.ToUtc.
        /// </summary>
        internal void ConvertTimesToUTCBase()
        {
            this.TimeStamp = DateTimeHelper.ToUtc(this.TimeStamp);
        }
    }

    /// <summary>
    /// Locates a feeder by table, track, tower, level and division, and carries its id, type, code
    /// and type name. None of the members has an Order, so DataContractSerializer writes them
    /// alphabetically whatever the declaration order.
    /// </summary>
    [DataContract(Name="FeederLocation", Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public sealed class FeederLocation
    {       
        [DataMember]
        public byte TableLocation { get; set; }

        [DataMember]
        public short Track { get; set; }

        [DataMember]
        public short Tower { get; set; }

        [DataMember]
        public short Level { get; set; }

        [DataMember]
        public short Division { get; set; }

        [DataMember]
        public string FeederID { get; set; }

        [DataMember]
        public int FeederType { get; set; }

        [DataMember]
        public int FeederCode { get; set; }
        
        /// <summary>
        /// A public field rather than a property. DataContractSerializer handles it the same way,
        /// but turning it into a property later would change the compiled shape that callers bind
        /// to.
        /// </summary>
        [DataMember]
        public string FeederTypeName;

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try 
            {
                builder.AppendFormatSafeLine("[FeederLocation]:");
                builder.AppendFormatSafeLine("Table: {0}", this.TableLocation);
                builder.AppendFormatSafeLine("Track: {0}", this.Track);
                builder.AppendFormatSafeLine("Tower: {0}", this.Tower);
                builder.AppendFormatSafeLine("Level: {0}", this.Level);
                builder.AppendFormatSafeLine("Division: {0}", this.Division);
                builder.AppendFormatSafeLine("FeederTypeName: {0}", this.FeederTypeName);
                builder.AppendFormatSafeLine("FeederID: {0}", this.FeederID);
                builder.AppendFormatSafeLine("FeederType: {0}", this.FeederType);
                builder.AppendFormatSafeLine("FeederCode: {0}", this.FeederCode);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// Availability state of one processing location: current and previous state codes in two
    /// encodings, when the current state began, and the triggers behind the change. The Mes codes
    /// have Order = 1 and follow the other members on the wire. The older codes are Obsolete but
    /// still serialized, and FillNewEncodings derives the Mes codes from them when they are
    /// missing.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class PlocAvailabilityState
    {
        [DataMember]
        public ProcessingLocationId ProcessingLocationId { get; set; }

        /// <summary>
        /// [Obsolete] only raises compile-time warnings for callers. The member stays a DataMember
        /// and is still read and written.
        /// </summary>
        [DataMember]
        [Obsolete]
        public string CurrentStateCode { get; set; }

        [DataMember]
        public DateTime CurrentStateBegin { get; set; }

        [DataMember]
        [Obsolete]
        public string PreviousStateCode { get; set; }

        /// <summary>
        /// The initializer runs only for objects built with new. DataContractSerializer and the
        /// [Serializable] formatters create instances without running it, so after deserialization
        /// this list can be null.
        /// </summary>
        [DataMember]
        public List<StateChangeTrigger> StateChangeTriggers { get; set; } = new List<StateChangeTrigger>();

        [DataMember(Order=1)]
        public string CurrentStateCodeMes {get;set;}

        [DataMember(Order=1)]
        public string PreviousStateCodeMes {get;set;}

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // The heading text differs from the class name, so anyone searching logs for these
            // entries must look for this string.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[PlocStateE58]:");
                builder.AppendFormatSafeLine("ProcessingLocationId: {0}, ", this.ProcessingLocationId);
                builder.AppendFormatSafeLine("CurrentStateCodeMes: {0}, ", CurrentStateCodeMes);
                builder.AppendFormatSafeLine("PreviousStateCodeMes: {0}, ", PreviousStateCodeMes);
                builder.AppendFormatSafeLine("CurrentStateCode: {0}, ", CurrentStateCode);
                builder.AppendFormatSafeLine("PreviousStateCode: {0}, ", PreviousStateCode);
                builder.AppendFormatSafeLine("CurrentStateBegin: {0}, ", this.CurrentStateBegin);
                // If the Log call throws, the catch drops only this last line and keeps the lines
                // already appended.
                builder.AppendFormatSafeLine("StateChangeTriggers: {0}", this.StateChangeTriggers.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Converts CurrentStateBegin with DateTime.ToUniversalTime, which treats Local and
        /// Unspecified values as local time and leaves Utc values unchanged. For example, a Local
        /// 10:00 on a machine one hour ahead of UTC becomes 09:00 Utc. It does not use
        /// DateTimeHelper.ToUtc as most other types here do.
        /// </summary>
        internal void ConvertTimesToUTC()
        {
            this.CurrentStateBegin = this.CurrentStateBegin.ToUniversalTime();
            // Skips the triggers when the list was never set by deserialization or was assigned
            // null through the public setter. A null element inside the list would still throw in
            // the loop.
            if (this.StateChangeTriggers != null)
            {
                foreach (var strger in this.StateChangeTriggers)
                {
                    strger.ConvertTimesToUTC();
                }
            }
        }

        /// <summary>
        /// Fill new MES encodings
        /// </summary>
        internal void FillNewEncodings()
        {
            // Maps codes only when at least one Mes code is null or empty, and then overwrites
            // both. A Mes value that was already set is therefore replaced too when its partner is
            // missing.
            if (string.IsNullOrEmpty(this.CurrentStateCodeMes) || string.IsNullOrEmpty(this.PreviousStateCodeMes))
            {
                // Rebuilt on each call that passes the check. Lookups are case-sensitive because
                // the dictionary uses the default string comparer.
                var conversions = new Dictionary<string, string>() {
                        { "50s1", "20r1" },
                        { "11b1", "20r2" },
                        { "50s3", "20r3" },
                        { "20a0", "50d0" },
                        { "3000", "50a0" },
                        { "65a0", "50p0" },
                        { "22b1", "50h1" },
                        { "50s2", "50r1" }
                        };

                // Example: a CurrentStateCode of "3000" gives CurrentStateCodeMes "50a0". A code
                // absent from the table, such as "xyz", is copied unchanged. A null code stays
                // null, and the null test also keeps ContainsKey from throwing
                // ArgumentNullException.
                this.CurrentStateCodeMes = this.CurrentStateCode != null && conversions.ContainsKey(this.CurrentStateCode) ? conversions[this.CurrentStateCode] : this.CurrentStateCode;
                this.PreviousStateCodeMes = this.PreviousStateCode != null && conversions.ContainsKey(this.PreviousStateCode) ? conversions[this.PreviousStateCode] : this.PreviousStateCode;
            }
        }
    }

    /// <summary>
    /// Identifies a processing location by three integers. With equal Order they are written
    /// alphabetically: Conveyor, ProcessingArea, VirtualLane. Equals and GetHashCode are not
    /// overridden, so two instances with the same numbers compare unequal and make different
    /// dictionary keys.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class ProcessingLocationId
    {
        [DataMember(Order=0)]
        public int Conveyor { get; set; }

        [DataMember(Order=0)]
        public int ProcessingArea { get; set; }

        [DataMember(Order=0)]
        public int VirtualLane { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[ProcessingLocationId]:");
                builder.AppendFormatSafeLine("Conveyor: {0}", this.Conveyor);
                builder.AppendFormatSafeLine("ProcessingArea: {0}", this.ProcessingArea);
                builder.AppendFormatSafeLine("VirtualLane: {0}", this.VirtualLane);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// One splice at a table, track and division position, with component name and splice time.
    /// RemainingQuantity has Order = 1 and is written after the unordered members. A sender that
    /// omits it leaves it at 0.
    /// </summary>
    [DataContract(Name="SpliceEvent", Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class SpliceEvent
    {
        [DataMember]
        public byte TableLocation { get; set; }

        [DataMember]
        public short Track { get; set; }

        [DataMember]
        public short Division { get; set; }

        [DataMember]
        public string ComponentName { get; set; }

        [DataMember]
        public DateTime SpliceTime { get; set; }

        [DataMember(Order=1)]
        public int RemainingQuantity { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[SpliceEvent]:");
                builder.AppendFormatSafeLine("SpliceTime: {0}", this.SpliceTime);
                builder.AppendFormatSafeLine("Table: {0}", this.TableLocation);
                builder.AppendFormatSafeLine("Track: {0}", this.Track);
                builder.AppendFormatSafeLine("Division: {0}", this.Division);
                builder.AppendFormatSafeLine("ComponentName: {0}", this.ComponentName);
                builder.AppendFormatSafeLine("RemainingQuantity: {0}", this.RemainingQuantity);
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Public, and called for each element by SpliceEventData.ConvertTimesToUTC. It replaces
        /// SpliceTime with the result of DateTimeHelper.ToUtc.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            this.SpliceTime = DateTimeHelper.ToUtc(this.SpliceTime);
        }
    }
}

namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Ois
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

    /// <summary>
    /// Heartbeat message on top of MonitoringData. It carries the same connection flags and
    /// detection times as CheckConnectionStateResponse, plus the connected stations as an Order = 1
    /// member.
    /// </summary>
    [DataContract(Name="HeartBeatEventData", Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class HeartBeatEventData : MonitoringData
    {
        [DataMember]
        public bool? IsAdapterConnectedToMon { get; set; }

        [DataMember]
        public DateTime AdapterToMonStateChangeDetected { get; set; }

        [DataMember]
        public bool? IsAdapterConnectedToCore { get; set; }

        [DataMember]
        public DateTime AdapterToCoreStateChangeDetected { get; set; }        

        /// <summary>
        /// No initializer, so it is null when a sender leaves it out. ToString does not print it.
        /// </summary>
        [DataMember(Order=1)]
        public List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.Station> ConnectedStations { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[HeartBeatEventData]:");
                builder.AppendFormatSafeLine("IsAdapterConnectedToMon: {0}, ", this.IsAdapterConnectedToMon);
                builder.AppendFormatSafeLine("AdapterToMonStateChangeDetected: {0}, ", this.AdapterToMonStateChangeDetected);
                builder.AppendFormatSafeLine("IsAdapterConnectedToCore: {0}, ", this.IsAdapterConnectedToCore);
                builder.AppendFormatSafeLine("AdapterToCoreStateChangeDetected: {0}, ", this.AdapterToCoreStateChangeDetected);
                // Appends the inherited MonitoringData text as the final line, after this type's
                // own fields.
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Runs ConvertTimesToUTCBase, which this class does not declare, then converts both
        /// detection times with DateTimeHelper.ToUtc. ConnectedStations is not touched.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            this.ConvertTimesToUTCBase();
            this.AdapterToMonStateChangeDetected = DateTimeHelper.ToUtc(this.AdapterToMonStateChangeDetected);
            this.AdapterToCoreStateChangeDetected = DateTimeHelper.ToUtc(this.AdapterToCoreStateChangeDetected);
        }
    }

    /// <summary>
    /// Batch of splice events on top of MonitoringData. ConvertTimesToUTC cascades into each event.
    /// </summary>
    [DataContract(Name="SpliceEventData", Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class SpliceEventData : MonitoringData
    {
        [DataMember]
        public List<SpliceEvent> SpliceEvents { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[SpliceEventData]:");
                // If SpliceEvents is null and Log rejects that, the catch swallows the error. Only
                // the header line then remains, and the base text is lost too.
                builder.AppendFormatSafeLine("SpliceEvents: {0}", this.SpliceEvents.Log());
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Converts the inherited times first, then each splice event in place. A null list is
        /// skipped, but a null element throws a NullReferenceException from the loop.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            this.ConvertTimesToUTCBase();

            if (this.SpliceEvents != null)
            {
                foreach (var spevt in this.SpliceEvents)
                {
                    spevt.ConvertTimesToUTC();
                }
            }
        }
    }

    /// <summary>
    /// Production counts for one placement list, held as public fields. CountAsAssembledPcb is
    /// nullable, so null is distinct from false.
    /// </summary>
    [DataContract(Name="ProducedPanel", Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class ProducedPanel
    {
        [DataMember(Order=0)]
        public bool? CountAsAssembledPcb;

        [DataMember(Order=0)]
        public int CountOmitted;

        [DataMember(Order=0)]
        public int CountProduced;

        [DataMember(Order=0)]
        public string PlacementListName;

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[ProducedPanel]:");
                builder.AppendFormatSafeLine("CountAsAssembledPcb: {0}", this.CountAsAssembledPcb);
                builder.AppendFormatSafeLine("CountProduced: {0}", this.CountProduced);
                builder.AppendFormatSafeLine("CountOmitted: {0}", this.CountOmitted);
                builder.AppendFormatSafeLine("PlacementListName: {0}", this.PlacementListName);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// Reject counters are kept twice: as obsolete short fields and as int properties with the _Int
    /// suffix. All are DataMembers and start at -1 when built with new.
    /// FillNewPropertiesForOldMonService copies short values into the int set when only the short
    /// ones arrived.
    /// </summary>
    [DataContract(Name="RejectInfo", Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class RejectInfo
    {        
        /// <summary>
        /// The -1 initializers run only through constructors. A deserialized instance gets 0 for
        /// any member absent from the message, and FillNewPropertiesForOldMonService tests for
        /// exactly that 0.
        /// </summary>
        [DataMember(Order=0)]
        [Obsolete("Please use ComponentAbsenceAfterPick_Int instead")]
        public short ComponentAbsenceAfterPick = -1;

        [DataMember(Order=0)]
        [Obsolete("Please use ComponentAbsenceAfterPick_Int instead")]
        public short ComponentAbsenceBeforePlace = -1;

        [DataMember(Order=0)]
        [Obsolete("Please use ComponentMaterialDefect_Int instead")]
        public short ComponentMaterialDefect = -1;

        [DataMember(Order=0)]
        [Obsolete("Please use ComponentPresenceAfterPlace_Int instead")]
        public short ComponentPresenceAfterPlace = -1;

        [DataMember(Order=0)]
        [Obsolete("Please use DroppedError_Int instead")]
        public short DroppedError = -1;

        [DataMember(Order=0)]
        [Obsolete("Please use IdentError_Int instead")]
        public short IdentError = -1;

        [DataMember(Order=0)]
        [Obsolete("Please use PickupRetries_Int instead")]
        public short PickupRetries = -1;

        [DataMember(Order=0)]
        [Obsolete("Please use TreatmentError_Int instead")]
        public short TreatmentError = -1;

        /// <summary>
        /// The int counterparts of the short fields. ToString prints these values under the short
        /// names.
        /// </summary>
        [DataMember(Order=0)]
        public int ComponentAbsenceAfterPick_Int { get; set; } = -1;                       

        [DataMember(Order=0)]
        public int ComponentAbsenceBeforePlace_Int { get; set; } = -1;
            
        [DataMember(Order=0)]
        public int ComponentMaterialDefect_Int { get; set; } = -1;

        [DataMember(Order=0)]
        public int ComponentPresenceAfterPlace_Int { get; set; } = -1;

        [DataMember(Order=0)]
        public int DroppedError_Int { get; set; } = -1;

        [DataMember(Order=0)]
        public int IdentError_Int { get; set; } = -1;

        [DataMember(Order=0)]
        public int PickupRetries_Int { get; set; } = -1;

        [DataMember(Order=0)]
        public int TreatmentError_Int { get; set; } = -1;

        /// <summary>
        /// For each of the eight pairs, copies the short value into the int property when the int
        /// is 0 and the short is not. For example, ComponentAbsenceAfterPick = 3 with no _Int
        /// element gives ComponentAbsenceAfterPick_Int = 3, while an _Int already at 5 stays 5. An
        /// object made with new has -1 in both members, so nothing is copied. A genuine int count
        /// of 0 is overwritten by any nonzero short.
        /// </summary>
        public void FillNewPropertiesForOldMonService()
        {
            // The short widens implicitly to int, so every value, -1 included, carries over
            // unchanged and needs no range check.
            if (ComponentAbsenceAfterPick_Int == 0 && ComponentAbsenceAfterPick != 0)
            {
                ComponentAbsenceAfterPick_Int = ComponentAbsenceAfterPick;
            }

            if (ComponentAbsenceBeforePlace_Int == 0 && ComponentAbsenceBeforePlace != 0)
            {
                ComponentAbsenceBeforePlace_Int = ComponentAbsenceBeforePlace;
            }
            
            if (ComponentMaterialDefect_Int == 0 && ComponentMaterialDefect != 0)
            {
                ComponentMaterialDefect_Int = ComponentMaterialDefect;
            }
            
            if (ComponentPresenceAfterPlace_Int == 0 && ComponentPresenceAfterPlace != 0)
            {
                ComponentPresenceAfterPlace_Int = ComponentPresenceAfterPlace;
            }
            
            if (DroppedError_Int == 0 && DroppedError != 0)
            {
                DroppedError_Int = DroppedError;
            }
            
            if (IdentError_Int == 0 && IdentError != 0)
            {
                IdentError_Int = IdentError;
            }
            
            if (PickupRetries_Int == 0 && PickupRetries != 0)
            { 
                PickupRetries_Int = PickupRetries;
            }
            
            if (TreatmentError_Int == 0 && TreatmentError != 0)
            {
                TreatmentError_Int = TreatmentError;
            }
        }
       
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Prints only the _Int values, labeled with the short names; the obsolete short fields
            // do not appear in the output.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[RejectInfo]:");
                builder.AppendFormatSafeLine("ComponentAbsenceAfterPick: {0}", this.ComponentAbsenceAfterPick_Int);
                builder.AppendFormatSafeLine("ComponentAbsenceBeforePlace: {0}", this.ComponentAbsenceBeforePlace_Int);
                builder.AppendFormatSafeLine("ComponentMaterialDefect: {0}", this.ComponentMaterialDefect_Int);
                builder.AppendFormatSafeLine("TreatmentError: {0}", this.TreatmentError_Int);
                builder.AppendFormatSafeLine("DroppedError: {0}", this.DroppedError_Int);
                builder.AppendFormatSafeLine("ComponentPresenceAfterPlace: {0}", this.ComponentPresenceAfterPlace_Int);
                builder.AppendFormatSafeLine("IdentError: {0}", this.IdentError_Int);
                builder.AppendFormatSafeLine("PickupRetries: {0}", this.PickupRetries_Int);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// One reason behind a state change: a numeric id, an error number held as a string, and
    /// description texts keyed by string.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class StateChangeReason
    {
        [DataMember]
        public long AssistId { get; set; }

        [DataMember]
        public string ErrorNo { get; set; }

        /// <summary>
        /// No initializer, so it is null unless a sender or caller sets it. ToString then depends
        /// on Log accepting null, or it loses this line to the catch.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> DescriptionTranslations { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[StateChangeReason]:");
                builder.AppendFormatSafeLine("AssistId: {0}", this.AssistId);
                builder.AppendFormatSafeLine("ErrorNo: {0}", this.ErrorNo);
                builder.AppendFormatSafeLine("DescriptionTranslations: {0}", this.DescriptionTranslations.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// Timestamped group of StateChangeReason entries. PlocAvailabilityState holds a list of these
    /// and converts their times.
    /// </summary>
    [DataContract(Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class StateChangeTrigger
    {
        [DataMember(Order=0)]
        public DateTime TimeStamp { get; set; }

        [DataMember(Order=0)]
        public List<StateChangeReason> StateChangeReasons { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[StateChangeTrigger]:");
                builder.AppendFormatSafeLine("TimeStamp: {0}", this.TimeStamp);
                builder.AppendFormatSafeLine("StateChangeReasons: {0}", this.StateChangeReasons.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Converts only TimeStamp, using DateTime.ToUniversalTime like PlocAvailabilityState, so
        /// Unspecified values are treated as local time. The reasons hold no times.
        /// </summary>
        internal void ConvertTimesToUTC()
        {
            this.TimeStamp = this.TimeStamp.ToUniversalTime();
        }
    }
}

namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// Canceled-board event on top of MonitoringData: board identifier, station time and virtual
    /// lane, held as public fields.
    /// </summary>
    [DataContract(Name="BoardCanceledEventData", Namespace="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class BoardCanceledEventData : MonitoringData
    {
        [DataMember(Order=0)]
        public BoardIdentifier Identifier;

        [DataMember(Order=0)]
        public DateTime StationTime;

        [DataMember(Order=0)]
        public int VirtualLane;

        /// <summary>
        /// Not serialized. It returns the identifier's own flag, or false when Identifier is null,
        /// so callers need no null check of their own.
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                if(this.Identifier != null)
                {
                    return Identifier.ContainsBuggyReference;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[BoardCanceledEventData]:");
                builder.AppendFormatSafeLine("StationTime: {0}", this.StationTime);
                builder.AppendFormatSafeLine("Identifier: {0}", this.Identifier);
                builder.AppendFormatSafeLine("VirtualLane: {0}", this.VirtualLane);                
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Converts the inherited times with ConvertTimesToUTCBase, then StationTime with
        /// DateTimeHelper.ToUtc. Identifier and VirtualLane are not touched.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            this.ConvertTimesToUTCBase();
            this.StationTime = DateTimeHelper.ToUtc(this.StationTime);
        }
    }
}
