namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    /// <summary>
    /// Runtime Object Cleaning Mode
    /// </summary>
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class CleaningMode : NonServerObjectBase {
        /// <summary>
        /// Gets or sets CleanMode_Long of CleanMode
        /// </summary>
        [DataMember]
        public long CleanMode_Long { get; set; }

        /// <summary>
        /// Gets or sets CleanRate
        /// </summary>
        [DataMember]
        public int CleanRate { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString() {
            // Built outside the try so partial text is returned on failure.
            System.Text.StringBuilder log = new System.Text.StringBuilder();

            // Swallowing exceptions means logging a cleaning mode never throws.
            try {
                log.AppendFormatSafe("{0}, ", base.ToString());
                // CleanMode is carried only as a long, and it is logged as the raw number, not as
                // any named mode.
                log.AppendFormatSafe("CleanMode_Long: {0}, ", this.CleanMode_Long);
                log.AppendFormatSafe("CleanRate: {0}, ", this.CleanRate);
            } catch {
            }

            // Returns the text appended before any failure, possibly empty.
            return log.ToString();
        }
    }
}
