/*
 * Request naming a line path and the component paths whose stock locations are wanted, exchanged
 * as a data contract and rendered for logs.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetStockLocationRequest
    {
		/// <summary>
		/// Not initialized, so it is null unless set.
		/// </summary>
		[DataMember]
		public List<string> ComponentPaths { get; set; }

		[DataMember]
        public string LinePath { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // LinePath is logged first, so it still appears if logging the component list
                // throws.
                sb.AppendFormatSafe("LinePath: '{0}', ", LinePath.Log());
                sb.AppendFormatSafe("ComponentPaths: '{0}', ", ComponentPaths.Log());
			}
			catch
            {
            }
            return sb.ToString();
        }
    }
}
