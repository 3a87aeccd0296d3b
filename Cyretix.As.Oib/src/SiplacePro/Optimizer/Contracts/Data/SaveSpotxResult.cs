/*
 * Returns whether the save succeeded together with a possibly updated copy of the data; ToString
 * logs the flag and the array length.
 */
using System.Runtime.Serialization;
using System.Text;
using System.Globalization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class SaveSpotxResult
    {
        [DataMember]
        public bool Succeeded { get; set; }

        /// <summary>
        /// This is a public field rather than a property, but the DataMember attribute puts it on
        /// the wire just like Succeeded.
        /// </summary>
        [DataMember]
        public byte[] UpdatedSpotxData;


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Succeeded: '{0}',", Succeeded);
                // Null-safe: a missing array prints null, so a result carrying no data still
                // produces a complete log line.
                sb.AppendFormatSafe(" UpdatedSpotxData Length: '{0}'", UpdatedSpotxData?.Length.ToString(CultureInfo.InvariantCulture) ?? "null");
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }

            return sb.ToString();

        }
    }
}
