/*
 * Holds downstream connection settings: whether the Hermes standard is used, a client address, a
 * lane id, a port and an interface id. ToString lists all five values, unquoted, for logging. It
 * stops silently at the first formatting failure and returns the text built so far.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class DownstreamConfiguration
    {
        [DataMember]
        public bool UseTheHermesStandard { get; set; }

        [DataMember]
        public string ClientAddress { get; set; }

        [DataMember]
        public int LaneId { get; set; }

        /// <summary>
        /// A plain int with no range check; 0, negative or out-of-range port numbers are carried
        /// and logged unchanged.
        /// </summary>
        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string InterfaceId { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("UseTheHermesStandard: {0}, ", UseTheHermesStandard);
                builder.AppendFormatSafe("ClientAddress: {0}, ", ClientAddress);
                builder.AppendFormatSafe("LaneId: {0}, ", LaneId);
                builder.AppendFormatSafe("Port: {0}, ", Port);
                builder.AppendFormatSafe("InterfaceId: {0}, ", InterfaceId);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
