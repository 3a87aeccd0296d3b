/*
 * Pairs a nozzle type with a segment number and a sequence order, three plain ints in a data
 * contract with no base class. Lists of these live in LocationPcbCycle.NozzleOnSegments.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Friendships;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    

    [DataContract(Name = "NozzleOnSegment", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class NozzleOnSegment
    {
        /// <summary>
        /// Nothing validates these ints, so an unset or missing member is 0 after construction or
        /// deserialization.
        /// </summary>
        [DataMember]
        public int NozzleType { get; set; }
        [DataMember]
        public int SegmentNumber { get; set; }
        /// <summary>
        /// This SequenceOrder is separate from LocationPcbCycle.SequenceOrder; nothing here links
        /// the two.
        /// </summary>
        [DataMember]
        public int SequenceOrder { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Any exception from AppendFormatSafe is swallowed, and the text built before it is
            // returned.
            try
            {
                // base.ToString() is object.ToString() here, so each summary begins with the full
                // type name, e.g.
                // "Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleOnSegment, ".
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("NozzleType: {0}, ", NozzleType);
                sb.AppendFormatSafe("SegmentNumber: {0}, ", SegmentNumber);
                sb.AppendFormatSafe("SequenceOrder: {0}, ", SequenceOrder);
            }
            catch { }
            return sb.ToString();
        }
    }
}
