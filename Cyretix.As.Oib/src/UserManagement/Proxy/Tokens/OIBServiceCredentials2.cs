using System;
using System.Collections.Generic;
using System.Linq;
using System.IdentityModel.Claims;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.IO;
using System.Text;
using System.Xml;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

#pragma warning disable 1591

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// A helper class to extract credential information that OIB has provided to the system in the
    /// current context.
    /// </summary>
    public static class OIBServiceCredentials2
    {
        /// <summary>
        /// The current <see cref="Account"/>
        /// </summary>
        private static Account s_account;

        /// <summary>
        /// Returns the current account's id, -1 if current account is not set
        /// </summary>
        public static int AccountId
        {
            get
            {
                return s_account?.Id ?? -1;
            }
        }

        /// <summary>
        /// Decryptes the given string and deserializes it as <see cref="Account"/> which is then set as current account.
        /// </summary>
        /// <param name="token">Encrypted <see cref="Account"/> as string.</param>
        /// <returns>true on success, false if deserialization failed for any reason.</returns>
        public static bool AssignToken(string token)
        {
            try
            {
                s_account = new Account();

                if (token == "Cyretix.OIB.UserManagement.NoToken")
                {
                    Logger.DoLog("OIBServiceCredentials.AssignToken() found no Token header, returning null");
                    s_account = null;
                    return false;
                }

                // decode encrypted token
                token = PWEncryptor.DecryptString(token);

                using (MemoryStream tokenStream = new MemoryStream(Encoding.UTF8.GetBytes(token)))
                {
                    using (XmlReader reader = XmlReader.Create(tokenStream))
                    {
                        SetClaimsToAccount(XmlDictionaryReader.CreateDictionaryReader(reader));
                    }
                }

                Logger.DoLog("OIBServiceCredentials.AssignToken() got account: {0}", s_account);
                
                // save credentials to credential manager
                CredentialManager.SetCurrentCredentials(new OIBClientCredentials(OIBClientCredentialType.UserNamePassword, token));

                return true;
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "AssignToken() got exception, current Account is set to null!: {0}", e);
                s_account = null;
                return false;
            }
        }

        /// <summary>
        /// Clears the current OIB <see cref="Account"/> information.
        /// </summary>
        public static void ClearToken()
        {
            s_account = null;
        }

        /// <summary>
        /// Returns the current OIB <see cref="Account"/> name, empty string if <see cref="s_account"/> is not set
        /// </summary>
        public static string GetAccountName()
        {
            Logger.DoLog("OIBServiceCredentials.GetAccountName() called");

            if (s_account == null)
            {
                return string.Empty;
            }

            Logger.DoLog("OIBServiceCredentials.GetAccountName() returning " + s_account.Name);
            return s_account.Name;
        }

        /// <summary>
        /// Determines whether value is in the Provided Account Claims/key
        /// </summary>
        /// <param name='strClaim'>The string key to lookup in the Claims of the OIB Account </param>
        /// <returns>All found values</returns>
        public static List<string> GetClaimValue(string strClaim)
        {
            Logger.DoLog("OIBServiceCredentials.GetClaimValue({0}) called", strClaim, strClaim);

            // handle: no account set
            if (s_account == null)
            {
                return new List<string>();
            }
            
            // lookup in roles
            var claims = s_account.Roles;
            var values = (from claimSet in claims
                          from c in claimSet.FindClaims(strClaim, Rights.PossessProperty)
                          select c.Resource.ToString()).ToList();

            // lookup in claims
            claims = new List<DefaultClaimSet>() { s_account.Claims };
            values.AddRange(from claimSet in claims
                            from c in claimSet.FindClaims(strClaim, Rights.PossessProperty)
                            select c.Resource.ToString());

            // lookup in credentials
            claims = s_account.Credentials;
            values.AddRange(from claimSet in claims
                            from c in claimSet.FindClaims(strClaim, Rights.PossessProperty)
                            select c.Resource.ToString());

            Logger.DoLog("OIBServiceCredentials.GetClaimValue() returning {0} values in collection", values.Count);
            return values;
        }

        /// <summary>
        /// Determines whether <see cref="Account"/>'s strClaim is Allowed.
        /// </summary>
        /// <param name="strClaim">A claim URI as key</param>
        /// <returns>True/False</returns>
        public static bool IsClaimAllowed(string strClaim)
        {
            // handle: no account set
            if (s_account == null)
            {
                return false;
            }
            
            bool claimFound = false;

            foreach (DefaultClaimSet claimSet in s_account.Roles)
            {
                List<Claim> roleClaims = new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty));
                foreach (Claim roleClaim in roleClaims)
                {
                    if (roleClaim.Resource.ToString() == "Deny")
                    {
                        Logger.DoLog("OIBServiceCredentials.IsClaimAllowed({0}) returning false since Deny value was found for ", strClaim);
                        return false;
                    }

                    if (roleClaim.Resource.ToString() == "Allow")
                    {
                        claimFound = true;
                    }
                }
            }

            if (claimFound == false)
            {
                Logger.DoLog("OIBServiceCredentials.IsClaimAllowed({0}) returning false since claim was not found.", strClaim);
                return false;
            }

            Logger.DoLog("OIBServiceCredentials.IsClaimAllowed({0}) returning true.", strClaim);
            return true;
        }

        /// <summary>
        /// Determines whether value is in the Claims/key
        /// </summary>
        /// <returns>True/False</returns>
        /// <param name='strClaim'>The string key to lookup.</param>
        /// <param name='strValue'>The string value to lookup.</param>
        /// <param name='claimType'>Type of the claim.</param>
        /// <exception cref="ArgumentException"><paramref name="claimType"/>is not a value of <see cref="ClaimTypeEnum"/></exception>
        public static bool IsClaimValue(string strClaim, string strValue, ClaimTypeEnum claimType)
        {
            Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}) called", strClaim, strValue, claimType);

            // handle: no account set
            if (s_account == null)
            {
                return false;
            }
            
            List<DefaultClaimSet> claims;
            switch (claimType)
            {
                case ClaimTypeEnum.Role:
                    claims = s_account.Roles;
                    break;
                case ClaimTypeEnum.Account:
                    claims = new List<DefaultClaimSet>() { s_account.Claims };
                    break;
                case ClaimTypeEnum.Credential:
                    claims = s_account.Credentials;
                    break;
                default:
                    throw new ArgumentException("unexpected value", "claimType");
            }

            var foundClaims = from claimSet in claims
                              from c in claimSet.FindClaims(strClaim, Rights.PossessProperty)
                              select c;

            if (foundClaims.Any(c => c.Resource.ToString() == strValue))
            {
                Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}, {1}, {2}) returning true since claim was found", strClaim, strValue, claimType);
                return true;
            }

            Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}, {1}, {2}) returning false since claim was NOT found", strClaim, strValue, claimType);
            return false;
        }

        /// <summary>
        /// Determines whether current user is in the specified role.
        /// </summary>
        /// <param name="strRoleName">The name of the role.</param>
        /// <returns>True/False</returns>
        public static bool IsInRole(string strRoleName)
        {
            Logger.DoLog("OIBServiceCredentials.IsInRole({0}) called", strRoleName);

            // handle: no account set
            if (s_account == null)
            {
                return false;
            }

            if (s_account.Roles.SelectMany(
                    claimSet => new List<Claim>(claimSet.FindClaims("Claim/Name", Rights.PossessProperty)),
                    (claimSet, name) => (string)name.Resource)
                .Any(strName => strName == strRoleName))
            {
                Logger.DoLog("OIBServiceCredentials.IsInRole() returning true.");
                return true;
            }

            Logger.DoLog("OIBServiceCredentials.IsInRole() returning false.");
            return false;
        }

        // only left for backwards compat
