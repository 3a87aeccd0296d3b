/*
 * Obtains a SAML token from an STS for WCF message security, acting as a SecurityTokenProvider
 * that wraps an IssuedSecurityTokenProvider. Construction builds the issuer binding, may show a
 * LoginForm to choose Windows or user name and password credentials, and fills in the token
 * request parameters. GetTokenCore then asks the inner provider for a token, decodes the account
 * claims from its XML and saves the token in a per-user file cache. When the STS call fails for
 * reasons other than an authentication fault, it falls back to an unexpired cached token. The
 * caller's OIBClientCredentials object is shared state: this code writes Token, Account,
 * ClientCredentialType and WindowsIdentity back into it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;
using System.Web.Configuration;
using System.Windows.Forms;
using System.Xml;
using System.IdentityModel.Selectors;
using System.IdentityModel.Claims;
using System.IdentityModel.Tokens;
using System.Reflection;
using Binding = System.ServiceModel.Channels.Binding;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Common;
using Cyretix.As.Oib.UserManagement.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.UI;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// Every failure it raises for callers carries an AuthenticationResult value under the
    /// exception Data key "AuthenticationResult", so callers can tell cancel, login failure and STS
    /// outage apart.
    /// </summary>
    class OIBTokenProvider : SecurityTokenProvider
    {
        /// <summary>
        /// Runs once per process before any instance is created, so the switch is already set when
        /// the first WCF channel is built.
        /// </summary>
        static OIBTokenProvider()
        {
            try
            {
                // AppContext is looked up by reflection, and the null-conditional calls make this
                // a no-op on runtimes where the type or SetSwitch method does not exist.
                Type appContext = Assembly.Load("mscorlib").GetType("System.AppContext");
                MethodInfo method = appContext?.GetMethod("SetSwitch");
                // The overload used is Invoke(target, BindingFlags, Binder, parameters, culture),
                // with a null target because SetSwitch is static; it sets the named switch to
                // true.
                method?.Invoke(null, BindingFlags.Static, null, new object[] { "Switch.System.IdentityModel.DisableMultipleDNSEntriesInSANCertificate", true }, null);
            }
            catch (Exception e)
            {
                // Any failure is only logged at Debug level, so a missing switch never stops the
                // type from loading.
                Logger.DoLog(Logger.LogLevel.Debug, "OIBTokenProvider static constructor got exception: " + e);
            }
        }

        /// <summary>
        /// Wraps an IssuedSecurityTokenProvider that the caller has already configured; no binding,
        /// dialog or request parameters are set up here.
        /// </summary>
        public OIBTokenProvider(IssuedSecurityTokenProvider issuedTokenProvider,
                                       OIBClientCredentials credentials)
        {
            _credentials = credentials;
            _innerTokenProvider = issuedTokenProvider;
        }

        /// <summary>
        /// _credentials must be assigned before CreateProvider runs, because CreateProvider reads
        /// and writes it and may show a login dialog.
        /// </summary>
        public OIBTokenProvider(OIBClientCredentials credentials)
        {
            _credentials = credentials;
            // This can throw, for example when the user cancels the login dialog or the STS
            // address is missing, so constructing the provider can fail.
            _innerTokenProvider = CreateProvider();
        }

        /// <summary>
        /// Walks the SAML assertion XML and groups attribute claims by the NameIdentifier text that
        /// precedes them: the account group fills account.Claims, while role and credential groups
        /// are appended to Roles and Credentials. Groups whose NameIdentifier matches none of the
        /// three names are dropped. Any exception is logged and null is returned.
        /// </summary>
        internal static Account GetClaims(XmlDictionaryReader reader)
        {
            try
            {
                var account = new Account();
                List<Claim> claims = null;
                var serializer = new SamlSerializer();
                // Moves the reader from its initial state onto the first node; the loop then
                // advances it in each branch.
                reader.Read();
                var type = string.Empty;
                while (!reader.EOF)
                {
                    // A new Subject marks the start of the next group, so the claims gathered so
                    // far are flushed under the NameIdentifier seen before them. Example: Subject,
                    // NameIdentifier Role, two Attributes, Subject produces one Roles entry with
                    // both attributes' claims.
                    if (reader.LocalName == "Subject" && reader.IsStartElement())
                    {

                        // Null here means no Attribute has been read since the last flush, so an
                        // empty group never creates a claim set.
                        if (claims != null)
                        {
                            if (type == "Cyretix.OIB.UserManagement.STS.Account")
                            {
                                account.Claims = new DefaultClaimSet(claims);
                            }
                            else if (type == "Cyretix.OIB.UserManagement.STS.Role")
                            {
                                account.Roles.Add(new DefaultClaimSet(claims));
                            }
                            else if (type == "Cyretix.OIB.UserManagement.STS.Credential")
                            {
                                account.Credentials.Add(new DefaultClaimSet(claims));
                            }
                            // Resetting to null starts a fresh list for the next Subject's
                            // attributes.
                            claims = null;
                        }
                        reader.Read();
                    }
                    else if (reader.LocalName == "NameIdentifier" && reader.IsStartElement())
                    {
                        // ReadInnerXml returns the element's text and moves past the element, so
                        // type then holds the name that decides where the following claims go.
                        type = reader.ReadInnerXml();
                        reader.Read();
                    }
                    else if (reader.LocalName == "Attribute" && reader.IsStartElement())
                    {
                        // The list is created lazily so that the null check on Subject can tell
                        // "no attributes yet" apart from an empty group.
                        if (claims == null)
                        {
                            claims = new List<Claim>();
                        }
                        // LoadAttribute consumes the whole Attribute element and leaves the reader
                        // on the next node, which is why this branch has no extra Read.
                        var samlattribute = serializer.LoadAttribute(reader, null, null);
                        claims.AddRange(samlattribute.ExtractClaims());
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                // The last group has no following Subject to trigger its flush, so it is flushed
                // here with the same rules.
                if (claims != null)
                {
                    if (type == "Cyretix.OIB.UserManagement.STS.Account")
                    {
                        account.Claims = new DefaultClaimSet(claims);
                    }
                    else if (type == "Cyretix.OIB.UserManagement.STS.Role")
                    {
                        account.Roles.Add(new DefaultClaimSet(claims));
                    }
                    else if (type == "Cyretix.OIB.UserManagement.STS.Credential")
                    {
                        account.Credentials.Add(new DefaultClaimSet(claims));
                    }
                }
                return account;
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBTokenProvider.GetClaims() got an exception!", Logger.LogLevel.Error, ex);
            }
            // Reached only after an exception was caught and logged; callers then receive a null
            // Account.
            return null;
        }

        /// <summary>
        /// Returns NotOnOrAfter from the first Conditions element. If no Conditions element is
        /// found, the current time is returned, so a cache entry built from such a token counts as
        /// expired almost at once.
        /// </summary>
        private static DateTime GetTokenExpiration(XmlDictionaryReader reader)
        {
            var serializer = new SamlSerializer();
            reader.Read();
            while (!reader.EOF)
            {
                if (reader.LocalName == "Conditions" && reader.IsStartElement())
                {
                    return serializer.LoadConditions(reader, null, null).NotOnOrAfter;
                }
                reader.Read();
            }
            // Fallback when the document has no Conditions element.
            return DateTime.Now;
        }

        /// <summary>
        /// Same scan as GetTokenExpiration, but returns NotBefore, with the current time as the
        /// fallback when no Conditions element exists.
        /// </summary>
        private static DateTime GetTokenCreationTime(XmlDictionaryReader reader)
        {
            var serializer = new SamlSerializer();
            reader.Read();
            while (!reader.EOF)
            {
                if (reader.LocalName == "Conditions" && reader.IsStartElement())
                {
                    return serializer.LoadConditions(reader, null, null).NotBefore;
                }
                reader.Read();
            }
            return DateTime.Now;
        }

        /// <summary>
        /// Finds the user id claim that matches the credential's type and removes that user's
        /// cached token. Credentials of any other type, or without a matching user id claim, leave
        /// the cache untouched.
        /// </summary>
        internal static void RemoveTokenFromCache(Business.Objects.Credential credential)
        {
            string credentialUserId = null;
            bool isWindowsUser = true;
            // Windows credentials keep isWindowsUser true; only the user name and password branch
            // switches it to false once a custom user id is found.
            if (credential.CredentialType == CredentialType.WindowsCredential)
            {
                foreach (Business.Objects.CredentialClaim credentialClaim in credential.Claims)
                {
                    if (credentialClaim.ClaimType.Name == "Credentials/Windows/UserId") {
                        credentialUserId = credentialClaim.ClaimValue;
                        break;
                    }
                }
            }
            else if (credential.CredentialType == CredentialType.UserPasswordCredential)
            {
                foreach (Business.Objects.CredentialClaim credentialClaim in credential.Claims)
                {
                    if (credentialClaim.ClaimType.Name == "Credentials/Custom/UserId")
                    {
                        credentialUserId = credentialClaim.ClaimValue;
                        isWindowsUser = false;
                        break;
                    }
                }
            }
            // The first matching claim wins because both loops break on it.
            if (credentialUserId != null)
            {
                RemoveTokenFromCache(credentialUserId, isWindowsUser);
            }
        }

        /// <summary>
        /// Outcome of a cache lookup. Expired means an entry exists but its stored expiration is
        /// already past, which GetTokenCore reports differently from NoneFound.
        /// </summary>
        private enum CacheResult
        {
            Success, NoneFound, Expired
        }

        /// <summary>
        /// Adds or replaces the user's entry in the on-disk cache with the token XML and its
        /// expiration. The file is read, changed and written back in one step. On any failure the
        /// cache file is deleted, so a damaged file does not keep breaking later reads.
        /// </summary>
        private static void CacheToken(string strUser, OIBClientCredentials credentials)
		{
			Logger.DoLog("OIBTokenProvider.CachedToken({0}) called, token: {1}", strUser, credentials);
			try
			{
				// For a null or empty token this is default(DateTime), so the entry is stored
				// already expired.
				var expiration = GetTokenExpiration(credentials.Token);
				// Ensures the folder exists before Deserialize reads from it.
				AccountCacheHelper.CreateCacheLocation(CacheFolder);
				// The static dictionary is reloaded from disk rather than trusted from memory, so
				// the file is the source of truth across instances and processes.
				s_cachedTokens = AccountCacheHelper.Deserialize<Dictionary<string, CachedToken>>(CacheFolder, CacheFile);
				// The key is the user id passed in: the Windows identity name or the custom user
				// name, as chosen by GetTokenCore.
				if (s_cachedTokens.ContainsKey(strUser))
				{
					var cachedtoken = s_cachedTokens[strUser];
					cachedtoken.Token = credentials.Token;
					cachedtoken.TimeStamp = expiration;
					s_cachedTokens[strUser] = cachedtoken;
					Logger.DoLog("OIBTokenProvider.CachedToken() called, replacing existing token");
				}
				else
				{
					var tokenCache = new CachedToken
					{
						UserId = strUser,
						Token = credentials.Token,
						TimeStamp = expiration
					};
					s_cachedTokens.Add(strUser, tokenCache);
				}
				// Writes the whole dictionary back, so entries of other users read in at the start
				// are kept.
				AccountCacheHelper.Serialize(s_cachedTokens, CacheFolder, CacheFile);
			}
			catch (Exception ex)
			{
				Logger.DoLog("OIBTokenProvider.CachedToken(): Could not add user token to cache. ", Logger.LogLevel.Error, ex);
				try
				{
					// CacheFile begins with a backslash, so plain concatenation with the folder
					// path gives the full file path.
					File.Delete(AccountCacheHelper.GetCacheLocation(CacheFolder) + CacheFile);
				}
				catch (Exception innerEx)
				{
					Logger.DoLog("OIBTokenProvider.CachedToken(): Could not delete cache token file!", Logger.LogLevel.Warn, innerEx);
				}
				return;
			}
			Logger.DoLog("OIBTokenProvider.CachedToken():Token for user: " + strUser + " now cached.");
		}

        /// <summary>
        /// Returns true only when some credential claim set both holds a password hash that
        /// verifies and carries a custom user id equal to userName. Claim sets marked IsNotForLogin
        /// are skipped entirely.
        /// </summary>
        private static bool CheckCustomPassword(Account account, string userName,
                                                       string password)
        {
            // The password passed in is first run through PWEncryptor.DecryptString, and that
            // result is what is verified against the stored hashes.
            var encryptedPassword = PWEncryptor.DecryptString(password);
            foreach (var customUserSet in account.Credentials)
            {
                var claims = new List<Claim>(customUserSet.FindClaims(Constants.ToClaimTypeString("Credentials/Custom/Password"), Rights.PossessProperty));
                // If this flag claim is present, passwordMatches stays false and the set cannot
                // authenticate even with a correct password.
                var hasNotForLoginClaim = customUserSet.FindClaims(Constants.ToClaimTypeString("Credentials/IsNotForLogin"), Rights.PossessProperty).Any();
                var passwordMatches = false;
                if (!hasNotForLoginClaim)
                {
                    foreach (var claim in claims)
                    {
                        // Every stored hash is tried, with no early exit; one match is enough.
                        // Verification uses BCrypt enhanced mode with SHA384 pre-hashing.
                        if (BCrypt.Net.BCrypt.EnhancedVerify(encryptedPassword, claim.Resource.ToString(), BCrypt.Net.HashType.SHA384))
                        {
                            passwordMatches = true;
                        }
                    }
                }
                if (passwordMatches)
                {
                    // The user id is checked only within the same claim set whose password
                    // matched, so a password from one credential cannot unlock another
                    // credential's user id.
                    var userIds = new List<Claim>(customUserSet.FindClaims(Constants.ToClaimTypeString("Credentials/Custom/UserId"), Rights.PossessProperty));
                    foreach (var claim in userIds)
                    {
                        if (userName == claim.Resource.ToString())
                        {
                            Logger.DoLog("OIBTokenProvider.CheckCustomPassword() returning true since password and userId match.");
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Creates the inner provider and an issuer binding with message security and large reader
        /// quotas, and returns the binding so its client credential type can be set later. The
        /// target address is a fixed net.tcp localhost address.
        /// </summary>
        private static Binding CreateBindingAndProvider(out IssuedSecurityTokenProvider provider)
        {
            provider = new IssuedSecurityTokenProvider();
            Binding issuerBinding;
            // The binding's concrete type follows CredentialManager.ServiceProtocol.
            // SetUserNameCredentialBinding and SetWindowsCredentialBinding cast it back using the
            // same test, so the value must not change between these calls or the cast fails.
            if (CredentialManager.ServiceProtocol == "http")
            {
                issuerBinding = new WSHttpBinding
                {
                    ReaderQuotas = { MaxDepth = 255, MaxStringContentLength = 100000099 },
                    MaxReceivedMessageSize = 500000055,
                    Security = { Mode = SecurityMode.Message }
                };
            }
            else
            {
                issuerBinding = new NetTcpBinding
                {
                    ReaderQuotas = { MaxDepth = 255, MaxStringContentLength = 100000099 },
                    MaxReceivedMessageSize = 500000055,
                    Security = { Mode = SecurityMode.Message }
                };
            }

            provider.SecurityTokenSerializer = new WSSecurityTokenSerializer();
            provider.IssuerBinding = issuerBinding;
            // The same fixed target address is used whatever the protocol.
            provider.TargetAddress = new EndpointAddress("net.tcp://localhost:9000/oibtokenprovider/targetaddress");
            return issuerBinding;
        }

        /// <summary>
        /// Builds the fully configured inner provider in a fixed order: binding, STS address check,
        /// credential choice and issuer address (which may show a dialog), credential behavior,
        /// algorithm suite, and finally the WS-Trust request parameters. Exceptions are logged and
        /// rethrown unchanged.
        /// </summary>
        private IssuedSecurityTokenProvider CreateProvider()
		{
			try
			{
				//Create the security token provider
				IssuedSecurityTokenProvider provider;

				//Create the security binding elements
				Binding issuerBinding = CreateBindingAndProvider(out provider);

				// Checked before any dialog is shown, so a missing STS address fails without
				// asking the user for anything.
				if (string.IsNullOrEmpty(ProxyEndpointHelper.STSEndpoint))
				{
					throw new ConfigurationErrorsException("The base address to the STS is not set up correctly. Please either specify it in the application configuration file (OIB.STS.BaseAddress) or provide it programmatically.");
				}

                // Sets provider.IssuerAddress and the binding's client credential type, and may
                // fill _credentials from a LoginForm, so it must run before the credentials are
                // added as a behavior.
                ShowFormAndSetBindings(provider, issuerBinding);
                //add the client credentials
				_credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;
				_credentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Delegation;

				// The same OIBClientCredentials instance serves as the issuer channel behavior, so
				// changes made to it earlier are what the channel uses.
				provider.IssuerChannelBehaviors.Add(_credentials);

				//Add the security algorithm suite.
				SecurityBindingElement element = new WSFederationHttpBinding().CreateBindingElements().Find<SecurityBindingElement>();
				provider.SecurityAlgorithmSuite = element.DefaultAlgorithmSuite;
				provider.MessageSecurityVersion = element.MessageSecurityVersion;

				//Create the key request parameters in an xml document
				using (var ms = new MemoryStream())
				{
					using (var writer = XmlDictionaryWriter.CreateTextWriter(ms))
					{
						writer.WriteStartDocument();
						writer.WriteStartElement("OIB");
						writer.WriteElementString("TokenType", "http://schemas.xmlsoap.org/ws/2005/02/trust", "http://docs.oasis-open.org/wss/oasis-wss-saml-token-profile-1.1#SAMLV1.1");
						writer.WriteElementString("KeyType", "http://schemas.xmlsoap.org/ws/2005/02/trust", "http://schemas.xmlsoap.org/ws/2005/02/trust/SymmetricKey");
						// A password change request is sent in the same token request: Changes
						// carries the new password and Orig the current one.
						if (_credentials.NewPassword != null)
						{
							// current and new password are contained in a request message
							writer.WriteElementString("Changes", "http://schemas.xmlsoap.org/ws/2005/02/trust", SecureStringHelper.ConvertToUnsecureString(_credentials.NewPassword));
							writer.WriteElementString("Orig", "http://schemas.xmlsoap.org/ws/2005/02/trust", _credentials.UserName.Password);
						}
						writer.WriteEndElement();
						writer.WriteEndDocument();
						writer.Flush();
						ms.Seek(0, SeekOrigin.Begin);

						//Add the actual request parameters
						XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(ms, XmlDictionaryReaderQuotas.Max);
						reader.Read();
						while (!reader.EOF)
						{
							// These are separate ifs in the order the elements were written, not
							// else-ifs. ReadNode leaves the reader on the next sibling, so the
							// following if can pick it up in the same pass before the trailing
							// Read moves on.
							if (reader.LocalName == "TokenType")
							{
								var element1 = (XmlElement)new XmlDocument().ReadNode(reader);
								provider.TokenRequestParameters.Add(element1);
							}
							if (reader.LocalName == "KeyType")
							{

								var element2 = (XmlElement)new XmlDocument().ReadNode(reader);
								provider.TokenRequestParameters.Add(element2);
							}
							if (reader.LocalName == "Changes")
							{

								var element3 = (XmlElement)new XmlDocument().ReadNode(reader);
								provider.TokenRequestParameters.Add(element3);
							}
							if (reader.LocalName == "Orig")
							{

								var element3 = (XmlElement)new XmlDocument().ReadNode(reader);
								provider.TokenRequestParameters.Add(element3);
							}
							// Advances past nodes that are not request parameters, such as the OIB
							// root element.
							reader.Read();
						}
					}
					return provider;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("OIBTokenProvider.CreateProvider got an exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Returns null for a null or empty token, or when GetClaims fails.
        /// </summary>
        private static Account GetAccountFromToken(string token)
        {
            return GetAttributeFromToken(token, GetClaims);
        }

        internal static DateTime GetTokenExpiration(string token)
        {
            return GetAttributeFromToken(token, GetTokenExpiration);
        }

        internal static DateTime GetTokenCreation(string token)
        {
            return GetAttributeFromToken(token, GetTokenCreationTime);
        }

        /// <summary>
        /// Wraps the token string in an XmlDictionaryReader and hands it to func. All readers are
        /// disposed on return.
        /// </summary>
        private static T GetAttributeFromToken<T>(string token, Func<XmlDictionaryReader, T> func)
        {
            if (!string.IsNullOrEmpty(token))
            {
                //Add the actual request parameters
                using (var stringReader = new StringReader(token))
                {
                    using (var tempReader = XmlReader.Create(stringReader))
                    {
                        using (var reader = XmlDictionaryReader.CreateDictionaryReader(tempReader))
                        {
                            return func(reader);
                        }
                    }
                }
            }

            // Null or empty input gives default(T): null for Account and DateTime.MinValue for the
            // time getters.
            return default(T);
        }

        /// <summary>
        /// Windows lookup: the entry is trusted by user id alone, without a password check. On
        /// success it sets _credentials.Account and Token from the cached XML. Read or parse errors
        /// are logged and reported as NoneFound.
        /// </summary>
        private CacheResult GetTokenFromCache(string userid)
		{
			Logger.DoLog("OIBTokenProvider.GetTokenFromCache({0})", userid);
			try
			{
				s_cachedTokens = AccountCacheHelper.Deserialize<Dictionary<string, CachedToken>>(CacheFolder, CacheFile);
				if (s_cachedTokens.ContainsKey(userid))
				{
					var tokenCache = s_cachedTokens[userid];
					var expirationTime = tokenCache.TimeStamp;

					// TimeStamp holds the token's NotOnOrAfter. Example: a stored 10:00 with now
					// 10:01 gives Expired, while now 09:59 goes on to load the token.
					if (DateTime.Now > expirationTime)
					{
						return CacheResult.Expired;
					}
					// Nothing is returned here; the cached token reaches the caller only through
					// these credential fields.
					_credentials.Account = GetAccountFromToken(tokenCache.Token);
					_credentials.Token = tokenCache.Token;
					Logger.DoLog("OIBTokenProvider.GetTokenFromCache() returning true");
					return CacheResult.Success;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("OIBTokenProvider.GetTokenFromCache() threw an exception!", Logger.LogLevel.Error, ex);
			}
			Logger.DoLog("OIBTokenProvider.GetTokenFromCache() returning false");
			return CacheResult.NoneFound;
		}

		/// <summary>
		/// User name lookup: also verifies the supplied password against the hashes inside the
		/// cached token. A wrong password is raised as a login failure instead of being reported as
		/// NoneFound.
		/// </summary>
		private CacheResult GetTokenFromCache(string userid, string password)
		{
			Logger.DoLog("OIBTokenProvider.GetTokenFromCache({0}, password)", userid);
			try
			{
				s_cachedTokens = AccountCacheHelper.Deserialize<Dictionary<string, CachedToken>>(CacheFolder, CacheFile);
				if (s_cachedTokens.ContainsKey(userid))
				{
					var tokenCache = s_cachedTokens[userid];
					var expirationTime = tokenCache.TimeStamp;

					if (DateTime.Now > expirationTime)
					{
						return CacheResult.Expired;
					}
					var account = GetAccountFromToken(tokenCache.Token);
					// CheckCustomPassword decrypts the password it is given, so the value stored
					// in _credentials is passed as is.
					if (CheckCustomPassword(account, userid, password))
					{
						_credentials.Account = account;
						_credentials.Token = tokenCache.Token;
						Logger.DoLog("OIBTokenProvider.GetTokenFromCache() returning true");
						return CacheResult.Success;
					}
					Logger.DoLog("OIBTokenProvider.GetTokenFromCache() either the user name does not exist or the password provided was incorrect.  Returning false.");
					// This exception is thrown from inside the try block; the
					// SecurityTokenException catch below rethrows it so the general catch cannot
					// turn it into NoneFound.
					var ex = new SecurityTokenException("OIBTokenProvider.GetTokenFromCache() either the user name does not exist or the password provided was incorrect.");
					ex.Data.Add("AuthenticationResult", AuthenticationResult.LoginFailure);
					throw ex;
				}
			}
			catch (SecurityTokenException)
			{
				// Lets the LoginFailure escape, and since GetTokenCore calls this from its own
				// catch blocks, it leaves GetTokenCore as well.
				throw;
			}
			catch (Exception ex)
			{
				Logger.DoLog("OIBTokenProvider.GetTokenFromCache() threw an exception!", Logger.LogLevel.Error, ex);
			}
			Logger.DoLog("OIBTokenProvider.GetTokenFromCache() returning false");
			return CacheResult.NoneFound;
		}

        /// <summary>
        /// True if any credential claim set in the account carries at least one custom user id
        /// claim.
        /// </summary>
        private static bool HasCustomUserClaim(Account account)
        {
            return account.Credentials.Select(claimSet => new List<Claim>(claimSet.FindClaims(Constants.ToClaimTypeString("Credentials/Custom/UserId"), Rights.PossessProperty)))
                .Any(claims => claims.Count > 0);
        }

        /// <summary>
        /// True if any credential claim set in the account carries at least one Windows user id
        /// claim.
        /// </summary>
        private static bool HasWindowsUserClaim(Account account)
        {
            return account.Credentials.Select(claimSet => new List<Claim>(claimSet.FindClaims(Constants.ToClaimTypeString("Credentials/Windows/UserId"), Rights.PossessProperty)))
                .Any(claims => claims.Count > 0);
        }

        /// <summary>
        /// Removes userid's entry only when the cached token's account has the matching kind of
        /// user id claim. This keeps a Windows failure from dropping a custom user's entry of the
        /// same name, and the reverse. Errors are logged and swallowed.
        /// </summary>
        private static void RemoveTokenFromCache(string userid, bool windowsUser)
        {
            Logger.DoLog("OIBTokenProvider.RemoveTokenFromCache({0}, {1})", userid, windowsUser);
            try
            {
                s_cachedTokens = AccountCacheHelper.Deserialize<Dictionary<string, CachedToken>>(CacheFolder, CacheFile);
                if (s_cachedTokens.ContainsKey(userid))
                {
                    var tokenCache = s_cachedTokens[userid];
                    var account = GetAccountFromToken(tokenCache.Token);
                    // At most one of the two branches can run, since windowsUser is either true or
                    // false.
                    if (windowsUser && HasWindowsUserClaim(account))
                    {
                        Logger.DoLog("OIBTokenProvider.RemoveTokenFromCache({0}, true) removing {1}", userid, tokenCache);
                        s_cachedTokens.Remove(userid);
                        AccountCacheHelper.Serialize(s_cachedTokens, CacheFolder, CacheFile);
                    }
                    if ((!windowsUser) && HasCustomUserClaim(account))
                    {
                        Logger.DoLog("OIBTokenProvider.RemoveTokenFromCache({0}, false) removing {1}", userid, tokenCache);
                        s_cachedTokens.Remove(userid);
                        AccountCacheHelper.Serialize(s_cachedTokens, CacheFolder, CacheFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("OIBTokenProvider.RemoveTokenFromCache() threw an exception!", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Points the provider at the STS user name endpoint and switches the binding to user name
        /// message credentials. When a form is given, its entered credentials and new-password flag
        /// are copied into _credentials.
        /// </summary>
        private void SetUserNameCredentialBinding(IssuedSecurityTokenProvider provider, Binding binding, LoginForm form) 
        {
            //Add the STS as an issuer.
            provider.IssuerAddress = EndpointHelper.GetSecureEndpointAddress(ProxyEndpointHelper.STSEndpoint + "/UserName",
                "Cyretix.Siplace.STS.Authority");

            // The cast matches the binding type chosen in CreateBindingAndProvider from the same
            // protocol test.
            if (CredentialManager.ServiceProtocol == "http")
            {
                ((WSHttpBinding)binding).Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            }
            else
            {
                ((NetTcpBinding)binding).Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            }

            // With no form, _credentials must already hold the user name and password.
            if (form != null)
            {
                form.SetCredentials(_credentials);
                _credentials.NewPasswordRequested = form.NewPasswordRequested;
            }
        }

        /// <summary>
        /// Points the provider at the STS Windows endpoint, with a host/localhost SPN identity and
        /// Windows message credentials. It then decides which WindowsIdentity GetTokenCore will
        /// impersonate.
        /// </summary>
        private void SetWindowsCredentialBinding(IssuedSecurityTokenProvider provider, Binding binding, LoginForm form)
        {
            var identity = EndpointIdentity.CreateSpnIdentity("host/localhost"); //use an SPN

            provider.IssuerAddress = new EndpointAddress(new Uri(ProxyEndpointHelper.STSEndpoint + "/Windows"), identity);
            if (CredentialManager.ServiceProtocol == "http")
            {
                ((WSHttpBinding)binding).Security.Message.ClientCredentialType = MessageCredentialType.Windows;
            }
            else
            {
                ((NetTcpBinding)binding).Security.Message.ClientCredentialType = MessageCredentialType.Windows;
            }
            // Without a form, the current process identity is used only when the caller neither
            // logs on interactively nor supplied an identity; otherwise WindowsIdentity is left as
            // it is.
            if (form == null)
            {
                if (_credentials.InteractiveLogon == false && _credentials.WindowsIdentityProvided == false)
                {
                    _credentials.WindowsIdentity = WindowsIdentity.GetCurrent();
                }
            }
            else
            {
                bool cancel;
                // The cancel result is not checked. If the form returns null, GetTokenCore skips
                // the Windows branch, and the flag set below makes it fail with LoginFailure.
                _credentials.WindowsIdentity = form.GetWindowsIdentity(out cancel);
                _windowsAuthenticationTried = true;
            }
        }

        /// <summary>
        /// Chooses the credential type, showing a LoginForm when interactive login is allowed, and
        /// configures the binding to match. Each dialog cancel throws with UserCanceled. A
        /// ClientCredentialType matching none of the three branches leaves the issuer address
        /// unset.
        /// </summary>
        private void ShowFormAndSetBindings(IssuedSecurityTokenProvider provider, Binding binding)
		{
			//Ask for the username password.
			if (_credentials.ClientCredentialType == OIBClientCredentialType.All)
			{
				// Choosing among all credential types needs a dialog, so reauthentication or a
				// non-interactive logon is rejected with UnknownError.
				if (_credentials.Reauthenticating == true)
				{
					var ex = new Exception("Invalid OIBClientCredentialType.Unknown together with Reauthenticating=true passed in.");
					ex.Data.Add("AuthenticationResult", AuthenticationResult.UnknownError);
					throw ex;
				}
				if (_credentials.InteractiveLogon == false)
				{
					var ex = new Exception("Invalid OIBClientCredentialType.Unknown together with InteractiveLogon=false passed in.");
					ex.Data.Add("AuthenticationResult", AuthenticationResult.UnknownError);
					throw ex;
				}

				//Ask for the user and password. 
				const OIBClientCredentialType AllowedCredentialTypes = OIBClientCredentialType.All;
				// ParentUi is passed so the dialog has the caller's window as its owner.
				var form = new LoginForm(AllowedCredentialTypes, _credentials.ParentUi);
				var result = form.ShowDialog();
				if (result == DialogResult.OK)
				{
					var oldCursor = Cursor.Current;
					try
					{
						Cursor.Current = Cursors.WaitCursor;
						// The user's choice replaces All in the shared credentials, so later code
						// sees the concrete type.
						_credentials.ClientCredentialType = form.CredentialType;
						if (form.CredentialType == OIBClientCredentialType.UserNamePassword)
						{
							SetUserNameCredentialBinding(provider, binding, form);
						}
						else
						{
							SetWindowsCredentialBinding(provider, binding, form);
						}
					}
					finally
					{
						Cursor.Current = oldCursor;
					}
				}
				else
				{
					var ex = new Exception("The user canceled the login.");
					ex.Data.Add("AuthenticationResult", AuthenticationResult.UserCanceled);
					throw ex;
				}
			}
			else if (_credentials.ClientCredentialType == OIBClientCredentialType.UserNamePassword)
			{
				// The dialog is skipped when reauthenticating or when a new password was
				// requested; then the credentials already in _credentials are used.
				if (_credentials.InteractiveLogon && _credentials.Reauthenticating == false && _credentials.NewPasswordRequested == false)
				{
					var form = new LoginForm(OIBClientCredentialType.UserNamePassword, _credentials.ParentUi);
					var result = form.ShowDialog();
					if (result == DialogResult.OK)
					{
						var oldCursor = Cursor.Current;
						try
						{
							SetUserNameCredentialBinding(provider, binding, form);
						}
						finally
						{
							Cursor.Current = oldCursor;
						}
					}
					else
					{
						var ex = new Exception("The user canceled the login.");
						ex.Data.Add("AuthenticationResult", AuthenticationResult.UserCanceled);
						throw ex;
					}
				}
				else
				{
					// Non-interactive path: SetUserNameCredentialBinding gets no form, so
					// _credentials is used unchanged.
					SetUserNameCredentialBinding(provider, binding, null);
				}
			}
			else if (_credentials.ClientCredentialType == OIBClientCredentialType.Windows)
			{
				// A supplied identity must already be authenticated; otherwise it is rejected with
				// InvalidWindowsIdentity before any dialog appears.
				if (_credentials.WindowsIdentity != null)
				{
					if (_credentials.WindowsIdentity.IsAuthenticated == false)
					{
						var ex = new Exception("The provided windows identity could not be authenticated.");
						ex.Data.Add("AuthenticationResult", AuthenticationResult.InvalidWindowsIdentity);
						throw ex;
					}
					_windowsAuthenticationTried = true;
				}
				// An interactive login still shows the dialog even when an identity was supplied,
				// and the form's identity then replaces it.
				if (_credentials.InteractiveLogon && _credentials.Reauthenticating == false)
				{
					var form = new LoginForm(OIBClientCredentialType.Windows, _credentials.ParentUi);
					var result = form.ShowDialog();
					if (result == DialogResult.OK)
					{
						var oldCursor = Cursor.Current;
						try
						{
							SetWindowsCredentialBinding(provider, binding, form);
						}
						finally
						{
							Cursor.Current = oldCursor;
						}
					}
					else
					{
						var ex = new Exception("The user canceled the login.");
						ex.Data.Add("AuthenticationResult", AuthenticationResult.UserCanceled);
						throw ex;
					}
				}
				else
				{
					// Non-interactive path: keeps the supplied identity, or falls back to the
					// current process identity as decided in SetWindowsCredentialBinding.
					SetWindowsCredentialBinding(provider, binding, null);
				}
			}
		}


        /// <summary>
        /// Requests a token from the inner provider under the chosen credentials. On success it
        /// parses the account, caches the token under the user id and returns it. Authentication
        /// faults clear that user's cache entry and are rethrown. Other communication failures fall
        /// back to the cache. Catch order matters: FaultException and SecurityNegotiationException
        /// derive from CommunicationException and must be caught before it.
        /// </summary>
        protected override System.IdentityModel.Tokens.SecurityToken GetTokenCore(TimeSpan timeout)
        {
            Logger.DoLog("OIBTokenProvider.GetTokenCore({0})", timeout);
            //Instead of just relying on the exception thrown by the security service, I realized there may be other reasons
            // the call might fail.  
            string userid;
            GenericXmlSecurityToken token;
            // A non-null WindowsIdentity selects the Windows path; otherwise the user name path
            // below is used.
            if (_credentials.WindowsIdentity != null)
            {
                userid = _credentials.WindowsIdentity.Name;
                WindowsImpersonationContext context = null;
                try
                {
                    // The call runs as the chosen Windows user, so the STS sees that account even
                    // when it differs from the process identity.
                    context = _credentials.WindowsIdentity.Impersonate();
                    // The inner provider is opened lazily on first use and reused on later calls.
                    if (_innerTokenProvider.State != CommunicationState.Opened)
                    {
                        _innerTokenProvider.Open();
                    }
                    token = (GenericXmlSecurityToken)_innerTokenProvider.GetToken(timeout);
                    _credentials.Token = token.TokenXml.OuterXml;
                }
                catch (FaultException fe)
                {
                    // Only faults the helper recognises as user-management authentication faults
                    // clear the cache; others are rethrown unchanged.
                    var fault = UserManagementFaultHelper.GetUserManagemenAuthenticationFault(fe);
                    if (fault != null)
                    {
                        Logger.DoLog("OIBTokenProvider.GetTokenCore() with windows credential throwing SecurityTokenException since the service returned a UserManagementAuthenticationFault: {0}.", Logger.LogLevel.Error, fe);
                        var ex = new SecurityTokenException("The following error occurred in the STS: " + fault.ErrorCode, fe);
                        ex.Data.Add("AuthenticationResult", fault.ErrorCode);
                        userid = _credentials.WindowsIdentity.Name;
                        // A rejected user loses the cached token, so a later STS outage cannot
                        // fall back to it.
                        RemoveTokenFromCache(userid, true);
                        throw ex;
                    }
                    throw;
                }
                catch (SecurityNegotiationException se)
                {
                    // Negotiation failure is treated as a login failure and also clears the cached
                    // Windows token.
                    var ex = new SecurityTokenException("STS available but client windows account cannot be authenticated on service computer. Check if user exists on User Manager computer and if the same set of security protocls (SSL/TLS) are activated on both computers.", se);
                    ex.Data.Add("AuthenticationResult", AuthenticationResult.LoginFailure);
                    Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since STS cannot authenticate client windows user", Logger.LogLevel.Error, ex);
                    userid = _credentials.WindowsIdentity.Name;
                    RemoveTokenFromCache(userid, true);
                    throw ex;
                }
                catch (CommunicationException ce)
                {
                    //If we lose the ability to connect to the STS, attempt to use a previously issued token if available and not expired 
                    // (and display a meaningful error message)
                    var cacheTokenExists = GetTokenFromCache(_credentials.WindowsIdentity.Name);

                    // Catch blocks run before the finally block, so this cache lookup still
                    // happens while the Windows user is impersonated.
                    switch (cacheTokenExists)
                    {
                        case CacheResult.Success:
                            {
                                Logger.DoLog("OIBTokenProvider.GetTokenCore() got CommunicationException: {0} but returning cached token", ce);
                                // The cached token XML and account were already copied into
                                // _credentials by GetTokenFromCache; the returned token only holds
                                // an empty SamlAssertion.
                                return new SamlSecurityToken(new SamlAssertion());
                            }
                        case CacheResult.NoneFound:
                            {
                                var ex = new SecurityTokenException("STS not available and no token found in cache", ce);
                                ex.Data.Add("AuthenticationResult", AuthenticationResult.STSNotAvailable);
                                Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since STS not available and no token found in cache", Logger.LogLevel.Error, ex);
                                throw ex;
                            }
                        default:
                            {
                                var ex = new SecurityTokenException("STS not available and the token found in the cache has expired and can no longer be used.  The Security Token Service may no longer be functioning properly.  Please contact an administrator to resolve the problem.", ce);
                                ex.Data.Add("AuthenticationResult", AuthenticationResult.STSNotAvailable);
                                Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since STS not available and no token found in cache", Logger.LogLevel.Error, ex);
                                throw ex;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Same cache fallback as for CommunicationException, applied to any other
                    // failure in the Windows path.
                    var cacheTokenExists = GetTokenFromCache(_credentials.WindowsIdentity.Name);

                    switch (cacheTokenExists)
                    {
                        case CacheResult.Success:
                            {
                                Logger.DoLog("OIBTokenProvider.GetTokenCore() got Exception: {0} but returning cached token", ex);
                                return new SamlSecurityToken(new SamlAssertion());
                            }
                        case CacheResult.NoneFound:
                            {
                                var e = new SecurityTokenException("STS not available and no token found in cache", ex);
                                e.Data.Add("AuthenticationResult", AuthenticationResult.STSNotAvailable);
                                Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since STS not available and no token found in cache", Logger.LogLevel.Error, e);
                                throw e;
                            }
                        default:
                            {
                                var e = new SecurityTokenException("STS not available and the token found in the cache has expired and can no longer be used.  The Security Token Service may no longer be functioning properly.  Please contact an administrator to resolve the problem.", ex);
                                e.Data.Add("AuthenticationResult", AuthenticationResult.STSNotAvailable);
                                Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since STS not available and no token found in cache", Logger.LogLevel.Error, e);
                                throw e;
                            }
                    }
                }
                finally
                {
                    // Impersonation is undone on every exit path, including throws and cached
                    // returns.
                    if (context != null)
                    {
                        context.Undo();
                    }
                }
                // Reached only after a successful STS call; the fresh token replaces the user's
                // cache entry.
                _credentials.Account = GetAccountFromToken(_credentials.Token);
                CacheToken(userid, _credentials);
                Logger.DoLog("OIBTokenProvider.GetTokenCore() returning token {0}", token);
                return token;
            }
            // Windows credentials were tried, but no identity resulted, for example when the form
            // gave none, so this is reported as a bad Windows password.
            if (_windowsAuthenticationTried)
            {
                Logger.DoLog("OIBTokenProvider.GetTokenCore(): The user provided a non existing windows user name or the password was incorrect.");
                var ex = new SecurityTokenException("The user did not provide a valid windows password.");
                ex.Data.Add("AuthenticationResult", AuthenticationResult.LoginFailure);
                throw ex;
            }


            try
            {
                // User name path, using the same lazy open and token request as the Windows branch
                // but without impersonation.
                userid = _credentials.UserName.UserName;
                if (_innerTokenProvider.State != CommunicationState.Opened)
                {
                    _innerTokenProvider.Open();
                }
                token = (GenericXmlSecurityToken)_innerTokenProvider.GetToken(timeout);
                _credentials.Token = token.TokenXml.OuterXml;
            }
			catch (MessageSecurityException me)
			{
				// The STS reports authentication results as a FaultException inside a
				// MessageSecurityException, with Code.Name "AuthenticationResult" and the specific
				// result in the subcode.
				var fault = me.InnerException as FaultException;
				if (fault != null && fault.Code.Name == "AuthenticationResult")
				{
					Logger.DoLog("OIBTokenProvider.GetTokenCore() got exception!", Logger.LogLevel.Error, me.InnerException);
					var ex = new SecurityTokenException(me.InnerException.Message, me.InnerException);
					// Here the Data value is the subcode name string instead of an
					// AuthenticationResult value.
					ex.Data.Add("AuthenticationResult", fault.Code.SubCode.Name);
					userid = _credentials.UserName.UserName;
					RemoveTokenFromCache(userid, false);
					throw ex;
				}
				Logger.DoLog("OIBTOkenProvider.GetTokenCore got Exception!", Logger.LogLevel.Error, me.InnerException ?? me);
				throw new SecurityTokenException("OIBTOkenProvider.GetTokenCore got Exception!", me.InnerException ?? me);
			}
			catch (FaultException fe)
			{
                // Same handling as the Windows path, but the cached custom user token is the one
                // removed.
                var fault = UserManagementFaultHelper.GetUserManagemenAuthenticationFault(fe);
                if (fault != null)
                {
                    Logger.DoLog("OIBTokenProvider.GetTokenCore() with user name, password credential throwing SecurityTokenException since the service returned a UserManagementAuthenticationFault: {0}.", Logger.LogLevel.Error, fe);
                    var ex = new SecurityTokenException("The following error occurred in the STS: " + fault.ErrorCode, fe);
                    ex.Data.Add("AuthenticationResult", fault.ErrorCode);
                    userid = _credentials.UserName.UserName;
                    RemoveTokenFromCache(userid, false);
                    throw ex; 
                }
                throw;
            }
            catch (SecurityNegotiationException se)
            {
                // Reported as UnknownError, not LoginFailure, since the secure channel itself
                // could not be set up.
                var ex = new SecurityTokenException("STS available but communication could not be established due to a security exception. Check if the same set of security protocols (SSL/TLS) are activated on both computers.", se);
                ex.Data.Add("AuthenticationResult", AuthenticationResult.UnknownError);
                Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since secure communication to STS could not be established.", Logger.LogLevel.Error, ex);
                userid = _credentials.UserName.UserName;
                RemoveTokenFromCache(userid, true);
                throw ex;
            }
            catch (CommunicationException ce)
            {
                // Fallback for user name logins, which also verifies the password against the
                // cached token; a mismatch throws LoginFailure out of this catch.
                var cacheTokenExists = GetTokenFromCache(_credentials.UserName.UserName, _credentials.UserName.Password);

                switch (cacheTokenExists)
                {
                    case CacheResult.Success:
                    {
                        Logger.DoLog("OIBTokenProvider.GetTokenCore() got CommunicationException: {0} but returning cached token", ce);
                        // As in the Windows branch, the cached data is in _credentials, not in the
                        // returned token.
                        return new SamlSecurityToken(new SamlAssertion());
                    }

                    case CacheResult.NoneFound:
                    {
                        var ex = new SecurityTokenException("STS not available and no token found in cache", ce);
                        ex.Data.Add("AuthenticationResult", AuthenticationResult.STSNotAvailable);
                        Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since STS not available and no token found in cache", Logger.LogLevel.Error, ex);
                        throw ex;
                    }

                    default:
                    {
                        var ex = new SecurityTokenException("STS not available and the token found in the cache has expired and can no longer be used.  The Security Token Service may no longer be functioning properly.  Please contact an administrator to resolve the problem.", ce);
                        ex.Data.Add("AuthenticationResult", AuthenticationResult.STSNotAvailable);
                        Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since STS not available and no token found in cache", Logger.LogLevel.Error, ex);
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                // Same password-checked cache fallback for any remaining exception.
                var cacheTokenExists = GetTokenFromCache(_credentials.UserName.UserName, _credentials.UserName.Password);

                switch (cacheTokenExists)
                {
                    case CacheResult.Success:
                    {
                        Logger.DoLog("OIBTokenProvider.GetTokenCore() got Exception: {0} but returning cached token", ex);
                            return new SamlSecurityToken(new SamlAssertion());
                    }

                    case CacheResult.NoneFound:
                    {
                        var se = new SecurityTokenException("STS not available and no token found in cache", ex);
                        se.Data.Add("AuthenticationResult", AuthenticationResult.STSNotAvailable);
                        Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since STS not available and no token found in cache", Logger.LogLevel.Error, se);
                        throw se;
                    }

                    default:
                    {
                        var se = new SecurityTokenException("STS not available and the token found in the cache has expired and can no longer be used.  The Security Token Service may no longer be functioning properly.  Please contact an administrator to resolve the problem.", ex);
                        se.Data.Add("AuthenticationResult", AuthenticationResult.STSNotAvailable);
                        Logger.DoLog("OIBTokenProvider.GetTokenCore() throwing SecurityTokenException since STS not available and no token found in cache", Logger.LogLevel.Error, se);
                        throw se;
                    }
                }
            }

            // Parses the account from the fresh token and stores it under the user name.
            _credentials.Account = GetAccountFromToken(_credentials.Token);
            CacheToken(userid, _credentials);
            Logger.DoLog("OIBTokenProvider.GetTokenCore() returning token {0}", token);
            return token;
        }

        /// <summary>
        /// Owned by the caller and changed here: Token, Account, ClientCredentialType,
        /// WindowsIdentity and NewPasswordRequested are written during setup and token requests.
        /// </summary>
        private readonly OIBClientCredentials _credentials;
        /// <summary>
        /// Either passed in or built by CreateProvider; GetTokenCore opens it on first use.
        /// </summary>
        private readonly IssuedSecurityTokenProvider _innerTokenProvider;
        /// <summary>
        /// Shared by all instances but reloaded from the cache file on every use, so it only holds
        /// the most recent file contents.
        /// </summary>
        private static Dictionary<string, CachedToken> s_cachedTokens = new Dictionary<string, CachedToken>();
        /// <summary>
        /// Set once a Windows identity has been supplied or asked for, so a missing identity in
        /// GetTokenCore counts as a failed Windows login instead of falling through to the user
        /// name path.
        /// </summary>
        private bool _windowsAuthenticationTried = false;
        private const string CacheFolder = "SIPLACE\\OIB\\UserManagement";
        /// <summary>
        /// The leading backslash lets this be appended straight to the cache folder path.
        /// </summary>
        private const string CacheFile = @"\OIBTokenCache.dat";
	}
}
