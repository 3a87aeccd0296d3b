/*
 * Reports two OID figures, the highest OID as a long and a count as an int, and formats both in
 * quotes for logging.
 */
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class OIDInfo
    {
        /// <summary>
        /// IsRequired = false lets a message omit either member; an omitted value deserializes as
        /// 0, so a sent 0 cannot be told apart from an absent one.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long HighestOID { get; set; }

        [DataMember(IsRequired = false)]
        public int MaxOidIntCount { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe(" HighestOID: '{0}',", HighestOID);
                sb.AppendFormatSafe(" MaxOidIntCount: '{0}',", MaxOidIntCount);
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }

            return sb.ToString();

        }

    }
}
