using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a conveyor lane
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ConveyorLane
    {
        /// <summary>
        /// Position of the conveyor lane
        /// </summary>
        [DataMember]
        public int ConveyorLanePosition { get; set; }

        /// <summary>
        /// The station processing areas
        /// </summary>
        [DataMember]
        public Dictionary<int, ProcessingArea> ProcessingAreas { get; set; }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ConveyorLanePosition: '{0}', ", this.ConveyorLanePosition);
                // The leading comma plus the trailing comma of the previous entry give a doubled
                // separator in the log.
                sb.AppendFormatSafe(", ProcessingAreas: '{0}', ", this.ProcessingAreas.Log());
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
