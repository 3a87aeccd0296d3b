using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IdentityModel.Claims;
using System.IdentityModel.Tokens;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Common;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// Client proxy class for OIB-User Management service provider user credentials.
    /// </summary>
    public class OIBServiceCredentials4
    {
        #region private attributes
        /// <summary>
        /// The OIB Account
        /// </summary>
        private readonly Account _account;
        /// <summary>
        /// The marshalled Token
        /// </summary>
        private readonly string _token;
        private readonly bool _hasUserNamePasswordCredential;
        #endregion

        #region public attributes
        /// <summary>
        /// Returns the Account Name of the current User or an empty string
        /// </summary>
        public string AccountName
        {
            get { return _account?.Name ?? string.Empty; }
        }

        /// <summary>
        /// Returns the Account ID of the current User or -1
        /// </summary>
        public int AccountId
        {
            get { return _account?.Id ?? -1; }
        }

        /// <summary>
        /// Is the current User the OIB Service Account.
        /// </summary>
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public bool IsServiceAccount
        {
            get { return false; }
        }
        #endregion

        #region internal attributes
        /// <summary>
        /// For internal methods, returns the Object
        /// </summary>
        internal Account Account
        {
            get { return _account; }
        }

        /// <summary>
        /// For internal methods, returns the Token
        /// </summary>
        internal string Token
        {
            get { return _token; }
        }

        /// <summary>
        /// Does this instance refer to a proper user/password?
        /// </summary>
        internal bool HasUserNamePasswordCredential
        {
            get { return _hasUserNamePasswordCredential; }
        }
        #endregion

        #region public members
        /// <summary>
        /// Constructs an instance and tries to get the Token from the header
        /// </summary>
        private readonly bool _allowNullToken = false;
        public OIBServiceCredentials4()
        {
            // analysing Service Request
            using (new Log4NetRuntimeContextScope("OIBServiceCredentials4()"))
            {
                _token = GetTokenFromHeader();
                _account = GetAccount(out _hasUserNamePasswordCredential);
            }
        }

        /// <summary>
        /// Constructs an instance with the given allowNullToken flag and tries to get the Token from the header
        /// </summary>
        public OIBServiceCredentials4(bool allowNullToken)
        {
            // analysing Service Request
            using (new Log4NetRuntimeContextScope("OIBServiceCredentials4(bool allowNullToken)"))
            {
                _token = GetTokenFromHeader();
                _account = GetAccount(out _hasUserNamePasswordCredential);
                _allowNullToken = allowNullToken;
            }
        }

        /// <summary>
        /// This method returns the list with all Claim Values in the the current Token
        /// </summary>
        /// <param name="strClaim">The Claim to search for, any Claims/*</param>
        /// <returns>A list of all the Claims Values found</returns>
        public List<string> GetClaimValue(string strClaim)
        {
            Logger.DoLog("OIBServiceCredentials4.GetClaimValue({0}) called", strClaim);
            // Is there an account?
            if (_account == null)
            {
                Logger.DoLog("OIBServiceCredentials4.GetClaimValue({0}) returning empty list since no account present", strClaim);
                return new List<string>();
            }

            // This function will return all the matching claim values.

            // get the roles
            List<DefaultClaimSet> listDefaultClaimSet = _account.Roles;
            List<string> listStr = listDefaultClaimSet.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()).ToList();

            // get the account claims
            listDefaultClaimSet = new List<DefaultClaimSet> { _account.Claims };
            listStr.AddRange(listDefaultClaimSet.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));

            // get credentials
            listDefaultClaimSet = _account.Credentials;
            listStr.AddRange(listDefaultClaimSet.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));

            Logger.DoLog("OIBServiceCredentials4.GetClaimValue() returning {0} values in collection", listStr.Count);
            return listStr;
        }

        /// <summary>
        /// This method checks if the current Token has the given ClaimType included and throws an exception otherwise
        /// </summary>
        /// <param name="strClaim">The Claim to search for, any ClaimType beginning with Claims/UMAdmin</param>
        public void CheckIsUMClaimAllowed(string strClaim)
        {
            if (!IsUMInternalClaimAllowed(strClaim))
                throw new UnauthorizedAccessException("The current Account " + AccountName + " is not allowed to execute the requested operation since it does not possess the ClaimType '" + strClaim + "'.");
        }

        /// <summary>
        /// This method checks whether the current Token has the given ClaimType included or not
        /// </summary>
        /// <param name="strClaim">The Claim to search for, any ClaimType beginning with Claims/UMAdmin</param>
        /// <returns>true if the ClaimType is present, false otherwise</returns>
        public bool IsUMInternalClaimAllowed(string strClaim)
        {
            return IsClaimAllowed(Constants.ToClaimTypeString(strClaim));
        }

        /// <summary>
        /// This method checks whether the current Token has the given ClaimType included or not
        /// </summary>
        /// <param name="strClaim">The Claim to search for, any Claims/*</param>
        /// <returns>true if the ClaimType is present, false otherwise</returns>
        public bool IsClaimAllowed(string strClaim)
        {
            using (new Log4NetRuntimeContextScope("IsClaimAllowed"))
            {
                Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed({0}) called", strClaim);
                // Is there an account?
                if (_account == null)
                {
                    if (_allowNullToken)
                    {
                        Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed({0}) returning true since no account present", strClaim);
                        return true;
                    }
                    Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed({0}) returning false since no account present", strClaim);
                    return false;
                }

                bool fFound = false;

                // This functions evaluates the 'Deny' or 'Allow' attribute for the claim, Deny overrides Allow.
                foreach (DefaultClaimSet claimSet in _account.Roles)
                {
                    foreach (Claim claim in new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)))
                    {
                        if (claim.Resource.ToString() == "Deny")
                        {
                            Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed() returning false since Deny value was found for " + strClaim);
                            return false;
                        }
                        if (claim.Resource.ToString() == "Allow")
                        {
                            fFound = true;
                        }
                    }
                }
                if (!fFound)
                {
                    Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed() returning false since {0} was not found.", strClaim);
                    return false;
                }

                Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed() returning true.");
                return true;
            }
        }

        /// <summary>
        /// This method checks if the given role is in the current Token/Account
        /// </summary>
        /// <param name="strClaim">Which Claim to search, any Claims/*</param>
        /// <param name="strValue">The value to search for</param>
        /// <param name="claimType">where to search, account, credentials or token</param>
        /// <returns>true if found, false otherwise</returns>
        public bool IsClaimValue(string strClaim, string strValue, ClaimTypeEnum claimType)
        {
            Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}) called", strClaim, strValue, claimType);
            // Is there an account?
            if (_account == null)
            {
                if (_allowNullToken)
                {
                    Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}) returning true since no account present", strClaim);
                    return true;
                } 
                Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}) returning false since no account present", strClaim);
                return false;
            }

            List<DefaultClaimSet> listDefaultClaimSet;
            switch (claimType)
            {
                case ClaimTypeEnum.Role:
                    listDefaultClaimSet = _account.Roles;
                    break;
                case ClaimTypeEnum.Account:
                    listDefaultClaimSet = new List<DefaultClaimSet> { _account.Claims };
                    break;
                case ClaimTypeEnum.Credential:
                    listDefaultClaimSet = _account.Credentials;
                    break;
                default:
                    throw new ArgumentException("unexpected value", "claimType");
            }
            if (listDefaultClaimSet.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty))).Any(c => c.Resource.ToString() == strValue))
            {
                Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}, {1}, {2}) returning true since claim was found", strClaim, strValue, claimType);
                return true;
            }
            Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}, {1}, {2}) returning false since claim was NOT found", strClaim, strValue, claimType);
            return false;
        }

        /// <summary>
        /// This method checks if the given role is in the current Token
        /// </summary>
        /// <param name="strRoleName">The Name and value of the role to search for</param>
        /// <returns>true if found, false otherwise</returns>
        public bool IsInRole(string strRoleName)
        {
            Logger.DoLog("OIBServiceCredentials4.IsInRole({0}) called", strRoleName);
            // Is there an account?
            if (_account == null)
            {
                if (_allowNullToken)
                {
                    Logger.DoLog("OIBServiceCredentials4.IsInRole({0}) returning true since no account present", strRoleName);
                    return true;
                }
                Logger.DoLog("OIBServiceCredentials4.IsInRole({0}) returning false since no account present", strRoleName);
                return false;
            }

            if (
                _account.Roles.SelectMany(
                    claimSet => new List<Claim>(claimSet.FindClaims("Claim/Name", Rights.PossessProperty)), 
                    (claimSet, name) => (string)name.Resource).Any(strName => strName == strRoleName))
            {
                Logger.DoLog("OIBServiceCredentials4.IsInRole() returning true.");
                return true;
            }

            Logger.DoLog("OIBServiceCredentials4.IsInRole() returning false.");
            return false;
        }
        #endregion

        #region private members
        /// <summary>
        /// This method returns a clone of the Account in the token or null if there's no Token.
        /// </summary>
        private Account GetAccount(out bool hasUserNamePasswordCredential)
        {
            hasUserNamePasswordCredential = false;

            // Is there a token?
            if (!String.IsNullOrEmpty(_token))
            {
                // convert string to xml reader
                Account returnAccount;
                using (MemoryStream oStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(_token)))
                using (XmlReader reader = XmlReader.Create(oStream))
                {
                    returnAccount = GetAccountWithClaims(XmlDictionaryReader.CreateDictionaryReader(reader), out hasUserNamePasswordCredential);
                }

                Logger.DoLog("OIBServiceCredentials4.GetTokenFromHeader() header found, using it...");
                return returnAccount;
            }
            return null;
        }

        /// <summary>
        /// This method returns a clone of the Account in the token or null if there's no Token.
        /// </summary>
        private Account GetAccountWithClaims(XmlDictionaryReader reader, out bool hasUserNamePasswordCredential)
        {
            List<Claim> listClaims = null;
            Account returnAccount = new Account();
            hasUserNamePasswordCredential = false;

            reader.Read();
            string strSubject = string.Empty;
            while (!reader.EOF)
            {
                if ((reader.LocalName == "Subject") && reader.IsStartElement())
                {
                    if (listClaims != null)
                    {
                        // Create ClaimSet based on Subject.
                        if (strSubject == "Cyretix.OIB.UserManagement.STS.Account")
                            returnAccount.Claims = new DefaultClaimSet(listClaims);
                        else if (strSubject == "Cyretix.OIB.UserManagement.STS.Role")
                            returnAccount.Roles.Add(new DefaultClaimSet(listClaims));
                        else if (strSubject == "Cyretix.OIB.UserManagement.STS.Credential")
                        {
                            returnAccount.Credentials.Add(new DefaultClaimSet(listClaims));
                            hasUserNamePasswordCredential |= listClaims.Any(c => c.ClaimType.Equals("Credentials/Custom/UserId", StringComparison.InvariantCultureIgnoreCase));
                        }
                        listClaims = null;
                    }
                    reader.Read();
                }
                else if ((reader.LocalName == "NameIdentifier") && reader.IsStartElement())
                {
                    strSubject = reader.ReadInnerXml();
                    reader.Read();
                }
                else if ((reader.LocalName == "Attribute") && reader.IsStartElement())
                {
                    if (listClaims == null)
                    {
                        listClaims = new List<Claim>();
                    }
                    SamlAttribute samlAttribute = new SamlSerializer().LoadAttribute(reader, null, null);
                    listClaims.AddRange(samlAttribute.ExtractClaims());
                }
                else
                {
                    reader.Read();
                }
            }
            
            // Create a ClaimSet based on Subject.
            if (listClaims != null)
            {
                if (strSubject == "Cyretix.OIB.UserManagement.STS.Account")
                    returnAccount.Claims = new DefaultClaimSet(listClaims);
                else if (strSubject == "Cyretix.OIB.UserManagement.STS.Role")
                    returnAccount.Roles.Add(new DefaultClaimSet(listClaims));
                else if (strSubject == "Cyretix.OIB.UserManagement.STS.Credential")
                {
                    returnAccount.Credentials.Add(new DefaultClaimSet(listClaims));

                    foreach (var claim in listClaims)
                    {
                        if (claim.ClaimType.Equals("Credentials/Custom/UserId", StringComparison.InvariantCultureIgnoreCase))
                        {
                            hasUserNamePasswordCredential = true;
                            break;
                        }
                    }
                }
            }
            return returnAccount;
        }

        /// <summary>
        /// This method retrieves the Token from the header
        /// </summary>
        private string GetTokenFromHeader()
        {
            if (OperationContext.Current == null)
            {
                Trace.WriteLine("OIBServiceCredentials4.GetTokenFromHeader() could not get OperationContext.Current, retuning null");
                return null;
            }

            string token = EndpointHelper.GetInfoFromHeader<string>("OIBSecurityToken", "http://www.oib-headers.example/OIB/2009/07/Common/Headers");
            if (string.IsNullOrEmpty(token))
            {
                Trace.WriteLine("OIBServiceCredentials4.GetTokenFromHeader() no header found!");
            }
            else
            {
                // In case that a dummy token (for anonymous) was send, we'll ignore it and return null for the token.
                if (token == InternalConstants.SecurityTokenHeaderNoToken)
                {
                    Trace.WriteLine("OIBServiceCredentials4.GetTokenFromHeader() header found is the no Token header, returning null");
                    return null;
                }
                // Decrypt the token string
                token = PWEncryptor.DecryptString(token);
            }
            
            return token;
        }
        #endregion
    }
}
