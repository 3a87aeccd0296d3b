/*
 * Decrypts a token string, parses the resulting XML into an Account made of an account claim set,
 * role claim sets and credential claim sets, and then answers claim and role queries against them.
 * The constructor decrypts with PWEncryptor, reads the XML through SetClaimsToAccount, and
 * registers the decrypted token as the current UserNamePassword client credentials. GetClaimValue,
 * IsClaimAllowed, IsClaimValue and IsInRole read only the finished _account and look claims up
 * with Rights.PossessProperty.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Claims;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// Holds one parsed account per instance; the object is usable only if the constructor
    /// finishes, since every failure there is rethrown.
    /// </summary>
    public class OIBServiceCredentials3
    {
        /// <summary>
        /// Filled once during construction and only read afterwards; Roles and Credentials are
        /// lists that parsing appends to, while Claims is replaced per account group.
        /// </summary>
        private readonly Account _account;

        /// <summary>
        /// Initializes a new instance of the <see cref="OIBServiceCredentials3"/> class.
        /// </summary>
        /// <param name="encryptedToken">The encrypted token.</param>
        public OIBServiceCredentials3(string encryptedToken)
        {
            // Any exception below, including the sentinel check, is logged as a warning and
            // rethrown unchanged, so callers see the original exception type.
            try {
                _account = new Account();

                // The sentinel string marks a request that carried no token header; it is rejected
                // before any decryption is tried.
                if (encryptedToken == "Cyretix.OIB.UserManagement.NoToken") {
                    Logger.DoLog("OIBServiceCredentials3() constructor found no Token header, returning null");
                    throw new ArgumentException("Valid token must be passed in", "encryptedToken");
                }

                // The decrypted text must be well-formed XML; otherwise XmlReader throws during
                // SetClaimsToAccount and construction fails.
                var decryptedToken = PWEncryptor.DecryptString(encryptedToken);

                // The string is turned back into UTF-8 bytes so an XmlReader can stream over it;
                // both readers are disposed once parsing ends.
                using (var strm = new MemoryStream(Encoding.UTF8.GetBytes(decryptedToken))) 
                using (var reader = XmlReader.Create(strm)) {
                    SetClaimsToAccount(XmlDictionaryReader.CreateDictionaryReader(reader));
                }
                Logger.DoLog("OIBServiceCredentials3() constructor got account: {0}", _account );
                // Runs only after parsing succeeded, so a bad token never becomes the current
                // credentials; the decrypted token, not the encrypted one, is stored.
                CredentialManager.SetCurrentCredentials(new OIBClientCredentials(OIBClientCredentialType.UserNamePassword,
                                                                                 decryptedToken));
            }
            catch (Exception exception) {
                Logger.DoLog(Logger.LogLevel.Warn, "OIBServiceCredentials3() constructor got exception: {0}", exception);
                throw;
            }
        }

        /// <summary>
        /// Sets the claims to account.
        /// </summary>
        /// <param name="reader">The reader.</param>
        private void SetClaimsToAccount(XmlDictionaryReader reader)
        {
            // Null means no Attribute has been read since the last flush; it doubles as the flag
            // for whether a group is pending.
            List<Claim> allClaims = null;
            var serializer = new SamlSerializer();
            reader.Read(); //read in <samlsub.subject>

            var accountType = string.Empty;
            // Groups are delimited by Subject start elements: a NameIdentifier sets the group
            // type, following Attribute elements collect claims, and the next Subject or end of
            // input files them. Example: Subject, NameIdentifier "...STS.Role", two Attributes,
            // then Subject adds one role claim set holding both attributes' claims.
            while (!reader.EOF) {
                if (reader.LocalName == "Subject" && reader.IsStartElement()) {
                    // Flushes the pending group using the most recent NameIdentifier; a type
                    // matching none of the three names drops the claims.
                    if (allClaims != null) {
                        if (accountType == "Cyretix.OIB.UserManagement.STS.Account") {
                            // A later account group replaces the earlier one, while roles and
                            // credentials accumulate.
                            _account.Claims = new DefaultClaimSet(allClaims);
                        }
                        else if (accountType == "Cyretix.OIB.UserManagement.STS.Role") {
                            _account.Roles.Add(new DefaultClaimSet(allClaims));
                        }
                        else if (accountType == "Cyretix.OIB.UserManagement.STS.Credential") {
                            _account.Credentials.Add(new DefaultClaimSet(allClaims));
                        }
                        allClaims = null;
                    }
                    reader.Read();
                }
                else if (reader.LocalName == "NameIdentifier" && reader.IsStartElement()) {
                    // ReadInnerXml returns the element's content as text, so the type names must
                    // appear exactly as compared below.
                    accountType = reader.ReadInnerXml();
                    reader.Read();
                }
                else if (reader.LocalName == "Attribute" && reader.IsStartElement()) {
                    if (allClaims == null) {
                        allClaims = new List<Claim>();
                    }
                    // This branch calls no Read; the reader moves forward only through
                    // LoadAttribute, which consumes the attribute element.
                    var attribute = serializer.LoadAttribute(reader, null, null);
                    allClaims.AddRange(attribute.ExtractClaims());
                }
                else {
                    reader.Read();
                }
            }
            // The final group has no following Subject, so it is filed here with the same rules as
            // the flush inside the loop.
            if (allClaims != null) {
                if (accountType == "Cyretix.OIB.UserManagement.STS.Account") {
                    _account.Claims = new DefaultClaimSet(allClaims);
                }
                else if (accountType == "Cyretix.OIB.UserManagement.STS.Role") {
                    _account.Roles.Add(new DefaultClaimSet(allClaims));
                }
                else if (accountType == "Cyretix.OIB.UserManagement.STS.Credential") {
                    _account.Credentials.Add(new DefaultClaimSet(allClaims));
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is service account. This feature is no longer needed and always returns false.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is service account; otherwise, <c>false</c>.
        /// </value>
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public bool IsServiceAccount {
            // Always false regardless of the parsed claims.
            get { return false; }
        }

        /// <summary>
        /// Gets the account Id.
        /// </summary>
        public Int32 AccountId {
            // Returns -1 only when no account exists; otherwise the Id held by the parsed account.
            get { return (_account != null) ? _account.Id : -1; }
        }

        /// <summary>
        /// Gets the name of the account.
        /// </summary>
        /// <returns></returns>
        public string GetAccountName()
        {
            Logger.DoLog("OIBServiceCredentials3.GetAccountName() called");
            if (_account == null) {
                // An empty string rather than null when there is no account.
                return string.Empty;
            }
            Logger.DoLog("OIBServiceCredentials3.GetAccountName() returning " + _account.Name);
            return _account.Name;
        }

        /// <summary>
        /// Gets all values of the specified claim from the roles, the account claims and the credentials.
        /// </summary>
        /// <param name="strClaim">The STR claim.</param>
        /// <returns></returns>
        public List<string> GetClaimValue(string strClaim)
        {
            Logger.DoLog("OIBServiceCredentials3.GetClaimValue({0}) called", strClaim, strClaim);
            if (_account == null) {
                return new List<string>();
            }

            
            List<DefaultClaimSet> roles = _account.Roles;
            // Each matching claim contributes its Resource as text; results are ordered roles
            // first, then account claims, then credentials, and duplicates are kept.
            List<string> results = roles.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()).ToList();

            // The single account claim set is wrapped in a list so the same SelectMany pattern
            // applies.
            List<DefaultClaimSet> accounts = new List<DefaultClaimSet> {_account.Claims};
            results.AddRange(accounts.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));

            List<DefaultClaimSet> credentials = _account.Credentials;
            results.AddRange(credentials.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));
            Logger.DoLog("OIBServiceCredentials3.GetClaimValue() returning {0} values in collection", results.Count);
            return results;
        }

        /// <summary>
        /// Determines whether [is claim allowed] [the specified claim name].
        /// </summary>
        /// <param name="claimName">Name of the claim.</param>
        /// <returns></returns>
        public bool IsClaimAllowed(string claimName)
        {
            Logger.DoLog("OIBServiceCredentials3.IsClaimAllowed({0}) called", claimName);
            if (_account == null) {
                return false;
            }
            bool isAllowed = false;
            // Only role claim sets are consulted; account and credential claims never affect the
            // result.
            foreach (DefaultClaimSet claimSet in _account.Roles) {
                List<Claim> claim = new List<Claim>(claimSet.FindClaims(claimName, Rights.PossessProperty));
                foreach (string strClaim in claim.Select(c => c.Resource.ToString())) {

                    // One Deny in any role wins at once, even if another role already said Allow.
                    // Example: role A has Allow, role B has Deny, so the result is false.
                    if (strClaim == "Deny") {
                        Logger.DoLog("OIBServiceCredentials3.IsClaimAllowed() returning false since Deny value was found for " + claimName);
                        return false;
                    }
                    // Values other than Allow or Deny are ignored, so a claim holding only such
                    // values counts as not allowed.
                    if (strClaim == "Allow") {
                        isAllowed = true;
                    }
                }

            }

            if (!isAllowed) {
                Logger.DoLog("OIBServiceCredentials3.IsClaimAllowed() returning false since {0} was not found.", claimName);
                return false;
            }
            Logger.DoLog("OIBServiceCredentials3.IsClaimAllowed() returning true.");
            return true;
        }

        /// <summary>
        /// Determines whether [is claim value] [the specified claim name].
        /// </summary>
        /// <param name="claimName">Name of the claim.</param>
        /// <param name="claimValue">The claim value.</param>
        /// <param name="claimType">Type of the claim.</param>
        /// <returns></returns>
        public bool IsClaimValue(string claimName, string claimValue, ClaimTypeEnum claimType)
        {
            Logger.DoLog("OIBServiceCredentials3.IsClaimValue({0}) called", claimName, claimValue, claimType);
            if (_account == null) {
                return false;
            }

            List<DefaultClaimSet> claimSets;
            // Chooses which group to search; an enum value outside the three cases throws rather
            // than returning false.
            switch (claimType) {
                case ClaimTypeEnum.Role:
                    claimSets = _account.Roles;
                    break;
                case ClaimTypeEnum.Account:
                    claimSets = new List<DefaultClaimSet> {_account.Claims};
                    break;
                case ClaimTypeEnum.Credential:
                    claimSets = _account.Credentials;
                    break;
                default:
                    throw new ArgumentException("unexpected value", "claimType");
            }
            // Matches by exact, case-sensitive string comparison of the claim resource against
            // claimValue; one match in any set of the chosen group is enough.
            if (claimSets.SelectMany(
                    claimSet => new List<Claim>(claimSet.FindClaims(claimName, Rights.PossessProperty))).Any(
                        c => c.Resource.ToString() == claimValue)) {
                Logger.DoLog("OIBServiceCredentials3.IsClaimValue({0}, {1}, {2}) returning true since claim was found", claimName, claimValue, claimType);
                return true;
            }
            Logger.DoLog("OIBServiceCredentials3.IsClaimValue({0}, {1}, {2}) returning false since claim was NOT found", claimName, claimValue, claimType);
            return false;
        }


        /// <summary>
        /// Determines whether this account is in the role. role claims are Claim/Name.
        /// </summary>
        /// <param name="roleName">Name of the role.</param>
        /// <returns></returns>
        public bool IsInRole(string roleName)
        {
            Logger.DoLog("OIBServiceCredentials3.IsInRole({0}) called", roleName);
            if (_account == null) {
                return false;
            }
            // A role matches when any role claim set has a "Claim/Name" claim whose resource
            // equals roleName exactly; other role claims are not checked.
            var hasRole =
                _account.Roles.SelectMany(
                    claimSet =>
                    new List<Claim>(claimSet.FindClaims("Claim/Name", Rights.PossessProperty)),
                    (claimSet, name) => (string) name.Resource).Any(strName => strName == roleName);
            if (hasRole) {
                Logger.DoLog("OIBServiceCredentials3.IsInRole() returning true.");
                return true;
            }
            Logger.DoLog("OIBServiceCredentials.IsInRole() returning false.");
            return false;
        }
    }
}
