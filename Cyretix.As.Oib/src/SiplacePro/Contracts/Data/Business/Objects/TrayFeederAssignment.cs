/*
 * Data contract placing a tray feeder with X, Y and Z offsets and an orientation held as an
 * obsolete enum and as an int. ToString writes the offsets and Orientation_Int only.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TrayFeederAssignment", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TrayFeederAssignment : NonServerObjectBase
    {
        [DataMember]
        public double OffsetX { get; set; }
        [DataMember]
        public double OffsetY { get; set; }
        [DataMember]
        public double OffsetZ { get; set; }
        /// <summary>
        /// Orientation and Orientation_Int are separate auto-properties, so setting one does not
        /// change the other. Order 9 and Order 16 put them after the unordered offsets in the
        /// serialised data, with Orientation first.
        /// </summary>
        [DataMember(Order = 9), Obsolete]
        public Orientation90Degrees Orientation { get; set; }
        [DataMember(Order = 16)]
        public int Orientation_Int { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                builder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                builder.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
                builder.AppendFormatSafe("Orientation_Int: {0}, ", this.Orientation_Int);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
