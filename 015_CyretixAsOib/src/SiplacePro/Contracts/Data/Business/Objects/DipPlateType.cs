namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// Represents a DIP Plate Type.
    /// </summary>
    [DataContract(Name = "DipPlateType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class DipPlateType : NamedObjectBase
    {
        /// <summary>
        /// Gets or sets comments CR.
        /// </summary>
        /// <value>
        /// The comments_ cr.
        /// </value>
        [DataMember]
        [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// Gets or sets external links.
        /// </summary>
        /// <value>
        /// The external links.
        /// </value>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Gets or sets the species as int.
        /// </summary>
        [DataMember]
        public int Species_Int { get; set; }

        /// <summary>
        ///   Gets or sets multiple fixed depth dip plate.
        /// </summary>
        [DataMember]
        public MultipleFixedDepthDipPlate MultipleFixedDepthDipPlate { get; set; }

        /// <summary>
        ///   Gets or sets round dip plate.
        /// </summary>
        [DataMember]
        public RoundDipPlate RoundDipPlate { get; set; }

        /// <summary>
        /// Gets or sets automatically adjustable dip depth plate.
        /// </summary>
        [DataMember]
        public AutomaticallyAdjustableDipDepthPlate AutomaticallyAdjustableDipDepthPlate { get; set; }

        /// <summary>
        /// Gets or sets the comments CR_ long.
        /// </summary>
        /// <value>
        /// The comments_CR_ long.
        /// </value>
        [DataMember]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The dictionary and the list go through Log(). If either one is null, the append may
            // throw, and the catch then drops every field after that point.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // Only Comments_CR_Long is logged. The obsolete int-keyed Comments_CR is still
                // serialized but never printed.
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                sb.AppendFormatSafe("Species_Int: {0}, ", this.Species_Int);
                // The three plate variants are nested contracts and each prints its own ToString.
                // They are probably alternatives chosen by Species_Int, but this code does not
                // enforce that.
                sb.AppendFormatSafe("MultipleFixedDepthDipPlate: {0}, ", this.MultipleFixedDepthDipPlate);
                sb.AppendFormatSafe("RoundDipPlate: {0}, ", this.RoundDipPlate);
                sb.AppendFormatSafe("AutomaticallyAdjustableDipDepthPlate: {0}, ", this.AutomaticallyAdjustableDipDepthPlate);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
