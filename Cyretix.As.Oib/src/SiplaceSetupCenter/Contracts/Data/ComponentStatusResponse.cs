/*
 * Response contract carrying the list of Component entries. ToString concatenates the Log() text
 * of the list into the string passed to AppendFormatSafe.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentStatusResponse
    {
        /// <summary>
        /// The List of detected components
        /// </summary>
        [DataMember]
        public List<Component> Components { get; set; }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Unlike most contracts here, no try/catch surrounds this, so any exception raised
            // while building the text reaches the caller.
            sb.AppendFormatSafe("Components: " + this.Components.Log());

            return sb.ToString();
        }
    }
}
