/*
 * Data contract describing a tape feeder type as a serialisable set of values: fiducials, reserve
 * locations keyed by int, fixed reserves, a teaching tool Y offset and a base type identifier held
 * in two forms. ToString builds a one-line log text from the base type's text followed by each
 * field, leaving out the obsolete enum form.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TapeFeederType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TapeFeederType : IFeederType
    {
        [DataMember]
        public List<Fiducial> Fiducials { get; set; }
        [DataMember]
        public Dictionary<int, Point3d> ReserveLocations { get; set; }
        [DataMember]
        public List<TapeFixedReserve> TapeFixedReserves { get; set; }
        [DataMember]
        public double OffsetTrayTeachingToolY { get; set; }
        /// <summary>
        /// The obsolete enum BaseTypeID and BaseTypeID_Int are separate auto-properties; nothing
        /// here copies one into the other, so a caller must set whichever one the receiver reads.
        /// </summary>
        [DataMember, Obsolete]
        public ResourceIDs BaseTypeID { get; set; }
        [DataMember(Order = 16)]
        public int BaseTypeID_Int { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Any exception while appending is swallowed and the text built so far is returned, so
            // the log string can be cut short but no exception leaves this block.
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("Fiducials: {0}, ", (this.Fiducials).Log());
                builder.AppendFormatSafe("ReserveLocations: {0}, ", (this.ReserveLocations).Log());
                builder.AppendFormatSafe("TapeFixedReserves: {0}, ", (this.TapeFixedReserves).Log());
                builder.AppendFormatSafe("OffsetTrayTeachingToolY: {0}, ", this.OffsetTrayTeachingToolY);
                builder.AppendFormatSafe("BaseTypeID_Int: {0}, ", this.BaseTypeID_Int);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
