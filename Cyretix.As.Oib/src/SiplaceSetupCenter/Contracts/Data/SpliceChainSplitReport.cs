using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents the list of all splice chain splits as a result of a single pick operation
    /// </summary>
    [DataContract(Name = "SpliceChainSplitReport", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class SpliceChainSplitReport
    {
        /// <summary>
        /// SpliceChainSplitList
        /// </summary>
        [DataMember(Name = "SpliceChainSplitList", IsRequired = true)]
        public List<SpliceChainSplit> SpliceChainSplitList;

        /// <summary>
        /// FactoryLocation
        /// </summary>
        [DataMember(Name = "FactoryLocation", IsRequired = false)]
        public string FactoryLocation;

        /// <summary>
        /// TimeStamp UTC
        /// </summary>
        [DataMember(Name = "TimeStamp", IsRequired = false)]
        public DateTime TimeStamp;

        /// <summary>
        /// Constructor
        /// </summary>
        public SpliceChainSplitReport()
        {
            // Starts with an empty list so the required SpliceChainSplitList is present even when
            // there are no splits.
            SpliceChainSplitList = new List<SpliceChainSplit>();
            // Defaults to the UTC creation time. DataContractSerializer skips constructors, so a
            // received report keeps the sender's value, or DateTime.MinValue if none was sent.
            TimeStamp = DateTime.UtcNow;
        }

        /// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>
        public override string ToString()
        {
            // Builds the log text for the report. Any exception is swallowed.
            StringBuilder results = new StringBuilder();
            try
            {
                results.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation);
                results.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp);
                // If SpliceChainSplitList is null after deserialization, the outcome depends on
                // Log(). Any exception it throws is caught below.
                results.AppendFormatSafe(" SpliceChainSplitList: '{0}', ", SpliceChainSplitList.Log());
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
