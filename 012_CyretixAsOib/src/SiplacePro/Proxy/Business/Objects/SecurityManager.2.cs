using System;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public partial class SecurityManager : IProxy
	{
		#region Properties

		/// <summary>
		/// Accesses a list of existing SIPLACE Pro user groups.
		/// </summary>
		[Documentation("Accesses a list of existing SIPLACE Pro user groups.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("UserGroup", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.UserGroupCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<UserGroup> UserGroups
		{
			get { return _fieldUserGroups; }
		}

		/// <summary>
		/// The user who is currently logged in to the system.
		/// </summary>
		[Documentation("The user who is currently logged in to the system.  The system runs under the privileges granted to the group that the user belongs to.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		public User CurrentUser
		{
			get
			{
				// Returns the cached instance; LoadData clears it whenever the OID is reloaded.
				if (_fieldCurrentUser != null)
				{
					return _fieldCurrentUser;
				}

				// Stays null while the coupler holds no loaded OID, for example when no user is
				// logged on.
				if (_fieldCurrentUserId.IsLoaded)
				{
					_fieldCurrentUser = ObjectInstanceHelper.GetOrCreateServerFromCoupler<User>(SessionInstance, _fieldCurrentUserId);
				}

				return _fieldCurrentUser;
			}
		}

		/// <summary>
		/// Lists existing privileges based on SIPLACE Pro user groups.
		/// </summary>
		[Documentation("Lists existing privileges, which grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, etc.) based on SIPLACE Pro user groups.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Privilege", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrivilegeCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<Privilege> Privileges
		{
			get { return _fieldPrivileges; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Logs the given user on to the system.
		/// </summary>
		public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
		{
			// Any exception, including one from the reload after logon, is logged here and then
			// rethrown.
			try
			{
				bool returnValue = false;
				bool channelReturn = false;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					var retryAttempts = 0;
					// When the retries run out, channelReturn keeps its value of false, so the
					// method reports a failed logon rather than throwing.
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
								channelReturn = GetChannel().LogonUser(bstrUserID, bstrPassword, bJustCheckPassword);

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
					}

					returnValue = channelReturn;
					transaction.Commit();
				}

				// Runs after the transaction commits; it reloads this object and passes the
				// channel result through unchanged.
				returnValue = OnLogonUserBusinessRuleCheck(returnValue, bstrUserID, bstrPassword, bJustCheckPassword);
				return returnValue;
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.LogonUser(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Creates a new user group.
		/// </summary>
		public UserGroup CreateUserGroup(string bstrParams)
		{
			try
			{
				UserGroup returnValue = null;
				global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup channelReturn = null;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					var retryAttempts = 0;
					// When the retries run out, channelReturn stays null and the method returns
					// null.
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
								channelReturn = GetChannel().CreateUserGroup(bstrParams);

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
					}

					// Reloads inside the transaction, before the group is wrapped, so the group
					// list already holds the new entry when the instance is looked up.
					Reload();

					// A null result from the service skips the wrapping and yields null.
					if (channelReturn != null)
					{
						returnValue = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup, UserGroup>(
							SessionInstance, channelReturn, this, true);
					}

					transaction.Commit();
				}

				returnValue = OnCreateUserGroupBusinessRuleCheck(returnValue, bstrParams);
				return returnValue;
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.CreateUserGroup(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Checks whether the given privilege is granted to the current user.
		/// </summary>
		public bool IsPrivilegeGranted(PrivilegeType nPrivilege, AccessRights nAccess, Folder spFolder)
		{
			try
			{
				// A null folder is passed to the service as a null OID.
				long? folderOid = spFolder != null ? spFolder.OID_Long : (long?)null;
				bool returnValue = false;

				var retryAttempts = 0;
				// When the retries run out, the method returns false, which a caller cannot tell
				// apart from a denied privilege.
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
							returnValue = GetChannel().IsPrivilegeGranted_Int_Long((int)nPrivilege, (int)nAccess, folderOid);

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
				}

				return returnValue;
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.IsPrivilegeGranted_Int(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Checks whether the given privilege is granted to the given user.
		/// </summary>
		public bool IsPrivilegeGrantedForUser(PrivilegeType nPrivilege, AccessRights nAccess, Folder spFolder, string bstrUserID, string bstrPassword)
		{
			try
			{
				// A null folder is passed to the service as a null OID.
				long? folderOid = spFolder != null ? spFolder.OID_Long : (long?)null;
				bool returnValue = false;

				var retryAttempts = 0;
				// When the retries run out, the method returns false, the same as a denied
				// privilege.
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
							returnValue = GetChannel().IsPrivilegeGrantedForUser_Int_Long((int)nPrivilege, (int)nAccess, folderOid, bstrUserID, bstrPassword);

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
				}

				return returnValue;
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.IsPrivilegeGrantedForUser_Int(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion

		#region GetChannel

		/// <summary>
		/// Goes through SessionManager on every call rather than caching the channel in this
		/// object.
		/// </summary>
		private ISecurityManager GetChannel()
		{
			// Get a channel proxy it it isn't already available
			return SessionManager.GetChannel<ISecurityManager>("ISecurityManager", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Update

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id is read but not used; all handling is left to the custom hook.
			int nOwnerAssociation = notificationCreate.AID_Int;

			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet is passed on to the custom hook one at a time, in the order received.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int nNotificationVersion = updatePacket.Version;
				PropertyId id = (PropertyId)updatePacket.PropertyId_Int;
				OnCustomProcessUpdateNotification(updatePacket);
			}
		}
		#endregion

		#region FindObject

		/// <inheritdoc />
		/// <summary>
		/// Looks for the object with the given identifier on the surface of the object hierarchy. Contained objects will be searched on the first level.
		/// </summary>
		/// <param name="nOid">The OID of the object to search for.</param>
		/// <returns>The object with the given OID or NULL, if no such object could be found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening an int to a long keeps the value, so the long overload does the search.
			return FindObject((long)nOid);
		}

		/// <inheritdoc />
		/// <summary>
		/// Looks for the object with the given identifier on the surface of the object hierarchy. Contained objects will be searched on the first level.
		/// </summary>
		/// <param name="nOid">The OID of the object to search for.</param>
		/// <returns>The object with the given OID or NULL, if no such object could be found.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject returnValue = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Runs in finally, so the outcome is logged even when the search throws; an
				// exception is logged as not found.
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}

			return returnValue;
		}

		/// <inheritdoc />
		/// <summary>
		/// Looks for the object with the given identifier when going deeper into the object hierarchy. Contained objects will be searched to any level.
		/// </summary>
		/// <param name="nOid">The OID of the object to search for.</param>
		/// <returns>The object with the given OID or NULL, if no such object could be found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <inheritdoc />
		/// <summary>
		/// Looks for the object with the given identifier when going deeper into the object hierarchy. Contained objects will be searched to any level.
		/// </summary>
		/// <param name="nOid">The OID of the object to search for.</param>
		/// <returns>The object with the given OID or NULL, if no such object could be found.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject returnValue = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}

			return returnValue;
		}

		#endregion

		#region GetChildServerObjects

		/// <summary>
		/// See base class.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The check comes before the try, so a null argument is not logged as a search
			// failure.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// In finally, the count covers the objects collected before any exception was
				// thrown.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
		#endregion

		#region GetChildSubObjects
		/// <inheritdoc />
		/// <summary>
		/// See base class.
		/// </summary>
		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			// A null list is rejected before the internal scan starts.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region FindServerObject
		/// <inheritdoc />
		/// <summary>
		/// Looks for the given server object going deep in the object hierarchy.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <inheritdoc />
		/// <summary>
		/// Looks for the given server object going deep in the object hierarchy.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject returnValue = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());

			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}

			return returnValue;
		}
		#endregion

		#region IsReferencedInHierarchy

		/// <inheritdoc />
		/// <summary>
		/// Looks if object with given OID is referenced anywhere in the hierarchy.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <inheritdoc />
		/// <summary>
		/// Looks if object with given OID is referenced anywhere in the hierarchy.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bReturnValue = false;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

			try
			{
				bReturnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, ToString());
			}

			return bReturnValue;
		}

		#endregion
		#region IUndo
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is undone; the custom hook may replace the
			// old value before it is written back.
			UndoProperty item = operation[0];

			PropertyId id = item.Id;
			object oldValue = item.Value;

			oldValue = OnCustomUndo(id, oldValue);

			item.Value = oldValue;
		}
		#endregion

		#region Internal methods

		/// <summary>
		/// Internal worker method for looking for any object in the hierarchy on "flat" search.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Internal worker method for looking for any object in the hierarchy on "flat" search.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Is this me?
				if (OID_Long == nOid)
					return this;

				// Let subobject find it themselves
				return InternalFindSubObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Internal worker method for looking for any object in the hierarchy of the same DLL.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal worker method for looking for any object in the hierarchy of the same DLL.
		/// </summary>			
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject returnObject = null;

				// Is this me?
				if (OID_Long == nOid)
					return this;


				// Let my members see if they can find it given
				// I mustn't have the object myself

				if (_fieldUserGroups != null)
				{
					// Is this the containment instance itself?
					if (_fieldUserGroups.OID_Long == nOid)
					{
						return _fieldUserGroups;
					}

					returnObject = ((InternalIObject)_fieldUserGroups).InternalFindObjectDeep(nOid);

					if (returnObject != null)
					{
						return returnObject;
					}
				}

				// A deep search resolves the current user from its OID if needed, so a user that
				// has not yet been loaded can still be found.
				if (_fieldCurrentUser == null && _fieldCurrentUserId.IsLoaded)
				{
					_fieldCurrentUser = ObjectInstanceHelper.GetOrCreateServerFromCoupler<User>(SessionInstance, _fieldCurrentUserId);
				}

				if (_fieldCurrentUser != null)
				{
					// Is this the containment instance itself?
					if (_fieldCurrentUser.OID_Long == nOid)
					{
						// Matches the current user itself before its subtree is searched.
						return _fieldCurrentUser;
					}

					returnObject = ((InternalIObject)_fieldCurrentUser).InternalFindObjectDeep(nOid);

					if (returnObject != null)
					{
						return returnObject;
					}
				}

				if (_fieldPrivileges != null)
				{
					// Is this the containment instance itself?
					if (_fieldPrivileges.OID_Long == nOid)
					{
						return _fieldPrivileges;
					}

					returnObject = ((InternalIObject)_fieldPrivileges).InternalFindObjectDeep(nOid);

					if (returnObject != null)
					{
						return returnObject;
					}
				}

				// The custom hook is asked only after all three members have failed to match.
				returnObject = OnInternalFindObjectDeep(nOid);

				return returnObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Internal worker method for looking for any server object in 
		/// the hierarchy of the same DLL.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal worker method for looking for any server object in 
		/// the hierarchy of the same DLL.
		/// </summary>			
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject returnObject = null;

				// Is this me?

				if (OID_Long == nServerObjectId)
				{
					return this;
				}


				// Let my members see if they can find it given

				if (_fieldUserGroups != null)
				{
					returnObject = ((InternalIObject)_fieldUserGroups).InternalFindServerObject(nServerObjectId);

					if (returnObject != null)
					{
						return returnObject;
					}
				}

				// Matches on the coupler OID, so a hit does not need the User instance to be
				// resolved first.
				if (_fieldCurrentUserId.IsLoaded &&
					_fieldCurrentUserId.OID == nServerObjectId)
				{
					if (_fieldCurrentUser == null)
					{
						_fieldCurrentUser =
							ObjectInstanceHelper.GetOrCreateServerFromCoupler<User>(
								SessionInstance, _fieldCurrentUserId);
					}
					// _fieldCurrentUser is expected to be non-null here after the call above; the
					// log line dereferences it.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldCurrentUser.ObjectType);
					return _fieldCurrentUser;
				}

				if (_fieldPrivileges != null)
				{
					returnObject = ((InternalIObject)_fieldPrivileges).InternalFindServerObject(nServerObjectId);

					if (returnObject != null)
					{
						return returnObject;
					}
				}

				returnObject = OnInternalFindServerObject(nServerObjectId);

				return returnObject;

			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


		/// <summary>
		/// Internal method for Cyretix.As.Oib.Proxy.BaseObject.GetChildServerObjects.
		/// </summary>
		/// <remarks>The method is used to recursively search throughout the
		/// whole object branch in order to gather all ServerObjects referenced anywhere in it. 
		/// Please note, that if a ServerObject is found, the search will NOT go deeper in its
		/// corresponding object branch. Hence, no Dependencies to objects belonging to another 
		/// ServerObject are possible on deeper levels. However, arrays of pointers may contain
		/// lateral links to other ServerObjects. In this case, the ServerObjects will be collected
		/// as well, but the search won't go deeper anyway.
		/// The result gathered will be used in the GetChildServerObjects method, whose help
		/// is pleaded for further details.
		/// </remarks>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Members are recorded one level below this object.
				++nHierarchyLevel;

				// Resource-object lists are skipped; they hold no server objects to collect.
				if (_fieldUserGroups != null && !_fieldUserGroups.IsResourceObject)
				{
					((InternalIObject)_fieldUserGroups).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// When only loaded objects are wanted, an unresolved current user is neither
				// created nor included.
				if (!bOnlyIncludeLoaded && _fieldCurrentUser == null && _fieldCurrentUserId.IsLoaded)
				{
					_fieldCurrentUser = ObjectInstanceHelper.GetOrCreateServerFromCoupler<User>(SessionInstance, _fieldCurrentUserId);
				}

				if (_fieldCurrentUser != null && _fieldCurrentUser.IsServerObject)
				{
					// An object that is already present keeps the first hierarchy level recorded
					// for it.
					if (!dictServerObjects.ContainsKey(_fieldCurrentUser))
					{
						dictServerObjects.Add(_fieldCurrentUser, nHierarchyLevel);
					}

					// Handover to ServerObject
					((InternalIObject)_fieldCurrentUser).InternalGetChildServerObjects(
						   bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldPrivileges != null && !_fieldPrivileges.IsResourceObject)
				{
					((InternalIObject)_fieldPrivileges).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Internal method for Cyretix.As.Oib.Proxy.BaseObject.GetChildBaseObjects.
		/// </summary>
		/// <remarks>
		/// The method scans all contained arrays and single objects and adds pointers to all
		/// children from the same DLL. This method may then be used after cloning to recursively
		/// connect the children. Please note, that the childObjects collection has to be filled even if
		/// this is object is a ServerObject and its children have to get in the corrsponding collection.
		/// </remarks>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			try
			{
				// Named or resource lists are not collected as sub-objects.
				if (_fieldUserGroups != null && !_fieldUserGroups.IsResourceObject &&
						 !_fieldUserGroups.IsNamedObject)
				{
					((InternalIObject)_fieldUserGroups).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldPrivileges != null && !_fieldPrivileges.IsResourceObject &&
						 !_fieldPrivileges.IsNamedObject)
				{
					((InternalIObject)_fieldPrivileges).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);

			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Internal worker method for looking for any object in the hierarchy of the same DLL.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Internal worker method for looking for any object in the hierarchy of the same DLL.
		/// </summary>			
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Is this me?
				if (OID_Long == nOid)
					return true;

				if (_fieldUserGroups != null)
				{
					// Is this the containment instance itself?
					if (_fieldUserGroups.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldUserGroups).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				// Uses only the cached user; the check does not resolve a user from its OID the
				// way the deep search does.
				if (_fieldCurrentUser != null)
				{
					// Is this the containment instance itself?
					if (_fieldCurrentUser.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldCurrentUser).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldPrivileges != null)
				{
					// Is this the containment instance itself?
					if (_fieldPrivileges.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldPrivileges).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				// The custom hook gives the final answer when no member refers to the OID.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("SecurityManager.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion
	}
}
