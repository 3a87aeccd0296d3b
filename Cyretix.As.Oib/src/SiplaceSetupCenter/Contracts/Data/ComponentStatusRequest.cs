using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a component status request
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentStatusRequest
    {
        /// <summary>
        /// Full path of the setup in the hierarchy
        /// </summary>
        [DataMember]
        public string SetupPath { get; set; }

        /// <summary>
        /// Full path of the line in the hierarchy
        /// </summary>
        [DataMember]
        public string LinePath { get; set; }

        /// <summary>
        /// Full path of the station in the hierarchy
        /// </summary>       
        [DataMember]
        public string StationPath { get; set; }

        /// <summary>
        /// Identifies the machine to which this request is sent
        /// </summary>
        [DataMember]
        public string MachineId { get; set; }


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

            // There is no try/catch, and null strings concatenate as empty. The separator is " ,"
            // with the space before the comma, unlike the other types.
            sb.AppendFormatSafe("SetupPath: '" + this.SetupPath + "' ,");
            sb.AppendFormatSafe("MachineId: '" + this.MachineId + "' ,");
            sb.AppendFormatSafe("LinePath: '" + this.LinePath + "' ,");
            sb.AppendFormatSafe("StationPath: '" + this.StationPath + "' ,");
            // Components is not initialized, so the outcome depends on how Log() handles a null
            // list, and any exception reaches the caller.
            sb.AppendFormatSafe("Components: " + this.Components.Log() + " ,");

            return sb.ToString();
        }
    }
}
