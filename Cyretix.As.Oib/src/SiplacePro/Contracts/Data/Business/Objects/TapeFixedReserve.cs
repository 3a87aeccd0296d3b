/*
 * Data contract for a fixed reserve on a tape feeder: ID, fixed-component flag, cycle and head
 * wait times, X/Y/Z offsets, fiducials, a default pickup offset and a type reference. The type
 * reference is stored in TypeRef_Long, and the obsolete int TypeRef is only a view onto it.
 * ToString lists the base text and then every field except that view.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TapeFixedReserve", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TapeFixedReserve : NonServerObjectBase
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public bool ComponentIsFixed { get; set; }
        [DataMember]
        public int CycleTime { get; set; }
        [DataMember]
        public int HeadWaitTime { get; set; }
        [DataMember]
        public double OffsetX { get; set; }
        [DataMember]
        public double OffsetY { get; set; }
        [DataMember]
        public double OffsetZ { get; set; }
        [DataMember]
        public List<Fiducial> Fiducials { get; set; }
        [DataMember]
        public PickupOffset DefaultPickupOffset { get; set; }
        /// <summary>
        /// TypeRef reads and writes TypeRef_Long. The setter widens the int without loss, while the
        /// getter casts down, which in the default unchecked context keeps only the low 32 bits, so
        /// a TypeRef_Long of 4294967297 reads back as 1.
        /// </summary>
        [DataMember, Obsolete("Please use the new TypeRef_Long property instead.")]
        public int TypeRef { get { return (int)this.TypeRef_Long; } set { this.TypeRef_Long = value; } }
        /// <summary>
        /// The lowercase type member is independent of TypeRef and TypeRef_Long; nothing here ties
        /// them together.
        /// </summary>
        [DataMember]
        public int type { get; set; }
        /// <summary>
        /// DataContractSerializer reads unordered members first, alphabetically, and Order 26
        /// members after them. An incoming TypeRef_Long is therefore applied after TypeRef and its
        /// value is the one kept; if only TypeRef arrives, its value stays.
        /// </summary>
        [DataMember(Order = 26)]
        public long TypeRef_Long { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("ID: {0}, ", this.ID);
                builder.AppendFormatSafe("ComponentIsFixed: {0}, ", this.ComponentIsFixed);
                builder.AppendFormatSafe("CycleTime: {0}, ", this.CycleTime);
                builder.AppendFormatSafe("HeadWaitTime: {0}, ", this.HeadWaitTime);
                builder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                builder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                builder.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
                builder.AppendFormatSafe("Fiducials: {0}, ", (this.Fiducials).Log());
                builder.AppendFormatSafe("DefaultPickupOffset: {0}, ", this.DefaultPickupOffset);
                builder.AppendFormatSafe("TypeRef_Long: {0}, ", this.TypeRef_Long);
                builder.AppendFormatSafe("type: {0}, ", this.type);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
