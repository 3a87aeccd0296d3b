/*
 * Public enums for the operation applied to an item, the mode of a JSON import and the kind of
 * entity involved. Each has explicit numbers, with zero for the unset case.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public enum OperationType
    {
        NotSet = 0,
        Add = 1,
        Delete = 2,
        Modify = 3,
        ExistingNotChanged = 4
    }

    public enum ImportJsonType
    {
        Undefined = 0,
        Delta = 1,
        Synchronize = 2,
        SynchronizeWithRoleAssignments = 3,
    }

    /// <summary>
    /// The account service contract refers to this type through a using alias.
    /// </summary>
    public enum EntityType
    {
        None = 0,
        Account = 1,
        Role = 2,
        UserNameCredentialName = 3,

        UserNameCredentialPassword = 4,

        WindowsCredentialName = 5,

        AccountRole = 6,

        RoleClaim = 7,

        ClaimType = 8,

        AllowableValue = 9,

        AccountClaim = 10,
        Product = 11,
        UserNameCredential = 12,
        RoleMember = 13,
        SimpleUserNameCredential = 14,
        SimpleUserNameCredentialName = 15,
        SimpleUserNameCredentialPassword = 16,
        CustomLogonCredential = 17
    }
}
