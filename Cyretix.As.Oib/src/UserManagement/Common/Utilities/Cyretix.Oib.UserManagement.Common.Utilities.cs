/*
 * Defines AuthenticationResult as a data contract enum in the user-manager data namespace. Every
 * member carries EnumMember, so DataContractSerializer exchanges values by member name rather than
 * number. A value with no named member cannot be serialized. Values run from 1 to 17 with 6
 * absent, so the default value 0 is not a member.
 */
namespace Cyretix.As.Oib.UserManagement.Common.Utilities
{
    /// <summary> 			
    /// Results of authentication - specific to the SPT 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public enum AuthenticationResult
    {
        
        /// <summary>
        /// Success is 1 rather than 0, so an unset field of this type does not read as Success.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STSNotAvailable = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserCanceled = 3,
        
        /// <summary>
        /// Obsolete members still carry EnumMember, so they keep serializing and deserializing;
        /// only references in code are flagged.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [System.ObsoleteAttribute()]
        UnknownUser = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 5,
        
        /// <summary>
        /// Numbering jumps from 5 to 7; no member has the value 6.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STSConfigurationException = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWindowsIdentity = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginFailure = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [System.ObsoleteAttribute()]
        InvalidWindowsUserName = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [System.ObsoleteAttribute()]
        InvalidWindowsPassword = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [System.ObsoleteAttribute()]
        InvalidPassword = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoCurrentAccount = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstTimePassword = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccountLocked = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccountOnHold = 16,

        /// <summary>
        /// Highest value is 17; adding a member with a new name also adds a new name to the
        /// serialized form.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PasswordExpired = 17,
    }
}
