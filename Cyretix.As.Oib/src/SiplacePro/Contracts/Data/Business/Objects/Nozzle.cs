using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// <para>Obsolete.  Please use the attribute MountedNozzle in the equipment object.</para>
    /// </summary>
    [DataContract(
		Name = "Nozzle",
		Namespace = Constants.NamespaceUriData)]
	public class Nozzle : NonServerObjectBase {
        /// <summary>
        /// <para>* Obsolete * Please use the new Type_Long property instead.</para>
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Type_Long property instead.")]
        public Int32 Type {
            get {
                // The cast runs unchecked by default, so a Type_Long outside the Int32 range comes
                // back with its high bits dropped. For example, 4294967297 reads as 1.
                return (Int32)Type_Long;
            }
            set {
                // The Int32 widens to Int64 without loss, so writing through the obsolete property
                // never changes the value.
                Type_Long = value;
            }
        }
        
        /// <summary>
        /// <para>Nozzle type</para>
        /// </summary>
        [DataMember(Order=26)]
        public Int64 Type_Long { get; set; }
        
        /// <summary>
        /// <para>Render this object in a human-readable manner.</para>
        /// </summary>
        public override string ToString() {
            // Only Type_Long is logged. The obsolete Type is derived from it and would show the
            // same value, or a truncated one.
            var sFormattedValues = new System.Text.StringBuilder();
            
            // An exception here is swallowed, and the partial text is returned.
            try {
                sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                sFormattedValues.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
            }
            catch {}
            return sFormattedValues.ToString();
        }
    }
}
