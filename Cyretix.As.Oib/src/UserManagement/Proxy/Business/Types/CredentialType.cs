/*
 * Kinds of credential an account can hold, with Undefined as default.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Types
{
	public enum CredentialType
	{
		/// <summary>
		/// Undefined is value 0, so an unset field reads as Undefined.
		/// </summary>
		Undefined,
		WindowsCredential,
		UserPasswordCredential,
	}
}
