/*
 * Lists user management fault codes. With no explicit values, UpdateError is 0 and each following
 * member adds one.
 */
namespace Cyretix.As.Oib.UserManagement.Common
{
    public enum UserManagementFaultCodes
    {
        UpdateError,
        InvalidArgument,
        CreateError,
        DeleteError,
        GetError,
        GeneralError,
        ImportError,
        ExportError,
        InvalidClaimTypeNamespace,
        DeleteLastAdmin,
        ImportValidationError,
        WindowsAccountNonexisting
    }
}
