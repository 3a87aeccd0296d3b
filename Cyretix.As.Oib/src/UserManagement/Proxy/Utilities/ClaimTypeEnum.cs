/*
 * Names the claim kinds Account, Role and Credential, which take the implicit values 0, 1 and 2.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    public enum ClaimTypeEnum { Account, Role, Credential }
}
