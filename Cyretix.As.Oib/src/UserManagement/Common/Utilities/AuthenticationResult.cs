/*
 * Lists the outcomes of an authentication attempt as a data contract shared with the user manager
 * service. Values start at Success = 1 and are set explicitly.
 */
namespace Cyretix.As.Oib.UserManagement.Common.Utilities
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract enum members are written by name on the wire, so renaming a member breaks the
    /// other side even if its number stays the same.
    /// </summary>
    [DataContract(Name = "AuthenticationResult", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public enum AuthenticationResult
    {
        [EnumMember]
        Success = 1,

        [EnumMember]
        STSNotAvailable = 2,

        [EnumMember]
        UserCanceled = 3,

        /// <summary>
        /// Obsolete members keep EnumMember, so they still serialize and deserialize. Using them
        /// only produces a compile-time warning.
        /// </summary>
        [EnumMember]
        [Obsolete]
        UnknownUser = 4,

        [EnumMember]
        UnknownError = 5,

        [EnumMember]
        STSConfigurationException = 7,

        [EnumMember]
        InvalidWindowsIdentity = 8,

        [EnumMember]
        LoginFailure = 9,

        [EnumMember]
        [Obsolete]
        InvalidWindowsUserName = 10,

        [EnumMember]
        [Obsolete]
        InvalidWindowsPassword = 11,

        [EnumMember]
        [Obsolete]
        InvalidPassword = 12,

        [EnumMember]
        NoCurrentAccount = 13,

        [EnumMember]
        FirstTimePassword = 14,

        [EnumMember]
        AccountLocked = 15,

        [EnumMember]
        AccountOnHold = 16,

        [EnumMember]
        PasswordExpired = 17,

        [EnumMember]
        FirstTimeSimplePassword = 18
    }
}
