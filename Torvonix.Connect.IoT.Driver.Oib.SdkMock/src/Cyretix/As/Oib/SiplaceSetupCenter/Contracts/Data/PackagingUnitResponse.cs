/*
 * Holds a list of packaging unit results, null until set.
 */
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class PackagingUnitResponse
	{
        public List<PackagingUnitResult> Results { get; set; }

		public PackagingUnitResponse()
		{
		}
	}
}
