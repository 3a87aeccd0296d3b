/*
 * Holds one entry of a component location result: a required integer result state, an optional
 * ComponentLocation and an optional list of PackagingUnitResultMessage. ComponentLocationResponse
 * keeps a list of these entries, and ToString logs each member on one line.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Name = "ComponentLocationResult", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentLocationResult
    {
        /// <summary>
        /// Deserializing an entry without a ResultState element throws SerializationException.
        /// </summary>
        [DataMember(Name = "ResultState", IsRequired = true)]
        public int ResultState { get; set; }

        [DataMember(Name = "ComponentLocation", IsRequired = false)]
        public ComponentLocation ComponentLocation { get; set; }

        [DataMember(Name = "Messages", IsRequired = false)]
        public List<PackagingUnitResultMessage> Messages { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ResultState: '{0}', ", this.ResultState);
                // Formatted through ComponentLocation.ToString, which includes the text of its
                // FeederLocation base.
                sb.AppendFormatSafe(" ComponentLocation: '{0}', ", this.ComponentLocation);
                sb.AppendFormatSafe(" Messages: '{0}', ", this.Messages.Log());
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
