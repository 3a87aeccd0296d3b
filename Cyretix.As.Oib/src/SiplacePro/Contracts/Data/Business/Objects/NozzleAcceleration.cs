using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// <para>Represents acceleration values for a nozzle in monitor and/or production mode.  All values are percentages of the machine maximum.</para>
    /// </summary>
    [DataContract(
		Name = "NozzleAcceleration",
		Namespace = Constants.NamespaceUriData)]
	public class NozzleAcceleration : NonServerObjectBase {


        /// <summary>
        /// <para>X axis acceleration percentage</para>
        /// </summary>
        [DataMember]
        public double ReducedXAccel { get; set; }

        /// <summary>
        /// <para>Z axis up acceleration percentage.</para>
        /// </summary>
        [DataMember]
        public double ReducedZAccelUp { get; set; }

        /// <summary>
        /// <para>Z axis down acceleration percentage.</para>
        /// </summary>
        [DataMember]
        public double ReducedZAccelDown { get; set; }

        /// <summary>
        /// <para>DPD acceleration percentage.</para>
        /// </summary>
        [DataMember]
        public double ReducedDPDAccel { get; set; }

        /// <summary>
        /// <para>Star rotation acceleration percentage.</para>
        /// </summary>
        [DataMember]
        public double ReducedStarAccel { get; set; }

        /// <summary>
        /// <para>Y axis acceleration percentage.</para>
        /// </summary>
        [DataMember]
        public double ReducedYAccel { get; set; }
        
        /// <summary>
        /// <para>Render this object in a human-readable manner.</para>
        /// </summary>
        public override string ToString() {
            // The six percentages are written in declaration order so log lines line up.
            var sFormattedValues = new System.Text.StringBuilder();
            
            // A failure in any append is swallowed. Fields after the failing one are left out, and
            // the partial text is returned.
            try {
                sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                // The doubles are formatted through {0}, so the decimal separator and precision
                // follow the current culture's default formatting.
                sFormattedValues.AppendFormatSafe("ReducedXAccel: {0}, ", this.ReducedXAccel);
                sFormattedValues.AppendFormatSafe("ReducedZAccelUp: {0}, ", this.ReducedZAccelUp);
                sFormattedValues.AppendFormatSafe("ReducedZAccelDown: {0}, ", this.ReducedZAccelDown);
                sFormattedValues.AppendFormatSafe("ReducedDPDAccel: {0}, ", this.ReducedDPDAccel);
                sFormattedValues.AppendFormatSafe("ReducedStarAccel: {0}, ", this.ReducedStarAccel);
                sFormattedValues.AppendFormatSafe("ReducedYAccel: {0}, ", this.ReducedYAccel);
            }
            catch {}
            // The result is never null. At worst it is empty.
            return sFormattedValues.ToString();
        }
    }
}
