using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.DirectoryServices;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;

using DirectoryEntry = System.DirectoryServices.DirectoryEntry;
using DirectorySearcher = System.DirectoryServices.DirectorySearcher;

using Domain = System.DirectoryServices.ActiveDirectory.Domain;
using ActiveDirectoryObjectNotFoundException = System.DirectoryServices.ActiveDirectory.ActiveDirectoryObjectNotFoundException;


namespace Cyretix.As.Oib.UserManagement.Common.Utilities
{
	[Obsolete("Please use Cyretix.As.Oib.Common.Internal.Utilities.WindowsDomainHelper of Common.Logging assembly instead.")]
	public class WindowsDomainHelper
	{
		/// <summary>
		/// Guards creation and extension of the forest domain map; the join flag is read without
		/// it.
		/// </summary>
		private static readonly object LockObject = new object();

		private static bool? s_isOnLocalComputerPartOfDomain;
		private static Dictionary<string, string> s_domainsInForest;


		public static bool IsComputerOnDomain
		{
			get
			{
				// Computed once per process: any failure, not only a missing domain, is cached as
				// false and never retried.
				if (!s_isOnLocalComputerPartOfDomain.HasValue)
				{
					try
					{
						System.DirectoryServices.ActiveDirectory.Domain d = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain();
						s_isOnLocalComputerPartOfDomain = true;
						Logger.DoLog("IsComputerOnDomain is true, got domain: {0}", d.Name);
					}
					catch (ActiveDirectoryObjectNotFoundException)
					{
						s_isOnLocalComputerPartOfDomain = false;
						Logger.DoLog("IsComputerOnDomain is false, got ActiveDirectoryObjectNotFoundException");
					}
					catch (Exception ex)
					{
						s_isOnLocalComputerPartOfDomain = false;
						Logger.DoLog("IsComputerOnDomain is false, got exception: {0}", ex);
					}
				}
				return s_isOnLocalComputerPartOfDomain.Value;
			}
		}

		public static bool IsLocalUser(WindowsIdentity identity)
		{
			try
			{
				var wk_local = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
				var wp = new WindowsPrincipal(identity);
				return wp.IsInRole(wk_local);
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Warn, "IsLocalUser({0}) got exception:{1}", identity.Name, ex);
				return false;
			}
		}

		public static bool IsDomainUser(WindowsIdentity identity)
		{
			if (!IsComputerOnDomain) return false;
			if (identity.User?.AccountDomainSid == null)
				return false;
			// Builds the Domain Users SID of the identity's own account domain, so membership is
			// checked against that domain rather than the computer's.
			var wk_doman = new SecurityIdentifier(WellKnownSidType.AccountDomainUsersSid, identity.User.AccountDomainSid);
			var wp = new WindowsPrincipal(identity);
			return wp.IsInRole(wk_doman);
		}

		public static IDictionary<string, string> Domains
		{
			get
			{
				lock (LockObject)
				{
					if (s_domainsInForest == null)
					{
						// The empty map is stored before enumerating, so a failure leaves it empty
						// and enumeration is not retried; later entries arrive only through
						// ConvertDomainName.
						s_domainsInForest = new Dictionary<string, string>();

						try
						{
							Domain compDomain = Domain.GetComputerDomain();
							foreach (Domain domain in Domain.GetCurrentDomain().Forest.Domains)
							{
								// Keys are lowercase DNS names and values lowercase NetBIOS names,
								// e.g. "corp.example.com" maps to "corp".
								string netbiosDomainName = GetNetbiosDomainName(domain.Name).ToLowerInvariant();
								s_domainsInForest.Add(domain.Name.ToLowerInvariant(), netbiosDomainName);
							}
						}
						catch (Exception ex)
						{
							Logger.DoLog(Logger.LogLevel.Error, "Could not enumerate domains, got exception: " + ex, new object[0]);
						}
					}
					return new Dictionary<string, string>(s_domainsInForest);
				}
			}
		}

