/*
 * Reads an encrypted security token from a header of the current incoming service call, decrypts
 * it, and parses the SAML XML into an Account with one account claim set, a list of role claim
 * sets and a list of credential claim sets. Every public query calls GetAccount afresh, so each
 * call re-reads, re-decrypts and re-parses the header, and no state is kept between calls. The
 * queries only see a token inside the context of the incoming call. Without that context, or
 * without a token, GetAccount yields a newly constructed Account. Lookups search the claim sets by
 * claim type with the PossessProperty right and compare resource values as strings.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Claims;
using System.IdentityModel.Tokens;
using System.IO;
using System.Text;
using System.Xml;
using System.Linq;
using System.IdentityModel.Selectors;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

#pragma warning disable 1591

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// The attribute gives callers a compile-time warning with this message; behaviour is
    /// unchanged.
    /// </summary>
    [Obsolete("This class is all static and error prone. Please use OIBServiceCredentials4 instead")]
    public static class OIBServiceCredentials
    {
        /// <summary>
        /// Returns the current OIB token XML
        /// </summary>
        public static string Token
        {
            get
            {
                // Yields the decrypted token XML, null when there is no operation context or the
                // no-token marker was sent, and the raw null or empty header value when the header
                // is absent.
                return GetTokenFromHeader();
            }
        }

        /// <summary>
        /// Returns the current account ID
        /// </summary>
        public static int GetAccountId()
        {
            Logger.DoLog("OIBServiceCredentials.GetAccountId(}) called");

            // Parses the header on every call; the id comes from the Account built by
            // GetAccountAndClaims.
            Account account = GetAccount();
            if (account != null)
            {
                Logger.DoLog("OIBServiceCredentials.GetAccountId() returning " + account.Id.ToString());
                return account.Id;
            }
            // -1 is the sentinel for "no account".
            return -1;
        }

        // only left for backwards compat
#pragma warning disable 1591
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public static bool IsServiceAccount()
        {
            // Kept only so existing callers compile; the answer is fixed.
            return false;
        }
#pragma warning restore 1591

        /// <summary>
        /// Determines whether the specified string is claim.
        /// </summary>
        /// <param name="strClaim">The STR claim.</param>
        /// <returns>
        /// 	<c>true</c> if the specified string is claim; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClaimAllowed(string strClaim)
        {
            Logger.DoLog("OIBServiceCredentials.IsClaimAllowed({0}) called", strClaim);

            // Get Roles
            Account account = GetAccount();

            bool claimFound = false;

            // Only role claim sets are consulted, not account claims or credentials. A Deny in any
            // role overrides any number of Allows: roles A=Allow and B=Deny give false, while
            // A=Allow alone gives true.
            foreach (DefaultClaimSet claimSet in account.Roles)
            {
                List<Claim> roleClaims = new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty));
                foreach (Claim roleClaim in roleClaims)
                {
                    // Deny is tested first and returns at once, so the rest of the role sets is
                    // never scanned.
                    if (roleClaim.Resource.ToString() == "Deny")
                    {
                        Logger.DoLog("OIBServiceCredentials.IsClaimAllowed() returning false since Deny value was found for " + strClaim);
                        return false;
                    }

                    if (roleClaim.Resource.ToString() == "Allow")
                    {
                        claimFound = true;
                    }
                }
            }

            // Resource values other than "Allow" or "Deny" are ignored, so a claim holding only
            // such values counts as not found.
            if (claimFound == false)
            {
                Logger.DoLog("OIBServiceCredentials.IsClaimAllowed() returning false since {0} was not found.", strClaim);
                return false;
            }

            Logger.DoLog("OIBServiceCredentials.IsClaimAllowed() returning true.");
            return true;
        }

        /// <summary>Determines whether current user is in the specified role.</summary>
        /// <param name="strRoleName">The name of the role.</param>
        /// <returns>True/False</returns>
        public static bool IsInRole(string strRoleName)
        {
            Logger.DoLog("OIBServiceCredentials.IsInRole({0}) called", strRoleName);

            // Get Roles
            Account account = GetAccount();
            if (account != null)
            {
                // Role names are the resources of "Claim/Name" claims in each role set; the cast
                // throws InvalidCastException if a resource is not a string.
                var names = from claimSet in account.Roles
                            from name in claimSet.FindClaims("Claim/Name", Rights.PossessProperty)
                            select (string)name.Resource;

                // Ordinal, case-sensitive comparison: "Admin" does not match "admin".
                if (names.Any(strName => strName == strRoleName))
                {
                    Logger.DoLog("OIBServiceCredentials.IsInRole() returning true.");
                    return true;
                }
            }

            Logger.DoLog("OIBServiceCredentials.IsInRole() returning false.");
            return false;
        }

        /// <summary>
        /// Determines whether value is in the Claims/key
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if string value is in OIB credentials list; otherwise, <c>false</c>.
        /// </returns>
        /// <param name='strClaim'>The string key to lookup.</param>
        /// <param name='strValue'>The string value to lookup.</param>
        /// <param name='claimType'>Type of the claim.</param>
        /// <exception cref="ArgumentException"><paramref name="claimType"/>is not a value of <see cref="ClaimTypeEnum"/></exception>
        public static bool IsClaimValue(string strClaim, string strValue, ClaimTypeEnum claimType)
        {
            Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}) called", strClaim, strValue, claimType);

            // Get Roles
            Account account = GetAccount();
            if (account != null)
            {
                List<DefaultClaimSet> claims;
                // The claim type chooses which sets to search; the single account claim set is
                // wrapped in a list so all three cases share the query below.
                switch (claimType)
                {
                    case ClaimTypeEnum.Role:
                        claims = account.Roles;
                        break;
                    case ClaimTypeEnum.Account:
                        claims = new List<DefaultClaimSet>() { account.Claims };
                        break;
                    case ClaimTypeEnum.Credential:
                        claims = account.Credentials;
                        break;
                    default:
                        throw new ArgumentException("unexpected value", "claimType");
                }

                var foundClaims = from claimSet in claims
                                  from c in claimSet.FindClaims(strClaim, Rights.PossessProperty)
                                  select c;

                // True if any claim of type strClaim in the chosen sets has a resource whose
                // string form equals strValue exactly.
                if (foundClaims.Any(c => c.Resource.ToString() == strValue))
                {
                    Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}, {1}, {2}) returning true since claim was found", strClaim, strValue, claimType);
                    return true;
                }
            }

            Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}, {1}, {2}) returning false since claim was NOT found", strClaim, strValue, claimType);
            return false;
        }

        /// <summary>
        /// Determines whether value is in the Provided Account Claims/key
        /// </summary>
        /// <param name='strClaim'>The string key to lookup in the Claims of the OIB Account </param>
        /// <returns>All found values</returns>
        public static List<string> GetClaimValue(string strClaim)
        {
            Logger.DoLog("OIBServiceCredentials.GetClaimValue({0}) called", strClaim, strClaim);

            // Get Roles
            Account account = GetAccount();
            if (account != null)
            {
                // lookup in roles
                var claims = account.Roles;
                // Values are gathered in a fixed order: roles first, then account claims, then
                // credentials. Duplicates are kept, so a value present in two roles appears twice.
                var values = (from claimSet in claims
                              from c in claimSet.FindClaims(strClaim, Rights.PossessProperty)
                              select c.Resource.ToString()).ToList();

                // lookup in claims
                claims = new List<DefaultClaimSet>() { account.Claims };
                values.AddRange(from claimSet in claims
                                from c in claimSet.FindClaims(strClaim, Rights.PossessProperty)
                                select c.Resource.ToString());

                // lookup in credentials
                claims = account.Credentials;
                values.AddRange(from claimSet in claims
                                from c in claimSet.FindClaims(strClaim, Rights.PossessProperty)
                                select c.Resource.ToString());

                Logger.DoLog("OIBServiceCredentials.GetClaimValue() returning {0} values in collection", values.Count);
                return values;
            }
            // With no account the caller gets an empty list, never null.
            return new List<string>();
        }

        /// <summary>
        /// Returns the current account name
        /// </summary>
        /// <returns></returns>
        public static string GetAccountName()
        {
            Logger.DoLog("OIBServiceCredentials.GetAccountName() called");

            Account account = GetAccount();
            if (account != null)
            {
                Logger.DoLog("OIBServiceCredentials.GetAccountName() returning " + account.Name);
                return account.Name;
            }
            Logger.DoLog("OIBServiceCredentials.GetAccountName() returning empty string since claim not found");
            return string.Empty;
        }

        /// <summary>
        /// Reads the token from the header. Must be invoked in context of the incoming call!
        /// </summary>
        /// <returns></returns>
        private static string GetTokenFromHeader()
        {
            // Outside a service operation there is no context to read headers from, so callers get
            // null and GetAccount falls back to a new Account.
            if (OperationContext.Current == null)
            {
                Logger.DoLog("OIBServiceCredentials.GetTokenFromHeader() could not get OperationContext.Current, retuning null");
                return null;
            }

            // get encrypted token
            string encToken = EndpointHelper.GetInfoFromHeader<string>("OIBSecurityToken", "http://www.valvirio.com/OIB/2009/07/Common/Headers");

            // A missing header is logged but not an error; the null or empty value is returned as
            // is.
            if (string.IsNullOrEmpty(encToken))
            {
                Logger.DoLog("OIBServiceCredentials.GetTokenFromHeader() no header found!");
            }
            else
            {
                // This marker means the caller sent the header on purpose without a token; it is
                // not decrypted.
                if (encToken == "Cyretix.OIB.UserManagement.NoToken")
                {
                    Logger.DoLog("OIBServiceCredentials.GetTokenFromHeader() header found is the no Token header, returning null");
                    return null;
                }
                // decode encrypted token
                encToken = PWEncryptor.DecryptString(encToken);
            }

            return encToken;
        }

        /// <summary>
        /// Gets the information from SAML token.
        /// </summary>
        private static Account GetAccount()
        {
            string tokenString = GetTokenFromHeader();

            // Null or empty tokens skip parsing entirely.
            if (!string.IsNullOrEmpty(tokenString))
            {
                // The decrypted XML is turned back into a UTF-8 stream because XmlReader.Create
                // reads from a stream here.
                byte[] tokenBytes = Encoding.UTF8.GetBytes(tokenString);
    
                using (MemoryStream tokenStream = new MemoryStream(tokenBytes))
                {
                    using (XmlReader reader = XmlReader.Create(tokenStream))
                    {
                        // SamlSerializer needs an XmlDictionaryReader, so the plain reader is
                        // wrapped.
                        Account acct = GetAccountAndClaims(XmlDictionaryReader.CreateDictionaryReader(reader));
                        Logger.DoLog("OIBServiceCredentials.GetTokenFromHeader() header found, using it...");
                        return acct;
                        
                    }
                }
            }

            return new Account();
        }

        /// <summary>
        /// Gets the account and claims.
        /// </summary>
        /// <returns>A collection of role/claim pairs</returns>
        private static Account GetAccountAndClaims(XmlDictionaryReader reader)
        {
            // claims collects the attributes met since the last flush; keyName holds the most
            // recent NameIdentifier text and decides where that batch goes. For
            // Subject(NameIdentifier=...Role), Attribute x, Attribute y,
            // Subject(NameIdentifier=...Account), Attribute z: at the second Subject, x and y
            // become one role set, and z becomes the account claims after the loop.
            List<Claim> claims = null;
            SamlSerializer serializer = new SamlSerializer();
            Account acct = new Account();
            // Moves onto the first node so LocalName and IsStartElement have something to test.
            reader.Read();
            string keyName = string.Empty;
            
            while (!reader.EOF)
            {
                if (reader.LocalName == "Subject" && reader.IsStartElement())
                {
                    if (claims != null)
                    {
                        // A batch is stored under the key read before this Subject. Unknown keys
                        // drop the batch, and a later Account batch replaces an earlier one.
                        if (keyName == "Cyretix.OIB.UserManagement.STS.Account")
                        {
                            acct.Claims = new DefaultClaimSet(claims);
                        }
                        else if (keyName == "Cyretix.OIB.UserManagement.STS.Role")
                        {
                            acct.Roles.Add(new DefaultClaimSet(claims));
                        }
                        else if (keyName == "Cyretix.OIB.UserManagement.STS.Credential")
                        {
                            acct.Credentials.Add(new DefaultClaimSet(claims));
                        }
                        // Resetting to null makes the next Attribute start a new batch.
                        claims = null;
                    }
                    // Advances into the Subject so its NameIdentifier child is visited next.
                    reader.Read();
                }
                else if  (reader.LocalName == "NameIdentifier" && reader.IsStartElement())
                {
                    // The key must match the inner XML exactly, whitespace included. ReadInnerXml
                    // already moves past the element, so the following Read also steps over the
                    // next node.
                    keyName = reader.ReadInnerXml();
                    reader.Read();
                }
                else if (reader.LocalName == "Attribute" && reader.IsStartElement())
                {
                    // The list is created lazily so that a Subject with no attributes leaves
                    // nothing to flush.
                    if (claims == null)
                    {
                        claims = new List<Claim>();
                    }

                    // LoadAttribute reads the Attribute element itself, which is why this branch
                    // does not call Read.
                    SamlAttribute attribute = serializer.LoadAttribute(reader, null, null);
                    claims.AddRange(attribute.ExtractClaims());
                }
                else
                {

                    // Any other node is skipped one step at a time until the end of the document.
                    reader.Read();
                }
            }

            // The last batch is not followed by a Subject, so it is flushed here with the same
            // rules as inside the loop.
            if (claims != null)
            {
                if (keyName == "Cyretix.OIB.UserManagement.STS.Account")
                {
                    acct.Claims = new DefaultClaimSet(claims);
                }
                else if (keyName == "Cyretix.OIB.UserManagement.STS.Role")
                {
                    acct.Roles.Add(new DefaultClaimSet(claims));
                }
                else if (keyName == "Cyretix.OIB.UserManagement.STS.Credential")
                {
                    acct.Credentials.Add(new DefaultClaimSet(claims));
                }
            }
            // A token with no recognised blocks still yields a non-null Account.
            return acct;
        }
    }
}
