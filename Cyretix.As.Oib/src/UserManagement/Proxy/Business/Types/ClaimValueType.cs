/*
 * Claim value kinds; DateTime and Int extend beyond the service-contract ClaimValueType.
 */
using System;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Types
{
	public enum ClaimValueType
	{
		String,
		Double,
		Bool,
		AllowedValue,
		DateTime,
		Int,
	}
}
