namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    /// <summary>
    /// ClaimValue specific to roles
    /// </summary>
    public class RoleClaimValue : ClaimValue
    {
        /// <summary>
        /// Role to which this claim value applies
        /// </summary>
        public string RoleName { get; set; }
    }
}
