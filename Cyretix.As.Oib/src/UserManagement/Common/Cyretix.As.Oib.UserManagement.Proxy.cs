/*
 * Members have implicit values numbered from 0 in declaration order, so UpdateError is 0 and
 * WindowsAccountNonexisting is 11. Inserting or reordering members changes every later value.
 */
namespace Cyretix.As.Oib.UserManagement.Common
{
    /// <summary>
    /// Fault error codes for User Management
    /// </summary>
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
        
        WindowsAccountNonexisting,
    }
}
