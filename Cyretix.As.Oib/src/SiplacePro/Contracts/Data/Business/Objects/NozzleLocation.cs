using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// <para>Represents the location of a particular nozzle on a nozzle changer.</para>
    /// </summary>
    [DataContract(
		Name = "NozzleLocation",
		Namespace = Constants.NamespaceUriData)]
	public class NozzleLocation : NonServerObjectBase {


        /// <summary>
        /// <para>States if the location is fix or can be changed by rule.</para>
        /// </summary>
        [DataMember]
        public bool Fixed { get; set; }

        /// <summary>
        /// <para>* Obsolete * Please use the new NozzleType_Long property instead.</para>
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new NozzleType_Long property instead.")]
        public Int32 NozzleType {
            get {
                // The cast runs unchecked, so an Int64 type outside the Int32 range wraps. For
                // example, 2147483648 reads as -2147483648.
                return (Int32)NozzleType_Long;
            }
            set {
                // The widening assignment is lossless, so setting the obsolete property stores
                // exactly the given value.
                NozzleType_Long = value;
            }
        }

        /// <summary>
        /// <para>Nozzle type of position.</para>
        /// </summary>
        [DataMember(Order=26)]
        public Int64 NozzleType_Long { get; set; }
        
        /// <summary>
        /// <para>Render this object in a human-readable manner.</para>
        /// </summary>
        public override string ToString() {
            // Only NozzleType_Long is logged, because the obsolete NozzleType is derived from it.
            var sFormattedValues = new System.Text.StringBuilder();
            
            // A failure is swallowed, and the partial text is returned.
            try {
                sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                sFormattedValues.AppendFormatSafe("Fixed: {0}, ", this.Fixed);
                // This shows the full 64-bit value, which may differ from what NozzleType reports.
                sFormattedValues.AppendFormatSafe("NozzleType_Long: {0}, ", this.NozzleType_Long);
            }
            catch {}
            // The result is never null.
            return sFormattedValues.ToString();
        }
    }
}
