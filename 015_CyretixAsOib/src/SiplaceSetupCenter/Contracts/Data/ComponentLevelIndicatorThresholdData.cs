using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentLevelIndicatorThresholdData
    {
        /// <summary>
        /// Identifies the machine that these thresholds belong to, next to the station and line
        /// paths.
        /// </summary>
        [DataMember]
        public string MachineId { get; set; }

        /// <summary>
        /// Gets or sets the full path of the station in the hierarchy.
        /// </summary>
        /// <value>The full path of the station in the hierarchy.</value>
        [DataMember]
        public string StationPath { get; set; }

        /// <summary>
        /// Gets or sets the type of the station.
        /// </summary>
        /// <value>The type of the station.</value>
        [DataMember]
        public string StationType { get; set; }

        /// <summary>
        /// Gets or sets the full path of the line in the hierarchy. 
        /// </summary>
        /// <value>The full path of the line in the hierarchy.</value>
        [DataMember]
        public string LinePath { get; set; }

        /// <summary>
        /// Only this list carries the threshold values, and it is not initialized, so it is null
        /// until it is set or deserialized.
        /// </summary>
        [DataMember]
        public List<ComponentLevelIndicatorThreshold> ComponentLevelIndicatorThresholds { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("MachineId: '{0}', ", this.MachineId);
                sb.AppendFormatSafe(" StationPath: '{0}', ", this.StationPath);
                sb.AppendFormatSafe(" StationType: '{0}', ", this.StationType);
                sb.AppendFormatSafe(" LinePath: '{0}', ", this.LinePath);
                // Log() is called on a possibly null list. If it throws, the entry is dropped from
                // the log, but the text already appended is kept.
                sb.AppendFormatSafe(" ComponentLevelIndicatorThresholds: '{0}', ", this.ComponentLevelIndicatorThresholds.Log());
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
