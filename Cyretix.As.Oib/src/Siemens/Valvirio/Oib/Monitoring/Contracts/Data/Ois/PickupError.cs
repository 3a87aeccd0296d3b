/*
 * PickupError records one pickup failure with its gantry, head, segment, nozzle, feeder and
 * station time, plus a track entry id kept both as a legacy int and as a long.
 * FillNewPropertiesForOldMonService copies the legacy id into the long, ContainsBuggyReference
 * flags an error when neither id is set, and ToString prints only the long.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois {
    using System;
    using System.Text;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

    /// <summary>
    /// PickupError:
    /// A pickup error of a gantry within a station.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "PickupError")]
    [System.SerializableAttribute()]
    public sealed class PickupError {
        #region Properties
        /// <summary>
        /// ClassificationInt is the only Order 2 member, so it is serialized after every Order 0
        /// and Order 1 member.
        /// </summary>
        [DataMember(Order = 2)]
        public int ClassificationInt { get; set; }

        [DataMember(Order = 0)]
        public int ErrorType;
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
        [Obsolete("Please use TrackEntryId_Long instead")]
        public int TrackEntryId;

        [DataMember(Order = 1)]
        public long TrackEntryId_Long { get; set; }

        [DataMember(Order = 1)]
        public string FeederId;

        /// <summary>Gets a value indicating whether it contains buggy reference.</summary>
        public bool ContainsBuggyReference => TrackEntryId == 0 && TrackEntryId_Long == 0;

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Fills the new properties for old mon service.
        /// </summary>
        public void FillNewPropertiesForOldMonService()
        {
            // Only an unset long is filled, and any nonzero int, negative values included, is
            // copied: TrackEntryId 42 with TrackEntryId_Long 0 gives 42, while an existing long of
            // 7 stays 7.
            if (TrackEntryId_Long == 0 && TrackEntryId != 0)
            {
                TrackEntryId_Long = TrackEntryId;
            }
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns>Formatted string</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafeLine("[PickupError]:");
                builder.AppendFormatSafeLine("ClassificationInt: {0}", ClassificationInt);
                builder.AppendFormatSafeLine("StationTime: {0}", StationTime);
                builder.AppendFormatSafeLine("Head: {0}", Head);
                builder.AppendFormatSafeLine("Segment: {0}", Segment);
                builder.AppendFormatSafeLine("Nozzle: {0}", Nozzle);
                builder.AppendFormatSafeLine("ErrorType: {0}", ErrorType);
                builder.AppendFormatSafeLine("Gantry: {0}", Gantry);
                // This prints the long under the TrackEntryId label, so an instance with only the
                // legacy int set shows 0 until FillNewPropertiesForOldMonService has run.
                builder.AppendFormatSafeLine("TrackEntryId: {0}", TrackEntryId_Long);
                builder.AppendFormatSafeLine("FeederId: {0}", FeederId);

            }
            catch { }
            return builder.ToString();
        }

        /// <summary>
        /// Converts all the times in the object to UTC.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            // StationTime is the only time field, so it is the only one converted.
            this.StationTime = this.StationTime.ToUtc();
        }

        #endregion Public Methods
    }
}
