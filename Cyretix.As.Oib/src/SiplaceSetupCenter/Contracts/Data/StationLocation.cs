/*
 * Describes one location in a station: its number, the devices at it and a verification status,
 * logged in that order.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class StationLocation
    {
        [DataMember()]
        public int LocationNumber { get; set; }

        /// <summary>
        /// Starts as an empty list for objects built in code; deserialization skips the
        /// initializer, so the list is null when the element is absent.
        /// </summary>
        [DataMember()]
        public List<Device> Devices { get; set; } = new List<Device>();

        [DataMember()]
        public int VerificationStatus { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("LocationNumber: '{0}', ", this.LocationNumber);
                buffer.AppendFormatSafe(" VerificationStatus: '{0}', ", this.VerificationStatus);
                // The device list goes through Log rather than being formatted directly.
                buffer.AppendFormatSafe(" Devices: '{0}', ", this.Devices.Log());
            }
            catch { }
            return buffer.ToString();
        }
    }
}
