/*
 * Reports a highest OID as a long and an int named MaxOidIntCount. ToString logs both, each in
 * quotes.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class OIDInfo
    {
        /// <summary>
        /// IsRequired = false lets a message that lacks this element still deserialize; the value
        /// then stays at its default of 0.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long HighestOID { get; set; }

        [DataMember(IsRequired = false)]
        public int MaxOidIntCount { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {

                builder.AppendFormatSafe(" HighestOID: '{0}',", HighestOID);
                builder.AppendFormatSafe(" MaxOidIntCount: '{0}',", MaxOidIntCount);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
