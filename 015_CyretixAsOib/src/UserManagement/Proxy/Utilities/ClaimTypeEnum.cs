/*
 * Three claim kinds with implicit values: Account is 0, Role is 1 and Credential is 2.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    public enum ClaimTypeEnum
    {
        Account,
        Role,
        Credential
    }
}
