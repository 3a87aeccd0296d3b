/*
 * Data contracts for upstream monitoring messages. HeartBeatEventData and SpliceEventData extend
 * MonitoringData, adding connection states and a list of SpliceEvent records; ProducedPanel and
 * RejectInfo are plain counter records. Each ToString builds a multi-line log block under a
 * bracketed header and swallows any exception. The two event types also append base.ToString() to
 * include the inherited fields. Their ConvertTimesToUTC methods call ConvertTimesToUTCBase first
 * and then convert their own times.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Ois
{
    [Serializable]
    [DataContract(Name = "HeartBeatEventData", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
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
        /// Members without an explicit Order are written first, alphabetically, so with Order=1 the
        /// station list is serialized after the four connection members. Base-class members come
        /// before all of them.
        /// </summary>
        [DataMember(Order=1)]
        public List<Station> ConnectedStations { get; set; }

        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafeLine("[HeartBeatEventData]:");
                log.AppendFormatSafeLine("IsAdapterConnectedToMon: {0}, ", IsAdapterConnectedToMon);
                log.AppendFormatSafeLine("AdapterToMonStateChangeDetected: {0}, ", AdapterToMonStateChangeDetected);
                log.AppendFormatSafeLine("IsAdapterConnectedToCore: {0}, ", IsAdapterConnectedToCore);
                log.AppendFormatSafeLine("AdapterToCoreStateChangeDetected: {0}, ", AdapterToCoreStateChangeDetected);
                log.AppendFormatSafeLine(base.ToString());
            }
            catch (Exception)
            {
                // ignoring all errors (ToString() may be used in Log() functions
            }

            return log.ToString();
        }

        /// <summary>
        /// Declared new rather than override, so a call made through a MonitoringData-typed
        /// reference does not reach this method. After the base conversion, both detection
        /// timestamps are replaced with their ToUtc results.
        /// </summary>
        public new void ConvertTimesToUTC()
        {
            //base
            base.ConvertTimesToUTCBase();
            AdapterToMonStateChangeDetected = AdapterToMonStateChangeDetected.ToUtc();
            AdapterToCoreStateChangeDetected = AdapterToCoreStateChangeDetected.ToUtc();
        }
    }

    [Serializable]
    [DataContract(Name = "SpliceEventData", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class SpliceEventData : MonitoringData
    {
        [DataMember]
        public List<SpliceEvent> SpliceEvents {get; set;}

        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafeLine("[SpliceEventData]:");
                // Log() is an extension call on the list, so it is invoked even when SpliceEvents
                // is null. Whatever it returns or throws, the catch keeps ToString returning the
                // text built so far.
                log.AppendFormatSafeLine("SpliceEvents: {0}", SpliceEvents.Log());
                log.AppendFormatSafeLine(base.ToString());
            }
            catch (Exception)
            {
                // ignoring all errors (ToString() may be used in Log() functions
            }

            return log.ToString();
        }

        /// <summary>
        /// Also hides rather than overrides the inherited member. After the base conversion, each
        /// SpliceEvent converts its own SpliceTime in place.
        /// </summary>
        public new void ConvertTimesToUTC()
        {
            //base
            base.ConvertTimesToUTCBase();

            // A null list is skipped, so an event without splice data still converts its base
            // times. A null element inside the list would throw a NullReferenceException.
            if (SpliceEvents != null)
            {
                foreach (SpliceEvent evnt in SpliceEvents)
                {
                    evnt.ConvertTimesToUTC();
                }
            }
        }
    }

    [Serializable]
    [DataContract(Name = "ProducedPanel", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class ProducedPanel
    {

        /// <summary>
        /// All four members share Order 0, so DataContractSerializer writes them alphabetically:
        /// CountAsAssembledPcb, CountOmitted, CountProduced, PlacementListName. ToString prints
        /// them in a different order.
        /// </summary>
        [DataMember(Order = 0)]
        public bool? CountAsAssembledPcb;

        [DataMember(Order = 0)]
        public int CountOmitted;

        [DataMember(Order = 0)]
        public int CountProduced;

        [DataMember(Order = 0)]
        public string PlacementListName;

        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafeLine("[ProducedPanel]:");
                log.AppendFormatSafeLine("CountAsAssembledPcb: {0}", CountAsAssembledPcb);
                log.AppendFormatSafeLine("CountProduced: {0}", CountProduced);
                log.AppendFormatSafeLine("CountOmitted: {0}", CountOmitted);
                log.AppendFormatSafeLine("PlacementListName: {0}", PlacementListName);

            }
            catch (Exception)
            {
                // ignoring all errors (ToString() may be used in Log() functions
            }

            return log.ToString();
        }
    }

    [Serializable]
    [DataContract(Name = "RejectInfo", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class RejectInfo
    {
        /// <summary>
        /// Each counter starts at -1 only when the object is constructed in code.
        /// DataContractSerializer does not run field initializers when deserializing, so a counter
        /// absent from the incoming message reads as 0.
        /// </summary>
        [DataMember(Order = 0)]
        public short ComponentAbsenceAfterPick = -1;


        [DataMember(Order = 0)]
        public short ComponentAbsenceBeforePlace = -1;


        [DataMember(Order = 0)]
        public short ComponentMaterialDefect = -1;

        [DataMember(Order = 0)]
        public short ComponentPresenceAfterPlace = -1;

        [DataMember(Order = 0)]
        public short DroppedError = -1;

        [DataMember(Order = 0)]
        public short IdentError = -1;

        [DataMember(Order = 0)]
        public short PickupRetries = -1;

        [DataMember(Order = 0)]
        public short TreatmentError = -1;

        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafeLine("[RejectInfo]:");
                log.AppendFormatSafeLine("ComponentAbsenceAfterPick: {0}", ComponentAbsenceAfterPick);
                log.AppendFormatSafeLine("ComponentAbsenceBeforePlace: {0}", ComponentAbsenceBeforePlace);
                log.AppendFormatSafeLine("ComponentMaterialDefect: {0}", ComponentMaterialDefect);
                log.AppendFormatSafeLine("TreatmentError: {0}", TreatmentError);
                log.AppendFormatSafeLine("DroppedError: {0}", DroppedError);
                log.AppendFormatSafeLine("ComponentPresenceAfterPlace: {0}", ComponentPresenceAfterPlace);
                log.AppendFormatSafeLine("IdentError: {0}", IdentError);
                log.AppendFormatSafeLine("PickupRetries: {0}", PickupRetries);

            }
            catch (Exception)
            {
                // ignoring all errors (ToString() may be used in Log() functions
            }

            return log.ToString();
        }
    }
}
