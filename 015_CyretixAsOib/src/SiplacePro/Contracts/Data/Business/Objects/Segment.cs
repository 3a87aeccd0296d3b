namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines the segment information.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "Segment", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Segment : NonServerObjectBase
    {
        /// <summary>Defines the position of the segment within the line.</summary>
        [DataMember]
        public int SegmentPosition { get; set; }

        /// <summary>Defines the nozzle type used in the segment.</summary>
        /// <remarks>This is obsolete please use the new NozzleType_Long property instead.</remarks>
        [DataMember]
        [Obsolete("Please use the new NozzleType_Long property instead.")]
        public int NozzleType
        {
            // NozzleType is a view of NozzleType_Long. On deserialization the unordered int member
            // is set first, and NozzleType_Long (Order 26) then overwrites it.
            get
            {
                // The unchecked narrowing wraps values outside the int range. For example,
                // 4294967298 reads as 2.
                return (int)NozzleType_Long;
            }

            set
            {
                // Widening from int to long never loses data.
                NozzleType_Long = value;
            }
        }

        /// <summary>Defines information about the segment as enumerated by <see cref="SegmentInfo"/>.</summary>
        /// <remarks>
        /// The property should be removed by 2014 - when customer will be stopping to use SIPLACE <= 8.0
        /// and will switch to 9.0.
        /// </remarks>
        [DataMember]
        [Obsolete]
        public SegmentInfo SegmentInfo { get; set; }

        /// <summary>Defines the position of the segment within the line.</summary>
        [DataMember(Order = 2)]
        public int SegmentIndex { get; set; }

        /// <summary>Defines information about the segment as enumerated by <see cref="SegmentInfo"/>.</summary>
        /// <remarks>
        /// The property should be removed by 2014 - when customer will be stopping to use SIPLACE <= 8.0
        /// and will switch to 9.0.
        /// </remarks>
        [DataMember(Order = 16)]
        public int SegmentInfo_Int { get; set; }

        /// <summary>Defines the nozzle type used in the segment.</summary>
        [DataMember(Order = 26)]
        public long NozzleType_Long { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any failure while the summary is built is swallowed, and the partial text is
            // returned.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The summary shows SegmentIndex (Order 2) but not SegmentPosition, although both
                // carry the segment's place in the line.
                builder.AppendFormatSafe("SegmentIndex: {0}, ", SegmentIndex);
                // Only the long nozzle type is logged, because the int property is derived from
                // it.
                builder.AppendFormatSafe("NozzleType_Long: {0}, ", NozzleType_Long);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
