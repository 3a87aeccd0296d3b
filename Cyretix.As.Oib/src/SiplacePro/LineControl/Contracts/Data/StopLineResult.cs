/*
 * Returns whether a stop-line request succeeded. ToString renders that flag and swallows any
 * formatting exception.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class StopLineResult
    {
        [DataMember]
        public bool Succeeded { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("Succeeded: '{0}',", Succeeded);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
