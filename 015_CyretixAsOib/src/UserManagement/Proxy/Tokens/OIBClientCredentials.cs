/*
 * Authenticates a user for calls to the service and keeps the resulting account claims and token
 * on a credentials object that the communication stack can clone and compare. Each authentication
 * path builds a token requirement of type "OIB.Client" and asks a token provider from
 * OIBClientTokenManager for a token. It then reads Account and NewPasswordRequested back from this
 * instance. GetCustomAuthenticationResult then turns the account's credential claims into an
 * AuthenticationResult, with password expiry checked before first-time password. The static
 * helpers search the account's credential and role claim sets and parse claim strings into uint,
 * bool and DateTime values.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Common;
using Cyretix.As.Oib.UserManagement.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.ServiceModel;
using Cyretix.As.Oib.UserManagement.Proxy.UI;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IdentityModel.Claims;
using System.IdentityModel.Selectors;
using System.IO;
using System.Linq;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// Custom implementation for client credentials.
    /// </summary>
    /// <seealso cref="System.ServiceModel.Description.ClientCredentials" />
    /// <seealso cref="System.IEquatable{OIBClientCredentials}" />
    public class OIBClientCredentials : ClientCredentials, IEquatable<OIBClientCredentials>
    {
        /// <summary>
        /// Created on the first ApplyClientBehavior call and reused afterwards, so every client
        /// runtime configured from this instance shares one inspector object.
        /// </summary>
        private OIBSecurityTokenMessageInspector _inspector;

        /// <summary>
        /// Initializes a new instance of the <see cref="OIBClientCredentials" /> class.
        /// </summary>
        internal OIBClientCredentials()
        {
            // PeerOrChainTrust accepts the service certificate if it is in the trusted people
            // store or chains to a trusted root. NoCheck skips revocation lookups. Every
            // constructor applies the same two settings.
            this.NewPasswordRequested = false;
            this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
            this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
        }

        /// <summary>
        /// Stores how to log on but fetches no token; Account stays null until one of the
        /// authenticate methods runs. InteractiveLogon, WindowsIdentityProvided and ParentUi are
        /// get-only, so only this constructor can give them values.
        /// </summary>
        internal OIBClientCredentials(OIBClientCredentialType credentialType, bool showUi, object parentUi, bool windowsIdentityProvided)
        {
            this.WindowsIdentityProvided = windowsIdentityProvided;
            this.ClientCredentialType = credentialType;
            this.InteractiveLogon = showUi;
            this.ParentUi = parentUi;
            this.NewPasswordRequested = false;

            this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust; 
            this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
        }

        /// <summary>
        /// Constructor to create the client credential object with the token XML string
        /// </summary>
        /// <param name="credentialType"></param>
        /// <param name="strToken"></param>
        internal OIBClientCredentials(OIBClientCredentialType credentialType, string strToken)
        {
            // Any exception in this block, such as a null token making Encoding.UTF8.GetBytes
            // throw, is logged and swallowed. The instance is then returned with Account null and,
            // if the failure came before the last two lines, the certificate settings left at
            // their defaults.
            try
            {
                this.ClientCredentialType = credentialType;
                this.SetToken(strToken);
                InteractiveLogon = false;
                this.NewPasswordRequested = false;

                // The token string is parsed as UTF-8 XML and its claims become the Account, so a
                // credentials object built from a saved token needs no round trip to the service.
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(this.Token)))
                {
                    using (XmlReader reader = XmlReader.Create(ms))
                    {
                        Account = OIBTokenProvider.GetClaims(XmlDictionaryReader.CreateDictionaryReader(reader));
                    }
                }

                this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
                this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBClientCredentials constructor got exception!", Logger.LogLevel.Error, ex);
            }
        }
        /// <summary>
        /// Base copy constructor used by CloneCore. It copies only what the base class copies; the
        /// OIB-specific state is set afterwards by the caller.
        /// </summary>
        internal OIBClientCredentials(ClientCredentials clientCredentials) : base (clientCredentials)
        {
            this.NewPasswordRequested = false;
            this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
            this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
        }
        internal OIBClientCredentials(OIBClientCredentialType credentialType, string strToken, ClientCredentials clientCredentials)
            : base (clientCredentials)
        {
            // Same token parsing as the two-argument token constructor, but the base settings come
            // from an existing ClientCredentials instance. Exceptions are likewise logged and
            // swallowed.
            try
            {
                this.ClientCredentialType = credentialType;
                this.SetToken(strToken);
                InteractiveLogon = false;
                this.NewPasswordRequested = false;

                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(this.Token)))
                {
                    using (XmlReader reader = XmlReader.Create(ms))
                    {
                        Account = OIBTokenProvider.GetClaims(XmlDictionaryReader.CreateDictionaryReader(reader));
                    }
                }

                this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
                this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBClientCredentials constructor got exception!", Logger.LogLevel.Error, ex);
            }
        }

        #region New

        /// <summary>
        /// Selects the logon path. GetCustomAuthenticationResult skips all custom-password checks
        /// when this is Windows.
        /// </summary>
        public OIBClientCredentialType ClientCredentialType { get; internal set; }

        /// <summary>
        /// Reads the token of the process-wide current credential from CredentialManager, not this
        /// instance's Token. It returns an empty string when there is no current credential.
        /// </summary>
        public string EncryptedToken 
        {
            get
            {
                if (CredentialManager.CurrentCredential != null)
                {
                    return PWEncryptor.EncryptString(CredentialManager.CurrentCredential.Token);
                }
                return "";
            }
        }

        /// <summary>
        /// Like EncryptedToken, this comes from CredentialManager's current credential rather than
        /// this instance, and is empty when none is set.
        /// </summary>
        public string SamlToken
        {
            get
            {
                if (CredentialManager.CurrentCredential != null)
                {
                    return CredentialManager.CurrentCredential.Token;
                }
                return "";
            }
        }

        #endregion // New

        #region Internal Properties

        /// <summary>
        /// Claims of the authenticated user. The authenticate paths clear or check it around
        /// provider.GetToken and read it afterwards, so GetToken is expected to fill it. Null means
        /// not authenticated.
        /// </summary>
        internal Account Account { get; set; }

        /// <summary>
        /// Read after each token request; when true, AuthenticateInternal shows the new-password
        /// dialog instead of returning the plain result.
        /// </summary>
        internal bool NewPasswordRequested { get; set; }

        internal bool IsSimplePassword { get; set; }

        internal bool IsCustomLogin { get; set; }

        /// <summary>
        /// Holds the encrypted text of the password the user typed in the new-password dialog,
        /// wrapped in a SecureString, not the clear password.
        /// </summary>
        internal SecureString NewPassword { get; set; }

        /// <summary>
        /// Only set by the four-argument constructor; null for every other construction path,
        /// including clones.
        /// </summary>
        internal object ParentUi { get; }

        /// <summary>
        /// True after Reauthenticate2 starts and reset to false by
        /// AuthenticateInternal(WindowsIdentity). It is exposed to the token manager, which
        /// receives this instance.
        /// </summary>
        internal bool Reauthenticating { get; private set; }

        /// <summary>
        /// Raw token string. Equals and GetHashCode use it, so changing it after the object is
        /// placed in a hash-based collection breaks lookups.
        /// </summary>
        internal string Token { get; set; }

        /// <summary>
        /// Parsed from Token on every access rather than cached. TokenCreation below works the same
        /// way.
        /// </summary>
        internal DateTime TokenExpiration
        {
            get { return OIBTokenProvider.GetTokenExpiration(this.Token); }
        }

        internal DateTime TokenCreation
        {
            get { return OIBTokenProvider.GetTokenCreation(this.Token); }
        }

        /// <summary>
        /// Set by AuthenticateInternal(WindowsIdentity) and compared in
        /// Authenticate2(WindowsIdentity) to skip repeat authentication of the same identity.
        /// </summary>
        internal WindowsIdentity WindowsIdentity { get; set; }

        /// <summary>
        /// Get-only, so it is false unless the four-argument constructor set it. The token
        /// constructors' assignments also reach the backing field because they run inside
        /// constructors.
        /// </summary>
        internal bool InteractiveLogon { get; }

        internal bool WindowsIdentityProvided { get; }
        #endregion // Internal Properties

        #region Public Methods
        /// <summary>
        /// Authenticates this instance.
        /// </summary>
        /// <returns>Result of the authentication</returns>
        public ServiceCallResult Authenticate2()
        {
            return Authenticate2(false);
        }

        /// <summary>
        /// Failures are mapped in two steps. If the exception's Data holds an
        /// "AuthenticationResult" entry that parses case-insensitively, that result is returned
        /// along with the exception. Otherwise execution falls through with Account cleared, and
        /// GetCustomAuthenticationResult returns UnknownError.
        /// </summary>
        internal ServiceCallResult Authenticate2(bool newPasswordDialogShownAlready)
        {
            Logger.DoLog("OIBClientCredentials.Authenticate2({0}) called", newPasswordDialogShownAlready);
            try
            {
                return AuthenticateInternal(newPasswordDialogShownAlready);
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBClientCredentials.Authenticate2(...) got exception!", Logger.LogLevel.Error, ex);
                Account = null;
                AuthenticationResult result;
                if (ex.Data.Count > 0 && ex.Data.Contains("AuthenticationResult") &&
                    EnumExtension.TryParse(ex.Data["AuthenticationResult"].ToString(), out result, true))
                {
                    return ServiceCallResult.CreateInstance(result, ex);
                }
            }

            // In case of a custom configuration, we want to return the result of the authentication.
            return GetCustomAuthenticationResult(Account, this.ClientCredentialType, this.UserName.UserName);
        }

        /// <summary>
        /// Authenticates this instance.
        /// </summary>
        /// <returns>Result of the authentication</returns>
        public AuthenticationResult Authenticate()
        {
            // Drops the extra details (exception, password expiry) and returns only the enum.
            return Authenticate2().AuthenticationResult;
        }

        /// <summary>
        /// Changes the password on the server first, then stores the new password encrypted into
        /// UserName.Password and reauthenticates. The Reauthenticate2 result is ignored, so true
        /// means only that no exception was thrown.
        /// </summary>
        [Obsolete]
        internal bool ChangePassword(string userName, SecureString oldPassword, SecureString newPassword)
        {
            try
            {
                Credential.UpdateCustomUserPassword(userName, oldPassword, newPassword);
                this.UserName.Password = PWEncryptor.EncryptString(SecureStringHelper.ConvertToUnsecureString(newPassword));
                this.Reauthenticate2();
                return true;

            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBClientCredentials:ChangePassword got exception: ", Logger.LogLevel.Error, ex);
            }
            return false;
        }

        /// <summary>
        /// Authenticates the specified windows identity.
        /// </summary>
        /// <param name="identity">The windows identity.</param>
        /// <returns>Result of the authentication</returns>
        /// <exception cref="ArgumentNullException">WindowsIdentity can't be null.</exception>
        public ServiceCallResult Authenticate2(WindowsIdentity identity)
        {
            // A null identity is rejected before any logging, because identity.Name is read in the
            // log call below.
            if (identity == null)
            {
                throw new ArgumentNullException(nameof(identity));
            }
            Logger.DoLog("OIBClientCredentials.Authenticate2({0}) called", identity.Name);

            // Short-circuits only when an account already exists and the stored WindowsIdentity
            // equals the given one; no token request is made in that case.
            if (this.Account != null && WindowsIdentity == identity)
            {
                // Nothing to do here!
                return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.Success);
            }

            try
            {
                return AuthenticateInternal(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBClientCredentials.Authenticate2(...) got exception!", Logger.LogLevel.Error, ex);
                Account = null;
                AuthenticationResult result;
                if (ex.Data.Count > 0 && ex.Data.Contains("AuthenticationResult") &&
                    EnumExtension.TryParse(ex.Data["AuthenticationResult"].ToString(), out result, true))
                {
                    return ServiceCallResult.CreateInstance(result, ex);
                }
            }

            // Reached only after an exception whose Data holds no parsable result. Account was
            // cleared in the catch, so this returns UnknownError.
            if (Account == null)
            {
                return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.UnknownError);
            }

            return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.Success);
        }
        /// <summary>
        /// Authenticates the specified windows identity.
        /// </summary>
        /// <param name="identity">The windows identity.</param>
        /// <returns>Result of the authentication</returns>
        public AuthenticationResult Authenticate(WindowsIdentity identity)
        {
            return Authenticate2(identity).AuthenticationResult;
        }


        /// <summary>
        /// Forces a re-authentication. This can be necessary if the user changed his password in AD.
        /// Information about the current user and its memberships will be updated.
        /// </summary>
        /// <returns>Result of the authentication</returns>
        public ServiceCallResult Reauthenticate2()
        {
            Logger.DoLog("OIBClientCredentials.Reauthenticate2() called");
            // Unlike AuthenticateInternal(WindowsIdentity), Account is not cleared before the
            // token request. Only an existing account triggers a refresh; with no account the
            // method returns NoCurrentAccount without contacting the service.
            this.Reauthenticating = true;

            if (this.Account != null)
            {
                try
                {
                    var renewRequirement = new SecurityTokenRequirement
                    {
                        TokenType = "OIB.Client"
                    };

                    var provider = CreateSecurityTokenManager().CreateSecurityTokenProvider(renewRequirement);
                    provider.GetToken(TimeSpan.FromMinutes(1));
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OIBClientCredentials.Reauthenticate2(...) got exception!", Logger.LogLevel.Error, ex);
                    Account = null;
                    AuthenticationResult result;
                    if(ex.Data.Count > 0 && ex.Data.Contains("AuthenticationResult") && 
                        EnumExtension.TryParse(ex.Data["AuthenticationResult"].ToString(), out result, true))
                    {
                        return ServiceCallResult.CreateInstance(result, ex);
                    }

                }

                // In case of a custom configuration, we want to return the result of the authentication.
                return GetCustomAuthenticationResult(Account, this.ClientCredentialType, this.UserName.UserName);
            }

            return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.NoCurrentAccount);
        }

        /// <summary>
        /// Forces a re-authentication. This can be necessary if the user changed his password in AD.
        /// Information about the current user and its memberships will be updated.
        /// </summary>
        /// <returns>Result of the authentication</returns>
        public AuthenticationResult Reauthenticate()
        {
            return Reauthenticate2().AuthenticationResult;
        }


        /// <summary>
        /// Analyzes the provided account and returns the authentication result for this Account.
        /// If the system is not configured to have custom logins, this will return <see cref="AuthenticationResult.Success" />
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="clientCredentialType">Type of the client credential.</param>
        /// <param name="username">The username.</param>
        /// <returns></returns>
        private static ServiceCallResult GetCustomAuthenticationResult(Account account, OIBClientCredentialType clientCredentialType, string username)
        {
            // Starts as UnknownError so a null account yields that result. Windows credentials or
            // an empty user name go straight to Success. For example, Account present, type
            // Windows, user name "u" gives Success without reading any claim.
            var result = ServiceCallResult.CreateDefaultInstance(AuthenticationResult.UnknownError);
            if (account == null)
            {
                return result;
            }

            // The user name is matched exactly (case-sensitive) against UserId claims first, then
            // SimpleUserId. If neither matches, credential stays null, every claim lookup returns
            // an empty list, the bool checks read false, and the result is Success with a null
            // PasswordExpiry.
            if (clientCredentialType != OIBClientCredentialType.Windows && !string.IsNullOrEmpty(username))
            {
                bool isSimpleUser = false;
                var credential =
                    GetCredentialWithClaimValue(Constants.ToClaimTypeString("Credentials/Custom/UserId"), account, username);

                if (credential == null)
                {
                    credential =
                        GetCredentialWithClaimValue(Constants.ToClaimTypeString("Credentials/Custom/SimpleUserId"),
                            account, username);
                    isSimpleUser = true;
                }

                // First of all we have to check for password expiry:
                if (GetClaimValueBool(GetCredentialClaimValue(Constants.ToClaimTypeString("Credentials/Custom/IsPasswordExpired"), credential).FirstOrDefault()))
                {
                        result.AuthenticationResult = AuthenticationResult.PasswordExpired;
                        result.PasswordExpired = true;
                        result.PasswordExpiry = 0;
                        return result;
                }
                result.PasswordExpiry = GetPasswordExpiry(credential);

                // isSimpleUser is true whenever the UserId lookup failed, which picks
                // FirstTimeSimplePassword over FirstTimePassword.
                if (GetClaimValueBool(GetCredentialClaimValue(Constants.ToClaimTypeString("Credentials/Custom/IsInitialPassword"), credential).FirstOrDefault()))
                {
                    result.AuthenticationResult = isSimpleUser
                        ? AuthenticationResult.FirstTimeSimplePassword
                        : AuthenticationResult.FirstTimePassword;
                    return result;
                }
            }

            result.AuthenticationResult = AuthenticationResult.Success;
            return result;
        }


        #endregion // Public Methods

        #region Public Override Methods
        /// <summary>
        /// Adds the behaviors.
        /// </summary>
        /// <param name="serviceEndpoint">The service endpoint.</param>
        /// <param name="behavior">The behavior.</param>
        public override void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime behavior)
        {
            // The same inspector instance is reused. The Contains check keeps it from being added
            // twice when this is applied to the same runtime more than once.
            if (_inspector == null)
            {
                _inspector = new OIBSecurityTokenMessageInspector();
            }

            if (!behavior.MessageInspectors.Contains(_inspector))
            {
                behavior.MessageInspectors.Add(_inspector);
            }

            base.ApplyClientBehavior(serviceEndpoint, behavior);
        }

        /// <summary>
        /// Gets a custom security token manager.
        /// </summary>
        /// <returns>A new security token manager. </returns>
        public override SecurityTokenManager CreateSecurityTokenManager()
        {
            // Each call returns a new manager bound to this instance, so every token request in
            // this class works through a fresh manager and provider.
            return new OIBClientTokenManager(this);
        }

        /// <summary>
        /// Clones this instance!
        /// </summary>
        protected override ClientCredentials CloneCore()
        {
            // After the base copy, only type, token, account and Windows identity are copied.
            // Get-only properties such as InteractiveLogon and ParentUi, and flags such as
            // NewPasswordRequested, keep their defaults in the clone.
            var clone = new OIBClientCredentials(this);
            clone.ClientCredentialType = this.ClientCredentialType;
            clone.SetToken(this.Token);
            clone.Account = this.Account;
            clone.WindowsIdentity = this.WindowsIdentity;
            return clone;
        }

        #endregion Public Override Methods

        #region Equals, GetHashCode, ToString etc.

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so an instance of a derived type is never equal to
            // an OIBClientCredentials.
            if (obj.GetType() != typeof(OIBClientCredentials)) return false;
            return Equals((OIBClientCredentials)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same two fields as Equals(OIBClientCredentials), keeping equal objects
                // on equal hashes. unchecked lets the multiplication by 397 wrap on overflow
                // instead of throwing, and a null token contributes 0.
                return (this.ClientCredentialType.GetHashCode() * 397) ^ (this.Token?.GetHashCode() ?? 0);
            }
        }

        /// <summary>
        /// Implements the == operator.
        /// </summary>
        /// <param name="left">The left OIBClientCredentials.</param>
        /// <param name="right">The right OIBClientCredentials.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(OIBClientCredentials left, OIBClientCredentials right)
        {
            // Resolves to the static object.Equals, which returns true for two nulls and false for
            // one null, then calls the virtual Equals. The != operator below negates the same
            // call.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the != operator.
        /// </summary>
        /// <param name="left">The left OIBClientCredentials.</param>
        /// <param name="right">The right ClientCredentials.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(OIBClientCredentials left, OIBClientCredentials right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder("CredentialType: ");
            builder.AppendLine(ClientCredentialType.ToString());
            builder.AppendLine("Account Details: ");
            // Append(object) calls Account.ToString(), and a null Account appends nothing after
            // the header.
            builder.Append(Account);

            return builder.ToString();
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(OIBClientCredentials other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equal when the credential type and the token string match ordinally; account claims
            // and user names are not compared.
            return Equals(other.ClientCredentialType, this.ClientCredentialType) && Equals(other.Token, this.Token);
        }
        #endregion // Equals, GetHashCode, ToString etc.

        /// <summary>
        /// Public and uncaught: exceptions from the token request reach the caller, unlike in
        /// Authenticate2. Account is cleared first so that only what the provider sets during
        /// GetToken decides between Success and UnknownError.
        /// </summary>
        public ServiceCallResult AuthenticateInternal(WindowsIdentity identity)
        {
            if (identity == null)
            {
                throw new ArgumentNullException(nameof(identity));
            }
            Logger.DoLog("OIBClientCredentials.AuthenticateInternal({0}) called", identity.Name);

            this.WindowsIdentity = identity;

            this.Reauthenticating = false;
            // Force the call to the token provider!
            this.Account = null;
            var renewRequirement = new SecurityTokenRequirement
            {
                TokenType = "OIB.Client"
            };

            var provider = CreateSecurityTokenManager().CreateSecurityTokenProvider(renewRequirement);
            provider.GetToken(TimeSpan.FromMinutes(1));

            if (Account == null)
            {
                return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.UnknownError);
            }

            return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.Success);
        }


        /// <summary>
        /// Because | binds tighter than &amp;&amp;, the condition is (Account null OR
        /// newPasswordDialogShownAlready) AND NOT NewPasswordRequested. With an account present and
        /// both flags false, no request is made and the cached account is evaluated. With
        /// NewPasswordRequested true, the first request is skipped and the dialog is shown.
        /// </summary>
        internal ServiceCallResult AuthenticateInternal(bool newPasswordDialogShownAlready = false)
        {
            Logger.DoLog("OIBClientCredentials.AuthenticateInternal() called");
            if (this.Account == null | newPasswordDialogShownAlready && !this.NewPasswordRequested)
           {
                var renewRequirement = new SecurityTokenRequirement
                {
                    TokenType = "OIB.Client"
                };

                var provider = CreateSecurityTokenManager().CreateSecurityTokenProvider(renewRequirement);
                provider.GetToken(TimeSpan.FromMinutes(1));
                
            }

            // NewPasswordRequested is read after the optional token request, so a change made
            // during that request is seen here.
            if (this.NewPasswordRequested)
            {
                var form = new NewPasswordForm(UserName.UserName, IsSimplePassword);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    var secureNewPassword = form.SecureNewPassword;
                    // The typed password is encrypted before being stored in NewPassword, so the
                    // second token request below runs with the encrypted new password available on
                    // this instance.
                    NewPassword = SecureStringHelper.ConvertToSecureString(PWEncryptor.EncryptString(secureNewPassword == null ? null : SecureStringHelper.ConvertToUnsecureString(secureNewPassword)));

                    var renewRequirement = new SecurityTokenRequirement
                    {
                        TokenType = "OIB.Client"
                    };

                    var provider = CreateSecurityTokenManager().CreateSecurityTokenProvider(renewRequirement);
                    provider.GetToken(TimeSpan.FromMinutes(1));
                    var result = GetCustomAuthenticationResult(Account, this.ClientCredentialType, this.UserName.UserName);
                    var success = result.AuthenticationResult == AuthenticationResult.Success;
                    MessageBox.Show(success ? Properties.Resources.PasswordChangedSuccessfullyMessage : Properties.Resources.PasswordChangeErrorMessage, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // A failed change clears the shared current credentials and the account, so
                    // later calls start without an authenticated user. The message box is shown
                    // for both outcomes with the Information icon.
                    if (!success)
                    {
                        Utilities.CredentialManager.ClearCurrentCredentials();
                        Account = null;

                    }

                    return result;
                }

                // Cancelling the dialog returns UserCanceled and leaves Account and
                // NewPasswordRequested as they were.
                return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.UserCanceled);
            }

            return GetCustomAuthenticationResult(Account, this.ClientCredentialType, this.UserName.UserName);
        }

        /// <summary>
        /// Sets the token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>Always <c>true</c>.</returns>
        internal bool SetToken(string token)
        {
            // Also used by CloneCore and the token constructors. Token is only assigned here, not
            // parsed, so Account does not change.
            this.Token = token;
            return true;
        }

        /// <summary>
        /// Gets the last password change time.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <returns>The value of the LastPasswordChangeTime claim or null if non existent.</returns>
        internal static DateTime? GetLastPasswordChangeTime(Account account)
        {
            if (account == null)
            {
                return null;
            }

            // Returns the first matching value across all credential claim sets. A missing claim
            // or one not in the exact "yyyy-MM-dd HH:mm:ss" format gives null.
            return
                GetClaimValueDateTime(
                    GetCredentialClaimValue(
                        Constants.ToClaimTypeString("Credentials/Custom/LastPasswordChangeTime"), account).FirstOrDefault());
        }


        /// <summary>
        /// Gets the password expiry.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <returns>The value of the PasswordExpiry claim or null if non existent.</returns>
        internal static uint? GetPasswordExpiry(Account account)
        {
            // No null check is needed here: GetCredentialClaimValue returns an empty list for a
            // null account, so the result is null.
            return
                GetClaimValueUint(
                    GetCredentialClaimValue(
                        Constants.ToClaimTypeString("Credentials/Custom/PasswordExpiry"), account).FirstOrDefault());
        }

        /// <summary>
        /// Gets the password expiry.
        /// </summary>
        /// <param name="credential">The credential.</param>
        /// <returns>The value of the PasswordExpiry claim or null if non existent.</returns>
        internal static uint? GetPasswordExpiry(DefaultClaimSet credential)
        {
            // Searches a single claim set, the one GetCustomAuthenticationResult found for the
            // user name, rather than every credential of the account.
            return
                GetClaimValueUint(
                    GetCredentialClaimValue(
                        Constants.ToClaimTypeString("Credentials/Custom/PasswordExpiry"), credential).FirstOrDefault());
            
        }

        /// <summary>
        /// Gets the claim value uint.
        /// </summary>
        /// <param name="claimValue">The claim value.</param>
        /// <returns></returns>
        internal static uint? GetClaimValueUint(ClaimValue claimValue)
        {
            uint retVal;
            // A null claim value, a negative number or text beyond uint range fails to parse and
            // gives null. For example, "90" gives 90 and "-1" gives null.
            if (!uint.TryParse(claimValue?.Value, out retVal))
            {
                return null;
            }

            return retVal;
        }

        /// <summary>
        /// Gets the claim value bool.
        /// </summary>
        /// <param name="claimValue">The claim value.</param>
        /// <returns></returns>
        internal static bool GetClaimValueBool(ClaimValue claimValue)
        {
            bool retVal;
            // Unlike the other parsers this returns false rather than null on failure, so a
            // missing flag and an explicit "False" look the same to callers.
            if (!bool.TryParse(claimValue?.Value, out retVal))
            {
                return false;
            }

            return retVal;
        }

        /// <summary>
        /// The format must match exactly with invariant culture; a value with a 'T' separator or
        /// fractional seconds fails and returns null. With DateTimeStyles.None the parsed value has
        /// an unspecified kind.
        /// </summary>
        internal static DateTime? GetClaimValueDateTime(ClaimValue claimValue)
        {
            DateTime retVal;
            if (!DateTime.TryParseExact(claimValue?.Value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out retVal))
            {
                return null;
            }

            return retVal;
        }

        /// <summary>
        /// Flattens matches from every credential claim set in order, so FirstOrDefault on the
        /// result picks the first set that has the claim. Only claims with the PossessProperty
        /// right are included.
        /// </summary>
        internal static List<ClaimValue> GetCredentialClaimValue(string claimType, Account account)
        {
            List<ClaimValue> retVal = new List<ClaimValue>();
            if (account != null)
            {
                retVal.AddRange(
                account.Credentials.SelectMany(
                    claimSet =>
                        new List<System.IdentityModel.Claims.Claim>(claimSet.FindClaims(claimType, Rights.PossessProperty)),
                    (claimSet, c) => new ClaimValue { Claim = claimType, Value = c.Resource.ToString() }));
            }
            return retVal;
        }

        /// <summary>
        /// Single claim set version; a null set gives an empty list rather than throwing.
        /// </summary>
        internal static List<ClaimValue> GetCredentialClaimValue(string claimType, DefaultClaimSet credential)
        {
            List<ClaimValue> retVal = new List<ClaimValue>();

            if (credential != null)
            {
                retVal.AddRange(new List<System.IdentityModel.Claims.Claim>(credential.FindClaims(claimType, Rights.PossessProperty)).Select(c => new ClaimValue { Claim = claimType, Value = c.Resource.ToString() }));
            }

            return retVal;
        }

        /// <summary>
        /// Returns the first claim set whose claim of the given type has an ordinal-equal value.
        /// "user" does not match "User". It returns null when the account is null or nothing
        /// matches.
        /// </summary>
        internal static DefaultClaimSet GetCredentialWithClaimValue(string claimType, Account account, string value)
        {
            if (account != null)
            {
                foreach (var claimSet in account.Credentials)
                {
                    foreach (var c in claimSet.FindClaims(claimType, Rights.PossessProperty))
                    {
                        if (c.Resource.ToString() == value)
                        {
                            return claimSet;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Null credentials or a null Account both give an empty list, via the Account overload.
        /// </summary>
        internal static List<ClaimValue> GetCredentialClaimValue(string claimType, OIBClientCredentials credentials)
        {
            return GetCredentialClaimValue(claimType, credentials?.Account);
        }

        /// <summary>
        /// For each role claim set, the role name is taken from the last "Claim/Name" claim found,
        /// or left empty if there is none. Each claim of the requested type in that set yields one
        /// entry tagged with that name. The name claim type is a literal string, not passed through
        /// Constants.ToClaimTypeString.
        /// </summary>
        internal static List<RoleClaimValue> GetRoleClaimValues(string claimType, OIBClientCredentials credentials)
        {
            List<RoleClaimValue> retVal = new List<RoleClaimValue>();

            if (credentials != null && credentials.Account != null)
            {
                foreach (var claimSet in credentials.Account.Roles)
                {
                    var roleName = string.Empty;
                    foreach (var c in new List<System.IdentityModel.Claims.Claim>(claimSet.FindClaims("Claim/Name", Rights.PossessProperty))) roleName = (string)c.Resource;

                    List<System.IdentityModel.Claims.Claim> claims = new List<System.IdentityModel.Claims.Claim>(claimSet.FindClaims(claimType, Rights.PossessProperty));
                    retVal.AddRange(claims.Select(c => new RoleClaimValue { RoleName = roleName, Claim = claimType, Value = c.Resource.ToString() }));
                }
            }

            return retVal;
        }
    }
}
