using System;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.References;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using System.ServiceModel;

namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    /// <summary>
    /// Object containing data returned from WCF service call.
    /// 
    /// </summary>
    public class ServiceCallResult
    {
        /// <summary>
        /// Result of Authentication request
        /// </summary>
        public AuthenticationResult AuthenticationResult { get; set; }

        /// <summary>
        /// How long until the user is allowed to try to log on again.
        /// Only valid if AuthenticationResult is 'AccountOnHold'.
        /// </summary>
        public TimeSpan LogonTryDelay { get; set; }

        /// <summary>
        /// Number of attempts until account lockout
        /// Only valid if AuthenticationResult is 'AccountLocked'.
        /// </summary>
        public UInt32 LockoutThreshold { get; set; }

        /// <summary>
        /// True is the password is expired and needs to be changed.
        /// Only valid if AuthenticationResult is 'PasswordExpired'.
        /// </summary>
        public Boolean PasswordExpired { get; set; }

        /// <summary>
        /// Number of days until the password expires.
        /// Only valid if AuthenticationResult is 'PasswordExpired'
        /// </summary>
        public uint? PasswordExpiry { get; set; }

        /// <summary>
        /// Walks the exception to find a fault code: a typed fault first, then an untyped fault,
        /// then the same two on the inner exception only. A null exception or no match leaves the
        /// code null, which gives default values.
        /// </summary>
        public static ServiceCallResult CreateInstance(AuthenticationResult resultAsEnum, Exception exception)
        {
            FaultCode faultCode = null;

            // Try to create a fault code,

            // 1. Finding FaultException<T> type as exception 
            var userManagementFault = exception as FaultException<Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementFault>;
            // The typed check must come first, because FaultException<T> is also a FaultException
            // and the untyped branch would take it too.
            if (userManagementFault != null)
            {
                faultCode = userManagementFault.Code;
            }
            else
            {
                // 2. Finding FaultException type as exception
                var faultException = exception as FaultException;
                if (faultException != null)
                {
                    faultCode = faultException.Code;
                }
                else
                {
                    // 3. Finding FaultException<T> type as inner exception
                    var userManagementInnerFault = exception?.InnerException as FaultException<Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementFault>;
                    if (userManagementInnerFault != null)
                    {
                        faultCode = userManagementInnerFault.Code;
                    }
                    else
                    {
                        // 4. Finding FaultException type as an inner exception
                        var faultInnerException = exception?.InnerException as FaultException;
                        if (faultInnerException != null)
                        {
                            faultCode = faultInnerException.Code;
                        }
                    }
                }
            }

            return CreateInstance(resultAsEnum, faultCode);
        }

        /// <summary>
        /// Decodes the nested subcodes of a login fault into a more specific result. Any other
        /// result, or a missing or empty subcode name, returns the given result with default
        /// values.
        /// </summary>
        public static ServiceCallResult CreateInstance(AuthenticationResult resultAsEnum, FaultCode faultCode)
        {
            // try to decode authentication fault
            // should be of form "LoginFailure > AccountType.Subcode.Name" where LoginFailure is the fault code and all else is the subcode
            var authFaultSubCode = faultCode?.SubCode?.SubCode;

            var result = new ServiceCallResult
            {
                AuthenticationResult = resultAsEnum,
                LogonTryDelay = new TimeSpan(),
                LockoutThreshold = 0,
                PasswordExpired = false,
                PasswordExpiry = null
            };

            // Only a LoginFailure is refined; other results are passed through unchanged.
            if (resultAsEnum == AuthenticationResult.LoginFailure && authFaultSubCode != null && !string.IsNullOrEmpty(authFaultSubCode.Name))
            {
                AuthenticationResult tmp;
                // A name that is not an AuthenticationResult member keeps LoginFailure. Parsing
                // ignores case.
                if (EnumExtension.TryParse(authFaultSubCode.Name, out tmp))
                {
                    // The result is replaced before the switch, so any parsed member sets it, even
                    // one with no case below.
                    result.AuthenticationResult = tmp;

                    switch (tmp)
                    {
                        case AuthenticationResult.AccountLocked:
                            uint lockoutThreshold;
                            // The next nested subcode name carries the threshold. If it is missing
                            // or not a uint, the threshold stays 0.
                            if (uint.TryParse(authFaultSubCode.SubCode?.Name, out lockoutThreshold))
                            {
                                result.LockoutThreshold = lockoutThreshold;
                            }
                            break;

                        case AuthenticationResult.AccountOnHold:
                            uint logonAttemptDelay;
                            // The delay is given in whole seconds, so a subcode named "90" gives a
                            // delay of 1:30. If it is missing or not a uint, the delay stays zero.
                            if (uint.TryParse(authFaultSubCode.SubCode?.Name, out logonAttemptDelay))
                            {
                                result.LogonTryDelay = TimeSpan.FromSeconds(logonAttemptDelay);
                            }
                            break;

                        case AuthenticationResult.PasswordExpired:
                            {
                                result.PasswordExpired = true;
                                // The fault has no day count, so expiry is set to 0 to show the
                                // password has already expired.
                                result.PasswordExpiry = 0;
                            }
                            break;
                    }
                }
            }

            return result;
        }

        public static ServiceCallResult CreateDefaultInstance(AuthenticationResult authenticationResult = AuthenticationResult.UnknownError)
        {
            return new ServiceCallResult
            {
                AuthenticationResult = authenticationResult,
                LogonTryDelay = new TimeSpan(),
                LockoutThreshold = 0,
                PasswordExpired = false,
                PasswordExpiry = null
            };
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any formatting failure is swallowed, so ToString never throws and returns whatever
            // text was built so far.
            try
            {
                sb.AppendFormatSafeLine("AuthenticationResult: {0}, ", AuthenticationResult.ToString());

                sb.AppendFormatSafeLine("LogonTryDelay: {0}, ", LogonTryDelay);

                sb.AppendFormatSafeLine("LockoutThreshold: {0}, ", LockoutThreshold);

                sb.AppendFormatSafeLine("PasswordExpired: {0}, ", PasswordExpired);

                sb.AppendFormatSafeLine("PasswordExpiry: {0}", PasswordExpiry);
            }
            catch
            {
                // continue
            }

            return sb.ToString();
        }
    }
}
