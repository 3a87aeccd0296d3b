/*
 * Sends a byte array to be saved; ToString records only its length, never the bytes.
 */
using System.Runtime.Serialization;
using System.Text;
using System.Globalization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class SaveSpotxRequest
    {
        [DataMember]
        public byte[] SpotxData { get; set; }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // A null array logs as null instead of throwing; a 512-byte array logs as
                // SpotxData Length: '512', formatted with the invariant culture.
                sb.AppendFormatSafe("SpotxData Length: '{0}'", SpotxData?.Length.ToString(CultureInfo.InvariantCulture) ?? "null");
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }

            return sb.ToString();

        }
    }
}
