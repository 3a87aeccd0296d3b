/*
 * Asks for a changeover table to be moved into a station location, identified by machine id,
 * location number and device number; ToString lists the three values for log output.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MoveChangeoverTableIntoStationLocationRequest
    {
        [DataMember()]
        public string MachineId { get; set; }

        /// <summary>
        /// Both numbers are plain ints with IsRequired left false, so an element missing from the
        /// message deserializes as 0 and is logged as '0'.
        /// </summary>
        [DataMember()]
        public int LocationNumber { get; set; }

        [DataMember()]
        public int DeviceNumber { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("MachineId: '{0}', ", this.MachineId);
                buffer.AppendFormatSafe("LocationNumber: '{0}', ", this.LocationNumber);
                buffer.AppendFormatSafe("DeviceNumber: '{0}', ", this.DeviceNumber);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
