using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a device
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class Device
    {
        /// <summary>
        /// Logical device number
        /// </summary>
        [DataMember]
        public int DeviceNumber { get; set; }

        /// <summary>
        /// table id
        /// </summary>
        [DataMember]
        public string TableId { get; set; }

        /// <summary>
        /// The list of component positions
        /// </summary>
        [DataMember]
        public List<ComponentPosition> ComponentPositions { get; set; } = new List<ComponentPosition>();

        /// <summary>
        /// Verification Status
        /// </summary>
        [DataMember]
        public int VerificationStatus { get; set; }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("DeviceNumber: '{0}', ", this.DeviceNumber);
                sb.AppendFormatSafe(" TableId: '{0}', ", this.TableId);
                sb.AppendFormatSafe(" VerificationStatus: '{0}', ", this.VerificationStatus);
                // Positions are logged last, after the scalar fields, so a failure in Log() still
                // leaves the scalar fields in the output.
                sb.AppendFormatSafe(" ComponentPositions: '{0}', ", this.ComponentPositions.Log());
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
