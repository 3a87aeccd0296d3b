/*
 * Data contract for a station state report: conveyor and station state as plain ints, a sequence
 * number, the processing area and a station timestamp. The obsolete enum fields Conveyor and
 * sState keep their defaults of Undefined and STATE_INVALID unless they are set, and ToString
 * prints their int replacements instead. ConvertTimesToUTC changes StationTime in place, and
 * ToString builds a multi-line text dump that does not throw.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

    /// <summary>
    /// PlocState
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data", Name = "PlocState")]
    [Serializable]
    public class PlocState
    {
        /// <summary>
        /// Gets or sets ConveyorInt
        /// </summary>
        [DataMember(Order = 1)]
        public int ConveyorInt { get; set; }

        /// <summary>
        /// Gets or sets StationStateInt
        /// </summary>
        [DataMember(Order = 1)]
        public int StationStateInt { get; set; }

        /// <summary>
        /// The conveyor.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.ConveyorType Conveyor = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.ConveyorType.Undefined;
        /// <summary>
        /// The l id sequence.
        /// </summary>
        [DataMember(Order = 0)]
        public int lIdSequence;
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
        [Obsolete("Please use StationStateInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StationStateType sState = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StationStateType.STATE_INVALID;

        /// <inheritdoc />
        public override string ToString()
        {
            // Created outside the try so that the partial text survives an exception and is still
            // returned.
            var resultingString = new StringBuilder();

            // Any exception thrown while appending is swallowed by the empty catch, and the lines
            // written so far are kept.
            try
            {
                resultingString.AppendFormatSafeLine("[PlocState]:");
                // The dump prints ConveyorInt and StationStateInt rather than the obsolete enum
                // fields. Those enum fields can disagree with the ints, because nothing in this
                // class keeps them in step.
                resultingString.AppendFormatSafeLine("ConveyorInt: {0}", this.ConveyorInt);
                resultingString.AppendFormatSafeLine("ProcessingArea: {0}", this.ProcessingArea);
                resultingString.AppendFormatSafeLine("StationStateInt: {0}", this.StationStateInt);
                resultingString.AppendFormatSafeLine("lIdSequence: {0}", this.lIdSequence);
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
            // Only StationTime is converted; the result of DateTimeHelper.ToUtc replaces the field
            // on this instance.
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}
