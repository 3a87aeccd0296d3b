using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a component
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Name = "Component", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class Component
    {
        /// <summary>
        /// Name of the component
        /// </summary>
        [DataMember]
        public string Name { get; set; }


        /// <summary>
        /// The list of component statuses
        /// </summary>       
        [DataMember]
        public List<ComponentStatus> ComponentStatus { get; set; }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // No try/catch here, so an exception from the Log() call below reaches the caller of
            // ToString.
            sb.Append(base.ToString());
            sb.AppendFormatSafe("Name: '" + this.Name + "', ");
            sb.AppendFormatSafe("ComponentStatus: " + this.ComponentStatus.Log());

            return sb.ToString();
        }
    }
}
