/*
 * Lists the client credential kinds; All is its own value 2, not a flag combination.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    public enum OIBClientCredentialType
    {
        Windows = 0,
        UserNamePassword = 1,
        All = 2
    }
}
