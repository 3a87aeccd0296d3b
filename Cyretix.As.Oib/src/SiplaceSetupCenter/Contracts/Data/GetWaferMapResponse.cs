/*
 * Reply pairing a wafer id with its wafer map text, exchanged as a data contract and rendered for
 * logs.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetWaferMapResponse
    {
		[DataMember]
        public string WaferId { get; set; }

        /// <summary>
        /// Carried as one plain string with no parsing or checks here.
        /// </summary>
        [DataMember]
        public string WaferMap { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // The id is appended before the map, so the id is kept if logging the map text
                // throws.
                sb.AppendFormatSafe("WaferId: '{0}', ", WaferId.Log());
                sb.AppendFormatSafe("WaferMap: '{0}', ", WaferMap.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
