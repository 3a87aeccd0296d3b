using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents the Response to track Packaging Unit Locations
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PackagingUnitLocationResponse
    {
        /// <summary>
        /// Starts Results as an empty list so code that builds a response locally can add to it
        /// without a null check.
        /// </summary>
        public PackagingUnitLocationResponse()
        {
            // DataContractSerializer does not run this constructor when deserializing, so Results
            // can still be null on a received response.
            this.Results = new List<PackagingUnitLocationResult>();
        }
        /// <summary>
        /// Represents the packaging unit location results
        /// </summary>
        [DataMember]
        public List<PackagingUnitLocationResult> Results
        {
            get;
            set;
        }

        /// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>

        public override string ToString()
        {
            // Builds the log text for the response. Any exception is swallowed, so the result may
            // be empty or partial.
            StringBuilder results = new StringBuilder();
            try
            {
                // Log() is called on Results as an extension method. If Results is null and that
                // throws, the catch below leaves the builder empty.
                results.AppendFormatSafe("Results: '{0}' ", this.Results.Log());
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
