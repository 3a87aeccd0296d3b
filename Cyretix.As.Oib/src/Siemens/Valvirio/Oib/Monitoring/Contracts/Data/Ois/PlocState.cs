using System;

using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    /// <summary>
    /// Data object indicating the conveyor state for a defined processing area.
    /// Possible state transitions for one conveyor in one processing area:
    /// - IDLE -> PROCESSING (board starts processing) -> IDLE
    /// - IDLE -> BUSY (load command) -> PROCESSING (handover) -> IDLE
    /// - IDLE -> BUSY (unload command) -> IDLE
    /// - IDLE -> PROCESSING (board starts processing) -> BUSY (unload command) -> IDLE
    /// - IDLE -> PROCESSING (board starts processing) -> BUSY (load and unload command) -> PROCESSING -> IDLE
    /// - IDLE -> BUSY (load command) -> IDLE
    /// </summary>
    [Serializable]
    [DataContract(Name = "PlocState",
        Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class PlocState
    {
        /// <summary>
        /// Name of the conveyor
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public ConveyorType Conveyor;

        /// <summary>
        /// processing area (0 = outside, 1 = mefpa, 2 = bpf)
        /// </summary>
        [DataMember(Order = 0)]
        public byte ProcessingArea;

        /// <summary>
        /// Use StationStateInt instead
        /// Conveyor state (0 = idle, 1 = proc, 2 = busy)
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use StationStateInt instead")]
        public StationStateType sState;

        /// <summary>
        /// time stamp (UTC time)
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime StationTime;

        /// <summary>
        /// Use SequenceIdentifier instead!
        /// Contains the line sequence number on which act field is currently defined (output GANTRY_DATA:
        /// GANTRY_DATA[xx].uSNr).
        /// lIdSequence = 0 : empty, board not yet loaded
        /// lIdSequence > 0 : sequence number starting with 1
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use SequenceIdentifier instead")]
        public int lIdSequence;

        /// <summary>
        /// Name of the conveyor
        /// </summary>
        [DataMember(Order = 1)]
        public int ConveyorInt { get; set; }

        /// <summary>
        /// Conveyor state (0 = idle, 1 = proc, 2 = busy)
        /// </summary>
        [DataMember(Order = 1)]
        public int StationStateInt { get; set; }

        /// <summary>
        /// Contains the line sequence number on which act field is currently defined (output GANTRY_DATA:
        /// GANTRY_DATA[xx].uSNr).
        /// lIdSequence = 0 : empty, board not yet loaded
        /// lIdSequence > 0 : sequence number starting with 1
        /// </summary>
        [DataMember(Order = 2)]
        public long SequenceIdentifier { get; set; }

        /// <summary>
        /// Fill new properties for old monitoring service usage
        /// </summary>
        /// <remarks>
        /// It copies set properties from non deprecated (but already obsolete) members to the replacement members to be
        /// and copies it to fit the behaviour of the former contract.
        public void FillNewPropertiesForOldMonService()
        {
            // If the long prop isn't set but lIdSequence is
            if (SequenceIdentifier == 0 && lIdSequence != 0)
            {
                // Implicit int-to-long widening. A sequence of 0 means no board is loaded, so it
                // is correctly left unset.
                SequenceIdentifier = lIdSequence;
            }

            // ConveyorInt takes the ConveyorType numeric value. Any renumbering of that enum
            // changes what old clients appear to send.
            if (ConveyorInt == 0 && Conveyor != 0)
            {
                ConveyorInt = (int)Conveyor;
            }

            // The idle state is 0, so an idle legacy record leaves StationStateInt at 0, which is
            // the same meaning.
            if (StationStateInt == 0 && sState != 0)
            {
                StationStateInt = (int)sState;
            }
        }

        /// <summary>
        /// Unlike the other records, this logs both the obsolete lIdSequence and
        /// SequenceIdentifier, so any mismatch between them shows in the log.
        /// </summary>
        public override string ToString()
        {
                StringBuilder sbLog = new StringBuilder();

                try
                {
                    sbLog.AppendFormatSafeLine("[PlocState]:");
                    sbLog.AppendFormatSafeLine("ConveyorInt: {0}", ConveyorInt);
                    sbLog.AppendFormatSafeLine("ProcessingArea: {0}", ProcessingArea);
                    sbLog.AppendFormatSafeLine("StationStateInt: {0}", StationStateInt);
                    sbLog.AppendFormatSafeLine("lIdSequence: {0}", lIdSequence);
                    sbLog.AppendFormatSafeLine("SequenceIdentifier: {0}", SequenceIdentifier);
                    sbLog.AppendFormatSafeLine("StationTime: {0}", StationTime);

                }
                catch (Exception)
                {
                }

                return sbLog.ToString();
            
        }

        /// <summary>
        /// Only StationTime is converted. Add any new DateTime member here too, or it stays in
        /// local time.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}
