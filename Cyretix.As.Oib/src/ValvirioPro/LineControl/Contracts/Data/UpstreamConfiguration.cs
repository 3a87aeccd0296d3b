/*
 * Holds one upstream connection setting as a WCF data contract: a flag, a host address, a lane
 * number, a port and an interface identifier. ToString gives a failure-tolerant text form for
 * logs.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Transactions;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ValvirioPro/LineControl/Contracts/Data")]
    public class UpstreamConfiguration
    {
        [DataMember]
        public bool UseTheHermesStandard { get; set; }

        [DataMember]
        public string HostAddress { get; set; }

        [DataMember]
        public int LaneId { get; set; }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string InterfaceId { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Formatting errors are caught and dropped, so a partial string may come back; a full
            // one looks like "UseTheHermesStandard: True, HostAddress: h1, LaneId: 1, Port: 50101,
            // InterfaceId: x, ".
            try
            {
                sb.AppendFormatSafe("UseTheHermesStandard: {0}, ", UseTheHermesStandard);
                sb.AppendFormatSafe("HostAddress: {0}, ", HostAddress);
                sb.AppendFormatSafe("LaneId: {0}, ", LaneId);
                sb.AppendFormatSafe("Port: {0}, ", Port);
                sb.AppendFormatSafe("InterfaceId: {0}, ", InterfaceId);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
}
