namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// The ElectricalVerificationHandling class.
    /// </summary>
    [DataContract(Name = "ElectricalVerificationHandling", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ElectricalVerificationHandling : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether verify periodically.
        /// </summary>
        [DataMember]
        public bool VerifyPeriodically { get; set; }

        /// <summary>
        /// Gets or sets a verification period.
        /// </summary>
        [DataMember]
        public int VerificationPeriod { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether verify sequential.
        /// </summary>
        [DataMember]
        public bool VerifySequential { get; set; }

        /// <summary>
        /// Gets or sets verification sequence.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new VerificationSequence_Long property instead.")]
        public List<KeyValuePair<int, int>> VerificationSequence { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether discard gray zone components.
        /// </summary>
        [DataMember]
        public bool DiscardGrayZoneComponents { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether dispose gray zone components in reject bin.
        /// </summary>
        [DataMember]
        public bool DisposeGrayZoneComponentsInRejectBin { get; set; }

        /// <summary>
        /// Gets or sets the verification sequence_ long.
        /// </summary>
        /// <value>
        /// The verification sequence_ long.
        /// </value>
        [DataMember(Order = 26)]
        public List<KeyValuePair<long, int>> VerificationSequence_Long { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // VerificationPeriod is logged regardless of VerifyPeriodically, so read it together
            // with that flag.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("VerifyPeriodically: {0}, ", this.VerifyPeriodically);
                sb.AppendFormatSafe("VerificationPeriod: {0}, ", this.VerificationPeriod);
                sb.AppendFormatSafe("VerifySequential: {0}, ", this.VerifySequential);
                // This list is passed directly rather than through Log(), so the log probably
                // shows the collection type name rather than its entries.
                sb.AppendFormatSafe("VerificationSequence_Long: {0}, ", this.VerificationSequence_Long);
                sb.AppendFormatSafe("DiscardGrayZoneComponents: {0}, ", this.DiscardGrayZoneComponents);
                // The two gray-zone flags are independent booleans. This code does not enforce any
                // relation between them.
                sb.AppendFormatSafe("DisposeGrayZoneComponentsInRejectBin: {0}, ", this.DisposeGrayZoneComponentsInRejectBin);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
