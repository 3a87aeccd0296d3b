using System;
using System.Text;

using System.Runtime.Serialization;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    /// <summary>
    /// Contains generic information about a station event.
    /// </summary>
    [Serializable]
    [DataContract(Name = "StationEvent",
        Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public sealed class StationEvent
    {
        /// <summary>
        /// Use ConveyorInt instead
        /// Enum that determines on which conveyor the event happened.
        /// If the event happened in the station and not specifically for one conveyor the type will be None.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public ConveyorType Conveyor;

        /// <summary>
        /// Processing area (0 = outside, 1 = mefpa, 2 = bpf).
        /// </summary>
        [DataMember(Order = 0)]
        public byte ProcessingArea;

        /// <summary>
        /// Use StationEventTypeInt instead
        /// Enum that categorizes the occurred event.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use StationEventTypeInt instead")]
        public StationEventType StationEventType;

        /// <summary>
        /// Please use ProcessingModeInt instead
        /// Enum that describes the processing mode of the contributing area.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ProcessingModeInt instead")]
        public ProcessingModeType ProcessingMode;

        /// <summary>
        /// Use SubConveyorInt instead
        /// Enum that determines on which (sub-)conveyor the event happened.
        /// If the event happened in the station and not specifically for one conveyor the type will be None.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use SubConveyorInt instead")]
        public SubConveyorType SubConveyor;

        /// <summary>
        ///  Time stamp (UTC Time) indicating when the event occurred.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime StationTime;

        /// <summary>
        /// BoardNumber
        /// </summary>
        [DataMember(Order = 0)]
        public int BoardNumber;

        /// <summary>
        /// Enum that determines on which conveyor the event happened.
        /// If the event happened in the station and not specifically for one conveyor the type will be None.
        /// </summary>
        [DataMember(Order = 1)]
        public int ConveyorInt;

        /// <summary>
        /// Enum that determines on which (sub-)conveyor the event happened.
        /// If the event happened in the station and not specifically for one conveyor the type will be None.
        /// </summary>
        [DataMember(Order = 1)]
        public int SubConveyorInt;

        /// <summary>
        /// Enum that describes the processing mode of the contributing area.
        /// </summary>
        [DataMember(Order = 1)]
        public int ProcessingModeInt;

        /// <summary>
        /// Enum that categorizes the occurred event.
        /// </summary>
        [DataMember(Order = 1)]
        public int StationEventTypeInt;


        /// <summary>
        /// Fill new properties for old monitoring service usage
        /// </summary>
        /// <remarks>
        /// It copies set properties from non deprecated (but already obsolete) members to the replacement members to be
        /// and copies it to fit the behaviour of the former contract.
        public void FillNewPropertiesForOldMonService()
        {
            // Each pair below follows the same rule: the legacy enum fills the new int only when
            // the int is still 0.
            if (ProcessingModeInt == 0 && ProcessingMode != 0)
            {
                ProcessingModeInt = (int)ProcessingMode;
            }

            // A station-wide event uses None for the conveyor. If None is 0, the new field stays 0
            // for it as well.
            if (ConveyorInt == 0 && Conveyor != 0)
            {
                ConveyorInt = (int) Conveyor;
            }

            if (SubConveyorInt == 0 && SubConveyor != 0)
            {
                SubConveyorInt = (int) SubConveyor;
            }

            // StationEventTypeInt keeps the StationEventType numeric values, so consumers can
            // compare it against that enum.
            if (StationEventTypeInt == 0 && StationEventType != 0)
            {
                StationEventTypeInt = (int) StationEventType;
            }
        }

        /// <summary>
        /// Logs only the replacement ints and the raw StationTime. The obsolete enum fields are not
        /// included.
        /// </summary>
        public override string ToString()
        {
                StringBuilder sbLog = new StringBuilder();

                try
                {
                    sbLog.AppendFormatSafeLine("[StationEvent]:");
                    sbLog.AppendFormatSafeLine("StationTime: {0}", StationTime);
                    sbLog.AppendFormatSafeLine("BoardNumber: {0}", BoardNumber);
                    sbLog.AppendFormatSafeLine("ConveyorInt: {0}", ConveyorInt);
                    sbLog.AppendFormatSafeLine("StationEventTypeInt: {0}", StationEventTypeInt);
                    sbLog.AppendFormatSafeLine("ProcessingArea: {0}", ProcessingArea);
                    sbLog.AppendFormatSafeLine("ProcessingModeInt: {0}", ProcessingModeInt);
                    sbLog.AppendFormatSafeLine("SubConveyorInt: {0}", SubConveyorInt);
                }
                catch (Exception)
                {
                }

                return sbLog.ToString();
            
        }

        public void ConvertTimesToUTC()
        {
            // DateTimeHelper.ToUtc decides how Unspecified times are treated. Call this once per
            // record.
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}
