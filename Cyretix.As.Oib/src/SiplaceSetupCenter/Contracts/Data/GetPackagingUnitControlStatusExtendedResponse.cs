/*
 * Reply listing ExternalControlResult entries for a packaging unit control query, exchanged as a
 * data contract and rendered for logs.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPackagingUnitControlStatusExtendedResponse
    {
		/// <summary>
		/// No initializer, so it is null until the service or the serializer assigns it.
		/// </summary>
		[DataMember]
        public List<ExternalControlResult> ExternalControlResults { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Formatting exceptions are discarded and the partial text is returned.
            try
            {
                sb.AppendFormatSafe("ExternalControlResults: '{0}', ", ExternalControlResults.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
