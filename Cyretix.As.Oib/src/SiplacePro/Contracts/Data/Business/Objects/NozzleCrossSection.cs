using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// <para>Defines the cross section for a Nozzle for integration in certain calculations.</para>
    /// </summary>
    [DataContract(
		Name = "NozzleCrossSection",
		Namespace = Constants.NamespaceUriData)]
	public class NozzleCrossSection : NonServerObjectBase {


        /// <summary>
        /// <para>Please use new Shape_Int attribute (DateObsolete = "07/15/2005 16:43:17")</para>
        /// </summary>
        [DataMember]
        [Obsolete]
        public NozzleCrossSectionShape Shape { get; set; }

        /// <summary>
        /// <para>Inner width of the cross section</para>
        /// </summary>
        [DataMember]
        public Double InnerWidth { get; set; }

        /// <summary>
        /// <para>Inner Length of the cross section</para>
        /// </summary>
        [DataMember]
        public Double InnerLength { get; set; }

        /// <summary>
        /// <para>Outter width of the cross section</para>
        /// </summary>
        [DataMember]
        public Double OuterWidth { get; set; }

        /// <summary>
        /// <para>Outter length of the cross section</para>
        /// </summary>
        [DataMember]
        public Double OuterLength { get; set; }

        /// <summary>
        /// <para>Propotion of inner x outer when they are round shape</para>
        /// </summary>
        [DataMember]
        public Int32 SeparationNumber { get; set; }


        /// <summary>
        /// <para>Shape of the cross section</para>
        /// </summary>
        [DataMember(Order=16)]
        public Int32 Shape_Int { get; set; }
        
        /// <summary>
        /// <para>Render this object in a human-readable manner.</para>
        /// </summary>
        public override string ToString() {
            // Shape_Int is logged in place of the obsolete Shape enum, and it appears first after
            // the base text.
            var sFormattedValues = new System.Text.StringBuilder();
            
            // Exceptions are swallowed, so the later dimensions are left out after a failure.
            try {
                sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                sFormattedValues.AppendFormatSafe("Shape_Int: {0}, ", this.Shape_Int);
                // The inner and outer sizes are logged as raw doubles, with no unit or ratio check
                // between them.
                sFormattedValues.AppendFormatSafe("InnerWidth: {0}, ", this.InnerWidth);
                sFormattedValues.AppendFormatSafe("InnerLength: {0}, ", this.InnerLength);
                sFormattedValues.AppendFormatSafe("OuterWidth: {0}, ", this.OuterWidth);
                sFormattedValues.AppendFormatSafe("OuterLength: {0}, ", this.OuterLength);
                // SeparationNumber is an Int32. The documented meaning applies to round shapes
                // only.
                sFormattedValues.AppendFormatSafe("SeparationNumber: {0}, ", this.SeparationNumber);
            }
            catch {}
            // This returns the text built so far.
            return sFormattedValues.ToString();
        }

        [DataMember]
        public bool HasTipCube { get; set; }

        [DataMember]
        public double OuterHeight { get; set; }
    }
}
