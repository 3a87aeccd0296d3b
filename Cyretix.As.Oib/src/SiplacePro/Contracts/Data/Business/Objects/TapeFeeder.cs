/*
 * Data contract for a tape feeder. It stores its feeder kind in Type_Long and its tape reserves in
 * a dictionary keyed by TapeFixedReserve. The obsolete int Type property reads and writes
 * Type_Long. ToString prints the base text, the reserves and Type_Long.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    using System.Collections.Generic;

    // TapeFeeder
    [DataContract(Name = "TapeFeeder", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TapeFeeder : IFeeder {
        
        // Type_Long
        [DataMember(Order=26)]
        public long Type_Long { get; set; }
        
        // TapeReserves
        [DataMember]
        public Dictionary<TapeFixedReserve, TapeReserve> TapeReserves { get; set; }
        
        // Type
        [Obsolete("Please use the new Type_Long property instead.")]
        [DataMember]
        public int Type {
            get {
                // Narrows Type_Long to int. In the default unchecked context an out-of-range value
                // keeps its low 32 bits, so 4294967298 reads as 2.
                return ((int)(this.Type_Long));
            }
            set {
                // Widens the int into Type_Long. During DataContract deserialization Type, having
                // no Order, is read before Type_Long (Order 26), so a supplied Type_Long replaces
                // what this setter wrote.
                this.Type_Long = value;
            }
        }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            
            // Exceptions during formatting are swallowed and the partial text is returned.
            try
            {
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("TapeReserves: {0}, ", TapeReserves.Log());
                s.AppendFormatSafe("Type_Long: {0}, ", Type_Long);
            }
            catch { }
            
            return s.ToString();
        }
    }
}
