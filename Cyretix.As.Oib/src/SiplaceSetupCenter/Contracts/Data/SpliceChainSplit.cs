using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a split of the first remaining Splice Chain's object into a smaller (first) Splice Chain and the remaining Splice Chain
    /// </summary>
    [DataContract(Name = "SpliceChainSplit", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class SpliceChainSplit
    {
        /// <summary>
        /// Represents the new first Spliced Chain (Reel Unit only)
        /// </summary>
        [DataMember(Name = "Split", IsRequired = true)]
        public PackagingUnit Split;

        /// <summary>
        /// Represents the remaining next Splice Chain (Reel Unit only)
        /// </summary>
        [DataMember(Name = "Remaining", IsRequired = true)]
        public PackagingUnit Remaining;

        /// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>
        public override string ToString()
        {
            // Logs Split first and then Remaining, matching the order of the split.
            StringBuilder results = new StringBuilder();
            try
            {
                // Both members are marked IsRequired, so DataContractSerializer rejects a message
                // that lacks either one. A null value in a local object is still formatted as is.
                results.AppendFormatSafe("Split: '{0}', ", Split);
                results.AppendFormatSafe(" Remaining: '{0}', ", Remaining);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
