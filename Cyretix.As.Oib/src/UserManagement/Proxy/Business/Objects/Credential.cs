/*
 * Wraps a credential data contract from the service references as a business object whose claims
 * live in a CredentialClaims collection owned by the credential. The credential type and the user
 * names are not stored separately; they are read from the claims by scanning for the Windows or
 * the custom user-id claim type. The related Product and Account are fetched lazily by the ids on
 * the contract and then cached. Creation, update, deletion and password changes are passed to the
 * Session singleton, and changes to the claims collection surface as a PropertyChanged event for
 * Claims.
 */
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Security;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Common;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class Credential:INotifyPropertyChanged 
	{
		#region Private Member Variables
		/// <summary>
		/// Caches for the Account and Product getters, filled on first read or by the setters; null
		/// means not loaded yet.
		/// </summary>
		private Account _accountRef;
		private Product _productRef;

		#endregion

		#region Constructors

		/// <summary>
		/// Builds a wrapper around an existing contract. The claims collection is created with this
		/// credential as owner before its changes are forwarded through _claims_CollectionChanged.
		/// A failure is logged and rethrown, and the finally block logs completion in both cases.
		/// </summary>
		internal Credential(DC.Credential credential)
		{
			try
			{
				//priv ctor
				DataContract = credential;
				Claims = new CredentialClaims(this);
				this.Claims.CollectionChanged += new NotifyCollectionChangedEventHandler(_claims_CollectionChanged);
			}
			catch (Exception e)
			{
				Logger.DoLog("Credential(DC.Credential credential).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Credential(DC.Credential credential).Constructor finished.");
			}
		}

		/// <summary>
		/// Creates a credential on a fresh contract, flagged as login-only. This constructor does
		/// not hook Claims.CollectionChanged, so claim edits on such an instance raise no
		/// PropertyChanged.
		/// </summary>
		public Credential()
		{
			try
			{
				// public ctor
				DataContract = new DC.Credential();
				Claims = new CredentialClaims(this);
				IsLoginOnly = true;
			}
			catch (Exception e)
			{
				Logger.DoLog("Credential.Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Credential.Constructor finished.");
			}
		}

		#endregion

		#region Properties

		internal DC.Credential DataContract { get; }

		public int Id
		{
			get
			{
				if (this.DataContract == null)
					return 0;

				return this.DataContract.Id;
			}
		}

		public CredentialClaims Claims { get; }

		/// <summary>
		/// Scans the claims in order and returns at the first claim whose type string is the
		/// Windows or the custom user id; for each claim the Windows test comes first. For claims
		/// [custom user id, Windows user id] the first claim wins, giving UserPasswordCredential.
		/// No claims, or no matching claim, gives Undefined.
		/// </summary>
		public CredentialType CredentialType
		{
			get
			{
				CredentialType returnType = CredentialType.Undefined;

				if (this.Claims.Count > 0)
				{
					foreach (CredentialClaim claim in this.Claims)
					{
						if(claim.ClaimType.ClaimTypeString == Constants.ToClaimTypeString("Credentials/Windows/UserId"))
							return CredentialType.WindowsCredential;
						else if (claim.ClaimType.ClaimTypeString == Constants.ToClaimTypeString("Credentials/Custom/UserId"))
							return CredentialType.UserPasswordCredential;
					}
				}

				return returnType;
			}
		}

		/// <summary>
		/// Returns the value of the first Windows user-id claim, or an empty string when there is
		/// none.
		/// </summary>
		public string WindowsUserName
		{
			get
			{
				string returnValue = string.Empty;

				if (this.Claims.Count > 0)
				{
					foreach (CredentialClaim claim in this.Claims)
					{
						if (claim.ClaimType.ClaimTypeString == Constants.ToClaimTypeString("Credentials/Windows/UserId"))
							return claim.ClaimValue;
					}
				}

				return returnValue;
			}
		}

		/// <summary>
		/// Uses the same scan as WindowsUserName, but for the custom user-id claim.
		/// </summary>
		public string CustomUserName
		{
			get
			{
				string returnValue = string.Empty;

				if (this.Claims.Count > 0)
				{
					foreach (CredentialClaim claim in this.Claims)
					{
						if (claim.ClaimType.ClaimTypeString == Constants.ToClaimTypeString("Credentials/Custom/UserId"))
							return claim.ClaimValue;
					}
				}

				return returnValue;
			}
		}

		/// <summary>
		/// Loads the product by the contract's ProductId on first read and caches it. If the lookup
		/// returns null, it is repeated on the next read. The setter replaces only the cache;
		/// DataContract.ProductId is left as it was.
		/// </summary>
		public Product Product
		{
			get
			{
				if (this._productRef == null)
					this._productRef = Product.GetProduct(this.DataContract.ProductId);

				return this._productRef;
			}
			set { this._productRef = value; }
		}

		/// <summary>
		/// Uses the same lazy load and cache as Product, keyed by AccountId; setting it does not
		/// change DataContract.AccountId.
		/// </summary>
		public Account Account
		{
			get
			{
				if (null == this._accountRef)
					this._accountRef = Account.GetAccount(this.DataContract.AccountId);

				return this._accountRef;
			}
			set { _accountRef = value; }
		}

		/// <summary>
		/// Stored on the contract itself, not in this wrapper.
		/// </summary>
		public bool IsLoginOnly
		{
			get
			{
				return this.DataContract.IsLoginOnly;
			}
			set { this.DataContract.IsLoginOnly = value; }
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Returns a new wrapper around the same contract instance, so both objects share contract
		/// fields such as IsLoginOnly. Each gets its own claims collection, and its cached Account
		/// and Product start empty.
		/// </summary>
		public Credential Clone(bool bDeep)
		{
			return new Credential(this.DataContract);
		}

		/// <summary>
		/// Checks user-name uniqueness first, with the product as passed. For login credentials the
		/// product argument is then replaced by the one the Session finds under the fixed
		/// user-management product name and version 1.0.
		/// </summary>
		public static Credential CreateUserNamePasswordCredential(Account account, Product product, string userName, string password, bool isLoginCredential)
		{
			if (!IsUserNameUnique(account, product, userName))
			{
				throw new ArgumentException("The user id is already used by a Credential assigned to this account for the product " + product.Name +
				"." + "  Please select a unique user name.");
			}

			// User Name and Password credentials for login are assigned the User Management product
			if (isLoginCredential)
			{
				product = Session.GetInstance().GetProduct("SIPLACE User Management", "1.0");
			}

			// Create the Credential with UserName/Password Claims
			return Session.GetInstance().CreateUserNamePasswordCredential(account, product, userName, password, isLoginCredential);
		}

		/// <summary>
		/// Windows user ids are checked for uniqueness across the whole system, not per account,
		/// and a duplicate throws ArgumentException before anything is created. The product is
		/// always the fixed user-management product.
		/// </summary>
		public static Credential CreateWindowsCredential(Account account, string strUserId)
		{
			if (!Session.GetInstance().IsWindowsCredentialUnique(strUserId))
			{
				throw new ArgumentException("A credential with this user id is already assigned to an Account in the system."
				+ "  Windows Credentials can only be assigned to one Account.");
			}

			// Windows User Name/Password/AD Credentials are assigned the User Management product
			Product product = Session.GetInstance().GetProduct("SIPLACE User Management", "1.0");

			// Create the Credential with Windows credential specific claims
			return Session.GetInstance().CreateWindowsCredential(account, product, strUserId);
		}

		public static void DeleteCredential(Credential selectedCredential)
		{
			Session.GetInstance().DeleteObject(selectedCredential);
		}

		/// <summary>
		/// Two credentials are equal when their Ids match; any other object is compared by
		/// reference, so null or a different type gives false. GetHashCode returns the same Id,
		/// which keeps hash-based collections consistent with this rule.
		/// </summary>
		public override bool Equals(object obj)
		{
			Credential credential = obj as Credential;
			if (credential != null)
			{
				return this.Id == credential.Id;
			}

			return obj == this;
		}

		public override int GetHashCode()
		{
			return Id;
		}

		/// <summary>
		/// Any exception while reading fields is swallowed, so the text may stop after the parts
		/// already appended.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder strC = new System.Text.StringBuilder();
			try
			{
				strC.AppendFormat(" ID: '{0}'", this.Id);
				strC.AppendFormat(" IsLoginOnly: '{0}'", this.IsLoginOnly);
				strC.AppendFormat(" # of Claims: '{0}'", this.Claims.Count);
			}
			catch
			{
			}

			return strC.ToString();
		}

		public static void UpdateCredential(Credential credential)
		{
			Session.GetInstance().UpdateObject(credential);
		}

		public static void UpdateCustomUserPassword(
			string userName,
			SecureString oldPassword,
			SecureString newPassword)
		{
			Session.GetInstance().UpdateCustomUserPassword(userName, oldPassword, newPassword);
		}

		#endregion

		#region Internal Methods
		/// <summary>
		/// The result depends only on userId: it is true when no account is found for a
		/// user-name/password credential with that id.
		/// </summary>
		internal static bool IsUserNameUnique(Account account, Product product, string userId)
		{
			return Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Account.GetAccountForUserNamePasswordCredential(userId) == null;
		}

		/// <summary>
		/// Forwards any change in the claims collection as a PropertyChanged for Claims; with no
		/// subscribers nothing is raised.
		/// </summary>
		private void _claims_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("Claims"));
			}
		}

		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
