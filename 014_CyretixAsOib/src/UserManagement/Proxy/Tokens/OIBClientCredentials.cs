using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using System;
using System.IdentityModel.Claims;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Cyretix.As.Oib.UserManagement.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Business;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.ServiceModel;
using Cyretix.As.Oib.UserManagement.Proxy.UI;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    public class OIBClientCredentials : ClientCredentials, IEquatable<OIBClientCredentials>
    {
        private OIBSecurityTokenMessageInspector _inspector;

        internal OIBClientCredentials()
        {
            Logger.DoLog("OIBClientCredentials() called");
            NewPasswordRequested = false;
            // Chain or peer trust is accepted for the service certificate, and revocation is not
            // checked; every constructor applies the same pair.
            this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
            this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
        }

        internal OIBClientCredentials(OIBClientCredentialType credentialType, bool showUI, object parentUI, bool windowsIdentityProvided)
        {
            Logger.DoLog("OIBClientCredentials({0}, {1}, {2}, {3}) called", credentialType, showUI, parentUI, windowsIdentityProvided);
            this.WindowsIdentityProvided = windowsIdentityProvided;
            this.ClientCredentialType = credentialType;
            this.InteractiveLogon = showUI;
            this.ParentUi = parentUI;
            NewPasswordRequested = false;
            this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
            this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
        }

        /// <summary>
        /// Rebuilds credentials from a serialized token, with no interactive prompt. Parse failures
        /// are logged and not thrown, so Account can stay null.
        /// </summary>
        internal OIBClientCredentials(OIBClientCredentialType credentialType, String strToken)
        {
            Logger.DoLog("OIBClientCredentials({0}, {1}) called", credentialType, strToken == null ? "null" : "***");
            try
            {
                this.ClientCredentialType = credentialType;
                this.Token = strToken;
                this.InteractiveLogon = false;
                NewPasswordRequested = false;
                using (var ms = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(this.Token)))
                using (var reader = XmlReader.Create(ms))
                this.Account = OIBTokenProvider.GetClaims(XmlDictionaryReader.CreateDictionaryReader(reader));
                this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
                this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBClientCredentials constructor got exception!", Logger.LogLevel.Error, ex);
            }
        }

        internal OIBClientCredentials(ClientCredentials clientCredentials)
            : base(clientCredentials)
        {
            Logger.DoLog("OIBClientCredentials({0}) called", clientCredentials);
            NewPasswordRequested = false;
            this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
            this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
        }

        internal OIBClientCredentials(OIBClientCredentialType credentialType, String strToken, ClientCredentials clientCredentials)
            : base(clientCredentials)
        {
            Logger.DoLog("OIBClientCredentials({0}, {1}, {2}) called", credentialType, strToken == null ? "null" : "***", clientCredentials);
            try
            {
                this.ClientCredentialType = credentialType;
                this.Token = strToken;
                this.InteractiveLogon = false;
                NewPasswordRequested = false;
                using (var ms = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(this.Token)))
                using (var reader = XmlReader.Create(ms))
                this.Account = OIBTokenProvider.GetClaims(XmlDictionaryReader.CreateDictionaryReader(reader));
                this.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
                this.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBClientCredentials constructor got exception!", Logger.LogLevel.Error, ex);
            }
        }

        #region Public Properties
        /// <summary>
        ///   Gets the client credential type.
        /// </summary>
        public OIBClientCredentialType ClientCredentialType { get; internal set; }

        /// <summary>
        ///   Gets the encrypted SAML token.
        /// </summary>
        /// <returns>The encrypted SAML token.</returns>
        public string EncryptedToken
        {
            // Reads the process-wide current credential from CredentialManager, not this
            // instance's Token. Returns an empty string when none is set.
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
        ///   Gets the SAML token.
        /// </summary>
        /// <returns>The SAML token.</returns>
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
        #endregion // Public Properties

        #region Internal Static Properties

        #region Internal Instance Properties

        /// <summary>
        ///   Gets the account associated with the credentials.
        /// </summary>
        /// <value>The account.</value>
        internal Account Account { get; set; }

        internal bool NewPasswordRequested { get; set; }

        internal SecureString NewPassword { get; set; }

        /// <summary>
        ///   Gets the parent window UI that will own a modal dialog.  If not supplied (null) then the credentials form
        ///   will be shown as a non-modal form.
        /// </summary>
        /// <value>
        ///   The parent window UI.
        /// </value>
        internal object ParentUi { get; }

        /// <summary>
        ///   Gets the reauthenticating.
        /// </summary>
        /// <value>The reauthenticating.</value>
        internal bool Reauthenticating { get; private set; }

        /// <summary>
        ///   Gets or sets the token.
        /// </summary>
        /// <value>The token.</value>
        internal String Token { get; set; }

        /// <summary>
        ///   Gets the token expiration.
        /// </summary>
        /// <value>The token expiration.</value>
        internal DateTime TokenExpiration
        {
            get
            {
                // Derived from this instance's Token, which can differ from the token SamlToken
                // returns.
                return OIBTokenProvider.GetTokenExpiration(Token);
            }
        }

        /// <summary>
        ///   Gets the token creation.
        /// </summary>
        /// <value>The token creation.</value>
        internal DateTime TokenCreation
        {
            get
            {
                return OIBTokenProvider.GetTokenCreation(Token);
            }
        }
        /// <summary>
        ///   Gets or sets the windows identity.
        /// </summary>
        /// <value>The windows identity.</value>
        internal WindowsIdentity WindowsIdentity { get; set; }

        /// <summary>
        ///   Gets a value indicating whether [interactive logon].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [interactive logon]; otherwise, <c>false</c>.
        /// </value>
        internal bool InteractiveLogon { get; }

        /// <summary>
        ///   Gets a value indicating whether [windows identity provided].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [windows identity provided]; otherwise, <c>false</c>.
        /// </value>
        internal bool WindowsIdentityProvided { get; }
        #endregion

        #endregion

        #region Public Methods
       
        /// <summary>
        /// Runs the custom sign-in and maps the outcome to a result. An exception carrying an
        /// "AuthenticationResult" entry in its Data becomes that result. Any other exception leaves
        /// Account null, so the final mapping reports UnknownError.
        /// </summary>
        public ServiceCallResult Authenticate2()
        {
            Logger.DoLog("OIBClientCredentials.Authenticate2() called");
            try
            {
                return AuthenticateInternal();
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBClientCredentials.Authenticate2(...) got exception!", Logger.LogLevel.Error, ex);
                this.Account = null;
                AuthenticationResult authenticationResult;
                // Data holds the result as text; parsing ignores case. If it is missing or
                // unparsable, control falls through to the claim-based mapping.
                if (ex.Data.Count > 0 && ex.Data.Contains("AuthenticationResult") &&
                    EnumExtension.TryParse(ex.Data["AuthenticationResult"].ToString(), out authenticationResult, true))
                {
                    return ServiceCallResult.CreateInstance(authenticationResult, ex);
                }
            }

            // This is reached after success and after unrecognised failures alike; Account being
            // null is what separates the two.
            return GetCustomAuthenticationResult(this.Account, this.ClientCredentialType);

        }

        public AuthenticationResult Authenticate()
        {
            return Authenticate2().AuthenticationResult;
        }

        /// <summary>
        /// The order matters: the server password changes first, then the stored password, then the
        /// token is fetched again. Reauthenticating before the stored password is updated would
        /// sign in with the old one. Any failure is logged and reported as false, never thrown.
        /// </summary>
        internal bool ChangePassword(string userName, SecureString oldPassword, SecureString newPassword)
        {
            try
            {
                Credential.UpdateCustomUserPassword(userName, oldPassword, newPassword);
                // UserName.Password holds encrypted text, not the plain password; the other
                // ChangePassword overload decrypts it back.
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
        /// Uses the stored, encrypted password as the old password, so it only works after a custom
        /// sign-in has put one there.
        /// </summary>
        internal bool ChangePassword(SecureString newPassword)
        {
            var securePassword = SecureStringHelper.ConvertToSecureString(PWEncryptor.DecryptString(this.UserName.Password));

            return ChangePassword(this.UserName.UserName, securePassword, newPassword);
        }

        /// <summary>
        /// Windows sign-in. A second call with the same identity object and a cached Account
        /// returns Success without contacting the service.
        /// </summary>
        public ServiceCallResult Authenticate2(WindowsIdentity identity)
        {
            if (identity == null)
            {
                throw new ArgumentNullException("identity");
            }
            Logger.DoLog("OIBClientCredentials.Authenticate2({0}) called", identity.Name);
            // WindowsIdentity defines no == operator, so this compares references. An equal but
            // distinct identity object always goes through a fresh sign-in.
            if (this.Account != null && WindowsIdentity == identity)
            {
                return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.Success);
            }
            try
            {
                return AuthenticateInternal(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBClientCredentials.Authenticate2(...) got exception!", Logger.LogLevel.Error, ex);
                this.Account = null;
                AuthenticationResult authenticationResult;
                if (ex.Data.Count > 0 && ex.Data.Contains("AuthenticationResult") &&
                    EnumExtension.TryParse(ex.Data["AuthenticationResult"].ToString(), out authenticationResult, true))
                {
                    return ServiceCallResult.CreateInstance(authenticationResult, ex);
                }
            }
            // The exception path has set Account to null, so unrecognised failures end here as
            // UnknownError.
            if (this.Account == null)
            {
                return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.UnknownError);
            }

            return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.Success);
        }

        public AuthenticationResult Authenticate(WindowsIdentity identity)
        {
            return Authenticate2(identity).AuthenticationResult;
        }

        /// <summary>
        /// Fetches a new token for the account already signed in. With no Account it does nothing
        /// and reports NoCurrentAccount. Reauthenticating stays true afterwards until
        /// AuthenticateInternal(identity) clears it.
        /// </summary>
        public ServiceCallResult Reauthenticate2()
        {
            Logger.DoLog("OIBClientCredentials.Reauthenticate2() called");
            this.Reauthenticating = true;
            if (this.Account != null)
            {
                try
                {
                    var str = new SecurityTokenRequirement { TokenType = "OIB.Client" };
                    // The token requirement type "OIB.Client" makes OIBClientTokenManager return
                    // an OIBTokenProvider bound to this instance. The timeout is one minute.
                    CreateSecurityTokenManager().CreateSecurityTokenProvider(str).GetToken(new TimeSpan(0, 1, 0));
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OIBClientCredentials.Reauthenticate2(...) got exception!", Logger.LogLevel.Error, ex);
                    this.Account = null;
                    AuthenticationResult authenticationResult;
                    if (ex.Data.Count > 0 && ex.Data.Contains("AuthenticationResult") &&
                        EnumExtension.TryParse(ex.Data["AuthenticationResult"].ToString(), out authenticationResult, true))
                    {
                        return ServiceCallResult.CreateInstance(authenticationResult, ex);
                    }
                }

                return GetCustomAuthenticationResult(this.Account, this.ClientCredentialType);
            }

            return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.NoCurrentAccount);
        }

        public AuthenticationResult Reauthenticate()
        {
            return Reauthenticate2().AuthenticationResult;
        }

        /// <summary>
        /// Maps the account's claims to a result; only custom accounts are checked. Expired is
        /// tested before first-time, and an expired password short-circuits with PasswordExpiry 0.
        /// Otherwise PasswordExpiry is filled before the first-time test, so both Success and
        /// FirstTimePassword carry it. A null account gives UnknownError.
        /// </summary>
        private static ServiceCallResult GetCustomAuthenticationResult(Account account,
                                                               OIBClientCredentialType clientCredentialType)
        {
            var serviceCallResult = ServiceCallResult.CreateDefaultInstance(AuthenticationResult.UnknownError);
            if (account == null)
            {
                return serviceCallResult;
            }

            //if the password needs expiring, then mark as such (only for custom users)
            if (clientCredentialType != OIBClientCredentialType.Windows)
            {
                // A claim that is missing or not "true"/"false" reads as false, so absent claims
                // never block sign-in.
                if (GetClaimValueBool(
                    GetCredentialClaimValue(
                        Constants.ToClaimTypeString("Credentials/Custom/IsPasswordExpired"), account).FirstOrDefault())
                    )
                {
                    serviceCallResult.AuthenticationResult = AuthenticationResult.PasswordExpired;
                    serviceCallResult.PasswordExpired = true;
                    serviceCallResult.PasswordExpiry = 0;
                    return serviceCallResult;
                }

                serviceCallResult.PasswordExpiry = GetPasswordExpiry(account);
                //if this is the first time the password has been created, then mark as such 
                if (GetClaimValueBool(
                    GetCredentialClaimValue(
                        Constants.ToClaimTypeString("Credentials/Custom/IsInitialPassword"),
                        account).FirstOrDefault()))
                {
                    serviceCallResult.AuthenticationResult = AuthenticationResult.FirstTimePassword;
                    return serviceCallResult;
                }
            }
            serviceCallResult.AuthenticationResult = AuthenticationResult.Success;
            return serviceCallResult;

        }

        /// <summary>
        /// One inspector instance is created per credentials object and added to every endpoint
        /// this behavior is applied to.
        /// </summary>
        public override void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime behavior)
        {
            Logger.DoLog("OIBClientCredentials.ApplyClientBehavior({0}) called", serviceEndpoint.GetServiceEndpointInfo());

            if (this._inspector == null)
            {
                this._inspector = new OIBSecurityTokenMessageInspector();
            }

            behavior.MessageInspectors.Add(this._inspector);

            base.ApplyClientBehavior(serviceEndpoint, behavior);
        }

        public override SecurityTokenManager CreateSecurityTokenManager()
        {
            Logger.DoLog("OIBClientCredentials.CreateSecurityTokenManager() called");
            return new OIBClientTokenManager(this);
        }
        
        /// <summary>
        /// The clone is a fresh default instance. It carries none of this instance's credential
        /// type, token, account or UI settings, only the certificate settings the default
        /// constructor applies.
        /// </summary>
        protected override ClientCredentials CloneCore()
        {
            Logger.DoLog("OIBClientCredentials.CloneCore() called");
            var client = new OIBClientCredentials();
            return client;
        }

        /// <summary>
        /// Only the exact type matches; subclasses are never equal to this type. Equality and the
        /// hash use only the credential type and the token.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (!(obj.GetType() == typeof(OIBClientCredentials))) return false;
            return Equals((OIBClientCredentials)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // 397 spreads the credential type across the bits before XOR with the token hash.
                // A null token contributes 0, matching Equals, where two null tokens are equal.
                return (ClientCredentialType.GetHashCode() * 397) ^ (Token?.GetHashCode() ?? 0);
            }
        }

        public static bool operator ==(OIBClientCredentials left, OIBClientCredentials right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(OIBClientCredentials left, OIBClientCredentials right)
        {
            return !Equals(left, right);
        }

        public override string ToString()
        {
            var output = new StringBuilder(@"CredentialType: ");

            output.AppendLine(this.ClientCredentialType.ToString());

            output.AppendLine("Account Details: ");

            output.Append(this.Account);

            return output.ToString();
        }

        public bool Equals(OIBClientCredentials other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(other.ClientCredentialType, this.ClientCredentialType) && Equals(other.Token, this.Token);
        }

        #endregion // Public Methods

        #region Internal/Private Methods

        /// <summary>
        /// Always discards the cached Account and fetches a new token for the given identity. The
        /// token manager assigns an empty Account before issuing, so Account is normally non-null
        /// afterwards. UnknownError is returned only if it has been cleared again.
        /// </summary>
        public ServiceCallResult AuthenticateInternal(WindowsIdentity identity)
        {
            if (identity == null)
            {
                throw new ArgumentNullException("identity");
            }
            Logger.DoLog("OIBClientCredentials.AuthenticateInternal({0}) called", identity.Name);
            this.WindowsIdentity = identity;
            this.Reauthenticating = false;
            this.Account = null;
            var str = new SecurityTokenRequirement { TokenType = "OIB.Client" };
            CreateSecurityTokenManager().CreateSecurityTokenProvider(str).GetToken(new TimeSpan(0, 1, 0));
            if (this.Account == null)
            {
                return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.UnknownError);
            }
            return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.Success);

        }

        /// <summary>
        /// Custom sign-in. A token is fetched only when no Account is cached and no password change
        /// is pending. A pending change instead shows the new-password dialog and fetches the token
        /// with NewPassword set.
        /// </summary>
        internal ServiceCallResult AuthenticateInternal()
        {
            Logger.DoLog("OIBClientCredentials.AuthenticateInternal() called");
            if (this.Account == null && !NewPasswordRequested)
            {
                var str = new SecurityTokenRequirement { TokenType = "OIB.Client" };
                CreateSecurityTokenManager().CreateSecurityTokenProvider(str).GetToken(new TimeSpan(0, 1, 0));
            }

            if (NewPasswordRequested)
            {
                // ShowDialog blocks the calling thread, so this path has to run on a thread that
                // can show a Windows Forms dialog.
                var form = new NewPasswordForm(UserName.UserName);

                var result = form.ShowDialog();

                if (result == DialogResult.OK)
                {
                    var secureNewPassword = form.SecureNewPassword;
                    // NewPassword holds the encrypted form of the new password wrapped in a
                    // SecureString, not the plain text. A null from the form is passed on as null.
                    NewPassword = SecureStringHelper.ConvertToSecureString(PWEncryptor.EncryptString(secureNewPassword == null ? null : SecureStringHelper.ConvertToUnsecureString(secureNewPassword)));
                    var str = new SecurityTokenRequirement { TokenType = "OIB.Client" };
                    CreateSecurityTokenManager().CreateSecurityTokenProvider(str).GetToken(new TimeSpan(0, 1, 0));

                    var validationResult = GetCustomAuthenticationResult(Account,this.ClientCredentialType);

                    var success = validationResult.AuthenticationResult == AuthenticationResult.Success;

                    MessageBox.Show(success ? @"Password changed successfully." : @"Could not change password. Please check an event log for error.");
                    // On failure, the cached credentials and Account are dropped so the next call
                    // starts a full sign-in.
                    if (!success)
                    {
                        CredentialManager.ClearCurrentCredentials();
                        Account = null;
                    }
                    return validationResult;
                }
                else
                {
                    // Cancelling leaves NewPasswordRequested and Account as they were.
                    return ServiceCallResult.CreateDefaultInstance(AuthenticationResult.UserCanceled);
                }


            }

            return GetCustomAuthenticationResult(Account, this.ClientCredentialType);
        }

        internal static DateTime? GetLastPasswordChangeTime(Account account)
        {
            if (account == null)
            {
                return null;
            }

            return
                GetClaimValueDateTime(
                    GetCredentialClaimValue(
                        Constants.ToClaimTypeString(
                                                            "Credentials/Custom/LastPasswordChangeTime"), account).
                        FirstOrDefault());
        }

        /// <summary>
        /// Null when the claim is missing or not a non-negative whole number, such as "-1" or
        /// "30.5". "30" gives 30.
        /// </summary>
        internal static uint? GetPasswordExpiry(Account account)
        {
            return
                GetClaimValueUint(
                    GetCredentialClaimValue(
                        Constants.ToClaimTypeString(
                                                            "Credentials/Custom/PasswordExpiry"), account).
                        FirstOrDefault());
        }

        internal static uint? GetClaimValueUint(ClaimValue claimValue)
        {
            uint parsedValue;
            if (!uint.TryParse(claimValue?.Value, out parsedValue))
            {
                return null;
            }
            else
            {
                return parsedValue;
            }
        }

        /// <summary>
        /// Missing or unparsable values give false. Parsing ignores case and surrounding spaces, so
        /// " True " is true.
        /// </summary>
        internal static bool GetClaimValueBool(ClaimValue claimValue)
        {

            bool parsedValue;
            if (!bool.TryParse(claimValue?.Value, out parsedValue))
            {
                return false;
            }
            else
            {
                return parsedValue;
            }
        }

        /// <summary>
        /// Accepts only the exact invariant-culture form "yyyy-MM-dd HH:mm:ss" with a 24-hour
        /// clock. A "T" separator or fractional seconds give null. The result has Kind Unspecified.
        /// </summary>
        internal static DateTime? GetClaimValueDateTime(ClaimValue claimValue)
        {
            DateTime publishedDateTime;
            if (!DateTime.TryParseExact(claimValue?.Value, "yyyy-MM-dd HH:mm:ss",
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.None, out publishedDateTime))
            {
                return null;
            }
            return publishedDateTime;
        }

        /// <summary>
        /// Returns one entry per matching PossessProperty claim across all credential claim sets,
        /// in set order. A null account gives an empty list, never null, which is why callers can
        /// use FirstOrDefault.
        /// </summary>
        internal static System.Collections.Generic.List<ClaimValue> GetCredentialClaimValue(string claimType, Account account)
        {
            var sVals = new System.Collections.Generic.List<ClaimValue>();
            if (account != null)
            {
                sVals.AddRange(
                    account.Credentials.SelectMany(
                        claimSet => new System.Collections.Generic.List<Claim>(claimSet.FindClaims(claimType, Rights.PossessProperty)),
                        (claimSet, c) => new ClaimValue { Claim = claimType, Value = c.Resource.ToString() }));
            }

            return sVals;
        }

        internal static System.Collections.Generic.List<ClaimValue> GetCredentialClaimValue(string claimType, OIBClientCredentials credentials)
        {
            return GetCredentialClaimValue(claimType, credentials?.Account);
        }

        /// <summary>
        /// If a role set holds several "Claim/Name" claims, the last one wins. A set without one
        /// labels its permissions with an empty role name.
        /// </summary>
        internal static System.Collections.Generic.List<RoleClaimValue> GetRoleClaimValues(string claimType, OIBClientCredentials credentials)
        {
            var sVals = new System.Collections.Generic.List<RoleClaimValue>();
            if (credentials != null)
            {
                foreach (var claimSet in credentials.Account.Roles)
                {
                    var roleName = String.Empty;
                    foreach (
                        var roleClaim in
                            new System.Collections.Generic.List<Claim>(claimSet.FindClaims("Claim/Name", Rights.PossessProperty)))
                    {
                        roleName = (String)roleClaim.Resource;
                    }
                    var permissions = new System.Collections.Generic.List<Claim>(claimSet.FindClaims(claimType, Rights.PossessProperty));
                    sVals.AddRange(
                        permissions.Select(
                            c =>
                            new RoleClaimValue
                            {
                                RoleName = roleName,
                                Claim = claimType,
                                Value = c.Resource.ToString()
                            }));
                }
            }

            return sVals;
        }



        #endregion Internal/Private Methods
    }

    internal class OIBClientTokenManager : ClientCredentialsSecurityTokenManager
    {
        private readonly OIBClientCredentials _clientCredentials;

        public OIBClientTokenManager(OIBClientCredentials clientCredentials)
            : base(clientCredentials)
        {
            _clientCredentials = clientCredentials;
        }

        /// <summary>
        /// Both branches make sure Account is non-null before the provider is built, which is why
        /// Account is set after any token request.
        /// </summary>
        public override SecurityTokenProvider CreateSecurityTokenProvider(SecurityTokenRequirement tokenRequirement)
        {
            if (IsIssuedSecurityTokenRequirement(tokenRequirement))
            {
                if (_clientCredentials.Account == null)
                {
                    _clientCredentials.Account = new Account();
                }

                // This is the token provider (known in WCF as the Client STS) that will be used to issue 
                // the SAML token from the OIB endpoint
                var innerTokenProvider = (IssuedSecurityTokenProvider) base.CreateSecurityTokenProvider(tokenRequirement);

                // Now create our OIB identity which in-turn uses the Client STS
                return new OIBTokenProvider(innerTokenProvider, _clientCredentials);
            }
            else if (tokenRequirement.TokenType == "OIB.Client")
            {
                if (_clientCredentials.Account == null)
                {
                    _clientCredentials.Account = new Account();
                }

                return new OIBTokenProvider(_clientCredentials);
            }

            // Requirements that are neither issued tokens nor "OIB.Client" get the standard WCF
            // provider.
            return base.CreateSecurityTokenProvider(tokenRequirement);
        }



    }
}
