/*
 * Wraps a role data contract as a business object with two owned collections, members and claims.
 * It raises PropertyChanged for its own edits and for changes in either collection. Name and
 * Description are stored on the contract, with trailing whitespace trimmed from descriptions.
 * Static methods pass lookup, creation, reload, update and deletion to the Session singleton.
 * After a save, UpdateAfterSave swaps in the new contract, rebuilds both collections and moves the
 * event subscriptions to the new instances.
 */
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class Role : INotifyPropertyChanged
	{
		#region Constructors

		/// <summary>
		/// Both collections must exist before SubscribeNotifications runs, because it hooks each of
		/// them.
		/// </summary>
		public Role()
		{
			try
			{
				this.DataContract = new DC.Role();
				Members = new RoleMembers(this);
				Claims = new RoleClaims(this);

				SubscribeNotifications();
			}
			catch (Exception e)
			{
				Logger.DoLog("Role.Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Role.Constructor finished.");
			}
		}

		/// <summary>
		/// A null contract is accepted here; Id then reports 0, while Name and Description
		/// dereference the contract.
		/// </summary>
		internal Role(DC.Role role)
		{
			try
			{
				this.DataContract = role;
				Members = new RoleMembers(this);
				Claims = new RoleClaims(this);

				SubscribeNotifications();
			}
			catch (Exception e)
			{
				Logger.DoLog("Role(DC.Role role).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Role(DC.Role role).Constructor finished.");
			}
		}

		#endregion

		#region Properties

		internal DC.Role DataContract { get; private set; }

		public int Id
		{
			get
			{
				if (this.DataContract == null)
					return 0;

				return this.DataContract.Id;
			}
		}

		/// <summary>
		/// Writes to the contract before notifying, so handlers already read the new value.
		/// </summary>
		public string Name
		{
			get
			{
				return this.DataContract.Name;
			}
			set
			{
				this.DataContract.Name = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("Name"));
			}
		}

		/// <summary>
		/// Trailing newlines, carriage returns, spaces and tabs are trimmed on both read and write,
		/// while leading whitespace stays and null stays null. For example, "Ops team \r\n" is
		/// stored and read as "Ops team".
		/// </summary>
		public string Description
		{
			get
			{
				return this.DataContract.Description?.TrimEnd(new[] { '\n', '\r', ' ', '\t' });
			}
			set
			{
				this.DataContract.Description = value?.TrimEnd(new[] { '\n', '\r', ' ', '\t' });
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("Description"));
			}
		}

		public RoleClaims Claims { get; private set; }

		public RoleMembers Members { get; private set; }

		#endregion

		#region Public Methods
		public static Role CreateRole(string name, string description)
		{
			return Session.GetInstance().CreateRole(name, description);
		}

		public static void DeleteRole(Role selectedRole)
		{
			Session.GetInstance().DeleteObject(selectedRole);
		}

		/// <summary>
		/// Uses the same Id rule as Product: null or a non-Role gives false through the nullable
		/// comparison.
		/// </summary>
		public override bool Equals(object obj)
		{
			Role role = obj as Role;
			return this.Id == role?.Id;
		}

		public static IEnumerable<Role> GetAllRoles()
		{
			return Session.GetInstance().GetAllRoles();
		}

		public override int GetHashCode()
		{
			return Id;
		}

		public static Role GetRole(int id)
		{
			return Session.GetInstance().GetRole(id);
		}


		public static Role GetRole(string name)
		{
			return Session.GetInstance().GetRole(name);
		}

		public static IEnumerable<Role> GetRoles(string claimType, string value)
		{
			return Session.GetInstance().GetRoles(claimType, value);
		}

		public static Role ReloadRole(string role)
		{
			return Session.GetInstance().ReloadRole(role);
		}

		/// <summary>
		/// Claims are numbered from 1, so with two claims the tail reads "* #1: '&lt;first&gt;' **
		/// #2: '&lt;second&gt;' *". Any exception ends the text early instead of propagating.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder strC = new System.Text.StringBuilder();
			try
			{
				strC.AppendFormat("Name: '{0}'", Name);
				strC.AppendFormat(" ID: '{0}'", Id);
				strC.AppendFormat(" Description: '{0}'", Description);
				strC.AppendFormat(" # of Claims: '{0}'", Claims.Count);

				if (this.Claims.Count > 0)
				{
					int nNoOfClaim = 0;
					foreach (RoleClaim claim in this.Claims)
					{
						nNoOfClaim++;
						strC.AppendFormat("* #{0}: '{1}' *", nNoOfClaim, claim);
					}
				}
			}
			catch
			{
			}

			return strC.ToString();
		}

		public static void UpdateRole(Role role)
		{
			Session.GetInstance().UpdateObject(role);
		}

		#endregion

		#region Internal Methods
		/// <summary>
		/// Returns the first claim whose type has the requested id, or null when no claim matches.
		/// </summary>
		internal Claim FindClaimByClaimTypeId(int nRequestedClaimTypeId)
		{
			return this.Claims.FirstOrDefault(curClaim => curClaim.ClaimType.Id == nRequestedClaimTypeId);
		}

		/// <summary>
		/// The handlers must be removed while Members and Claims still point at the old
		/// collections; otherwise the old collections would keep raising events on this role. All
		/// four properties are announced before the new collections are hooked.
		/// </summary>
		internal void UpdateAfterSave(DC.Role role)
		{
			UnsubscribeNotifications();
			DataContract = role;
			Members = new RoleMembers(this);
			Claims = new RoleClaims(this);
			if (this.PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("Name"));
				PropertyChanged(this, new PropertyChangedEventArgs("Description"));
				PropertyChanged(this, new PropertyChangedEventArgs("Members"));
				PropertyChanged(this, new PropertyChangedEventArgs("Claims"));
			}
			SubscribeNotifications();
		}

		/// <summary>
		/// Re-raises a change in the claims collection as a change of Claims.
		/// </summary>
		void _claims_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("Claims"));
			}
		}

		void _members_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("Members"));
			}
		}

		/// <summary>
		/// Runs once per set of collections; calling it twice would deliver each change twice.
		/// </summary>
		private void SubscribeNotifications()
		{
			this.Members.CollectionChanged += new NotifyCollectionChangedEventHandler(this._members_CollectionChanged);
			this.Claims.CollectionChanged += new NotifyCollectionChangedEventHandler(this._claims_CollectionChanged);
		}

		/// <summary>
		/// Removing a newly created delegate works because delegates with the same target and
		/// method compare equal.
		/// </summary>
		private void UnsubscribeNotifications()
		{
			this.Members.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._members_CollectionChanged);
			this.Claims.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._claims_CollectionChanged);
		}

		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
