/*
 * Returns the loaded data as a raw byte array; ToString logs only the array length, never the
 * content.
 */
using System.Runtime.Serialization;
using System.Text;
using System.Globalization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class LoadSpotxResult
    {
        [DataMember]
        public byte[] SpotxData { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // The null-conditional chain yields the text null when no array was sent;
                // otherwise the length is printed with the invariant culture, so 2048 bytes log as
                // SpotxData Length: '2048'.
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
