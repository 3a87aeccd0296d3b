using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// <para>Represents specifications for a nozzle changer configuration on a placement machine.  This will be replaced by the equipment model in the future.</para>
    /// </summary>
    [DataContract(
		Name = "NozzleChanger",
		Namespace = Constants.NamespaceUriData)]
	public class NozzleChanger : NonServerObjectBase {


        /// <summary>
        /// <para>Obsolete.  Please see AdjustableNozzleMagazines or StaticNozzleChanger.</para>
        /// </summary>
        [DataMember]
        public Double OffsetX { get; set; }

        /// <summary>
        /// <para>Obsolete.  Please see AdjustableNozzleMagazines or StaticNozzleChanger.</para>
        /// </summary>
        [DataMember]
        public Double OffsetY { get; set; }

        /// <summary>
        /// <para>Obsolete.  Please see AdjustableNozzleMagazines or StaticNozzleChanger.</para>
        /// </summary>
        [DataMember]
        public List<AdjustableNozzleMagazine> AdjustableNozzleMagazines { get; set; }

        /// <summary>
        /// <para>Obsolete.  Please see AdjustableNozzleMagazines or StaticNozzleChanger.</para>
        /// </summary>
        [DataMember]
        public bool NozzlePerReceptacle { get; set; }

        /// <summary>
        /// <para>Static nozzle changer definition, include all magazines, box offsets and center offsets.</para>
        /// </summary>
        [DataMember]
        public Int32 StaticNozzleChanger { get; set; }

        /// <summary>
        /// <para>Indicates if the nozzle changer is frozen for current placement limitations.</para>
        /// </summary>
        [DataMember(Order=5)]
        public bool Frozen { get; set; }

        /// <summary>
        /// <para>Render this object in a human-readable manner.</para>
        /// </summary>
        public override string ToString() {
            // OffsetX, OffsetY and StaticNozzleChanger are serialized but left out of this text.
            var sFormattedValues = new System.Text.StringBuilder();
            
            // Exceptions are swallowed, so a failure while logging the magazine list drops the
            // later fields.
            try {
                sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                sFormattedValues.AppendFormatSafe("AdjustableNozzleMagazines: {0}, ", this.AdjustableNozzleMagazines.Log());
                // Booleans are written as True or False.
                sFormattedValues.AppendFormatSafe("NozzlePerReceptacle: {0}, ", this.NozzlePerReceptacle);
                // Frozen is written last, so any failure earlier in the block drops it from the
                // output.
                sFormattedValues.AppendFormatSafe("Frozen: {0}, ", this.Frozen);
            }
            catch {}
            // The result is never null, but it may be partial.
            return sFormattedValues.ToString();
        }
    }
}
