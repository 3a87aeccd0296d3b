/*
 * Extends ClaimValue with a freely settable RoleName and adds no other behaviour.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    public class RoleClaimValue : ClaimValue
    {
        public string RoleName
        {
            get;
            set;
        }
    }
}
