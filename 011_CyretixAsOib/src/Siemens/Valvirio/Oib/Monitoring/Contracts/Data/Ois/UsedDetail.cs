/*
 * Data contract that holds usage figures for a track entry: access and reject counts, the track
 * entry id, the feeder id, placed components and extended reject info. The DataMember orders group
 * the fields for serialization. The four Order 0 fields go first, then TrackEmpty, then FeederId,
 * and last ExtendedRejects and PlacedComponents. ContainsBuggyReference is computed from
 * TrackEntryId and carries no DataMember, so it is not serialized. ToString builds a text dump and
 * never throws.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    using System.Runtime.Serialization;
    using System;
    using System.Runtime;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// UsedDetail
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data", Name = "UsedDetail")]
    [Serializable]
    public sealed class UsedDetail
    {
        /// <summary>
        /// Gets a value indicating whether ContainsBuggyReference
        /// </summary>
        public bool ContainsBuggyReference => this.TrackEntryId == 0;

        /// <summary>
        /// The access total.
        /// </summary>
        [DataMember(Order = 0)]
        public short AccessTotal;
        /// <summary>
        /// The extended rejects.
        /// </summary>
        [DataMember(Order = 3)]
        public Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.RejectInfo ExtendedRejects;
        /// <summary>
        /// The feeder id.
        /// </summary>
        [DataMember(Order = 2)]
        public string FeederId;
        /// <summary>
        /// The reject ident.
        /// </summary>
        [DataMember(Order = 0)]
        public short RejectIdent;
        /// <summary>
        /// The reject vacuum.
        /// </summary>
        [DataMember(Order = 0)]
        public short RejectVacuum;
        /// <summary>
        /// The track empty.
        /// </summary>
        [DataMember(Order = 1)]
        public short TrackEmpty;
        /// <summary>
        /// The track entry id.
        /// </summary>
        [DataMember(Order = 0)]
        public int TrackEntryId;

        /// <inheritdoc />
        public override string ToString()
        {
            // Built before the try, so text appended before any failure is still returned.
            var resultingString = new StringBuilder();

            // The empty catch swallows exceptions, so a failing append only cuts the dump short
            // instead of throwing.
            try
            {
                resultingString.AppendFormatSafeLine("[UsedDetail]:");
                resultingString.AppendFormatSafeLine("AccessTotal: {0}", this.AccessTotal);
                resultingString.AppendFormatSafeLine("RejectIdent: {0}", this.RejectIdent);
                resultingString.AppendFormatSafeLine("RejectVacuum: {0}", this.RejectVacuum);
                // A TrackEntryId of 0 is the case that ContainsBuggyReference reports as true.
                resultingString.AppendFormatSafeLine("TrackEntryId: {0}", this.TrackEntryId);
                resultingString.AppendFormatSafeLine("TrackEmpty: {0}", this.TrackEmpty);
                resultingString.AppendFormatSafeLine("FeederId: {0}", this.FeederId);
                // PlacedComponents starts at -1 from its field initializer, so the dump shows -1
                // unless another value was assigned.
                resultingString.AppendFormatSafeLine("PlacedComponents: {0}", this.PlacedComponents);
                resultingString.AppendFormatSafeLine("ExtendedRejects: {0}", this.ExtendedRejects);
            }
            catch
            {
            }

            return resultingString.ToString();
        }

        /// <summary>
        /// The placed components.
        /// </summary>
        [DataMember(Order = 3)]
        public short PlacedComponents = -1;
    }
}
