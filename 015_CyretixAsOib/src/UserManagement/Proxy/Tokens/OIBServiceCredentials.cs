/*
 * Reads the caller's security token from a header of the current WCF request, decrypts it and
 * parses the XML into an Account. The Account holds one account claim set plus lists of role and
 * credential claim sets, and the public methods answer questions about the caller from it. Nothing
 * is cached: each public query calls GetAccount, which calls GetTokenFromHeader, so every call
 * reads, decrypts and parses the header again. GetAccountAndClaims walks the XML node by node,
 * collecting claims from Attribute elements into a pending group. It files that group under the
 * type named by the last NameIdentifier when the next Subject starts or when input ends. The
 * queries then search the claim sets with FindClaims under the PossessProperty right and compare
 * each claim's Resource as a string.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Claims;
using System.IdentityModel.Tokens;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
	/// <summary>
	/// Provides convenient static access to account and claim information of the user performing the current WCF service request.
	/// </summary>
	/// <remarks>
	/// Please use <see cref="OIBServiceCredentials4"/> instead
	/// </remarks>
	[Obsolete("This class is all static and error prone. Please use OIBServiceCredentials4 instead")]
	public static class OIBServiceCredentials
	{
		/// <summary>
		/// Gets the token.
		/// </summary>
		/// <value>
		/// The token.
		/// </value>
		public static string Token => GetTokenFromHeader();

		/// <summary>
		/// Gets the account identifier.
		/// </summary>
		/// <returns></returns>
		public static int GetAccountId()
		{
			int iAccountId;

			using (new Log4NetRuntimeContextScope("GetAccountId"))
			{
				Logger.DoLog("OIBServiceCredentials.GetAccountId(}) called");

				// Reparses the token from the request header on every call.
				var account = GetAccount();
				if (account != null)
				{
					Logger.DoLog("OIBServiceCredentials.GetAccountId() returning " + account.Id);
					iAccountId = account.Id;
				}
				else
				{
					// Callers get -1 as the "no account" marker instead of an exception.
					iAccountId = -1;
				}
			}

			return iAccountId;
		}

		/// <summary>
		/// Determines whether [is service account].
		/// </summary>
		/// <returns></returns>
		[Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
		public static bool IsServiceAccount()
		{
			// The result does not depend on the token at all.
			return false;
		}
		  
		/// <summary>
		/// Determines whether the specified claim is allowed.
		/// </summary>
		/// <param name="strClaim">The claim.</param>
		/// <returns></returns>
		public static bool IsClaimAllowed(string strClaim)
		{
			Logger.DoLog("OIBServiceCredentials.IsClaimAllowed({0}) called", strClaim);

			var account = GetAccount();
			var bReturnValue = false;
			// Only role claim sets are searched here; account and credential claims never affect
			// the result.
			foreach (var claimset in account.Roles)
			{
				// we expect one claim per role with the value 'Allow' or  'Deny'. 
				// 'Deny' has to override an 'Allow' from another role!
				foreach (var claim in new List<Claim>(claimset.FindClaims(strClaim, Rights.PossessProperty)))
				{
					// Example: role A has "Allow" and role B has "Deny", so the result is false at
					// the first Deny whatever the order. With only "Allow" values the result is
					// true. With no matching claim, or with values other than these two exact
					// strings, the result is false.
					var strVal = claim.Resource.ToString();
					if (strVal == "Deny")
					{
						Logger.DoLog("OIBServiceCredentials.IsClaimAllowed() returning false since Deny value was found for " + strClaim);
						return false;
					}
					
					if (strVal == "Allow")
					{
						bReturnValue = true; // allow, but continue search for possibly following "Deny"
					}
				}
			}

			if (!bReturnValue)
			{
				Logger.DoLog("OIBServiceCredentials.IsClaimAllowed() returning false since {0} was not found.", strClaim);
				return false;
			}
			Logger.DoLog("OIBServiceCredentials.IsClaimAllowed() returning true.");
			return true; // no Deny has been found
		}

		/// <summary>
		/// Determines whether [is in role] [the specified role name].
		/// </summary>
		/// <param name="strRoleName">Name of the role.</param>
		/// <returns></returns>
		public static bool IsInRole(string strRoleName)
		{
			Logger.DoLog("OIBServiceCredentials.IsInRole({0}) called", strRoleName);
			var account = GetAccount();
			// Flattens the Resource of every "Claim/Name" claim across all role sets and compares
			// it to strRoleName with ordinal, case-sensitive string equality.
			if (account != null && account.Roles.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims("Claim/Name", Rights.PossessProperty)), (claimSet, name) => (string)name.Resource).Any(strName => strName == strRoleName))
			{
				Logger.DoLog("OIBServiceCredentials.IsInRole() returning true.");
				return true;
			}
			Logger.DoLog("OIBServiceCredentials.IsInRole() returning false.");
			return false;
		}

		/// <summary>
		/// Determines whether [is claim value] [the specified name].
		/// </summary>
		/// <param name="strClaim">The name.</param>
		/// <param name="strValue">The value.</param>
		/// <param name="claimType">Type of the claim.</param>
		/// <returns></returns>
		public static bool IsClaimValue(string strClaim, string strValue, ClaimTypeEnum claimType)
		{
			Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}) called", strClaim, strValue, claimType);

			var account = GetAccount();
			if (account == null)
			{
				Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}, {1}, {2}) returning false since claim was NOT found", strClaim, strValue, claimType);

				return false;
			}

			List<DefaultClaimSet> claimSets;

			// claimType picks which claim sets to search; the single account claim set is wrapped
			// in a list so one query serves all three cases.
			switch (claimType)
			{
				case ClaimTypeEnum.Role:
					claimSets = account.Roles;
					break;

				case ClaimTypeEnum.Account:
					claimSets = new List<DefaultClaimSet> {account.Claims};
					break;

				case ClaimTypeEnum.Credential:
					claimSets = account.Credentials;
					break;

				default:
					// Unknown enum values throw rather than return false.
					throw new ArgumentException(@"unexpected value", "claimType");
			}

			// Any stops at the first claim of type strClaim whose Resource string equals strValue
			// exactly.
			if (claimSets.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty))).Any(c => c.Resource.ToString() == strValue))
			{
				Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}, {1}, {2}) returning true since claim was found", strClaim, strValue, claimType);
				return true;
				
			}
			Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}, {1}, {2}) returning false since claim was NOT found", strClaim, strValue, claimType);
			return false;
		}

		/// <summary>
		/// Gets the claim value.
		/// </summary>
		/// <param name="strClaim">The claim.</param>
		/// <returns></returns>
		public static List<string> GetClaimValue(string strClaim)
		{
			Logger.DoLog("OIBServiceCredentials.GetClaimValue({0}) called", strClaim, strClaim);

			var account = GetAccount();
			if (account != null)
			{
				var claimSets = account.Roles;
				// Results are concatenated in a fixed order: role values, then account values,
				// then credential values, keeping duplicates. Example: "X" in two roles and in the
				// account claims gives three entries.
				var claims = claimSets.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()).ToList();

				claimSets = new List<DefaultClaimSet> {account.Claims};
				claims.AddRange(claimSets.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));

				claimSets = account.Credentials;
				claims.AddRange(claimSets.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));

				Logger.DoLog("OIBServiceCredentials.GetClaimValue() returning {0} values in collection", claims.Count);

				return claims;
			}

			// Returns an empty list, never null, so callers can iterate without a check.
			return new List<string>();
		}

		/// <summary>
		/// Gets the name of the account.
		/// </summary>
		/// <returns></returns>
		public static string GetAccountName()
		{
			Logger.DoLog("OIBServiceCredentials.GetAccountName() called");

			var account = GetAccount();
			if (account != null)
			{
				Logger.DoLog("OIBServiceCredentials.GetAccountName() returning " + account.Name);
				return account.Name;
			}
			Logger.DoLog("OIBServiceCredentials.GetAccountName() returning empty string since claim not found");
			return string.Empty;
		}

		private static string GetTokenFromHeader()
		{
			// Outside a WCF operation there are no message headers to read.
			if (OperationContext.Current == null)
			{
				Logger.DoLog("OIBServiceCredentials.GetTokenFromHeader() could not get OperationContext.Current, retuning null");
				return null;
			}

			// If the header is missing or empty, that value is returned undecrypted and GetAccount
			// treats it as no token.
			var token = EndpointHelper.GetInfoFromHeader<string>("OIBSecurityToken", "http://www.valvirio.com/OIB/2009/07/Common/Headers");
			if (string.IsNullOrEmpty(token))
			{
				Logger.DoLog("OIBServiceCredentials.GetTokenFromHeader() no header found!");
			}
			else
			{
				// The special no-token marker must not reach DecryptString, so it is mapped to
				// null first.
				if (InternalConstants.IsNoTokenHeader(token))
				{
					Logger.DoLog("OIBServiceCredentials.GetTokenFromHeader() header found is the no Token header, returning null");
					return null;
				}

				// The header carries the token encrypted; only the decrypted text is XML.
				token = PWEncryptor.DecryptString(token);
			}

			return token;
		}


		private static Account GetAccount()
		{
			var tokenString = GetTokenFromHeader();
			
			if (!string.IsNullOrEmpty(tokenString))
			{
				// The decrypted string is re-encoded as UTF-8 so XmlReader can read it from a
				// stream; the stream and reader are disposed once parsing finishes.
				using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(tokenString)))
				using (var reader = XmlReader.Create(stream))
				{
					var account = GetAccountAndClaims(XmlDictionaryReader.CreateDictionaryReader(reader));
					Logger.DoLog("OIBServiceCredentials.GetTokenFromHeader() header found, using it...");
					return account;
				}
			}

			// With no token, callers get a freshly constructed Account rather than null.
			return new Account();
		}

		private static Account GetAccountAndClaims(XmlDictionaryReader reader)
		{
			List<Claim> claims = null;
			var samlSerializer = new SamlSerializer();
			var account = new Account();

			// Moves the reader onto the first node so the loop can inspect LocalName.
			reader.Read();

			// Claims gathered before any NameIdentifier keep this empty type, match none of the
			// three names, and are dropped at the next flush.
			var type = string.Empty;

			while (!reader.EOF)
			{
				if (reader.LocalName == "Subject" && reader.IsStartElement())
				{
					if (claims != null)
					{
						// An account group replaces any earlier one, so the last one wins; role
						// and credential groups are appended.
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

						claims = null;
					}

					// Steps into the Subject element so its child NameIdentifier and Attribute
					// nodes are visited.
					reader.Read();
				}
				else if (reader.LocalName == "NameIdentifier" && reader.IsStartElement())
				{
					// The text content of NameIdentifier names which bucket the following
					// Attribute claims belong to.
					type = reader.ReadInnerXml();

					reader.Read();
				}
				else if (reader.LocalName == "Attribute" && reader.IsStartElement())
				{
					if (claims == null)
					{
						claims = new List<Claim>();
					}
					// LoadAttribute consumes the whole Attribute element and advances the reader,
					// so this branch needs no extra Read. ExtractClaims yields the claims that
					// FindClaims later matches by type and PossessProperty.
					var from = samlSerializer.LoadAttribute(reader, null, null);

					claims.AddRange(from.ExtractClaims());
				}
				else
				{
					reader.Read();
				}
			}

			// The last group has no following Subject to trigger its flush, so it is filed here
			// after the input ends.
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
	}
}
