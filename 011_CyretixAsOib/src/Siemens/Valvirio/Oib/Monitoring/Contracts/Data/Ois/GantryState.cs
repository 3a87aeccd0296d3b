/*
 * Data contract for one gantry's state report: board number, error reason, gantry number,
 * processing area, a station timestamp and the state as a plain int. Callers fill the public
 * fields, can call ConvertTimesToUTC to rewrite StationTime, and can use ToString to get a
 * multi-line text dump. The obsolete enum field sState stays in the contract with a default of
 * Undefined, but ToString does not print it.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// GantryState
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data", Name = "GantryState")]
    [Serializable]
    public class GantryState
    {
        /// <summary>
        /// Gets or sets GantryStateInt
        /// </summary>
        [DataMember(Order = 1)]
        public int GantryStateInt { get; set; }

        /// <summary>
        /// The board number.
        /// </summary>
        [DataMember(Order = 0)]
        public int BoardNumber;
        /// <summary>
        /// The error reason.
        /// </summary>
        [DataMember(Order = 0)]
        public short ErrorReason;
        /// <summary>
        /// The gantry number.
        /// </summary>
        [DataMember(Order = 0)]
        public byte GantryNumber;
        /// <summary>
        /// The processing area.
        /// </summary>
        [DataMember(Order = 0)]
        public byte ProcessingArea;
        /// <summary>
        /// The station time.
        /// </summary>
        [DataMember(Order = 0)]
        public System.DateTime StationTime;
        /// <summary>
        /// The state.
        /// </summary>
        [DataMember(Order = 0)]
        [System.Obsolete("Please use GantryStateInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.GantryEventType sState = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.GantryEventType.Undefined;

        /// <inheritdoc />
        public override string ToString()
        {
            // The builder is created before the try, so any text appended before a failure is
            // still returned.
            var resultingString = new StringBuilder();
            // The empty catch swallows any exception from the appends, so ToString never throws
            // and may return a partial dump.
            try
            {
                resultingString.AppendFormatSafeLine("[GantryState]:");
                resultingString.AppendFormatSafeLine("GantryNumber: {0}", this.GantryNumber);
                resultingString.AppendFormatSafeLine("ProcessingArea: {0}", this.ProcessingArea);
                // Only the int state is printed; the obsolete sState enum is left out of the dump.
                resultingString.AppendFormatSafeLine("GantryStateInt: {0}", this.GantryStateInt);
                resultingString.AppendFormatSafeLine("ErrorReason: {0}", this.ErrorReason);
                resultingString.AppendFormatSafeLine("BoardNumber: {0}", this.BoardNumber);
                resultingString.AppendFormatSafeLine("StationTime: {0}", this.StationTime);
            }
            catch
            {
            }

            return resultingString.ToString();
        }

        /// <summary>
        /// Method to convert the time off objects to utc
        /// </summary>
        public void ConvertTimesToUTC()
        {
            // Rewrites only StationTime, in place, with the value DateTimeHelper.ToUtc returns; no
            // other field in this class holds a time.
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}