		public static string ConvertUserId(string strUserId, out bool isLocalUser, out bool isLocalUserExisting)
		{
			// Example: "CORP.EXAMPLE.COM\Alice" splits into domain "corp.example.com" and user
			// "alice"; on a joined machine with that domain in the map the result is "corp\alice".
			// A name without a backslash has an empty domain, is treated as local and comes back
			// bare. Only the first two segments are used.
			strUserId = strUserId.ToLowerInvariant();
			string domainName = string.Empty;

			string[] arrDomainUser = strUserId.Split('\\');
			if (arrDomainUser.Length > 1)
			{
				domainName = arrDomainUser[0];
				strUserId = arrDomainUser[1];
			}

			isLocalUser = IsLocalUser(domainName, strUserId);
			isLocalUserExisting = isLocalUser && IsLocalUserExisting(strUserId);

			if (IsComputerOnDomain && !isLocalUser)
			{
				return ConvertDomainName(domainName) + "\\" + strUserId;
			}
			return strUserId;
		}

		public static string ConvertUserId(string strUserId)
		{
			bool isLocalUser;
			bool isLocalUserExisting;
			return ConvertUserId(strUserId, out isLocalUser, out isLocalUserExisting);
		}

		public static bool DoesUserExist(string strUserId, bool isLocalUser, bool isLocalUserExisting)
		{
			if ((isLocalUser) && (isLocalUserExisting))
			{
				return true;
			}
			else
			{
				strUserId = strUserId.ToLowerInvariant();
				string[] arrDomainUser = strUserId.Split('\\');
				if (arrDomainUser.Length > 1)
				{
					string user = arrDomainUser[arrDomainUser.Length - 1];
					if (IsComputerOnDomain)
					{
						if (!isLocalUser)
						{
							string domain = ConvertDomainName(arrDomainUser[0]);
							if (IsDomainUserExisting(user, domain))
							{
								return true;
							}
						}
						else
						{
							// On a joined machine, a local account that was not already found is
							// reported missing without a domain query.
							return false;
						}
					}
					if (isLocalUserExisting)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
		}

		public static bool DoesUserExist(string strUserId)
		{
			strUserId = strUserId.ToLowerInvariant();
			bool isLocalUser = IsLocalUser(strUserId);
			string[] arrDomainUser = strUserId.Split('\\');
			bool isLocalUserExisting = isLocalUser && IsLocalUserExisting((arrDomainUser.Length > 1) ? arrDomainUser[1] : strUserId);
			if (arrDomainUser.Length > 1)
			{
				string user = arrDomainUser[arrDomainUser.Length - 1];
				if (IsComputerOnDomain)
				{
					if (!isLocalUser)
					{
						string domain = ConvertDomainName(arrDomainUser[0]);
						if (IsDomainUserExisting(user, domain))
						{
							return true;
						}
					}
					else
					{
						return isLocalUserExisting;
					}
				}
				if (isLocalUserExisting)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public static string ConvertDomainName(string domainName)
		{
			// Each Domains access copies the map. Unknown names are resolved over LDAP and cached
			// under the name as given, so later calls hit the map. Domains was read just above, so
			// the cache is non-null when it is written under the lock.
			if (Domains.ContainsKey(domainName))
			{
				return Domains[domainName];
			}
			else
			{
				string netbiosDomainName = GetNetbiosDomainName(domainName);
				lock (LockObject)
				{
					s_domainsInForest[domainName] = netbiosDomainName.ToLowerInvariant();
				}
				Logger.DoLog(Logger.LogLevel.Info, string.Format("Adding new netbios domain name '{0}' to Domains which now contains: {1}", netbiosDomainName, Domains), new object[0]);
				return netbiosDomainName;
			}
		}

		public static string ConvertUserId(WindowsIdentity windowsIdentity)
		{
			var strUserId = windowsIdentity.Name.ToLowerInvariant();
			var arr = strUserId.Split('\\');
			// Local membership is tested first, so an identity that also passes IsDomainUser gets
			// the bare name; a name with no backslash is returned unchanged either way.
			if (IsLocalUser(windowsIdentity))
			{
				if (arr.Length > 1)
				{
					strUserId = arr[1];
				}
			}
			else if (IsDomainUser(windowsIdentity) && arr.Length > 1)
			{
				strUserId = ConvertDomainName(arr[0]) + "\\" + arr[1];
			}
			return strUserId;
		}

		public static bool IsLocalUser(string domainName, string userName)
		{
			// An empty domain means local. A domain matching a forest DNS key, or a NetBIOS value
			// ignoring case, means domain. Any other prefix, such as a machine name, counts as
			// local only if the user exists on this machine.
			if (string.IsNullOrEmpty(domainName))
			{
				return true;
			}
			if (Domains.ContainsKey(domainName))
			{
				return false;
			}
			foreach (string current in Domains.Values)
			{
				if (string.Compare(domainName, current, StringComparison.InvariantCultureIgnoreCase) == 0) return false;
			}
			return IsLocalUserExisting(userName);
		}

		public static bool IsLocalUser(string accountName)
		{
			var arr = accountName.Split('\\');
			if (arr.Length > 1)
			{
				return IsLocalUser(arr[0], arr[1]);
			}
			return IsLocalUserExisting(accountName);
		}

		public static bool IsLocalUserExisting(string accountName)
		{
			// There is no exception handling here, so lookup failures on the machine context reach
			// the caller.
			using (var context = new PrincipalContext(ContextType.Machine))
			{
				using (Principal user = Principal.FindByIdentity(context, accountName))
				{
					// If found, it's a valid local user
					bool isExisting = user != null;
					Logger.DoLog("IsLocalUserExisting(accountName={0}) returning {1}", accountName, isExisting);
					return isExisting;
				}
			}
		}

		public static bool IsDomainUserExisting(string accountName, string domainName)
		{
			try
			{
				using (var context = new PrincipalContext(ContextType.Domain, domainName))
				{
					// Matches on the SAM account name within the given domain; any exception,
					// including an unreachable domain, is logged and reported as not existing.
					using (var user = Principal.FindByIdentity(context, IdentityType.SamAccountName, accountName))
					{
						bool isExisting = user != null;
						Logger.DoLog("IsDomainUserExisting(accountName={0}, domainName={1}) returning {2}", accountName, domainName, isExisting);

						return isExisting;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Warn, string.Format("IsDomainUserExisting({0}, {1}) got exception: {2}", accountName, domainName, ex), new object[0]); 
			}
			return false;
		}

		private static string GetNetbiosDomainName(string dnsDomainName)
		{
			string netbiosDomainName = dnsDomainName;
			try
			{
				// Reads the configuration naming context from RootDSE, then searches the
				// Partitions container one level deep for the cross-reference whose dnsRoot equals
				// the DNS name and that has a NetBIOS name. With no match, the DNS name is
				// returned unchanged.
				var rootDSE = new DirectoryEntry("LDAP://" + dnsDomainName + "/RootDSE");
				string configNC = rootDSE.Properties["configurationNamingContext"][0].ToString();
				var searcher = new DirectorySearcher(new DirectoryEntry("LDAP://cn=Partitions," + configNC));
				searcher.SearchScope = SearchScope.OneLevel;
				searcher.PropertiesToLoad.Add("netbiosname");
				searcher.Filter = "(&(objectcategory=Crossref)(dnsRoot=" + EscapeLdapFilterValue(dnsDomainName) + ")(netBIOSName=*))";
				var searchResult = searcher.FindOne();

				if (searchResult != null)
				{
					netbiosDomainName = searchResult.Properties["netbiosname"][0].ToString();
				}
			}
			catch (Exception ex)
			{
				// On failure the first DNS label is used, e.g. "corp.example.com" gives "corp"; a
				// single-label name stays as is.
				var arr = dnsDomainName.Split('.');
				if (arr.Length > 1)
				{
					netbiosDomainName = arr[0];
				}
				Logger.DoLog("Could not get netbios name for domain {0}, returning {2}, Exception: {1}", new object[3]
				{
					dnsDomainName,
					ex,
					netbiosDomainName
				});
			}
			return netbiosDomainName;
		}

		private static string EscapeLdapFilterValue(string value)
		{
			// Escapes the characters that are special in LDAP filters as a backslash plus two hex
			// digits, e.g. "a*b(c)" becomes "a\2ab\28c\29", so the DNS name cannot change the
			// filter's structure.
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}
			var sb = new StringBuilder(value.Length);
			foreach (char ch in value)
			{
				switch (ch)
				{
					case '\\': sb.Append("\\5c"); break;
					case '*': sb.Append("\\2a"); break;
					case '(': sb.Append("\\28"); break;
					case ')': sb.Append("\\29"); break;
					case '\0': sb.Append("\\00"); break;
					default: sb.Append(ch); break;
				}
			}
			return sb.ToString();
		}
	}
}
