using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    /// <summary>
    /// Data object indicating the gantry state for a defined processing area.
    /// Possible state transitions for one gantry in one processing area:
    /// - OK -> ERROR -> RESET -> OK
    /// - OK -> BLOCK -> RESET -> OK
    /// - (in case ERROR is happening while BLOCK)
    /// - OK -> ERROR -> BLOCK -> RESET -> OK
    /// - (in case ERROR is observed and BLOCK occured before reset)
    /// - OK -> BLOCK -> ERROR -> RESET -> OK
    /// </summary>
    [Serializable]
    [DataContract(Name = "GantryState",
        Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class GantryState
    {
        /// <summary>
        /// Gantry number (0,1,...)
        /// </summary>
        [DataMember(Order = 0)]
        public byte GantryNumber;

        /// <summary>
        /// Processing area (0 = outside, 1 = mefpa, 2 = bpf)
        /// </summary>
        [DataMember(Order = 0)]
        public byte ProcessingArea;

        /// <summary>
        /// Please use GantryStateInt instead
        /// Gantry state.
        /// 0 = OK
        /// 1 = BLOCK
        /// 2 = ERROR
        /// 4 = LIMIT
        /// 8 = UNKNOWN
        /// 16 = WAIT FOR DEADZONE
        /// 32 = WARNING
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use GantryStateInt instead")]
        public GantryEventType sState;

        /// <summary>
        /// Error reason
        /// </summary>
        [DataMember(Order = 0)]
        public Int16 ErrorReason;

        /// <summary>
        /// Board number
        /// </summary>
        [DataMember(Order = 0)]
        public int BoardNumber;

        /// <summary>
        /// time stamp (UTC time)
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime StationTime;

        /// <summary>
        /// Gantry state.
        /// 0 = OK
        /// 1 = BLOCK
        /// 2 = ERROR
        /// 4 = LIMIT
        /// 8 = UNKNOWN
        /// 16 = WAIT FOR DEADZONE
        /// 32 = WARNING
        /// </summary>
        [DataMember(Order = 1)]
        public int GantryStateInt { get; set; }

        /// <summary>
        /// Fill new properties for old monitoring service usage
        /// </summary>
        /// <remarks>
        /// It copies set properties from non deprecated (but already obsolete) members to the replacement members to be
        /// and copies it to fit the behaviour of the former contract.
        public void FillNewPropertiesForOldMonService()
        {
            // The copy only happens when the new field is 0. An OK state (0) in the legacy enum
            // therefore never needs copying, and a nonzero new value is never overwritten.
            if (GantryStateInt == 0 && sState != 0)
            {
                // The flag values listed above (1, 2, 4, ...) carry over numerically, so combined
                // flags such as 3 (BLOCK | ERROR) are kept as they are.
                GantryStateInt = (int)sState;
            }
        }

        /// <summary>
        /// The obsolete sState is not printed. Run the fill step first so GantryStateInt reflects
        /// legacy senders.
        /// </summary>
        public override string ToString()
        {
                StringBuilder sbLog = new StringBuilder();

                try
                {
                    sbLog.AppendFormatSafeLine("[GantryState]:");
                    sbLog.AppendFormatSafeLine("GantryNumber: {0}", GantryNumber);
                    sbLog.AppendFormatSafeLine("ProcessingArea: {0}", ProcessingArea);
                    sbLog.AppendFormatSafeLine("GantryStateInt: {0}", GantryStateInt);
                    sbLog.AppendFormatSafeLine("ErrorReason: {0}", ErrorReason);
                    sbLog.AppendFormatSafeLine("BoardNumber: {0}", BoardNumber);
                    // Uses the current culture's default DateTime format, so the log text differs
                    // between machines with different locales.
                    sbLog.AppendFormatSafeLine("StationTime: {0}", StationTime);
                }
                catch (Exception)
                {
                }

                return sbLog.ToString();
            
        }

        /// <summary>
        /// Call this once per record. Whether a second call shifts the time again depends on
        /// DateTimeHelper.ToUtc and the value's DateTimeKind.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}
