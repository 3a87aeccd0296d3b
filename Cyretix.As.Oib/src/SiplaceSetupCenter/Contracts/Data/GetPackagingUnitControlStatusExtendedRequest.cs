/*
 * Request naming packaging unit locations together with an integer reason code, exchanged as a
 * data contract. ToString logs the reason first and then the locations.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPackagingUnitControlStatusExtendedRequest
    {
		/// <summary>
		/// Not initialized, so it is null unless the caller sets it.
		/// </summary>
		[DataMember]
        public List<PackagingUnitLocation> PackagingUnitLocations { get; set; }
        
		/// <summary>
		/// A bare int with no range or validation here, so any value is carried through as sent.
		/// </summary>
		[DataMember]
		public int Reason { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
				// The reason goes first, so the log line still carries it even if logging the
				// location list throws.
				sb.AppendFormatSafe("Reason: '{0}', ", Reason);
                sb.AppendFormatSafe("PackagingUnitLocations: '{0}', ", PackagingUnitLocations.Log());
			}
			catch
            {
            }
            return sb.ToString();
        }

    }
}
