using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// <para>Represents coordinate offsets as well as subtype settings for a nozzle changer.  Nozzle changers can have multiple subtypes within them and this is used by both the CapC and I.CPP operations to determine which nozzle changer subtypes the system can support.</para>
    /// </summary>
    [DataContract(
		Name = "NozzleChangerPosition",
		Namespace = Constants.NamespaceUriData)]
	public class NozzleChangerPosition : NonServerObjectBase {


        /// <summary>
        /// <para>SubID for the given nozzle changer type.</para>
        /// </summary>
        [DataMember]
        public Int32 SubID { get; set; }

        /// <summary>
        /// <para>Angle for the nozzle changer.</para>
        /// </summary>
        [DataMember]
        public double Angle { get; set; }

        /// <summary>
        /// <para>X axis offset for this position.</para>
        /// </summary>
        [DataMember]
        public Double OffsetX { get; set; }

        /// <summary>
        /// <para>Y axis offset for this position.</para>
        /// </summary>
        [DataMember]
        public Double OffsetY { get; set; }

        /// <summary>
        /// <para>Z axis offset for this position.</para>
        /// </summary>
        [DataMember]
        public Double OffsetZ { get; set; }
        
        /// <summary>
        /// <para>Render this object in a human-readable manner.</para>
        /// </summary>
        public override string ToString() {
            // Coordinates and angle are logged in declaration order after SubID.
            var sFormattedValues = new System.Text.StringBuilder();
            
            // A failing append is swallowed, and the later fields are omitted.
            try {
                sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                sFormattedValues.AppendFormatSafe("SubID: {0}, ", this.SubID);
                // Angle is a double formatted with the current culture, and no unit is added.
                sFormattedValues.AppendFormatSafe("Angle: {0}, ", this.Angle);
                sFormattedValues.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                sFormattedValues.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                // OffsetZ comes last, so any earlier failure drops it from the output.
                sFormattedValues.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
            }
            catch {}
            // This returns the text built so far, possibly empty.
            return sFormattedValues.ToString();
        }
	}
}
