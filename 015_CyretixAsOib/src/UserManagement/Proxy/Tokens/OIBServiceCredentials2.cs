/*
 * Keeps the caller's Account in a single static field that AssignToken fills from an encrypted
 * token string and ClearToken empties. The queries read that field instead of the request header,
 * so AssignToken must run before them; while the field is null they return -1, an empty string, an
 * empty list or false. Because the field is static, one assignment is seen by every caller in the
 * process until it is replaced or cleared. SetClaimsToAccount parses the token XML into the field
 * and reports whether any credential group carried a UserId claim. AssignToken uses that result to
 * choose the credential type it registers with CredentialManager.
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

// ReSharper disable CheckNamespace

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
	/// <summary>
	/// Provides convenient static access to account and claim information of the user performing the current WCF service request.
	/// </summary>
	public static class OIBServiceCredentials2
	{
		/// <summary>
		/// The only state in this class; null means no caller is assigned.
		/// </summary>
		private static Account s_account;

		public static int AccountId => s_account?.Id ?? -1;

		public static bool AssignToken(string token)
		{
			var result = false;

			try
			{
				// Starts from an empty Account so claims from a previously assigned token do not
				// carry over into this one.
				s_account = new Account();

				// For the no-token marker, the account stays null, false is returned, and
				// CredentialManager is not called.
				if (InternalConstants.IsNoTokenHeader(token))
				{
					Logger.DoLog("OIBServiceCredentials.AssignToken() found no Token header, returning null");
					s_account = null;
					return false;
				}

				// Errors from decryption or XML parsing fall through to the catch below.
				token = PWEncryptor.DecryptString(token);

				// UserNamePassword is kept only when a credential group carried a UserId claim;
				// otherwise the credentials are registered as Windows.
				var credentialType = OIBClientCredentialType.UserNamePassword;

				using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(token)))
				using (var reader = XmlReader.Create(stream))
				{
					if (!SetClaimsToAccount(XmlDictionaryReader.CreateDictionaryReader(reader)))
					{
						credentialType = OIBClientCredentialType.Windows;
					}
				}

				Logger.DoLog("OIBServiceCredentials.AssignToken() got account: {0}", s_account);

				// Registers the decrypted token text with the credential type chosen above.
				CredentialManager.SetCurrentCredentials(new OIBClientCredentials(credentialType, token));

				result = true;
			}
			catch (Exception ex)
			{
				// On any exception the account is nulled, so later queries behave as if no token
				// was assigned.
				Logger.DoLog(Logger.LogLevel.Warn, "AssignToken() got exception, current Account is set to null!: {0}", ex);
				s_account = null;
				result = false;
			}

			return result;
		}

		public static void ClearToken()
		{
			// Only the account field is reset; the credentials registered with CredentialManager
			// are left as they were.
			s_account = null;
		}

		/// <summary>
		/// Gets the name of the account.
		/// </summary>
		/// <returns></returns>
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
		/// Gets the claim value.
		/// </summary>
		/// <param name="strClaim">The claim.</param>
		/// <returns></returns>
		public static List<string> GetClaimValue(string strClaim)
		{
			Logger.DoLog("OIBServiceCredentials.GetClaimValue({0}) called", strClaim, strClaim);

			if (s_account == null)
			{
				return new List<string>();
			}

			var claimSets = s_account.Roles;
			// Collects values in the order roles, then account claims, then credentials, with
			// duplicates kept, matching OIBServiceCredentials.GetClaimValue.
			var claims = claimSets.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()).ToList();

			claimSets = new List<DefaultClaimSet> {s_account.Claims};
			claims.AddRange(claimSets.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));

			claimSets = s_account.Credentials;
			claims.AddRange(claimSets.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty)), (claimSet, c) => c.Resource.ToString()));

			Logger.DoLog("OIBServiceCredentials.GetClaimValue() returning {0} values in collection", claims.Count);

			return claims;
		}

		/// <summary>
		/// Determines whether the specified claim is allowed.
		/// </summary>
		/// <param name="strClaim">The claim.</param>
		/// <returns></returns>
		public static bool IsClaimAllowed(string strClaim)
		{
			if(s_account == null)
			{
				return false;
			}

			var bReturnValue = false;
			// Only role sets are checked; a single "Deny" anywhere returns false immediately, and
			// otherwise at least one "Allow" is needed for true.
			foreach (var claimset in s_account.Roles)
			{
				// we expect one claim per role with the value 'Allow' or  'Deny'. 
				// 'Deny' has to override an 'Allow' from another role!
				foreach (var claim in new List<Claim>(claimset.FindClaims(strClaim, Rights.PossessProperty)))
				{
					var strVal = claim.Resource.ToString();
					if (strVal == "Deny")
					{
						Logger.DoLog("OIBServiceCredentials.IsClaimAllowed({0}) returning false since Deny value was found for ", strClaim);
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
				Logger.DoLog("OIBServiceCredentials.IsClaimAllowed({0}) returning false since claim was not found.", strClaim);
				return false;
			}
			Logger.DoLog("OIBServiceCredentials.IsClaimAllowed({0}) returning true.", strClaim);
			return true; // no Deny has been found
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

			if (s_account == null)
			{
				return false;
			}

			List<DefaultClaimSet> claimSets;

			// Chooses the claim sets to search; the lone account claim set is wrapped in a list so
			// one query fits every case.
			switch (claimType)
			{
				case ClaimTypeEnum.Role:
					claimSets = s_account.Roles;
					break;

				case ClaimTypeEnum.Account:
					claimSets = new List<DefaultClaimSet> {s_account.Claims};
					break;

				case ClaimTypeEnum.Credential:
					claimSets = s_account.Credentials;
					break;

				default:
					// Values outside the three cases throw instead of returning false.
					throw new ArgumentException(@"unexpected value", "claimType");
			}

			if (claimSets.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims(strClaim, Rights.PossessProperty))).Any(c => c.Resource.ToString() == strValue))
			{
				Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}, {1}, {2}) returning true since claim was found", strClaim, strValue, claimType);
				return true;
			}
			Logger.DoLog("OIBServiceCredentials.IsClaimValue({0}, {1}, {2}) returning false since claim was NOT found", strClaim, strValue, claimType);
			return false;
		}

		/// <summary>
		/// Determines whether [is in role] [the specified role name].
		/// </summary>
		/// <param name="strRoleName">Name of the role.</param>
		/// <returns></returns>
		public static bool IsInRole(string strRoleName)
		{
			Logger.DoLog("OIBServiceCredentials.IsInRole({0}) called", strRoleName);

			if (s_account == null)
			{
				return false;
			}

			// Matches strRoleName exactly, case-sensitive, against the Resource of every
			// "Claim/Name" claim in the role sets.
			if (s_account.Roles.SelectMany(claimSet => new List<Claim>(claimSet.FindClaims("Claim/Name", Rights.PossessProperty)), (claimSet, name) => (string)name.Resource).Any(strName => strName == strRoleName))
			{
				Logger.DoLog("OIBServiceCredentials.IsInRole() returning true.");
				return true;
			}
			Logger.DoLog("OIBServiceCredentials.IsInRole() returning false.");
			return false;
		}

		/// <summary>
		/// Determines whether [is service account].
		/// </summary>
		/// <returns></returns>
		[Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
		public static bool IsServiceAccount()
		{
			return false;
		}

		private static bool SetClaimsToAccount(XmlDictionaryReader reader)
		{
			// Becomes the return value: true once any credential group contains a UserId claim.
			var userIdFoune = false;

			List<Claim> claims = null;
			var serializer = new SamlSerializer();

			reader.Read();

			var type = string.Empty;

			while (!reader.EOF)
			{				
				// A new Subject flushes the pending claims into the bucket named by the last
				// NameIdentifier.
				if (reader.LocalName == "Subject" && reader.IsStartElement())
				{
					if (claims != null)
					{
						if (type == "Cyretix.OIB.UserManagement.STS.Account")
						{
							s_account.Claims = new DefaultClaimSet(claims);
						}
						else if (type == "Cyretix.OIB.UserManagement.STS.Role")
						{
							s_account.Roles.Add(new DefaultClaimSet(claims));
						}
						else if (type == "Cyretix.OIB.UserManagement.STS.Credential")
						{
							s_account.Credentials.Add(new DefaultClaimSet(claims));

							// The claim-type comparison ignores case, so
							// "credentials/custom/userid" also counts.
							foreach (var claim in claims)
							{
								if (claim.ClaimType.Equals("Credentials/Custom/UserId", StringComparison.InvariantCultureIgnoreCase))
								{
									userIdFoune = true;
									break;
								}
							}

						}

						claims = null;
					}
					reader.Read();
				}
				else if (reader.LocalName == "NameIdentifier" && reader.IsStartElement())
				{
					// The element's text decides whether later claims become account, role or
					// credential claims.
					type = reader.ReadInnerXml();
					reader.Read();
				}
				else if (reader.LocalName == "Attribute" && reader.IsStartElement())
				{
					if (claims == null)
					{
						claims = new List<Claim>();
					}
					var attr = serializer.LoadAttribute(reader, null, null);
					claims.AddRange(attr.ExtractClaims());

					// LoadAttribute has already moved the reader past the element, so the loop
					// re-examines the new current node without reading again.
					continue;
				}
				else
				{
					reader.Read();
				}
			}

			// Files the final group, which no later Subject would flush, and checks it for the
			// UserId claim as well.
			if (claims != null)
			{
				if (type == "Cyretix.OIB.UserManagement.STS.Account")
				{
					s_account.Claims = new DefaultClaimSet(claims);
				}
				else if (type == "Cyretix.OIB.UserManagement.STS.Role")
				{
					s_account.Roles.Add(new DefaultClaimSet(claims));
				}
				else if (type == "Cyretix.OIB.UserManagement.STS.Credential")
				{
					s_account.Credentials.Add(new DefaultClaimSet(claims));
					userIdFoune |= claims.Any(c => c.ClaimType.Equals("Credentials/Custom/UserId", StringComparison.InvariantCultureIgnoreCase));
				}
			}

			// Example: a token whose only credential group holds a UserId claim returns true, so
			// AssignToken keeps UserNamePassword.
			return userIdFoune;
		}
	}
}
