/*
 * Asks for the Hermes standard configuration of one line, named by a long LineOID field and a full
 * path, with a timeout in milliseconds. Unlike the stop and continue requests, nothing here
 * chooses between OID and path. ToString logs all three values.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class GetTheHermesStandardConfigurationRequest
    {
        [DataMember]
        public long LineOID;

        [DataMember]
        public string LineFullPath { get; set; }

        [DataMember]
        public int TimeoutMillisec { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("LineOID: {0}, ", LineOID);
                builder.AppendFormatSafe("LineFullPath: {0}, ", LineFullPath);
                builder.AppendFormatSafe("TimeoutMillisec: {0}, ", TimeoutMillisec);
            }
            catch
            {
            }
            return builder.ToString();
        }

    }
}