#pragma warning disable 1591
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public static bool IsServiceAccount()
        {
            return false;
        }
#pragma warning restore 1591

        /// <summary>
        /// Parses given <see cref="XmlDictionaryReader"/> and sets its information to the <see cref="Account"/> object,
        /// which was created by <see cref="AssignToken(string)"/>
        /// </summary>
        /// <param name="reader">Reader to parse.</param>
        private static void SetClaimsToAccount(XmlDictionaryReader reader)
        {
            List<Claim> claims = null;
            var serializer = new SamlSerializer();

            reader.Read();
            string keyName = string.Empty;

            while (!reader.EOF)
            {
                if (reader.LocalName == "Subject" && reader.IsStartElement())
                {
                    if (claims != null)
                    {
                        if (keyName == "Cyretix.OIB.UserManagement.STS.Account")
                        {
                            s_account.Claims = new DefaultClaimSet(claims);
                        }
                        else if (keyName == "Cyretix.OIB.UserManagement.STS.Role")
                        {
                            s_account.Roles.Add(new DefaultClaimSet(claims));
                        }
                        else if (keyName == "Cyretix.OIB.UserManagement.STS.Credential")
                        {
                            s_account.Credentials.Add(new DefaultClaimSet(claims));
                        }
                        claims = null;
                    }
                    reader.Read();
                }
                else if (reader.LocalName == "NameIdentifier" && reader.IsStartElement())
                {
                    keyName = reader.ReadInnerXml();
                    reader.Read();
                }
                else if (reader.LocalName == "Attribute" && reader.IsStartElement())
                {
                    if (claims == null)
                    {
                        claims = new List<Claim>();
                    }

                    var attribute = serializer.LoadAttribute(reader, null, null);
                    claims.AddRange(attribute.ExtractClaims());
                }
                else
                {
                    reader.Read();
                }
            }

            if (claims != null)
            {
                if (keyName == "Cyretix.OIB.UserManagement.STS.Account")
                {
                    s_account.Claims = new DefaultClaimSet(claims);
                }
                else if (keyName == "Cyretix.OIB.UserManagement.STS.Role")
                {
                    s_account.Roles.Add(new DefaultClaimSet(claims));
                }
                else if (keyName == "Cyretix.OIB.UserManagement.STS.Credential")
                {
                    s_account.Credentials.Add(new DefaultClaimSet(claims));
                }
            }
        }
    }
}
