/*
 * Business-side scope a claim can attach to: account, role or credential. Implicit values 0 to 2
 * match the service-contract enum.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Types
{
	public enum ClaimScopeType
	{
		Account,
		Role,
		Credential,
	}
}
