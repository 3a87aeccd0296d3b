using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Result of an external control call: a state, plus the packaging unit and messages.
	/// </summary>
	public class ExternalControlResult
	{
		public int ResultState { get; set; }

		public PackagingUnit PackagingUnit { get; set; }

		public List<ExternalControlResultMessage> Messages { get; set; }
	}
}
