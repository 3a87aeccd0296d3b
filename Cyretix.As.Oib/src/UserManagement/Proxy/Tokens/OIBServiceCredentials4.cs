using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.UserManagement.Common;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using System.Xml;
using Cyretix.As.Oib.UserManagement.Proxy.Proxies;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.IO;
using System.IdentityModel.Tokens;
using System.IdentityModel.Claims;
using Cyretix.As.Oib.Common.Utilities;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// Holds the Credentials representing a user of the OIB Webservice.
    /// The Account info is obtained from the Message Header via the 
    /// OperationContext.Current.IncomingMessageHeaders
    /// </summary>
    public class OIBServiceCredentials4
    {
        private readonly Account _account;
        private readonly string _token;

        /// <summary>
        /// Gets the account's name.
        /// </summary>
        /// <value>The account's name.</value>
        public string AccountName
        {
            get
            {
                return (_account?.Name) ?? String.Empty;
            }
        }

        /// <summary>
        /// Gets the account Id.
        /// </summary>
        /// <value>The account's Id.</value>
        public int AccountId
        {
            get
            {
                return ((_account?.Id) ?? -1);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the account is OIBAdmin (Service account).
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is service account]; otherwise, <c>false</c>.
        /// </value>
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public bool IsServiceAccount
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Gets the account.
        /// </summary>
        /// <value>The account.</value>
        internal Account Account
        {
            get
            {
                return _account;
            }
        }

        /// <summary>
        /// Gets the token.
        /// </summary>
        /// <value>The token.</value>
        internal string Token
        {
            get
            {
                return _token;
            }
        }


        #region constructor

        private readonly bool _allowNullToken = false;
        /// <summary>
        /// Initializes a new instance of the <see cref="OIBServiceCredentials4"/> class. Uses the token present in the current ServiceModel Header
        /// </summary>
        public OIBServiceCredentials4()
        {
            this._token = GetTokenFromHeader();
            this._account = GetAccount();
        }

        public OIBServiceCredentials4(bool allowNullToken)
        {
            this._token = GetTokenFromHeader();
            this._account = GetAccount();
            _allowNullToken = allowNullToken;
        }

        #endregion

        #region IClaimChecker Members

        /// <summary>
        /// Returns the value(s) of the claim(s) given by the claim name.
        /// </summary>
        /// <param name="strClaim">claim name</param>
        /// <returns>List of claims with the given claim type</returns>
        public List<string> GetClaimValue(string strClaim)
        {
            Logger.DoLog("OIBServiceCredentials4.GetClaimValue({0}) called", strClaim);

            if (_account == null)
            {
                Logger.DoLog("OIBServiceCredentials4.GetClaimValue({0}) returning empty list since no account present", strClaim);
                return new List<string>();
            }

            List<DefaultClaimSet> claimSets = _account.Roles;

            List<string> result = claimSets.SelectMany(claimSet =>
               new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()).ToList();

            claimSets = new List<DefaultClaimSet> { _account.Claims };

            result.AddRange(claimSets.SelectMany(claimSet =>
              new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));

            claimSets = _account.Credentials;

            result.AddRange(claimSets.SelectMany(claimSet =>
             new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));

            Logger.DoLog("OIBServiceCredentials4.GetClaimValue() returning {0} values in collection", result.Count);
            return result;
        }

        /// <summary>
        /// Checks whether the claim given by <paramref name="strClaim"/> is allowed for the current user.
        /// Throws exeption of type <see cref="UnauthorizedAccessException"/> if claim is not allowed.
        /// </summary>
        /// <param name="strClaim">helper key of the claim type</param>
        public void CheckIsUMClaimAllowed(string strClaim)
        {

            if (!IsUMInternalClaimAllowed(strClaim))
            {
                throw new UnauthorizedAccessException("The current Account " + AccountName + " is not allowed to execute the requested operation since it does not possess the ClaimType '" + strClaim + "'.");
            }
        }

        /// <summary>
        /// Checks whether the claim given by <paramref name="strClaim"/> is allowed for the current user.
        /// </summary>
        /// <param name="strClaim">helper key of the claim type</param>
        /// <returns><c>true</c> if claim is allowed for the current user, <c>false</c> otherwise</returns>
        public bool IsUMInternalClaimAllowed(string strClaim)
        {
            // get claim type string for given helper key
            string strClaimType = Constants.ToClaimTypeString(strClaim);
            return IsClaimAllowed(strClaimType);
        }

        /// <summary>
        /// Checks whether the claim given by <paramref name="strClaim"/> is allowed for the current user.
        /// </summary>
        /// <param name="strClaim">claim type</param>
        /// <returns><c>true</c> if a role allows the claim and none denies it, <c>false</c> otherwise</returns>
        public bool IsClaimAllowed(string strClaim)
        {
            Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed({0}) called", strClaim);

            if (_account == null)
            {
                if (_allowNullToken)
                {
                    Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed({0}) returning true since no account present", strClaim);
                    return true;
                }
                else
                {
                    Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed({0}) returning false since no account present", strClaim);
                    return false;
                }
            }

            bool allowed = false;

            foreach (DefaultClaimSet claimSet in _account.Roles)
            {
                foreach (Claim c in new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)))
                {
                    if (c.Resource.ToString() == "Deny")
                    {
                        // found a Deny Claim Set. Claims are forbidden for this user
                        Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed() returning false since Deny value was found for " + strClaim);
                        return false;
                    }
                    if (c.Resource.ToString() == "Allow")
                    {
                        allowed = true;
                    }
                }
            }

            if (allowed == false)
            {
                Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed() returning false since {0} was not found.", strClaim);
                return false;
            }

            Logger.DoLog("OIBServiceCredentials4.IsClaimAllowed() returning true.");
            return true;
        }

        /// <summary>
        /// Determines whether the specified claim has the specified value.
        /// </summary>
        /// <param name="strClaim">The claim.</param>
        /// <param name="strValue">The value.</param>
        /// <param name="claimType">
        /// 	The kind of claim sets (roles, account or credentials) to search.
        /// </param>
        /// <returns>
        /// 	<c>true</c> if the specified claim is claim value; otherwise, <c>false</c>.
        /// </returns>
        public bool IsClaimValue(string strClaim, string strValue, ClaimTypeEnum claimType)
        {
            Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}) called", strClaim, strValue, claimType);
            if (_account == null)
            {
                if (_allowNullToken)
                {
                    Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}) returning true since no account present", strClaim, strClaim);
                    return true;
                }
                else
                {
                    Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}) returning false since no account present", strClaim, strClaim);
                    return false;
                }
            }

            List<DefaultClaimSet> claimSets;
            switch (claimType)
            {
                case ClaimTypeEnum.Role:
                    claimSets = _account.Roles;
                    break;
                case ClaimTypeEnum.Account:
                    claimSets = new List<DefaultClaimSet> { _account.Claims };
                    break;
                case ClaimTypeEnum.Credential:
                    claimSets = _account.Credentials;
                    break;
                default:
                    throw new ArgumentException("unexpected value", "claimType");
            }

            if (claimSets.SelectMany(claimSet =>
            new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty))).Any(c => c.Resource.ToString() == strValue))
            {
                Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}, {1}, {2}) returning true since claim was found", strClaim, strValue, claimType);
                return true;
            }
            else
            {
                Logger.DoLog("OIBServiceCredentials4.IsClaimValue({0}, {1}, {2}) returning false since claim was NOT found", strClaim, strValue, claimType);
                return false;
            }
        }

        /// <summary>
        /// Determines whether the current Account is assigned to the given <paramref name="strRoleName"/> Role.
        /// </summary>
        /// <param name="strRoleName">Name of the role.</param>
        /// <returns>
        /// 	<c>true</c> if the current account is assigned to the role
        /// specified by <paramref name="strRoleName"/>, <c>false</c> otherwise.
        /// </returns>
        public bool IsInRole(string strRoleName)
        {
            Logger.DoLog("OIBServiceCredentials4.IsInRole({0}) called", strRoleName);

            if (_account == null)
            {
                if (_allowNullToken)
                {
                    Logger.DoLog("OIBServiceCredentials4.IsInRole({0}) returning true since no account present", strRoleName);
                    return true;
                }
                else
                {
                    Logger.DoLog("OIBServiceCredentials4.IsInRole({0}) returning false since no account present", strRoleName);
                    return false;
                }
            }

            if (_account.Roles.SelectMany(claimSet =>
            new List<Claim>(claimSet.FindClaims("Claim/Name", Rights.PossessProperty)), (claimSet, name) => (string)name.Resource).Any(strName => strName == strRoleName))
            {
                Logger.DoLog("OIBServiceCredentials4.IsInRole() returning true.");
                return true;
            }
            else
            {
                Logger.DoLog("OIBServiceCredentials4.IsInRole() returning false.");
                return false;
            }
        }


        #endregion

        /// <summary>
        /// Constructs the <see cref="Account"/> class from the
        /// current ServiceModel Message
        /// </summary>
        /// <returns>Account object containing DefaultClaimSets extracted from message header</returns>
        private Account GetAccount()
        {
            if (string.IsNullOrEmpty(_token))
            {
                return null;
            }

            Account account;
            // convert the token into a Memory Stream
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(_token)))
            {
                using (XmlReader reader = XmlReader.Create(ms))
                {
                    // convert the token into a Dictionary reader
                    XmlDictionaryReader dicReader = XmlDictionaryReader.CreateDictionaryReader(reader);
                    account = GetAccountWithClaims(dicReader);
                }
            }
            Logger.DoLog("OIBServiceCredentials4.GetTokenFromHeader() header found, using it...");
            return account;
        }

        /// <summary>
        /// Gets the account with claims.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        private Account GetAccountWithClaims(XmlDictionaryReader reader)
        {
            List<Claim> claims = null;
            Account account = new Account();
            reader.Read();
            string claimType = String.Empty;
            while (!reader.EOF)
            {
                // check for Subject start
                if (reader.LocalName == "Subject" && reader.IsStartElement())
                {
                    // if there are claims available. we process them first
                    if (claims != null)
                    {
                        // decide what type of ClaimSet we found depending
                        // on the NameIdentifier value 
                        if (claimType == "Cyretix.OIB.UserManagement.STS.Account")
                        {
                            DefaultClaimSet claimSet = new DefaultClaimSet(claims);
                            account.Claims = claimSet;
                        }
                        else if (claimType == "Cyretix.OIB.UserManagement.STS.Role")
                        {
                            DefaultClaimSet claimSet = new DefaultClaimSet(claims);
                            account.Roles.Add(claimSet);
                        }
                        else if (claimType == "Cyretix.OIB.UserManagement.STS.Credential")
                        {
                            DefaultClaimSet claimSet = new DefaultClaimSet(claims);
                            account.Credentials.Add(claimSet);
                        }
                        claims = null;
                    }
                    // read next Element
                    reader.Read();
                }
                else
                    // check for NameIdentifier element
                    if (reader.LocalName == "NameIdentifier" && reader.IsStartElement())
                    {
                        // capture and store the value of this element if available
                        claimType = reader.ReadInnerXml();
                        // read next element
                        reader.Read();
                    }
                    else
                        // check for Element Attribute and if there is one create Claim object
                        if (reader.LocalName == "Attribute" && reader.IsStartElement())
                        {
                            if (claims == null)
                            {
                                claims = new List<Claim>();
                            }
                            SamlSerializer samlSerializer = new SamlSerializer();
                            SamlAttribute sAttr = samlSerializer.LoadAttribute(reader, null, null);
                            claims.AddRange(sAttr.ExtractClaims());
                        }
                        else
                        {
                            // read next element until the end
                            reader.Read();
                        }
            }

            // see if there are claims left
            if (claims != null)
            {
                // decide what type of Claim element we found depending
                // on the NameIdentifier value 
                if (claimType == "Cyretix.OIB.UserManagement.STS.Account")
                {
                    DefaultClaimSet claimSet = new DefaultClaimSet(claims);
                    account.Claims = claimSet;
                }
                else if (claimType == "Cyretix.OIB.UserManagement.STS.Role")
                {
                    DefaultClaimSet claimSet = new DefaultClaimSet(claims);
                    account.Roles.Add(claimSet);
                }
                else if (claimType == "Cyretix.OIB.UserManagement.STS.Credential")
                {
                    DefaultClaimSet claimSet = new DefaultClaimSet(claims);
                    account.Credentials.Add(claimSet);
                }
            }
            return account;
        }

        /// <summary>
        /// Reads the Authenication data from message header.
        /// </summary>
        /// <returns></returns>
        private string GetTokenFromHeader()
        {
            if (OperationContext.Current == null)
            {
                Trace.WriteLine("OIBServiceCredentials4.GetTokenFromHeader() could not get OperationContext.Current, retuning null");
                return null;
            }
            string token = EndpointHelper.GetInfoFromHeader<string>("OIBSecurityToken", "http://www.siplace.com/OIB/2009/07/Common/Headers");

            if (string.IsNullOrEmpty(token))
            {
                Trace.WriteLine("OIBServiceCredentials4.GetTokenFromHeader() no header found!");
            }
            else
            {
                if (token == "Cyretix.OIB.UserManagement.NoToken")
                {
                    Trace.WriteLine("OIBServiceCredentials4.GetTokenFromHeader() header found is the no Token header, returning null");
                    return null;
                }
                token = PWEncryptor.DecryptString(token)  ;
            }
            return token;
        }
    }
}
