namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// The DipCapabilities class.
    /// </summary>
    [DataContract(Name = "DipCapabilities", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class DipCapabilities : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets supported plate species.
        /// </summary>
        [DataMember]
        public int SupportedPlateSpecies { get; set; }

        /// <summary>
        /// Gets or sets a maximum cavity depth count.
        /// </summary>
        [DataMember(Order = 26)]
        public int MaximumCavityDepthCount { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                // The base text goes first, so inherited fields appear before this type's own
                // values in every log line.
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // The value is printed as a raw int, with no mapping to plate species names.
                sb.AppendFormatSafe("SupportedPlateSpecies: {0}, ", this.SupportedPlateSpecies);
                // Both fields are plain ints, so the log shows 0 for a value that was never set.
                sb.AppendFormatSafe("MaximumCavityDepthCount: {0}, ", this.MaximumCavityDepthCount);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
