/*
 * Client-side proxy for a security manager object that holds a list of user groups, a list of
 * privileges and a reference to the current user. LoadData fills these from a service data
 * contract under LockObject, either building the lists on first load or resynchronizing them by
 * position afterwards. The current user is kept as an OID in a Coupler, and the resolved User is
 * dropped on every load so it is resolved again later. List changes made by callers go through the
 * ListProxy events to handlers that forward each operation to the ISecurityManager channel inside
 * a TransactionScope. Reload fetches fresh data with a retry loop, and LogonUser and
 * CreateUserGroup call it again after they finish.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Discovery.Contracts;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{


	/// <summary>
	/// Contains the list of user groups with their privileges in a specific SIPLACE Pro system.
	/// </summary>
	[Serializable]
	public sealed partial class SecurityManager : NamedObjectBase, IProxy, IUndo
	{
		#region Internal Statics
		/// <summary>The unique object identifier of the SIPLACE Application
		///  user account in a SIPLACE Pro database.</summary>
		internal static long OIDOfSIPLACEApplicationUser = 91188;

		/// <summary>The unique object identifier of the SIPLACE Application
		///  user group User group object in a SIPLACE Pro database.</summary>
		internal static int OIDOfSIPLACEApplicationUserGroup = 91190;
		#endregion


		#region Fields

		/// <summary>
		/// Stays null until the first LoadData; whether it gets change handlers depends on
		/// IsResourceObject at that moment.
		/// </summary>
		private ListProxy<UserGroup> _fieldUserGroups = null;
		/// <summary>
		/// Holds only the OID of the current user; it is readonly and is re-pointed with SetOID on
		/// every load.
		/// </summary>
		private readonly Coupler _fieldCurrentUserId = new Coupler();
		/// <summary>
		/// Lazily resolved cache of the user behind _fieldCurrentUserId; LoadData resets it to
		/// null, so the next access resolves it again through ObjectInstanceHelper.
		/// </summary>
		private User _fieldCurrentUser = null;
		private ListProxy<Privilege> _fieldPrivileges = null;

		#endregion


		#region Constructor

		/// <summary>
		/// The constructor loads the data at once, so a new instance already has its OID, lists and
		/// current user reference set.
		/// </summary>
		internal SecurityManager(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager data, Session session)
			: base(session)
		{
			LoadData(data);
		}

		#endregion


		#region LoadData

		/// <summary>
		/// Data of any other contract type is ignored without error and leaves the object
		/// unchanged.
		/// </summary>
		internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager derivedData =
				data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager;

			if (derivedData != null)
			{
				LoadData(derivedData);
			}
		}

		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager data)
		{
			// The whole load runs under LockObject so that concurrent loads cannot interleave
			// their list resynchronization.
			lock (LockObject)
			{
				Logger.DoLog("Loading SecurityManager with OID: {0}", data.OID_Long);
				// A resource object that has already been loaded is never overwritten; the early
				// return happens before IsLoaded is cleared.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				IsLoaded = false;

				// A negative OID that has an entry in the session's MapOids is replaced by its
				// mapped value before SetOid and base loading; for example, if MapOids maps -5 to
				// 1200, the object takes OID 1200.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);

				base.LoadData(data);

				// First load: resource objects get a plain list with no association and no
				// handlers, so changes to it are not sent through the channel by this class.
				if (_fieldUserGroups == null)
				{
					if (IsResourceObject)
					{
						_fieldUserGroups = new ListProxy<UserGroup>(SessionInstance, this);
					}
					else
					{
						_fieldUserGroups = new ListProxy<UserGroup>(SessionInstance, this, AssociationId.SecurityManager_m_spUserGroups, false);
						// Each handler sends the matching list operation to the service; they are
						// attached once, when the list is created.
						_fieldUserGroups.ListAdding += OnUserGroupsAdding;
						_fieldUserGroups.ListRemoving += OnUserGroupsRemoving;
						_fieldUserGroups.ListClearing += OnUserGroupsClearing;
						_fieldUserGroups.ListSwapping += OnUserGroupsSwapping;
						_fieldUserGroups.ListMoving += OnUserGroupsMoving;
					}

					// The list is filled in the order given by the data; a null UserGroups leaves
					// it empty.
					if (data.UserGroups != null)
					{
						foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup item in data.UserGroups)
						{
							UserGroup member = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup, UserGroup>(
								SessionInstance, item, _fieldUserGroups, AssociationId.SecurityManager_m_spUserGroups, false);

							_fieldUserGroups.AddInternal(member);
						}
					}
				}
				else
				{
					if (data.UserGroups != null)
					{
						// Later loads: the dictionary is keyed by position in data.UserGroups, and
						// the loop below looks it up with the running index i.
						Dictionary<long, UserGroup> newUserGroups =
							CollectionHelper.GetNewIndexesAndObjects(_fieldUserGroups, data.UserGroups);

						List<UserGroup> syncedUserGroups = new List<UserGroup>(data.UserGroups.Count);
						int i = 0;
						foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup item in data.UserGroups)
						{
							UserGroup member;
							// A group found at this position is reloaded in place, keeping its
							// identity; any other position gets an object from
							// GetOrCreateNonserver.
							if (newUserGroups.ContainsKey(i))
							{
								member = newUserGroups[i];
								member.LoadData(item);
							}
							else
							{
								member = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup, UserGroup>(
									SessionInstance, item, _fieldUserGroups, AssociationId.SecurityManager_m_spUserGroups, false);
							}
							syncedUserGroups.Add(member);
							++i;
						}

						// SyncInternal makes the list match syncedUserGroups in the order built
						// here.
						_fieldUserGroups.SyncInternal(syncedUserGroups);
					}
					else
					{
						// On a reload, a null UserGroups in the data empties the existing list.
						_fieldUserGroups.ClearInternal();
					}
				}

				_fieldCurrentUserId.SetOID(data.CurrentUser_Long, SessionInstance);
				// Clearing the cached User forces CurrentUser to resolve it from the updated
				// coupler on next use.
				_fieldCurrentUser = null;

				// Privileges follow the same create-or-resynchronize pattern as the user groups
				// above.
				if (_fieldPrivileges == null)
				{
					if (IsResourceObject)
					{
						_fieldPrivileges = new ListProxy<Privilege>(SessionInstance, this);
					}
					else
					{
						_fieldPrivileges = new ListProxy<Privilege>(SessionInstance, this, AssociationId.SecurityManager_m_spPrivileges, false);
						_fieldPrivileges.ListAdding += OnPrivilegesAdding;
						_fieldPrivileges.ListRemoving += OnPrivilegesRemoving;
						_fieldPrivileges.ListClearing += OnPrivilegesClearing;
						_fieldPrivileges.ListSwapping += OnPrivilegesSwapping;
						_fieldPrivileges.ListMoving += OnPrivilegesMoving;
					}

					if (data.Privileges != null)
					{
						foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege item in data.Privileges)
						{
							Privilege member = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege, Privilege>(
								SessionInstance, item, _fieldPrivileges, AssociationId.SecurityManager_m_spPrivileges, false);

							_fieldPrivileges.AddInternal(member);
						}
					}
				}
				else
				{
					if (data.Privileges != null)
					{
						Dictionary<long, Privilege> newPrivileges =
							CollectionHelper.GetNewIndexesAndObjects(_fieldPrivileges, data.Privileges);

						List<Privilege> syncedPrivileges = new List<Privilege>(data.Privileges.Count);
						int i = 0;
						foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege item in data.Privileges)
						{
							Privilege member;
							// For example, if the dictionary holds index 0 and the data holds two
							// items, item 0 reloads the existing privilege and item 1 is obtained
							// through GetOrCreateNonserver.
							if (newPrivileges.ContainsKey(i))
							{
								member = newPrivileges[i];
								member.LoadData(item);
							}
							else
							{
								member = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege, Privilege>(
									SessionInstance, item, _fieldPrivileges, AssociationId.SecurityManager_m_spPrivileges, false);
							}
							syncedPrivileges.Add(member);
							++i;
						}

						_fieldPrivileges.SyncInternal(syncedPrivileges);
					}
					else
					{
						_fieldPrivileges.ClearInternal();
					}
				}


				UpdateObjectType(ObjectType.SecurityManager);

				OnLoadDataComplete(data);

				// IsLoaded becomes true only after OnLoadDataComplete returns; an exception
				// anywhere above leaves it false.
				IsLoaded = true;

			}
		}

		#endregion


		#region Reload

		/// <inheritdoc />
		/// <summary>
		/// Gets a shallow reload of the object. This means that the method only reloads
		/// the attributes of the object, not its contained or referenced objects. It is also
		/// rather inefficient to call this method a lot, since it uses the net and is a somewhat 
		/// weighty method to call.
		/// </summary>
		/// <modeltag>Getter</modeltag>
		public override void Reload()
		{
			// Retry loop: while the service is not alive and the session is not initializing,
			// ForceCheckAlive runs and may advance retryAttempts; communication and socket errors
			// go to HandleCommunicationError, which also receives the counter by ref. When the
			// counter reaches MaxNumberOfRetryAttempts, the loop ends and the method returns
			// without loading.
			var retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						// LoadData replaces the collections and clears the cached current user,
						// using the data fetched by OID_Long.
						LoadData(GetChannel().LoadNi_Long(OID_Long));

						// A successful call marks the service alive, so later calls skip
						// ForceCheckAlive.
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
				}
				catch (Exception e)
				{
					// Any other exception is logged and rethrown at once, ending the retries.
					Logger.DoLog("SecurityManager.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}

		}

		#endregion


		#region CollectionHandlers


		/// <summary>
		/// Every collection handler returns -1 as its rollback OID.
		/// </summary>
		private long OnUserGroupsAdding(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			// create transaction scope
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// validate the SessionInstance to prevent mixing objects from different SessionInstances
				ValidateObjectSessionInstances(args.Item);

				// The server is sent the group's OID, and only after the session check has passed.
				GetChannel().UserGroupsAdd_Long(((UserGroup)args.Item).OID_Long);

				transaction.Commit();
			}

			return nRollbackOid;
		}

		private long OnUserGroupsRemoving(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			// create transaction scope
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// The server receives the item's position, not its OID, so this lookup depends on
				// the item still being in UserGroups when the handler runs.
				GetChannel().UserGroupsRemove_Long(UserGroups.IndexOf((UserGroup)args.Item));
				transaction.Commit();
			}

			return nRollbackOid;
		}

		private long OnUserGroupsClearing(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			// create transaction scope
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				GetChannel().UserGroupsClear_Long();
				transaction.Commit();
			}

			return nRollbackOid;
		}

		private long OnUserGroupsSwapping(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// The two indexes from the event arguments are passed through unchanged.
				GetChannel().UserGroupsSwap_Long(args.Value1, args.Value2);

				transaction.Commit();
			}

			return nRollbackOid;
		}

		private long OnUserGroupsMoving(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				GetChannel().UserGroupsMove_Long(args.Value1, args.Value2);

				transaction.Commit();
			}

			return nRollbackOid;
		}

		/// <summary>
		/// The privilege handlers mirror the user group handlers, calling the Privileges channel
		/// operations.
		/// </summary>
		private long OnPrivilegesAdding(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			// create transaction scope
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// validate the SessionInstance to prevent mixing objects from different SessionInstances
				ValidateObjectSessionInstances(args.Item);

				GetChannel().PrivilegesAdd_Long(((Privilege)args.Item).OID_Long);

				transaction.Commit();
			}

			return nRollbackOid;
		}

		private long OnPrivilegesRemoving(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			// create transaction scope
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// As with user groups, the removal is sent as an index found by IndexOf in
				// Privileges.
				GetChannel().PrivilegesRemove_Long(Privileges.IndexOf((Privilege)args.Item));
				transaction.Commit();
			}

			return nRollbackOid;
		}

		private long OnPrivilegesClearing(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			// create transaction scope
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				GetChannel().PrivilegesClear_Long();
				transaction.Commit();
			}

			return nRollbackOid;
		}

		private long OnPrivilegesSwapping(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				GetChannel().PrivilegesSwap_Long(args.Value1, args.Value2);

				transaction.Commit();
			}

			return nRollbackOid;
		}

		private long OnPrivilegesMoving(object sender, ListChangeArgs args)
		{
			long nRollbackOid = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				GetChannel().PrivilegesMove_Long(args.Value1, args.Value2);

				transaction.Commit();
			}

			return nRollbackOid;
		}


		#endregion


		#region Properties

		/// <summary>
		/// Lists all system users except the internal application user account.
		/// </summary>
		/// <modeltag>Readonly</modeltag>
		public List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity> AllUsers
		{
			get
			{
				// Collects every identity matching the system user pattern, then takes out the
				// application user account if one is found.
				List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity> allUsers =
					this.SessionInstance.IdentityList.GetIdentities("User:\\System\\*");

				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity siplaceApplicationUserIdentity =
					this.SessionInstance.GetIdentityNoRetry(OIDOfSIPLACEApplicationUser);

				// The account is removed only when the lookup by OIDOfSIPLACEApplicationUser
				// succeeds and its name matches exactly; otherwise the list is returned unchanged
				// and a message is logged.
				if (siplaceApplicationUserIdentity != null && siplaceApplicationUserIdentity.Name == "SIPLACE Application")
				{
					allUsers.Remove(siplaceApplicationUserIdentity);
				}
				else
				{
					Logger.DoLog("Internal Application User Account could not be found!");
				}

			 
				return allUsers;
			}
		}


		/// <summary>
		/// Lists all those users who have not been assigned to a specific group.
		/// </summary>
		/// <modeltag>Readonly</modeltag>
		public List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity> AvailableUsers
		{
			get
			{
				// Starts from AllUsers and removes the identity of each user found in any group,
				// so a user who belongs to several groups is still removed only once.
				var availableUsers = AllUsers;

				foreach (UserGroup userGroup in UserGroups)
				{
					foreach (User user in userGroup.Users)
					{
						if (availableUsers.Contains(user.Identity))
						{
							availableUsers.Remove(user.Identity);
						}
					}
				}

				return availableUsers;
			}
		}

		/// <summary>
		/// Defines whether off-line security checks are required. 
		/// </summary>
		/// <proposedaccesslevel>File</proposedaccesslevel>
		/// <defaultvalue>TRUE</defaultvalue>
		/// <read>Not currently supported.</read>
		/// <write>Not currently supported.</write>
		[System.ComponentModel.DefaultValue(true)]
		[Documentation("Not currently supported.")]
		[Model(false)]
		[Obsolete]
		public bool DBCheckSecurity
		{
			// The getter always returns true and the setter discards its value.
			get { return true; }
			set { }
		}

		#endregion


		#region BusinessRuleChecks

		private bool OnLogonUserBusinessRuleCheck(bool proxyReturn, string bstrUserID, string bstrPassword, bool bJustCheckPassword)
		{
			// Runs after LogonUser has committed its transaction, so the data loaded here,
			// including the current user reference, reflects the logon; the service result is
			// returned unchanged.
			Reload();
			return proxyReturn;
		}

		private UserGroup OnCreateUserGroupBusinessRuleCheck(UserGroup proxyReturn, string bstrParams)
		{
			// Reloads after the group has been created and committed, so UserGroups includes the
			// new group before the result is returned.
			Reload();
			return proxyReturn;
		}
		#endregion
	}
}
