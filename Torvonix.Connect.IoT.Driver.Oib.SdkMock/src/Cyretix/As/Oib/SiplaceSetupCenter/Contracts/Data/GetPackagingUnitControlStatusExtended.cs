using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Request for the control status of the packaging units at the given locations, with a
	/// reason code.
	/// </summary>
	public class GetPackagingUnitControlStatusExtendedRequest
	{
		public List<PackagingUnitLocation> PackagingUnitLocations { get; set; }

		public int Reason { get; set; }
	}

	/// <summary>
	/// The external control results of the packaging unit control status request.
	/// </summary>
	public class GetPackagingUnitControlStatusExtendedResponse
	{
		public List<ExternalControlResult> ExternalControlResults { get; set; }
	}
}
