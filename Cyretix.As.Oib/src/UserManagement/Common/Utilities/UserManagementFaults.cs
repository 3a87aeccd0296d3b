/*
 * Two data-contract fault types with fixed contract names and namespace, each carrying an error
 * code and an optional message; they differ only in the type of the code.
 */
namespace Cyretix.As.Oib.UserManagement.Common.Utilities
{
    using System.Runtime.Serialization;

    #region Fault Types

    [DataContract(Name = "UserManagementAuthenticationFault",
        Namespace = "http://www.oib-host.example/OIB/2009/12/UserManager/Contracts/Data")]
    public class UserManagementAuthenticationFault
    {
        /// <summary>
        /// ErrorCode here is an AuthenticationResult value rather than the plain int used by
        /// UserManagementFault.
        /// </summary>
        [DataMember(IsRequired = false, Name = "ErrorCode", Order = 0)]
        public AuthenticationResult ErrorCode { get; set; }

        [DataMember(IsRequired = false, Name = "ExtendedMessage", Order = 1)]
        public string ExtendedMessage { get; set; }
    }

    [DataContract(Name = "UserManagementFault",
        Namespace = "http://www.oib-host.example/OIB/2009/12/UserManager/Contracts/Data")]
    public class UserManagementFault
    {
        [DataMember(IsRequired = false, Name = "ErrorCode", Order = 0)]
        public int ErrorCode { get; set; }

        [DataMember(IsRequired = false, Name = "ExtendedMessage", Order = 1)]
        public string ExtendedMessage { get; set; }
    }

    #endregion
}
