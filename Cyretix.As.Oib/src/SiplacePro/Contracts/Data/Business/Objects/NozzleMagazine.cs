using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// <para>Represents a nozzle magazine and its position on the nozzle changer.</para>
    /// </summary>
    [DataContract(
		Name = "NozzleMagazine",
		Namespace = Constants.NamespaceUriData)]
	public class NozzleMagazine : NonServerObjectBase {
        /// <summary>
        /// <para>* Obsolete * Please use the new Type_Long property instead. The id of the magazine type. The magazine type details can be obtained by calling Oi.Instance.MachineModel.NozzleMagazineTypes[NozzleMagazine.Type]</para>
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Type_Long property instead.")]
        public Int32 Type {
            get {
                // The cast runs unchecked, so a Type_Long beyond the Int32 range loses its high
                // bits when read through this property.
                return (Int32)Type_Long;
            }
            set {
                // The widening assignment keeps the value intact, so the obsolete and new
                // properties agree after a write here.
                Type_Long = value;
            }
        }
        
        /// <summary>
        /// <para>The id of the magazine type. The magazine type details can be obtained by calling Oi.Instance.MachineModel.NozzleMagazineTypes[NozzleMagazine.Type]</para>
        /// </summary>
        [DataMember]
        public Int64 Type_Long { get; set; }

        /// <summary>
        /// <para>Magazine position on the Nozzle Changer</para>
        /// </summary>
        [DataMember]
        public Int32 MagazineNumberOnStation { get; set; }
        
        /// <summary>
        /// <para>Render this object in a human-readable manner.</para>
        /// </summary>
        public override string ToString() {
            // The obsolete Type is not logged. Only the full Type_Long is.
            var sFormattedValues = new System.Text.StringBuilder();
            
            // Exceptions are swallowed, so MagazineNumberOnStation is dropped if the earlier
            // appends fail.
            try {
                sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                sFormattedValues.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
                // MagazineNumberOnStation is the position on the changer, and it matches the keys
                // used by the changer type's per-magazine dictionaries.
                sFormattedValues.AppendFormatSafe("MagazineNumberOnStation: {0}, ", this.MagazineNumberOnStation);
            }
            catch {}
            // This returns the text built so far.
            return sFormattedValues.ToString();
        }
    }
}
