/*
 * Proxy-side enums for object, claim and credential kinds. Their values are implicit, so each
 * member's number is its position, and inserting a member shifts all those after it.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Types
{
    using Cyretix.As.Oib.UserManagement.Common.Utilities;

    internal enum UpdateType
    {
        ItemAdded,
        ItemRemoved
    }

    public enum ObjectType
    {
        Account,
        ClaimType,
        Credential,
        Product,
        Role
    }

    public enum ClaimScopeType
    {
        Account,
        Role,
        Credential
    }

    /// <summary>
    /// The first four positions match the contract's ClaimValueType. DateTime (4) and Int (5) have
    /// no counterpart there.
    /// </summary>
    public enum ClaimValueType
    {
        String,
        Double,
        Bool,
        AllowedValue,
        DateTime,
        Int,
    }

    public enum CredentialType
    {
        Undefined,
        WindowsCredential,
        UserPasswordCredential,
        SimpleUserPasswordCredential,
        CustomLogonCredential
    }
}
