/*
 * Asks to register a changeover table, given by TableId, at a machine, location number and device;
 * ToString logs the four values in declaration order.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class RegisterChangeoverTableRequest
    {
        [DataMember()]
        public string MachineId { get; set; }

        [DataMember()]
        public int LocationNumber { get; set; }

        [DataMember()]
        public int DeviceNumber { get; set; }

        /// <summary>
        /// A string, so a missing element leaves it null, while the two int members fall back to 0.
        /// </summary>
        [DataMember()]
        public string TableId { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("MachineId: '{0}', ", this.MachineId);
                buffer.AppendFormatSafe("LocationNumber: '{0}', ", this.LocationNumber);
                buffer.AppendFormatSafe("DeviceNumber: '{0}', ", this.DeviceNumber);
                buffer.AppendFormatSafe("TableId: '{0}', ", this.TableId);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
