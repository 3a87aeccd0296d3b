/*
 * Turns the outcome of a user-management service call into an object carrying an authentication
 * result plus lockout, delay and password-expiry details. The exception overload looks for a
 * FaultCode on the exception, then on its inner exception, and passes it to the FaultCode
 * overload. That overload starts from the caller's result and, only for LoginFailure, refines it
 * from nested sub-codes. CreateDefaultInstance builds the same neutral defaults without inspecting
 * any fault.
 */
using System;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.References;

namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    public class ServiceCallResult
    {
        public AuthenticationResult AuthenticationResult
        {
            get;
            set;
        }

        public TimeSpan LogonTryDelay
        {
            get;
            set;
        }

        public uint LockoutThreshold
        {
            get;
            set;
        }

        public bool PasswordExpired
        {
            get;
            set;
        }

        public uint? PasswordExpiry
        {
            get;
            set;
        }

        
        /// <summary>
        /// Erzeugt ein ServiceCallResult-Objekt anhand der übergebenen Exception.
        /// </summary>
        public static ServiceCallResult CreateInstance(AuthenticationResult resultAsEnum, Exception exception)
        {
            // Stays null when neither level carries a fault exception; the FaultCode overload then
            // returns plain defaults.
            FaultCode faultCode = null;
            FaultException<UserManagementFault> typedFaultException;
            FaultException untypedFaultException;
            
            // First try Exception
            typedFaultException = exception as FaultException<UserManagementFault>;
            // Both branches read Code; a FaultException<UserManagementFault> would also pass the
            // untyped test because it derives from FaultException.
            if (typedFaultException != null)
            {
                faultCode = typedFaultException.Code;
            }
            else if ((untypedFaultException = exception as FaultException) != null)
            {
                faultCode = untypedFaultException.Code;
            }

            // When not found try Inner Exception
            if (faultCode == null)
            {
                // Only one level of nesting is inspected; a null exception also leaves faultCode
                // null through the null-conditional.
                typedFaultException = exception?.InnerException as FaultException<UserManagementFault>;
                if (typedFaultException != null)
                {
                    faultCode = typedFaultException.Code;
                }
                else
                {
                    untypedFaultException = exception?.InnerException as FaultException;
                    if (untypedFaultException != null)
                    {
                        faultCode = untypedFaultException.Code;
                    }
                }
            }

            return CreateInstance(resultAsEnum, faultCode);
        }



        /// <summary>
        /// Erzeugt ein ServiceCallResult-Objekt anhand des übergebenen FaultCode.
        /// </summary>
        public static ServiceCallResult CreateInstance(AuthenticationResult resultAsEnum, FaultCode faultCode)
        {
            // The reason sits two levels down (Code, SubCode, SubCode) and its own SubCode holds a
            // numeric parameter; any missing level gives null instead of throwing.
            FaultCode subSubCode = faultCode?.SubCode?.SubCode;

            ServiceCallResult result = new ServiceCallResult()
            {
                AuthenticationResult = resultAsEnum,
                LogonTryDelay = new TimeSpan(),
                LockoutThreshold = 0,
                PasswordExpired = false,
                PasswordExpiry = null
            };

            AuthenticationResult enumVal;
            // Refinement applies only to LoginFailure; other results come back unchanged with
            // defaults. Example: sub-sub-code name "AccountLocked" with child name "5" gives
            // AccountLocked and LockoutThreshold 5; case is ignored when parsing.
            if ((resultAsEnum == AuthenticationResult.LoginFailure) && (subSubCode != null) &&
                !string.IsNullOrEmpty(subSubCode.Name) && EnumExtension.TryParse(subSubCode.Name, out enumVal))
            {
                // Assigned before the switch, so a parsed name with no case below still replaces
                // LoginFailure, with all details left at their defaults.
                result.AuthenticationResult = enumVal;

                switch (enumVal)
                {
                    case AuthenticationResult.AccountLocked:
                    {
                        uint nThreshold;
                        // A missing, negative, non-numeric or too-large child name leaves the
                        // threshold at 0.
                        if (uint.TryParse(subSubCode.SubCode?.Name, out nThreshold))
                        {
                            result.LockoutThreshold = nThreshold;
                        }
                        break;
                    }
                    case AuthenticationResult.AccountOnHold:
                    {
                        uint nDelay;
                        if (uint.TryParse(subSubCode.SubCode?.Name, out nDelay))
                        {
                            // The child name counts seconds: "30" gives a 30-second delay; an
                            // unparseable value keeps the zero TimeSpan.
                            result.LogonTryDelay = TimeSpan.FromSeconds(nDelay);
                        }
                        break;
                    }
                    case AuthenticationResult.PasswordExpired:
                    {
                        // "Password has expired".
                        result.PasswordExpired = true;
                        // Setting 0 rather than leaving the null default marks the expiry as
                        // already reached.
                        result.PasswordExpiry = 0;
                        break;
                    }
                }
            }
            
            return result;
        }



        /// <summary>
        /// Erzeugt ein ServiceCallResult-Objekt mit dem angegebenen AuthenticationResult.
        /// </summary>
        public static ServiceCallResult CreateDefaultInstance(AuthenticationResult authenticationResult = AuthenticationResult.UnknownError)
        {
            // Same defaults as the FaultCode overload; omitting the argument yields UnknownError.
            return new ServiceCallResult()
            {
                AuthenticationResult = authenticationResult,
                LogonTryDelay = new TimeSpan(),
                LockoutThreshold = 0,
                PasswordExpired = false,
                PasswordExpiry = null
            };
        }


        /// <summary>
        /// Gibt eine StringRepräsentation von diesem ServiceCallResult-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            // Any exception while formatting is swallowed, so the text built so far is returned
            // instead of throwing.
            try
            {
                result.AppendFormatSafeLine("AuthenticationResult: {0}, ", AuthenticationResult.ToString());
                result.AppendFormatSafeLine("LogonTryDelay: {0}, ", LogonTryDelay);
                result.AppendFormatSafeLine("LockoutThreshold: {0}, ", LockoutThreshold);
                result.AppendFormatSafeLine("PasswordExpired: {0}, ", PasswordExpired);
                result.AppendFormatSafeLine("PasswordExpiry: {0}", PasswordExpiry);
            }
            catch
            {
            }

            return result.ToString();
        }
    }
}
