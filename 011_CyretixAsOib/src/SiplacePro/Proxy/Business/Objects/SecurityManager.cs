/*
 * Client-side proxy for the server's security manager object. It mirrors the server's user groups,
 * privilege list and current-user reference, and forwards logon, user-group creation and privilege
 * checks over a channel fetched from SessionManager on every call. LoadData builds or
 * resynchronizes the two ListProxy collections from a data contract while holding LockObject, and
 * Reload fetches fresh data from the server and passes it to LoadData. Edits made to either list
 * reach the server through the list event handlers, each of which wraps one channel call in a
 * TransactionScope. The remote operations share one retry loop driven by the session's liveness
 * flag and retry limit, and the find methods search user groups, then the current user, then
 * privileges, before calling the custom hooks.
 */
using System;
using System.Messaging;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ServiceLocator;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.History;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notification;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Attributes;
using Cyretix.As.Oib.Common.Types.Constants;
using DB = Cyretix.As.Oib.SiplacePro.Utils.Types.Global.DB;
using DBColumns = Cyretix.As.Oib.SiplacePro.Utils.Types.Global.DB.DBColumns;
using DBTables = Cyretix.As.Oib.SiplacePro.Utils.Types.Global.DB.DBTables;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using ServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Transactions;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DisplayType;
using Cyretix.As.Oib.Common.Proxy.TimeUtil;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Sealed and serializable; it has no public constructor, so instances are built only inside
	/// the assembly from a data contract and a session.
	/// </summary>
	[Serializable()]
	public sealed class SecurityManager:NamedObjectBase, IProxy, IUndo
	{
#region --------- Constants ---------

		/// <summary>
		/// Fixed OID of the internal application account that AllUsers hides from user listings;
		/// like the next field it is a non-readonly internal static, so assembly code can reassign
		/// it.
		/// </summary>
		internal static int OIDOfSIPLACEApplicationUser		    = 91188;
		/// <summary>
		/// Internal static OID kept next to the application user's OID; this class does not read
		/// it.
		/// </summary>
		internal static int OIDOfSIPLACEApplicationUserGroup	= 91190;

#endregion


		/// <summary>
		/// Returns the identities that match the system user wildcard, minus the internal
		/// application account, and queries the session each time it is read.
		/// </summary>
		public List<Identity> AllUsers
		{
			get
			{
				// The escaped backslashes make the literal pattern User:\System\* that is passed
				// to the identity list.
				var identities = SessionInstance.IdentityList.GetIdentities("User:\\System\\*");
			    // Looked up by the fixed OID with a single non-retrying call; a null result is
			    // handled by the next check.
			    var applicationIdentity = SessionInstance.GetIdentityNoRetry(OIDOfSIPLACEApplicationUser);
			    // The account is removed only if both checks pass. An identity at that OID with a
			    // different name stays in the result, and the same log line is written as when
			    // nothing is found.
			    if (applicationIdentity != null && applicationIdentity.Name == "SIPLACE Application")
			    {
                    // List.Remove drops the first element that Equals the looked-up identity, so
                    // it depends on how Identity defines equality.
                    identities.Remove(applicationIdentity);
			    } 
                else
			    {
                    // The missing account is only logged; the unfiltered list is still returned.
                    Logger.DoLog("Internal Application User Account could not be found!");
			    }
				return identities;
			}
		}

		/// <summary>
		/// Users that belong to no group: every identity that appears as a member of any group in
		/// UserGroups is removed. Example: AllUsers {a, b, c}, group 1 holds {a}, group 2 holds {a,
		/// c}, result {b}.
		/// </summary>
		public List<Identity> AvailableUsers
		{
			get
			{				
				// Starts from a fresh AllUsers read, so it pays for the identity query and the
				// application-account lookup again.
				var availableUsers = AllUsers;
				foreach (UserGroup userGroup in UserGroups)
				{
					foreach (User user in userGroup.Users)
					{
						// The Contains guard means a user who is in several groups is removed on
						// the first match and skipped afterwards.
						if (availableUsers.Contains(user.Identity))
							availableUsers.Remove(user.Identity);
					}    
				}
				return availableUsers;
			}
		}


		#region --------- Save/Cancel/Delete ---------

		/// <summary>
		/// Always reads true and discards any assigned value; it is marked obsolete and excluded
		/// from the model.
		/// </summary>
		[DefaultValue(true)]
		[Documentation("Not currently supported.")]
		[Model(false)]
        [Obsolete]
		public bool DBCheckSecurity
		{
			get
			{
				return true;
			}
			set
			{
				// cannot set
			}
		}

		#endregion


		#region --------- Collections ---------

        /// <summary>
        /// Runs after LogonUser's transaction has committed and reloads the whole manager, so
        /// CurrentUser, UserGroups and Privileges reflect the state after logon. The service result
        /// is returned unchanged, and the credential parameters are not read here.
        /// </summary>
        private bool OnLogonUserBusinessRuleCheck(bool proxyReturn, string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            // Refresh/Reload SecurityManager here to get current information
            Reload();

            return proxyReturn;
        }

        /// <summary>
        /// Runs after CreateUserGroup has committed. The reload gives a second refresh after the
        /// one inside the scope, and the created group is passed through unchanged.
        /// </summary>
        private UserGroup OnCreateUserGroupBusinessRuleCheck(UserGroup proxyReturn, string bstrParams)
        {
            // Refresh/Reload SecurityManager here to get current information
            Reload();

            return proxyReturn;
        }

		#endregion


		#region --------- Constructor/Destructor ---------
        
        #region --- Singleton Pattern Implementation ---

		// No public constructor for internal global manager

		internal SecurityManager(DataContracts.SecurityManager data, Session session) : base(session)
		{
			// The base constructor has already bound the session, which LoadData needs for OID
			// mapping and for creating the lists.
			LoadData(data);
		}

		/// <summary>
		/// Generic load entry used through the base type. Data that is not a security manager
		/// contract is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(DataContracts.Architecture.BaseClasses.ObjectBase data)
		{
			// cast incoming data to appropriate type
			DataContracts.SecurityManager dataSecurityManager = data as DataContracts.SecurityManager;
			if (dataSecurityManager != null)
			{
				LoadData(dataSecurityManager);
			}
		}

		#endregion
        
       
        #region --------- Active Record Fields ---------
		#endregion

        #region --------- Cyretix Fields ---------

		/// <summary>
		/// Created on the first LoadData and kept across reloads, so the event handlers are
		/// attached exactly once.
		/// </summary>
		private ListProxy<UserGroup> _fieldUserGroups;
		/// <summary>
		/// Lazily resolved User for _fieldCurrentUserId. Every LoadData sets it back to null so it
		/// is resolved again from the refreshed OID.
		/// </summary>
		private User _fieldCurrentUser;
		/// <summary>
		/// Holds the current user's OID and its loaded state; the instance is readonly and its
		/// contents are overwritten on each load.
		/// </summary>
		private readonly Coupler _fieldCurrentUserId = new Coupler();
		/// <summary>
		/// Same lifecycle as _fieldUserGroups, but for the privilege list.
		/// </summary>
		private ListProxy<Privilege> _fieldPrivileges;

		#endregion



        #endregion

        #region --------- Methods ---------

		/// <summary>
		/// Applies a data contract to this proxy under LockObject. It fixes the OID, loads base
		/// fields, then resynchronizes user groups, resets the current-user link, resynchronizes
		/// privileges and marks the object loaded. A resource object that is already loaded returns
		/// immediately.
		/// </summary>
		internal void LoadData(DataContracts.SecurityManager data)
 		{
 			// The lock keeps a reload and notification-driven loads from interleaving their list
 			// and field updates.
 			lock (LockObject)
			{
				Logger.DoLog("Loading SecurityManager with OID: {0}", data.OID);

				//ensure that resources objects are not loaded again.
				if (IsLoaded && IsResourceObject) return;

				// Cleared before any changes and set again only at the end, so IsLoaded stays
				// false if an exception escapes partway through.
				IsLoaded = false;

				//check if this is a new object and get map from session, if so.
				if (data.OID < 0)
				{
					// A negative OID marks an object created on the client. If the session has
					// mapped it to a server OID, that OID replaces it; for example, OID -5 with
					// MapOids[-5] = 1234 becomes 1234. An unmapped negative OID is kept as is.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				// Set OID
				SetOid(data.OID);

				// Runs after SetOid, so the base load already sees the final OID.
				base.LoadData(data);

				// Check for array differences and add/remove items as appropriate
				if (_fieldUserGroups == null)
				{
					//create a list
					if (IsResourceObject)
					{
						// A resource object's list gets no association id and no event handlers,
						// so its edits are not forwarded to the server.
						_fieldUserGroups = new ListProxy<UserGroup>(SessionInstance, this, false, false);
					}
					else
					{
						// The list is tied to the user-groups association and wired to the
						// handlers below, which send each add, remove, clear, swap and move to the
						// server.
						_fieldUserGroups = new ListProxy<UserGroup>(SessionInstance, this, AssociationId.SecurityManager_m_spUserGroups, false, false);
				
						_fieldUserGroups.ListAdding += OnUserGroupsAdding;
						_fieldUserGroups.ListRemoving += OnUserGroupsRemoving;
						_fieldUserGroups.ListClearing += OnUserGroupsClearing;
						_fieldUserGroups.ListSwapping += OnUserGroupsSwapping;
						_fieldUserGroups.ListMoving += OnUserGroupsMoving;
					}

					// On first load, a null collection in the data leaves the new list empty.
					if (null != data.UserGroups)
					{
						foreach (DataContracts.UserGroup item in data.UserGroups)
						{                    
                            // Each contract item becomes a proxy bound to this list and
                            // association, and the items are appended in contract order.
                            UserGroup newItem = ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.UserGroup, UserGroup>(SessionInstance, item, _fieldUserGroups, AssociationId.SecurityManager_m_spUserGroups, false);
							_fieldUserGroups.AddInternal(newItem);
						}					    
					}
				}
				else
				{
				    if (null != data.UserGroups)
					{
                        // build indexes for new and old data
                        Dictionary<int, UserGroup> harvestedData = CollectionHelper.GetNewIndexesAndObjects(_fieldUserGroups, data.UserGroups);

					    List<UserGroup> dynamicData = new List<UserGroup>(data.UserGroups.Count);
                        int index = 0;
						foreach (DataContracts.UserGroup item in data.UserGroups)
						{
							UserGroup userGroup = null;
                            // A reused proxy keeps its identity, so references already held
                            // elsewhere stay valid and only its data is refreshed. Positions with
                            // no match get a new or session-cached proxy.
                            if (harvestedData.ContainsKey(index))
						    {
						        // reuse that object
						        userGroup = harvestedData[index];

						        // reload data
						        userGroup.LoadData(item);
						    } 
                            else
						    {
                                // create new object
                                userGroup = ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.UserGroup, UserGroup>(SessionInstance, item, _fieldUserGroups, AssociationId.SecurityManager_m_spUserGroups, false);

						    }
						    // dynamicData ends up with one proxy per contract item, in contract
						    // order.
						    dynamicData.Add(userGroup);
						    index++;
						}
						
                        // Brings the list contents into line with dynamicData in one step instead
                        // of adding and removing items one at a time.
                        _fieldUserGroups.SyncInternal(dynamicData);
					}
					else
					{
						// On a reload, a null collection empties the existing list, while on first
						// load it only leaves the list empty.
						_fieldUserGroups.ClearInternal();
					}
				}

				// Initialize/Update non-collection, non object association items
				_fieldCurrentUserId.SetOID(data.CurrentUser, SessionInstance);
				// The coupler was just updated, so the cached User is dropped. CurrentUser and the
				// find methods then resolve it again on demand.
				_fieldCurrentUser = null;

				// Check for array differences and add/remove items as appropriate
				if (_fieldPrivileges == null)
				{
					//create a list
					if (IsResourceObject)
					{
						_fieldPrivileges = new ListProxy<Privilege>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldPrivileges = new ListProxy<Privilege>(SessionInstance, this, AssociationId.SecurityManager_m_spPrivileges, false, false);
				
						_fieldPrivileges.ListAdding += OnPrivilegesAdding;
						_fieldPrivileges.ListRemoving += OnPrivilegesRemoving;
						_fieldPrivileges.ListClearing += OnPrivilegesClearing;
						_fieldPrivileges.ListSwapping += OnPrivilegesSwapping;
						_fieldPrivileges.ListMoving += OnPrivilegesMoving;
					}

					if (null != data.Privileges)
					{
						foreach (DataContracts.Privilege item in data.Privileges)
						{                    
                            Privilege newItem = ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.Privilege, Privilege>(SessionInstance, item, _fieldPrivileges, AssociationId.SecurityManager_m_spPrivileges, false);
							_fieldPrivileges.AddInternal(newItem);
						}					    
					}
				}
				else
				{
				    if (null != data.Privileges)
					{
                        // build indexes for new and old data
                        Dictionary<int, Privilege> harvestedData = CollectionHelper.GetNewIndexesAndObjects(_fieldPrivileges, data.Privileges);

					    List<Privilege> dynamicData = new List<Privilege>(data.Privileges.Count);
                        int index = 0;
						foreach (DataContracts.Privilege item in data.Privileges)
						{
							Privilege privilege = null;
                            if (harvestedData.ContainsKey(index))
						    {
						        // reuse that object
						        privilege = harvestedData[index];

						        // reload data
						        privilege.LoadData(item);
						    } 
                            else
						    {
                                // create new object
                                privilege = ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.Privilege, Privilege>(SessionInstance, item, _fieldPrivileges, AssociationId.SecurityManager_m_spPrivileges, false);

						    }
						    dynamicData.Add(privilege);
						    index++;
						}
						
                        _fieldPrivileges.SyncInternal(dynamicData);
					}
					else
					{
						_fieldPrivileges.ClearInternal();
					}
				}

				// The object type is set before OnLoadDataComplete so the hook sees the final
				// type.
				UpdateObjectType(ObjectType.SecurityManager);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches this object's current data from the server by OID and applies it through
		/// LoadData, retrying up to the session's limit.
		/// </summary>
		public override void Reload()
		{
			int tries = 0;
			// tries is advanced only through the ref parameters of the helper calls, so their
			// handling controls how many rounds the loop makes.
			while (tries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session marks the service as down and is not initializing, the
					// service is probed instead of called, and the loop starts over.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
						continue;
					}

					
					// A successful fetch and load marks the service alive again for the other
					// retry loops that share the session.
					LoadData(GetChannel().LoadNi(OID));
					// Change state after data is loaded
					SessionInstance.IsServiceAlive = true;
					
							
							// Success leaves the loop. If the attempts run out without an
							// exception escaping, Reload returns without having loaded new data.
							return;
						}
				catch (CommunicationException ex)
						{
					// Communication and socket errors both go to the helper, which receives the
					// try counter by reference.
					ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
						}
				// HACK: WCF should be catching the SocketException and throwing a CommunicationException, but it doesn't.
				catch (System.Net.Sockets.SocketException ex)
						{
					ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
						}
				catch (Exception ex)
						{
			    // Any other exception is logged and rethrown with its stack trace intact, ending
			    // the retries.
			    Logger.DoLog("SecurityManager.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			}

		/// <summary>
		/// Runs when an item is added to UserGroups: it checks the item's session, then sends its
		/// OID to the server inside a transaction. The handler returns -1.
		/// </summary>
		private int OnUserGroupsAdding(object sender, ListChangeArgs args)
		{
			int transactionID = -1;

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                // Runs before the server call, so an item it rejects never reaches the channel.
                ValidateObjectSessionInstances(args.Item);

                // The cast assumes the list only carries UserGroup items.
                GetChannel().UserGroupsAdd(((UserGroup) args.Item).OID);
                scope.Commit();
			}
			return transactionID;
		}

		/// <summary>
		/// Tells the server which group to remove by its position, not by its OID.
		/// </summary>
		private int OnUserGroupsRemoving(object sender, ListChangeArgs args)
		{
			int transactionID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// The index is looked up in UserGroups as it stands when the handler runs; for
				// example, removing B from [A, B, C] sends 1. An item not in the list gives -1,
				// which is sent as is.
				GetChannel().UserGroupsRemove(UserGroups.IndexOf((UserGroup)args.Item));
				scope.Commit();
			}
			return transactionID;
		}

		private int OnUserGroupsClearing(object sender, ListChangeArgs args)
		{
			int transactionID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// The server clears its list in one call, without a per-item message.
				GetChannel().UserGroupsClear();
				scope.Commit();
			}
			return transactionID;
		}

		private int OnUserGroupsSwapping(object sender, ListChangeArgs args)
		{
			int transactionID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are the two positions from the event arguments and are passed
				// unchanged.
				GetChannel().UserGroupsSwap(args.Value1, args.Value2);
				scope.Commit();
			}
			return transactionID;
		}

		private int OnUserGroupsMoving(object sender, ListChangeArgs args)
		{
			int transactionID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Same arguments as the swap handler, but the server moves one item instead of
				// exchanging two.
				GetChannel().UserGroupsMove(args.Value1, args.Value2);
				scope.Commit();
			}
			return transactionID;
		}

		/// <summary>
		/// Privilege counterpart of OnUserGroupsAdding, with the same session check before the
		/// server call.
		/// </summary>
		private int OnPrivilegesAdding(object sender, ListChangeArgs args)
		{
			int transactionID = -1;

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				
				ValidateObjectSessionInstances(args.Item);
				
                // Privileges are added by OID, like user groups.
                GetChannel().PrivilegesAdd(((Privilege) args.Item).OID);
				scope.Commit();
			}
			return transactionID;
		}

		private int OnPrivilegesRemoving(object sender, ListChangeArgs args)
		{
			int transactionID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Removal is by index in Privileges, worked out the same way as for user groups.
				GetChannel().PrivilegesRemove(Privileges.IndexOf((Privilege)args.Item));
				scope.Commit();
			}
			return transactionID;
		}

		private int OnPrivilegesClearing(object sender, ListChangeArgs args)
		{
			int transactionID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Clears the server's privilege list in one call.
				GetChannel().PrivilegesClear();
				scope.Commit();
			}
			return transactionID;
		}

		private int OnPrivilegesSwapping(object sender, ListChangeArgs args)
		{
			int transactionID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Positions from the event arguments are forwarded unchanged.
				GetChannel().PrivilegesSwap(args.Value1, args.Value2);
				scope.Commit();
			}
			return transactionID;
		}

		private int OnPrivilegesMoving(object sender, ListChangeArgs args)
		{
			int transactionID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Positions from the event arguments are forwarded unchanged.
				GetChannel().PrivilegesMove(args.Value1, args.Value2);
				scope.Commit();
			}
			return transactionID;
		}



		#endregion

		#region --------- Properties ---------

		#region --------- Private Properties ---------
		#endregion

		#region --------- Public Properties ---------

		[Documentation("Accesses a list of existing SIPLACE Pro user groups.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("UserGroup", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<UserGroup> UserGroups
		{
			// After the first load this is the same ListProxy instance every time, because reloads
			// update it in place.
			get => _fieldUserGroups;
        }

		[Documentation("The user who is currently logged in to the system.  The system runs " +
			"under the privileges granted to the group that the user belongs to.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public User CurrentUser
		{
			get
			{
				// The User is resolved only on first access after a load and cached until the next
				// LoadData.
				if (null == _fieldCurrentUser)
				{
					// If no current-user OID has been loaded, the property returns null.
					if (_fieldCurrentUserId.IsLoaded)
					{
						_fieldCurrentUser = ObjectInstanceHelper.GetOrCreateServerFromCoupler<User>(SessionInstance, _fieldCurrentUserId);
					}
				}
				
				return _fieldCurrentUser;
			}
		}

		[Documentation("Lists existing privileges, which grant access to SIPLACE Pro resources " +
			"(e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, etc.) based " +
			"on SIPLACE Pro user groups.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Privilege", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<Privilege> Privileges
		{
			// Like UserGroups, the instance persists across reloads.
			get => _fieldPrivileges;
        }



		#endregion

		#endregion

		#region --------- Operation ---------

		
		/// <summary>
		/// Sends the credentials and the password-only flag to the server inside a transaction with
		/// the shared retry loop, then reloads the manager through the business-rule hook.
		/// </summary>
		public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
		{
			try{

			string bstrUserID_copy = bstrUserID;
			string bstrPassword_copy = bstrPassword;
			bool bJustCheckPassword_copy = bJustCheckPassword;

			bool bResult = false;
				bool result = false;
			// The retry loop runs inside one transaction scope, and the scope commits only after
			// the loop ends.
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
              int tries = 0;
                while (tries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same liveness gate as in Reload: a session marked down and not
                        // initializing is probed before any call is made.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                            continue;
                        }
                    // On success the service is marked alive and the loop exits with break, so the
                    // result is read only after a completed call.
                    result = GetChannel().LogonUser(bstrUserID_copy, bstrPassword_copy, bJustCheckPassword_copy);
                    // Change state after service call is complete
                    SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                    }
                    // HACK: WCF should be catching the SocketException and throwing a CommunicationException, but it doesn't.
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                    }
                }
				// If no call succeeded, result keeps its initial false.
				bResult = result;
				// The commit comes before the hook, so the Reload it triggers runs after this
				// transaction is complete.
				scope.Commit();
			}
			
			// Custom pre- or postprocessing for other business logic rules
            bResult = OnLogonUserBusinessRuleCheck(bResult, bstrUserID, bstrPassword, bJustCheckPassword);
			
			return bResult;
		}
			catch (Exception ex)
					{
			// Exceptions from the loop, the commit or the hook are all logged here and rethrown.
			Logger.DoLog("SecurityManager.LogonUser(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}


		/// <summary>
		/// Asks the server to create a user group from a parameter string, reloads the manager, and
		/// returns the proxy for the created group, or null if the server returned no contract.
		/// </summary>
		public UserGroup CreateUserGroup(string bstrParams)
		{
			try{

			string bstrParams_copy = bstrParams;

			DataContracts.UserGroup tempSPUserGroups = null;
			UserGroup bResult = null;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
              int tries = 0;
                while (tries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                            continue;
                        }
				// The contract is kept outside the loop, so it stays null if no call succeeded.
				tempSPUserGroups = GetChannel().CreateUserGroup(bstrParams_copy);
                    // Change state after service call is complete
                    SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                    }
                    // HACK: WCF should be catching the SocketException and throwing a CommunicationException, but it doesn't.
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                    }
                }

				// The reload runs inside the scope, before the result is wrapped, so UserGroups
				// already holds the new group when its proxy is looked up.
				Reload();

				// The proxy is obtained with this manager as owner, which can return an instance
				// already created during the reload.
				if (null != tempSPUserGroups) bResult  = ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.UserGroup, UserGroup>(SessionInstance, tempSPUserGroups, this, true);

				scope.Commit();
			}

			// Custom pre- or postprocessing for other business logic rules
            bResult = OnCreateUserGroupBusinessRuleCheck(bResult, bstrParams);

			return bResult;
		}
			catch (Exception ex)
					{
			Logger.DoLog("SecurityManager.CreateUserGroup(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}


		/// <summary>
		/// Asks the server whether the logged-on context holds the given access to a privilege,
		/// optionally limited to a folder. The result is not cached, and no reload follows.
		/// </summary>
		public bool IsPrivilegeGranted(PrivilegeType nPrivilege, AccessRights nAccess, Folder spFolder)
		{
			try{

			int nPrivilege_copy = (int) nPrivilege;
			int nAccess_copy = (int) nAccess;
			// The enums travel as ints and the folder as its OID; a null folder sends null. For
			// example, a folder with OID 42 becomes 42.
			int? spFolder_copy = (spFolder == null) ? null : (int?) spFolder.OID;

			bool bResult = false;
				bool result = false;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
              int tries = 0;
                while (tries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                            continue;
                        }
				// The same retry pattern as LogonUser; a failed series leaves the result false.
				result = GetChannel().IsPrivilegeGranted_Int(nPrivilege_copy, nAccess_copy, spFolder_copy);
                    // Change state after service call is complete
                    SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                    }
                    // HACK: WCF should be catching the SocketException and throwing a CommunicationException, but it doesn't.
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                    }
                }
				bResult = result;
				scope.Commit();
			}
			return bResult;
		}
			catch (Exception ex)
					{
			// The log text names the _Int service method rather than this method.
			Logger.DoLog("SecurityManager.IsPrivilegeGranted_Int(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}


		/// <summary>
		/// Same check as IsPrivilegeGranted, but evaluated by the server for explicitly supplied
		/// user credentials instead of the current logon.
		/// </summary>
		public bool IsPrivilegeGrantedForUser(PrivilegeType nPrivilege, AccessRights nAccess, Folder spFolder, string bstrUserID, string bstrPassword)
		{
			try{

			int nPrivilege_copy = (int) nPrivilege;
			int nAccess_copy = (int) nAccess;
			int? spFolder_copy = (spFolder == null) ? null : (int?) spFolder.OID;
			string bstrUserID_copy = bstrUserID;
			string bstrPassword_copy = bstrPassword;

			bool bResult = false;
				bool result = false;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
              int tries = 0;
                while (tries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                            continue;
                        }
				// The credentials are sent as given, with the privilege, access and folder
				// converted as in IsPrivilegeGranted.
				result = GetChannel().IsPrivilegeGrantedForUser_Int(nPrivilege_copy, nAccess_copy, spFolder_copy, bstrUserID_copy, bstrPassword_copy);
                    // Change state after service call is complete
                    SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                    }
                    // HACK: WCF should be catching the SocketException and throwing a CommunicationException, but it doesn't.
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
                    }
                }
				bResult = result;
				scope.Commit();
			}
			return bResult;
		}
			catch (Exception ex)
					{
			Logger.DoLog("SecurityManager.IsPrivilegeGrantedForUser_Int(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}



		/// <summary>
		/// Fetched again on every call, keyed by the contract name and this session, so each retry
		/// uses whatever channel the session currently holds.
		/// </summary>
		private ServiceContracts.ISecurityManager GetChannel()
		{
			return SessionManager.GetChannel<ServiceContracts.ISecurityManager>("ISecurityManager", SessionInstance);
		}

		/// <summary>
		/// Explicit interface member, reachable only through IProxy; it returns the same channel as
		/// GetChannel.
		/// </summary>
		Object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region --------- Notification Handling ---------

		internal override void ProcessCreateNotification(DataContracts.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The association id is decoded, but all handling goes to the custom hook.
			AssociationId nAssociationId = (AssociationId) notificationCreate.AID_Int;
            
			// Custom pre- or postprocessing
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Deletion handling is left entirely to the custom hook, whose return value is passed
		/// back.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Custom pre- or postprocessing
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(DataContracts.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// The switch handles no properties, so each packet goes to the custom hook in the
			// order it arrived.
			foreach (DataContracts.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
                int version = packet.Version;
                PropertyId pid = (PropertyId)packet.PropertyId_Int;
				PropertyId propertyId = (PropertyId) packet.PropertyId_Int;

			    switch (propertyId)
				{
					default:
						break;
						}

				// Custom pre- or postprocessing
				OnCustomProcessUpdateNotification(packet);
			}
					}

		#endregion

        #region --------- Find Objects ---------

		//
        // Public Find Methods
        //

		public override IObject FindObject(int nOid)
		{
            // FindObject and the wrappers below share one shape: debug-only start log, delegate to
            // the Internal variant, log the outcome in finally, rethrow after logging.
            IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try
			{
                foundObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
			    Logger.DoLog("SecurityManager.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			finally
			{
                // The finally block also runs when the search throws, so the "did not find" line
                // is logged before the error propagates.
                if (foundObject != null)
				{
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}

            return foundObject;
		}

		/// <summary>
		/// Deep variant of FindObject; the search itself is in InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
			try
			{
                foundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
			Logger.DoLog("SecurityManager.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                if (foundObject != null)
				{
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}

            return foundObject;
        }

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before logging, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null) throw(new ArgumentNullException("dictServerObjects"));

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try
			{
			InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
			Logger.DoLog("SecurityManager.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count covers everything in the dictionary, including entries the caller put
				// there before this call.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Fails fast on a null list before delegating.
			if (childObjects == null) throw (new ArgumentNullException("childObjects"));

			try
			{
			InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
			Logger.DoLog("SecurityManager.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Searches by server object id through InternalFindServerObject, with the same logging as
		/// FindObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
            IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
                foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
			Logger.DoLog("SecurityManager.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                if (foundObject != null)
				{
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
				}
				else
				{
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}

            return foundObject;
		}

		/// <summary>
		/// Unlike the find wrappers, this logs the boolean result in every case.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
            bool isFound = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try
			{
                isFound = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
			Logger.DoLog("SecurityManager.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isFound, ToString());
			}

            return isFound;
		}

		#endregion

		/// <summary>
		/// Applies an undo by passing the first recorded property's value through OnCustomUndo and
		/// storing the returned value back on that property.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read, and the indexer requires the
			// operation to hold at least one.
			UndoProperty property = operation[0];
			PropertyId nPropertyId = property.Id;
			object value = property.Value;


			// No property-specific cases exist, so the custom hook alone decides the value.
			switch (nPropertyId)
			{
				default:
                {
                    break;
                }
			}
            
			// Custom pre- or postprocessing for undos
            value = OnCustomUndo(nPropertyId, value);
						
			property.Value = value;
		}

        /// <summary>
        /// Checks only this object's own OID, then searches sub-objects; unlike the deep variant,
        /// it does not walk the user or the lists directly.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
			{
            try
            {
            if (OID == nOid)
              {
                return this;
              }
            return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
			{
                Logger.DoLog("SecurityManager.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }

		/// <summary>
		/// Searches this object, then the user groups, the current user and the privileges, then
		/// the custom hook, and returns the first match.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try{

			IObject foundObject = null;

			//check this OID
			if (OID == nOid)
			{
				return this;
			}

			

		// Check in our lists first
			if (null != _fieldUserGroups)
			{
				// Each list is searched for contents before its own OID is compared, so a list
				// item with the same OID as the list wins.
				foundObject = _fieldUserGroups.InternalFindObjectDeep(nOid);
				if (null != foundObject)
				{
					return foundObject;
				}

				if (_fieldUserGroups.OID == nOid)
				{
					return _fieldUserGroups;
				}
			}

			// This search resolves and caches the current user as a side effect, if its OID is
			// loaded.
			if (null == _fieldCurrentUser && _fieldCurrentUserId.IsLoaded)
			{
				_fieldCurrentUser = ObjectInstanceHelper.GetOrCreateServerFromCoupler<User>(SessionInstance, _fieldCurrentUserId);
			}
			
			if (null != _fieldCurrentUser)
			{
				foundObject = _fieldCurrentUser.InternalFindObjectDeep(nOid);
				if (null != foundObject)
				{
					return foundObject;
				}

				if (_fieldCurrentUser.OID == nOid)
				{
					return _fieldCurrentUser;
				}
			}

			if (null != _fieldPrivileges)
			{
				foundObject = _fieldPrivileges.InternalFindObjectDeep(nOid);
				if (null != foundObject)
				{
					return foundObject;
				}

				if (_fieldPrivileges.OID == nOid)
				{
					return _fieldPrivileges;
				}
			}


			// Custom find operations
			foundObject = OnInternalFindObjectDeep(nOid);

			return foundObject;
		}
			catch (Exception ex)
					{
			Logger.DoLog("SecurityManager.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same order as the deep search, but it matches server object ids, and the current user is
		/// compared by the coupler's OID before any User is created.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try{

			IObject foundObject = null;

			//check this OID
			if (OID == nServerObjectId)
			{
				return this;
			}

			//check the list
			if (_fieldUserGroups != null)
			{
				foundObject = _fieldUserGroups.InternalFindServerObject(nServerObjectId);
				if (foundObject != null)
				{
					return foundObject;
				}
			}

			// Check object properties
			if (_fieldCurrentUserId.IsLoaded && (_fieldCurrentUserId.OID == nServerObjectId))
			{
				// The User is created only after its OID has matched, so searches that miss never
				// build it.
				if (null == _fieldCurrentUser)
				{
					_fieldCurrentUser = ObjectInstanceHelper.GetOrCreateServerFromCoupler<User>(SessionInstance, _fieldCurrentUserId);
				}
				
				Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldCurrentUser.ObjectType);
				return _fieldCurrentUser;
			}

			//check the list
			if (_fieldPrivileges != null)
			{
				foundObject = _fieldPrivileges.InternalFindServerObject(nServerObjectId);
				if (foundObject != null)
				{
					return foundObject;
				}
			}


			// Custom find operations
            foundObject = OnInternalFindServerObject(nServerObjectId);

			return foundObject;
		}
			catch (Exception ex)
					{
			Logger.DoLog("SecurityManager.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try{

			// Children are recorded one level below this object; for example, a call with level 0
			// adds the current user at level 1.
			nHierarchyLevel++;

			//check list
			if ((null != _fieldUserGroups) && !_fieldUserGroups.IsResourceObject)
			{
				_fieldUserGroups.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}

			//check object properties ourselves
			if (!bOnlyIncludeLoaded)
			{
				// When all objects are requested, the current user is resolved even if it was
				// never accessed; otherwise only an already cached user counts.
				if ((null == _fieldCurrentUser) && _fieldCurrentUserId.IsLoaded)
				{
					_fieldCurrentUser = ObjectInstanceHelper.GetOrCreateServerFromCoupler<User>(SessionInstance, _fieldCurrentUserId);
				}
			}
			
			if ((null != _fieldCurrentUser) && _fieldCurrentUser.IsServerObject)
			{
				// An object that is already present keeps its first level, but its own children
				// are still visited.
				if (!dictServerObjects.ContainsKey(_fieldCurrentUser))
				{
					dictServerObjects.Add(_fieldCurrentUser, nHierarchyLevel);
				}

				_fieldCurrentUser.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			//check the list
			if ((null != _fieldPrivileges) && !_fieldPrivileges.IsResourceObject)
			{
				_fieldPrivileges.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}



			// Custom find server objects
			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
			catch (Exception ex)
					{
			Logger.DoLog("SecurityManager.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Collects sub-objects from lists that are neither resource nor named lists, then calls
		/// the custom hook.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try{

			//check list
			if ((null != _fieldUserGroups) && !_fieldUserGroups.IsResourceObject && !_fieldUserGroups.IsNamedObject)
			{
				_fieldUserGroups.InternalGetChildSubObjects(childObjects);
			}
			//check list
			if ((null != _fieldPrivileges) && !_fieldPrivileges.IsResourceObject && !_fieldPrivileges.IsNamedObject)
			{
				_fieldPrivileges.InternalGetChildSubObjects(childObjects);
			}


			// Custom find sub objects
            OnInternalGetChildSubObjects(childObjects);
		}
			catch (Exception ex)
					{
			Logger.DoLog("SecurityManager.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same order as InternalFindObjectDeep. The current user is checked only if it is already
		/// cached, because this method never resolves it from the coupler.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try{

			//check this OID
			if (OID == nOid)
			{
				return true;
			}

			

			// Check in our lists first
			if (null != _fieldUserGroups)
			{
				if (_fieldUserGroups.InternalIsReferencedInHierarchy(nOid))
				{
					return true;
				}

				if (_fieldUserGroups.OID == nOid)
				{
					return true;
				}
			}

			if (null != _fieldCurrentUser)
			{
				if (_fieldCurrentUser.InternalIsReferencedInHierarchy(nOid))
				{
					return true;
				}

				if (_fieldCurrentUser.OID == nOid)
				{
					return true;
				}
			}

			if (null != _fieldPrivileges)
			{
				if (_fieldPrivileges.InternalIsReferencedInHierarchy(nOid))
				{
					return true;
				}

				if (_fieldPrivileges.OID == nOid)
				{
					return true;
				}
			}


			// Custom find operations
            return OnInternalIsReferencedInHierarchy(nOid);
		}
			catch (Exception ex)
					{
			Logger.DoLog("SecurityManager.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	};
};
