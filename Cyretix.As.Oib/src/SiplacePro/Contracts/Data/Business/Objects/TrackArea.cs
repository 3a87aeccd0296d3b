/*
 * Data contract for a span of feeder tracks from StartTrack to EndTrack. It holds load and block
 * flags, the feeder placed there, track width and length, and a species value in obsolete enum and
 * int forms. ToString writes the base text and every field except the obsolete enum, in its own
 * order with Feeder last.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TrackArea", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TrackArea : NonServerObjectBase
    {
        /// <summary>
        /// No check here that StartTrack is not greater than EndTrack.
        /// </summary>
        [DataMember]
        public int StartTrack { get; set; }
        [DataMember]
        public int EndTrack { get; set; }
        [DataMember]
        public bool Loaded { get; set; }
        [DataMember]
        public IFeeder Feeder { get; set; }
        [DataMember]
        public double TrackWidth { get; set; }
        [DataMember]
        public double TrackLength { get; set; }
        /// <summary>
        /// The obsolete Species enum and Species_Int are independent auto-properties, and only
        /// Species_Int is logged.
        /// </summary>
        [DataMember, Obsolete]
        public FeederSpecies Species { get; set; }
        /// <summary>
        /// Order 9 places Blocked after all unordered members and before Species_Int at Order 16 in
        /// the serialised data.
        /// </summary>
        [DataMember(Order = 9)]
        public bool Blocked { get; set; }
        [DataMember(Order = 16)]
        public int Species_Int { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("StartTrack: {0}, ", this.StartTrack);
                builder.AppendFormatSafe("EndTrack: {0}, ", this.EndTrack);
                builder.AppendFormatSafe("Loaded: {0}, ", this.Loaded);
                builder.AppendFormatSafe("TrackWidth: {0}, ", this.TrackWidth);
                builder.AppendFormatSafe("TrackLength: {0}, ", this.TrackLength);
                builder.AppendFormatSafe("Species_Int: {0}, ", this.Species_Int);
                builder.AppendFormatSafe("Blocked: {0}, ", this.Blocked);
                // Feeder is appended last, so its possibly long nested text ends the line.
                builder.AppendFormatSafe("Feeder: {0}, ", this.Feeder);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

}
