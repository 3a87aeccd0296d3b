/*
 * Reports that new setup control data is wanted for a machine, naming the machine and three path
 * strings for line, station and setup. ToString writes the four values in declaration order.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class NewSetupControlDataRequestedReport
    {
        [DataMember()]
        public string MachineId { get; set; }

        [DataMember()]
        public string LinePath { get; set; }

        [DataMember()]
        public string StationPath { get; set; }

        [DataMember()]
        public string SetupPath { get; set; } 

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                // Separators here are single spaces, not commas, so with a machine id of "M1" and
                // a line path of "L1" the text begins "MachineId: 'M1' LinePath: 'L1' ".
                buffer.AppendFormatSafe("MachineId: '{0}' ", this.MachineId);
                buffer.AppendFormatSafe("LinePath: '{0}' ", this.LinePath);
                buffer.AppendFormatSafe("StationPath: '{0}' ", this.StationPath);
                buffer.AppendFormatSafe("SetupPath: '{0}' ", this.SetupPath);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
