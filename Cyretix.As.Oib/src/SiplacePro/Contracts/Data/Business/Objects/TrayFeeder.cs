/*
 * Data contract for a tray feeder: its carriers, an int tray feeder type, and a type value kept in
 * Type_Long with an obsolete int view Type. ToString also writes CarrierOffsetX and
 * CarrierOffsetY, which are not declared here and so are inherited from the base type IFeeder.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TrayFeeder", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TrayFeeder : IFeeder
    {
        [DataMember]
        public List<Carrier> Carriers { get; set; }

        [DataMember]
        public int TrayFeederType { get; set; }

        /// <summary>
        /// Type forwards to Type_Long, and reading casts the long down, so in the default unchecked
        /// context only the low 32 bits come back. On deserialisation Type_Long, at Order 26, is
        /// read after Type and its value wins.
        /// </summary>
        [DataMember, Obsolete("Please use the new Type_Long property instead.")]
        public int Type { get { return (int)this.Type_Long; } set { this.Type_Long = value; } }

        [DataMember(Order = 26)]
        public long Type_Long { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("Carriers: {0}, ", (this.Carriers).Log());
                builder.AppendFormatSafe("CarrierOffsetX: {0}, ", this.CarrierOffsetX);
                builder.AppendFormatSafe("CarrierOffsetY: {0}, ", this.CarrierOffsetY);
                builder.AppendFormatSafe("TrayFeederType: {0}, ", this.TrayFeederType);
                builder.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
