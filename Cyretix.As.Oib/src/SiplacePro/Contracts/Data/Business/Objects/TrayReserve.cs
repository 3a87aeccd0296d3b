/*
 * Data contract for one reserve on a tray: an ID, a type value in Type_Long with an obsolete int
 * view Type, X and Y offsets, and an angle. ToString writes every field except the obsolete view.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TrayReserve", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TrayReserve : IReserve
    {
        [DataMember]
        public int ID { get; set; }
        /// <summary>
        /// Type reads and writes Type_Long, and the getter's cast to int keeps only the low 32 bits
        /// in the default unchecked context, so 4294967297 reads as 1. During deserialisation Type,
        /// being unordered, is read before Type_Long at Order 26, so Type_Long's incoming value
        /// wins.
        /// </summary>
        [DataMember, Obsolete("Please use the new Type_Long property instead.")]
        public int Type { get { return (int)this.Type_Long; } set { this.Type_Long = value; } }
        [DataMember]
        public double OffsetX { get; set; }
        [DataMember]
        public double OffsetY { get; set; }
        [DataMember]
        public double Angle { get; set; }
        [DataMember(Order = 26)]
        public long Type_Long { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("ID: {0}, ", this.ID);
                builder.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
                builder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                builder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                builder.AppendFormatSafe("Angle: {0}, ", this.Angle);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
