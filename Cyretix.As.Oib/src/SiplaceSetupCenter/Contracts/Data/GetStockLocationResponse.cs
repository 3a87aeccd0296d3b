/*
 * Reply carrying a line path and a map of stock locations keyed by string, exchanged as a data
 * contract. ToString logs the path and then the map.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetStockLocationResponse
    {
        [DataMember]
        public string LinePath { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // LinePath is passed raw here, while the request passes its LinePath through Log.
                sb.AppendFormatSafe("LinePath: '{0}', ", LinePath);
                sb.AppendFormatSafe("StockLocations: '{0}', ", StockLocations.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
		/// <summary>
		/// Declared after ToString, but without an explicit Order DataContractSerializer orders
		/// members alphabetically, so this position has no effect on the wire.
		/// </summary>
		[DataMember]
        public Dictionary<string, StockLocation> StockLocations { get; set; } = new Dictionary<string, StockLocation>();
    }
}
