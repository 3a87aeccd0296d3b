using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents the GetComponentLocation response
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentLocationResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentLocationResponse" /> class.
        /// </summary>
        public ComponentLocationResponse()
        {
            // Starts as an empty list, so a locally built response logs and iterates without a
            // null check. Deserialization bypasses the constructor, so a received message without
            // Results has null.
            this.Results = new List<ComponentLocationResult>();
        }

        /// <summary>
        /// Gets or sets the component location results.
        /// </summary>
        [DataMember]
        public List<ComponentLocationResult> Results
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Each result is formatted by its own ToString through Log().
                sb.AppendFormatSafe("Results: '{0}' ", this.Results.Log());
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
