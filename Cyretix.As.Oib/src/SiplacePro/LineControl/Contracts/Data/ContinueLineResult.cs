/*
 * Returns whether a continue-line request succeeded. ToString renders that flag for logging and
 * swallows any formatting exception, returning whatever text was already built.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class ContinueLineResult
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
