/*
 * Kinds of user-management object: account, claim type, credential, product, role.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Types
{
	public enum ObjectType
	{
		Account,
		ClaimType,
		Credential,
		Product,
		Role,
	}
}
