/*
 * Keeps a client-side proxy for one server object's identity: its name, folder, user text,
 * revision data, time stamps and its list of alternate names (aliases), mirrored from a remote
 * IIdentity service. Constructors and LoadData fill the fields from data contracts or
 * notifications and usually register the instance in the session's IdentityCache; Reload and
 * ProcessUpdateNotification later refresh them from the server or from pushed notifications.
 * Writing setters and the add and remove display name methods call the server first, inside a
 * TransactionScope, under the session lock and a retry loop, and only then change local state,
 * recording old values for rollback so IUndo.Undo can swap them back. Display names are addressed
 * by index: 0 is the identity's own name and folder, and n is the alias at list position n - 1.
 * The folder reference is resolved lazily from a stored folder id.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.ServiceModel;
	using System.Net.Sockets;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;

	[Serializable]
	public class Identity : ObjectBase, IObject, IProxy, IEquatable<Identity>, IUndo, System.Runtime.Serialization.IDeserializationCallback
	{
		#region Serialization implementation

		/// <summary>
		/// Runs after the whole object graph has been deserialized: it first attaches this instance
		/// to the session set aside for deserialization, and only then registers it in that
		/// session's IdentityCache keyed by OID_Long. With no such session the object stays
		/// uncached.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Cache the object.
			if (_session != null)
				_session.IdentityCache.Add(OID_Long, this);
		}

		#endregion

		#region Private Backing Fields

		/// <summary>
		/// Backing fields hold the last state known from the server; setters write them only after
		/// the server call returned without an exception.
		/// </summary>
		private string _fieldName = null;
		private string _fieldUserText = null;
		private string _fieldRevision = null;
		private RevisionState _fieldRevisionState;
		private int _fieldDefaultDisplayNameIndex;
		/// <summary>
		/// Folder id is kept apart from the Folder reference below; the reference may be null while
		/// the id is known, and UpdateFolderRef resolves it on demand. The id 0 makes
		/// UpdateFolderRef fall back to the root folder of FolderType.
		/// </summary>
		private long _fieldFolderId;
		private Folder _fieldFolder = null;

		/// <summary>
		/// Alternate names only, not the default name: display index n maps to _fieldListAlias[n -
		/// 1]. Read or written under LockObject; the instance is never replaced, only cleared and
		/// refilled.
		/// </summary>
		private readonly List<Alias> _fieldListAlias = new List<Alias>();

		/// <summary>
		/// Alias standing for the identity's own name (display index 0); GetAlias and
		/// GetAliasId_Long check it before the list.
		/// </summary>
		private Alias _fieldDefaultAlias = null;

		private DateTime _fieldLastUpdated;
		private DateTime _fieldObjectCreated;
		private double _fieldServerVersion;

		private bool _fieldIsObjectFolder;
		private ObjectServerType _fieldObjectServerType;
		private FolderType _fieldFolderType;

		private bool _fieldIsResourceObject;
		private bool _fieldIsReadOnly;

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		[Obsolete] // "This overload of the constructor should not be used.  We use it now only during serialization/deserialization!  It does not initialize related members to the _session.");
		public Identity()
		{
			// Gives the default alias a value so members that dereference _fieldDefaultAlias do
			// not meet null on an instance built this way.
			_fieldDefaultAlias = new Alias(this);
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="session"></param>
		/// <param name="data"></param>
		/// <param name="bAddToIdentityCache"></param>
		internal Identity(Session session, Contracts.Data.Architecture.Objects.Identity data, bool bAddToIdentityCache)
			: base(session)
		{
			Logger.DoLog("Identity(session, {0}, {1}) called.", data, bAddToIdentityCache);
			// A negative OID with an entry in the session's MapOids is swapped for the mapped
			// value; the assignment also changes the caller's data contract. Setting the OID must
			// come before LoadData, because LoadData passes the current OID_Long, not
			// data.OID_Long, to LoadOBData.
			if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			{
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			}
			SetOid(data.OID_Long);

			LoadData(data);

			// Callers pass false when the instance must not be registered in the IdentityCache.
			if (bAddToIdentityCache)
				session.IdentityCache.Add(OID_Long, this);
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		internal Identity(Session session, Folder folder)
			: base(session)
		{
			// Builds an identity that stands for a folder itself: the OID is the folder's own OID,
			// while the folder id is the folder's parent, so FullPath is the parent's path plus
			// the folder name. It is always added to the IdentityCache.
			Logger.DoLog("Identity(session, Folder:{0}) called.", folder);
			_fieldIsObjectFolder = true;
			_fieldObjectServerType = ObjectServerType.Folder;
			_fieldFolderType = folder.TypeOfFolder;
			_fieldName = folder.Name;
			_fieldDefaultDisplayNameIndex = 0;
			_fieldFolderId = folder.ParentId_Long;
			SetOid(folder.OID_Long);
			_fieldDefaultAlias = new Alias(this);

			// Only the object type and OID are known here, so a minimal base contract is built to
			// initialise the ObjectBase part.
			var data = new Contracts.Data.Architecture.BaseClasses.ObjectBase() {
                ObjectType_Int = (int)ObjectType.Folder,
                OID_Long = OID_Long
			};
			LoadOBData(data);

			_fieldIsResourceObject = false;
			_fieldIsReadOnly = false;

			session.IdentityCache.Add(OID_Long, this);
		}

		/// <summary>
		/// This constructor is not called publicly, it is used to create a new Identity for proxy internal purposes.
		/// </summary>
		/// <param name="session">The proxy's session.</param>
		/// <param name="createObjNotification">The NotificationCreateObject.</param>
		/// <param name="bLocalUpdate"></param>
		internal Identity(Session session, NotificationCreateObject createObjNotification, bool bLocalUpdate)
			: base(session)
		{
			Logger.DoLog("Identity(session, createObjNotification:{0}, bLocalUpdate:{1}) called.", createObjNotification, bLocalUpdate);
			_fieldIsObjectFolder = createObjNotification.ObjectType_Int == (int)ObjectType.Folder;
			_fieldObjectServerType = (ObjectServerType)createObjNotification.ObjectType_Int;
			_fieldFolderType = (FolderType)createObjNotification.FolderType_Int;
			_fieldUserText = createObjNotification.UserText;
			_fieldName = createObjNotification.AliasName;
			_fieldDefaultDisplayNameIndex = 0;
			_fieldLastUpdated = createObjNotification.LastUpdated;
			_fieldObjectCreated = createObjNotification.ObjectCreated;
			_fieldServerVersion = createObjNotification.ServerVersion;
			_fieldFolderId = createObjNotification.FolderID_Long;
			SetOid(createObjNotification.OID_Long);
			// The default alias is built from the same notification, so its id and name match the
			// values taken above.
			_fieldDefaultAlias = new Alias(session, createObjNotification);

			LoadData(createObjNotification);

			_fieldIsResourceObject = false;
			_fieldIsReadOnly = false;

			// A local update skips the cache registration; otherwise the new identity is cached
			// under its OID.
			if (!bLocalUpdate)
				session.IdentityCache.Add(OID_Long, this);
		}
		#endregion
		#region Overridden Operations
		/// <summary>
		/// Refetches the identity from the server under LockObject and overwrites the text,
		/// revision, name, index, time stamp and folder id fields and both alias lists. The
		/// folder-flag, server-type and folder-type fields are not refreshed here. The fetch goes
		/// through ReliableChannelHelper with the NoRetry channel call.
		/// </summary>
		public override void Reload()
		{
			lock (LockObject)
			{
				var data = ReliableChannelHelper.ExecuteDelegate(
					   SessionInstance,
					   SessionInstance,
					   SessionInstance.GetChannel().GetIdentityNoRetry_Long,
					   OID_Long);
				_fieldUserText = data.UserText;
				_fieldRevision = data.Revision;
				_fieldRevisionState = (RevisionState)data.RevisionState_Int;
				_fieldName = data.Name;
				_fieldDefaultDisplayNameIndex = data.DefaultDisplayNameIndex;
				_fieldLastUpdated = data.LastUpdated;
				_fieldObjectCreated = data.ObjectCreated;
				_fieldServerVersion = data.Version;
				_fieldFolderId = data.FolderId_Long;
				// A cached Folder that no longer matches the fetched folder id is dropped, so the
				// next Folder read resolves the new one through UpdateFolderRef; a matching one is
				// kept.
				if (_fieldFolder != null && _fieldFolder.OID_Long != _fieldFolderId)
					_fieldFolder = null;

				_fieldDefaultAlias = new Alias(SessionInstance, data.DefaultAlias);
				// Same negative-OID remapping as in the data constructor, applied here to this
				// instance's OID.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					SetOid(SessionInstance.MapOids[data.OID_Long]);
				}

				// The alias list is rebuilt wholesale, so local positions match the server's order
				// after reload.
				_fieldListAlias.Clear();
				foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias data1 in data.AliasList)
				{
					_fieldListAlias.Add(new Alias(SessionInstance, data1));
				}
				// Uses OID_Long after any remapping above, not data.OID_Long.
				var obj = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase()
				{
					ObjectType_Int = data.ObjectType_Int,
					OID_Long = OID_Long
				};
				LoadOBData(obj);

				_fieldIsResourceObject = data.IsResourceObject;
				_fieldIsReadOnly = data.IsReadOnly;
			}
		}


        /// <summary>
        /// Obsolete int overloads widen the id to long and forward; Convert.ToInt64 of an int never
        /// fails.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Returns null for every id; the identity has no children to search.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.  No need to update the search count.
			return null;
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override IObject FindServerObject(int nServerObjectId)
		{
            return FindServerObject(Convert.ToInt64(nServerObjectId));
		}

        public override IObject FindServerObject(long nServerObjectId)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.
			// we do not want to update the search count because this function never does any searching.
			return null;
		}
		/// <summary>
		/// Leaves dictServerObjects unchanged.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.  No need to update the search count.
		}
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.  No need to update the search count.
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override IObject FindObject(int nOid)
		{
            return FindObject(Convert.ToInt64(nOid));
		}
		public override IObject FindObject(long nOid)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.  No need to update the search count.
			return null;
		}
		#endregion
		/// <summary>
		/// Checks that T maps to the same ObjectServerType as this identity and throws otherwise;
		/// for a match it returns Object cast with "as", so the result is null when Object is null
		/// or not a T. Every exception is logged and rethrown unchanged.
		/// </summary>
		public T GetObject<T>() where T : NamedObjectBase
		{
            try
            {
                Type type = typeof(T);
                if (Globals.ToObjectServerType(type) != this._fieldObjectServerType)
                {
                    throw new Exception(string.Format("The type {0} does not match this Identity's type {1}.", type, this._fieldObjectServerType));
                }
                return (this.Object as T);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetObject<T>(): Got exception: " + e);                
                throw;
            }

		}
		/// <summary>
		/// Cuts a long path to fit. The folder part is cut to nMaxPath - 4 characters and followed
		/// by "\..\" (4 characters), so it stays within nMaxPath. For example, nMaxPath 10 on a 30
		/// character folder path keeps 6 characters plus "\..\". The result has a separator
		/// between the folder and the name, as FullPath has.
		/// </summary>
		public string GetTruncatedPath(int nMaxPath, int nMaxName)
		{
			// When nMaxPath + nMaxName is at least the full path length, FullPath is returned
			// untouched. Otherwise the folder and name parts are shortened separately, for example
			// nMaxName 5 on the name "ABCDEFGH" keeps "ABCDE".
			string strPath = FullPath;

			// If they are not the same then we must adjust
			if ((nMaxPath + nMaxName) < strPath.Length)
			{
				string strLeft = Folder.FullPath;
				string strRight = Name;

				if (nMaxPath < strLeft.Length)
				{
					strLeft = strLeft.Substring(0, nMaxPath - 4);
					strLeft += "\\..\\";
				}

				if (nMaxName < strRight.Length)
				{
					strRight = strRight.Substring(0, nMaxName);
				}

				// The separator is added only when the (possibly cut) folder part is non-empty and
				// does not already end in a backslash; a cut folder part always ends in one.
				strPath = strLeft.Length == 0 || strLeft.EndsWith("\\") ? strLeft + strRight : strLeft + "\\" + strRight;
			}

			return strPath;
		}
		/// <summary>
		/// Returns the full path of the display name at index, or the primary FullPath when index
		/// is at or past DisplayNameCount. For example, with two aliases DisplayNameCount is 3:
		/// index 2 returns _fieldListAlias[1].FullPath and index 5 returns FullPath.
		/// </summary>
		public string GetDisplayPath(int index)
		{
			// Folder identities with a positive OID ignore index; the folder's own FullPath wins,
			// and the stored name is the fallback when the folder cannot be found.
			if (this.IsObjectFolder && this.OID_Long > 0)
			{
				// We will always return the folders path for folders if it is available.
				//
				var folder = (Folder)this.Object;
				if (folder != null)
				{
					return folder.FullPath;
				}
				
				return this._fieldName;
			}


			if (index < this.DisplayNameCount)
			{
				if (index == 0)
				{
					return this.FullPath;
				}
				else
				{
					string aliasFullPath;
					lock (LockObject)
					{
						aliasFullPath = this._fieldListAlias[index-1].FullPath;
					}
					return aliasFullPath;
				}
			}
			else
			{
				return this.FullPath;
			}
		}
		/// <summary>
		/// Forwards the folder's OID to AddDisplayName_Long; exceptions are logged here too, so a
		/// failure inside AddDisplayName_Long is logged twice before it reaches the caller.
		/// </summary>
		public void AddDisplayName(string name, Folder folder)
		{
			try
			{
                this.AddDisplayName_Long(name, folder.OID_Long);
			}
			catch(Exception e)
			{
				Logger.DoLog("Identity:AddDisplayName(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long")]
        public void AddDisplayName(string name, int folder)
		{
			this.AddDisplayName_Long(name, Convert.ToInt64(folder));
		}
		/// <summary>
		/// Adds an alias on the server and then reloads the whole alias list from it. A null name
		/// is rejected before any server call; the ArgumentNullException is still logged by the
		/// outer catch.
		/// </summary>
		public void AddDisplayName_Long(string name, long folder)
		{
			try
			{
                if (name == null)
                    throw new ArgumentNullException("name");

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    // Retry pattern shared by the writing members: under the session lock, while
                    // nRetries is below the session's maximum, a dead service (outside
                    // initialisation) is only probed with ForceCheckAlive; otherwise the server
                    // call runs, the service is marked alive and the loop breaks. Communication
                    // and socket errors go to HandleCommunicationError, which also receives
                    // nRetries by reference. If the loop ends without a successful call, control
                    // still reaches ts.Commit.
                    int nRetries = 0;
                    lock (_session.LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                }
                                else
                                {                                    
                                    // The server is changed first; local state below is touched
                                    // only when this call returns without throwing.
                                    GetChannel().AddDisplayName_Long(this.OID_Long, name, folder);
                                    lock (LockObject)
                                    {
                                        // The list is refetched rather than extended locally, so
                                        // aliases carry server-assigned ids and the server's
                                        // order.
                                        List<Contracts.Data.Architecture.Objects.Alias> listAliases = GetChannel().get_AliasList_Long(this.OID_Long);
                                        this._fieldListAlias.Clear();
                                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias data in listAliases)
                                        {
                                            this._fieldListAlias.Add(new Alias(SessionInstance, data));
                                        }
                                    }

                                    // The alias list change is not recorded with
                                    // RollbackManager.Set, so the session is told to reload this
                                    // identity if the transaction is rolled back.
                                    SessionInstance.RequiresReloadOnRollback(this);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
                            }
                        }
                    }
                    ts.Commit();
                }                
			}
			catch(Exception e)
			{
				Logger.DoLog("Identity:AddDisplayName(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Asks the server whether newName is valid for this identity in folder. Both arguments are
		/// checked for null before any server call. Returns false when the retry loop ends without
		/// a successful call.
		/// </summary>
		public bool ValidateName(string newName, Folder folder)
		{
			bool bIsValid = false;
			if (newName == null)
				throw new ArgumentNullException("newName");
			if (folder == null)
				throw new ArgumentNullException("folder");
			try
			{
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock (_session.LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                }
                                else
                                {
                                    bIsValid = GetChannel().ValidateName_Long(this.OID_Long, newName, folder.OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
                            }
                        }
                    }
                    ts.Commit();
                }
			}
			catch(Exception e)
			{
				Logger.DoLog("Identity:ValidateName(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}

			return bIsValid;
		}
		/// <summary>
		/// Removes the alias on the server by its id, then from the local list. List.Remove drops
		/// the first element equal to alias and leaves the list unchanged when none matches.
		/// </summary>
		public void RemoveDisplayName(Alias alias, bool bDisplaySameAsAlias)
		{
			if (alias == null)
				throw new ArgumentNullException("alias");

			try
			{
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock (_session.LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                }
                                else
                                {
                                    GetChannel().RemoveDisplayNameByAliasId_Long(this.OID_Long, alias.OID_Long, bDisplaySameAsAlias);
                                    lock (LockObject)
                                    {
                                        this._fieldListAlias.Remove(alias);
                                    }
                                    SessionInstance.RequiresReloadOnRollback(this);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
                            }
                        }
                    }
                    ts.Commit();
                }
			}
			catch(Exception e)
			{
				Logger.DoLog("Identity:RemoveDisplayName(Alias alias, bool bDisplaySameAsAlias): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// index is a display index, so display index 1 removes _fieldListAlias[0]; the server
		/// receives the display index itself.
		/// </summary>
		public void RemoveDisplayName(int index, bool bDisplaySameAsAlias)
		{
			try
			{
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock (_session.LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                }
                                else
                                {
                                    // The local removal happens only after the server accepted the
                                    // removal, keeping local positions aligned with the server's.
                                    GetChannel().RemoveDisplayName_Long(this.OID_Long, index, bDisplaySameAsAlias);
                                    lock (this.LockObject)
                                    {
                                        this._fieldListAlias.RemoveAt(index - 1);
                                    }
                                    SessionInstance.RequiresReloadOnRollback(this);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
                            }
                        }
                    }
                    ts.Commit();
                }
			}
			catch(Exception e)
			{
				Logger.DoLog("Identity:RemoveDisplayName(int index, bool bDisplaySameAsAlias): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Same as the overload above but without the bDisplaySameAsAlias flag, calling the
		/// two-argument server operation.
		/// </summary>
		public void RemoveDisplayName(int index)
		{
			try
			{
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock (_session.LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                }
                                else
                                {
                                    GetChannel().RemoveDisplayName_Long(this.OID_Long, index);
                                    lock (LockObject)
                                    {
                                        this._fieldListAlias.RemoveAt(index - 1);
                                    }
                                    SessionInstance.RequiresReloadOnRollback(this);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
                            }
                        }
                    }
                    ts.Commit();
                }
			}
			catch(Exception e)
			{
				Logger.DoLog("Identity:RemoveDisplayName(int index): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Index 0 returns the stored name without taking LockObject; other indexes read
		/// _fieldListAlias[index - 1] under the lock.
		/// </summary>
		public string GetDisplayName(int index)
		{
			if (index == 0)
			{
				return this._fieldName;
			}
			else
			{
				lock (LockObject)
				{
					return this._fieldListAlias[index - 1].Name;
				}
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Alias GetAlias(int nOid)
		{
			return this.GetAlias(Convert.ToInt64(nOid));
		}
        /// <summary>
        /// Looks up an alias by its own OID: the default alias first, then the first list entry
        /// with that OID, or null when neither matches.
        /// </summary>
        public Alias GetAlias(long nOid)
		{
			lock (LockObject)
			{
				if (nOid == this._fieldDefaultAlias.OID_Long)
					return this._fieldDefaultAlias;

				return this._fieldListAlias.FirstOrDefault(alias => alias.OID_Long == nOid);
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public int GetAliasId(int index)
        {
            return (int)GetAliasId_Long(index);
        }

        /// <summary>
        /// Display index to alias id: 0 gives the default alias's OID, n gives the id of
        /// _fieldListAlias[n - 1].
        /// </summary>
        public long GetAliasId_Long(int index)
        {
            if (index == 0)
            {
                return this._fieldDefaultAlias.OID_Long;
            }
            else
            {
                lock (LockObject)
                {
                    return this._fieldListAlias[index - 1].OID_Long;
                }
            }
        }

		/// <summary>
		/// Index 0 returns the Folder property, which may resolve the folder through
		/// UpdateFolderRef; other indexes return the alias's folder.
		/// </summary>
		public Folder GetDisplayFolder(int index)
		{
			if (index == 0)
			{
				return this.Folder;
			}
			else
			{
				lock (LockObject)
				{
					return this._fieldListAlias[index - 1].Folder;
				}
			}
		}
		/// <summary>
		/// aliasIndex is a zero-based list position, not a display index; valid values are 0 to
		/// AliasCount - 1. AliasList is a shallow copy, so the Name change lands on the same Alias
		/// instance held in _fieldListAlias.
		/// </summary>
		public void SetAliasName(int aliasIndex, string newName)
		{
			if (aliasIndex >= this.AliasCount || aliasIndex < 0)
				throw new ArgumentOutOfRangeException("aliasIndex");
			this.AliasList[aliasIndex].Name = newName;
		}
		/// <summary>
		/// Valid display indexes are 0 to AliasCount; 0 goes through the Name setter and its server
		/// call, others through the alias at displayNameIndex - 1.
		/// </summary>
		public void PutDisplayName(int displayNameIndex, string newName)
		{
			if (displayNameIndex >= this.AliasCount + 1 || displayNameIndex < 0)
				throw new ArgumentOutOfRangeException("displayNameIndex");
			if (displayNameIndex == 0)
			{
				this.Name = newName;
			}
			else
			{
				this.AliasList[displayNameIndex - 1].Name = newName;
			}
		}
		/// <summary>
		/// Same index rules as PutDisplayName; 0 goes through the Folder setter, which also checks
		/// the folder type.
		/// </summary>
		public void MoveDisplayName(int displayNameIndex, Folder newFolder)
		{
			if (displayNameIndex >= this.AliasCount + 1 || displayNameIndex < 0)
				throw new ArgumentOutOfRangeException("displayNameIndex");
			if (displayNameIndex == 0)
			{
				this.Folder = newFolder;
			}
			else
			{
				this.AliasList[displayNameIndex - 1].Folder = newFolder;
			}
		}
		/// <summary>
		/// Name is set before Folder, both inside this scope; ts.Commit runs only if neither setter
		/// throws.
		/// </summary>
		public void ChangeNameAndFolder(string newName, Folder newFolder)
		{
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				Name = newName;
				Folder = newFolder;

				ts.Commit();
			}
		}
		public List<Alias> AliasList
		{
			get
			{
				// A new list is returned so callers can change it without touching internal state;
				// the Alias objects in it are shared.
				lock (LockObject)
				{
					// Return a shallow copy
					return new List<Alias>(this._fieldListAlias);
				}
			}
		}
		/// <summary>
		/// Temporary for backwards compatibility.  Used to get full path of identity
		/// </summary>
		public string TruncatedPath
		{
			get
			{
				// Limits the folder part and the name part to 40 characters each.
				return GetTruncatedPath(40, 40);
			}
		}
		/// <summary>
		/// Get full path to the identity
		/// </summary>
		public string FullPath
		{
			get
			{
				// The Folder read may trigger UpdateFolderRef. For folder "A\B" and name "X" the
				// result is "A\B\X"; with no folder or an empty folder path it is just the name.
				if (string.IsNullOrEmpty(this.Folder?.FullPath))
				{
					return this.Name;
				}
				return this.Folder.FullPath + "\\" + this.Name;
			}
		}

		/// <summary>
		/// Determine if this instance is just a folder or an actual object.
		/// Returns true if this instance is a folder.
		/// </summary>
		public bool IsObjectFolder
		{
			get
			{
				return this._fieldIsObjectFolder;
			}
		}

		/// <summary>
		/// Full type path to object ObjectServerType:FullPath
		/// E.g. Feeder:FolderType_Object\*\VarioLine\SIMU_FEEDER_8MM_21
		/// </summary>
		public string FullTypePath
		{
			get
			{
				// The marker keeps the type and name visible when no folder could be resolved.
				if (this.Folder == null)
				{
					return this.ObjectServerType + ":*NoFolderLoaded*\\" + this.Name;
				}
				
				//
				// Handle a FullPath == null version.  This can be caused by the Folder having been deleted.
				//
				if (string.IsNullOrEmpty(this.Folder.FullPath))
				{
					return this.ObjectServerType + ":" + Name;
				}
				
				return this.ObjectServerType + ":" + Folder.FullPath + "\\" + Name;
			}
		}
		/// <summary>
		/// Returns the object's server type equivalent of ObjectType
		/// </summary>
		public ObjectServerType ObjectServerType
		{
			get
			{
				return this._fieldObjectServerType;
			}
		}
		/// <summary>
		/// Returns the type of folder this object is contained in.
		/// </summary>
		public FolderType FolderType
		{
			get
			{
				return this._fieldFolderType;
			}
		}

		/// <summary>
		/// User text property.
		/// </summary>
		public string UserText
		{
			get
			{
				return _fieldUserText;
			}
			// Sends the new text to the server, then records the old value with the
			// RollbackManager before overwriting it, so a rollback or undo can restore it. Other
			// exceptions are logged and rethrown, leaving the retry loop and skipping ts.Commit.
			set
			{
			    using (TransactionScope ts = new TransactionScope(SessionInstance))
			    {
			        int nRetries = 0;
			        lock (_session.LockObject)
			        {
			            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                try
			                {
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
			                    }
			                    else
			                    {
			                        GetChannel().set_UserText_Long(OID_Long, value);
			                        // Must run before the assignment below; afterwards the old
			                        // value would be lost.
			                        SessionInstance.RollbackManager.Set(_fieldUserText, PropertyId.Identity_UserText, this);
			                        _fieldUserText = value;

			                        SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
			                catch (CommunicationException cx)
			                {
			                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
			                }
			                catch (SocketException sx)
			                {
			                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
			                }
			                catch (Exception e)
			                {
			                    Logger.DoLog("Identity: UserText: Got exception!", Logger.LogLevel.Error, e);
			                    throw;
			                }
			            }
			        }
			        ts.Commit();
			    }
			}
		}
		/// <summary>
		/// Revision property.
		/// </summary>
		public string Revision
		{
			get
			{
				return _fieldRevision;
			}
			// Same server-first, record-old-value-then-assign sequence as UserText, for the
			// revision string.
			set
			{
			    using (TransactionScope ts = new TransactionScope(SessionInstance))
			    {
			        int nRetries = 0;
			        lock (_session.LockObject)
			        {
			            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                try
			                {
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
			                    }
			                    else
			                    {
			                        GetChannel().set_Revision_Long(OID_Long, value);
			                        SessionInstance.RollbackManager.Set(_fieldRevision, PropertyId.Identity_Revision, this);
			                        _fieldRevision = value;

			                        SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
			                catch (CommunicationException cx)
			                {
			                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
			                }
			                catch (SocketException sx)
			                {
			                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
			                }
			                catch (Exception e)
			                {
			                    Logger.DoLog("Identity: Revision: Got exception!", Logger.LogLevel.Error, e);
			                    throw;
			                }
			            }
			        }
			        ts.Commit();
			    }
			}
		}
		/// <summary>
		/// RevisionState property.
		/// </summary>
		public RevisionState RevisionState
		{
			get
			{
				return _fieldRevisionState;
			}
			// Same sequence as UserText; the enum travels to the server as its int value, and the
			// old enum value is recorded for rollback.
			set
			{
			    using (TransactionScope ts = new TransactionScope(SessionInstance))
			    {
			        int nRetries = 0;
			        lock (_session.LockObject)
			        {
			            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                try
			                {
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
			                    }
			                    else
			                    {
			                        GetChannel().set_RevisionState_Int_Long(OID_Long, (int)value);
			                        SessionInstance.RollbackManager.Set(_fieldRevisionState, PropertyId.Identity_RevisionState, this);
			                        _fieldRevisionState = value;

			                        SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
			                catch (CommunicationException cx)
			                {
			                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
			                }
			                catch (SocketException sx)
			                {
			                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
			                }
			                catch (Exception e)
			                {
			                    Logger.DoLog("Identity: RevisionState: Got exception!", Logger.LogLevel.Error, e);
			                    throw;
			                }
			            }
			        }
			        ts.Commit();
			    }
			}
		}
		/// <summary>
		/// Name property.
		/// </summary>
		public string Name
		{
			get
			{
				return _fieldName;
			}
			set
			{
				// Setting the current name again returns before any server call; with a null
				// current name every set goes to the server.
				if (_fieldName != null && _fieldName.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (_session.LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								}
								else
								{
									GetChannel().set_Name_Long(OID_Long, value);
									SessionInstance.RollbackManager.Set(_fieldName, PropertyId.Identity_Name, this);
									this._fieldName = value;
									// The default alias is renamed as well, so index 0 reads the
									// same name through GetDisplayName and through the default
									// alias.
									this._fieldDefaultAlias.Rename(value);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException cx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
							}
							catch (SocketException sx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Identity: Name: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}
		/// <summary>
		/// Read-only
		/// Gets the number of alternate names.
		/// </summary>
		public int AliasCount
		{
			// Counts only alternate names; DisplayNameCount adds one for the default name.
			get
			{
				lock (LockObject)
				{
					return this._fieldListAlias.Count;
				}
			}
		}
		/// <summary>
		/// Read-only
		/// Gets the number of display names.  This is AliasCount + 1 (the base name).
		/// </summary>
		public int DisplayNameCount
		{
			get
			{
				return this.AliasCount + 1;
			}
		}

		/// <summary>
		/// DefaultDisplayNameIndex property.
		/// </summary>
		public int DefaultDisplayNameIndex
		{
			get
			{
				return this._fieldDefaultDisplayNameIndex;
			}
			// Writes the index without a local range check; the server call decides whether it is
			// accepted. The old index is recorded for rollback first.
			set
			{
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (_session.LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								}
								else
								{
									GetChannel().set_DefaultDisplayNameIndex_Long(OID_Long, value);
									SessionInstance.RollbackManager.Set(_fieldDefaultDisplayNameIndex, PropertyId.Identity_DefaultDisplayNameIndex, this);
									this._fieldDefaultDisplayNameIndex = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException cx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
							}
							catch (SocketException sx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Identity: DefaultDisplayNameIndex: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Folder property.
		/// </summary>
		public Folder Folder
		{
			// Reading resolves the folder lazily; the result can still be null when
			// UpdateFolderRef finds nothing.
			get
			{
				UpdateFolderRef();
				return _fieldFolder;
			}
		    set
		    {
		        // A value equal to the current folder, or null when no folder is cached, returns
		        // without a server call. The comparison uses the cached reference, not the stored
		        // folder id.
		        if (_fieldFolder != null && _fieldFolder.Equals(value) || _fieldFolder == null && value == null)
		        {
		            return;
		        }
		        else
		        {
		            // The target folder's type must map to this identity's ObjectServerType,
		            // checked before any server call.
		            if (Globals.ToObjectServerType(value.TypeOfFolder) != this.ObjectServerType)
                        throw new ArgumentException("The provided folder is of the wrong type.  The folder should be a " + this.ObjectServerType + " folder.");

		            using (TransactionScope ts = new TransactionScope(SessionInstance))
		            {
		                int nRetries = 0;
		                lock (_session.LockObject)
		                {
		                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
		                    {
		                        try
		                        {
		                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                            {
		                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
		                                // In this setter the probe branch marks the service alive
		                                // itself, so the next pass goes straight to the server
		                                // call; the success branch below does not set
		                                // IsServiceAlive.
		                                SessionInstance.IsServiceAlive = true;
		                            }
		                            else
		                            {
		                                // The backing value of Folder is Folder ID in the database.
		                                GetChannel().set_Folder_Long(OID_Long, value.OID_Long);
		                                // The previous Folder object, not its id, is recorded;
		                                // Undo derives the id again from it.
		                                SessionInstance.RollbackManager.Set(_fieldFolder, PropertyId.Identity_FolderId, this);
		                                _fieldFolderId = value.OID_Long;
		                                _fieldFolder = value;
		                                break;
		                            }
		                        }
		                        catch (CommunicationException cx)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, cx, SessionInstance);
		                        }
		                        catch (SocketException sx)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, sx, SessionInstance);
		                        }
		                        catch (Exception e)
		                        {
		                            Logger.DoLog("Identity: Folder: Got exception!", Logger.LogLevel.Error, e);
		                            throw;
		                        }
		                    }
		                }
		                ts.Commit();
		            }
		        }
		    }
		}

		/// <summary>
		/// Returns this object's parent object.
		/// </summary>
		public IObject ServerParent
		{
			get
			{
				// Resolved through the Object property each time, so it can be null with no
				// session.
				return this.Object;
			}
		}

		/// <summary>
		/// Returns true if this instance is a resource object.
		/// </summary>
		public bool IsResourceObject
		{
			get
			{
				return _fieldIsResourceObject;
			}
		}

		/// <summary>
		/// Returns true if this identity instance is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return _fieldIsReadOnly;
			}
		}

		/// <summary>
		/// Returns the time stamp at which the Identity was last updated.
		/// </summary>
		public DateTime LastUpdated
		{
			get
			{
				return _fieldLastUpdated;
			}
		}

		/// <summary>
		/// Returns the time stamp at which this Identity was first created.
		/// </summary>
		public DateTime ObjectCreated
		{
			get
			{
				return _fieldObjectCreated;
			}
		}

		/// <summary>
		/// For XBoard Download, this property returns the version for this object.
		/// </summary>
		public double Version
		{
			get
			{
				return _fieldServerVersion;
			}
		}

		/// <summary>
		/// Updates the time stamps for this object if it has older time stamps than the specified new values.
		/// </summary>
		/// <param name="lastUpdated"></param>
		/// <param name="objectCreated"></param>
		/// <param name="version"></param>
		internal void UpdateTimeStamps(DateTime lastUpdated, DateTime objectCreated, double version)
		{
			// Update the time stamps if they are older.
			if (lastUpdated > this._fieldLastUpdated)
				this._fieldLastUpdated = lastUpdated;
			if (objectCreated > this._fieldObjectCreated)
				this._fieldObjectCreated = objectCreated;
			if (version > this._fieldServerVersion)
				this._fieldServerVersion = version;
		}

		#region Overridden Operations

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep(Convert.ToInt64(nOid));
		}
		/// <summary>
		/// Returns null for every id; there is nothing below an identity to search.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.  No need to update the search count.
			return null;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
		}
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.
			// we do not want to update the search count because this function never does any searching.
			return null;
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.  No need to update the search count.
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.  No need to update the search count.
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject(Convert.ToInt64(nOid));
		}
		public override IObject InternalFindObject(long nOid)
		{
			// Identity doesn't exist in the hierarchy.  It has no children.  No need to update the search count.
			return null;
		}

		/// <summary>
		/// Intentionally left empty: identity fields are loaded by LoadData, and the base part
		/// through LoadOBData.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
		}

		#endregion

		#region Internal Operations

		/// <summary>
		/// Copies every field from a data contract but does not set the OID; the caller sets it
		/// first, because LoadOBData at the end receives the current OID_Long.
		/// </summary>
		internal void LoadData(Contracts.Data.Architecture.Objects.Identity data)
		{
			this._fieldIsObjectFolder = data.IsObjectFolder;
			this._fieldObjectServerType = (ObjectServerType)data.ObjectServerType_Int;
			this._fieldFolderType = (FolderType)data.FolderType_Int;
			this._fieldUserText = data.UserText;// strings are immutable.
			this._fieldRevision = data.Revision;// strings are immutable.
			this._fieldRevisionState = (RevisionState)data.RevisionState_Int;
			this._fieldName = data.Name; // strings are immutable.
			this._fieldDefaultDisplayNameIndex = data.DefaultDisplayNameIndex;
			this._fieldFolderId = data.FolderId_Long;

            // The list is cleared and refilled under LockObject, so readers never see a half-built
            // list.
            lock (LockObject)
            {
                this._fieldListAlias.Clear();
                foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias data1 in data.AliasList)
                {
                    this._fieldListAlias.Add(new Alias(_session, data1));
                }
            }
			this._fieldDefaultAlias = new Alias(_session, data.DefaultAlias);

			this._fieldIsResourceObject = data.IsResourceObject;
			this._fieldIsReadOnly = data.IsReadOnly;

			this._fieldLastUpdated = data.LastUpdated;
			this._fieldObjectCreated = data.ObjectCreated;
			this._fieldServerVersion = data.Version;

            var dataBase = new Contracts.Data.Architecture.BaseClasses.ObjectBase() 
            {
                ObjectType_Int = data.ObjectType_Int,
                OID_Long = OID_Long
            };
            LoadOBData(dataBase);
		}

		/// <summary>
		/// Applies a pushed server change by operation code; codes not listed leave the identity
		/// unchanged.
		/// </summary>
		internal void ProcessUpdateNotification(NotificationUpdateIdentity update)
		{
			switch (update.OperationType_Int)
			{
				case 0:     // Register
				case 18:     // NotfiyDetach: OLD SERVER -> New Report Context
					// A new alias is added only when its folder is already in the session's
					// FolderCache; otherwise the notification is ignored. AliasCount takes
					// LockObject again inside this lock, which works because C# locks are
					// re-entrant for the same thread.
					var folder = this.SessionInstance.FolderCache.GetFolder(update.FolderID_Long);
					if (folder != null)
					{
						lock (LockObject)
						{
							this._fieldListAlias.Add(new Alias(SessionInstance, this, update.AliasID_Long, this.AliasCount + 1, update.AliasName, folder));
						}
					}
					return;

				case 9:     // NotifyText
					{
						this._fieldUserText = update.UserText;
						this._fieldRevision = update.Revision;
						this._fieldRevisionState = (RevisionState)update.RevisionState_Int;
					}
					return;

				case 2:     // NotifyName
				case 3:     // NotifyFolder
					// For a non-default alias the matching list entry handles the update itself.
					if (update.IsDefault == false)
					{
						lock (LockObject)
						{
							bool bFound = false;
							foreach (Alias aliasInfo in this._fieldListAlias)
							{
								if (aliasInfo.OID_Long == update.AliasID_Long)
								{
									aliasInfo.ProcessUpdateNotification(update);
									bFound = true;
									break;
								}
							}
							// No list entry matched but the id is the default alias, so the
							// notification is switched to default handling below; this changes the
							// caller's notification object.
							if (!bFound && this._fieldDefaultAlias.OID_Long == update.AliasID_Long)
							{
								// Toggle it to true, in case the client doesn't know yet that this is the default alias.
								// It can sometimes happen that the ObjectBase is unregistered and we might miss this attribute change.
								update.IsDefault = true;
							}
						}
					}

					if (update.IsDefault == true)
					{
						// Only a name notification changes the stored name; a folder notification
						// changes only the folder.
						if (update.OperationType_Int == 2)     // NotifyName
						{
							this._fieldName = update.AliasName;
						}
						// When the folder is not cached, both the folder reference and the folder
						// id keep their old values.
						var newFolder = this.SessionInstance.FolderCache.GetFolder(update.FolderID_Long);
						if (newFolder != null)
						{
							// Update the Folder backing fields.
							// Never set the _folderId to something that we cannot follow up.  Only set it if the folder exists.
							this._fieldFolder = newFolder;
							this._fieldFolderId = newFolder.OID_Long;
						}
						this._fieldDefaultAlias.ProcessUpdateNotification(update);
					}


					return;

				case 1:     // Unregister - Attribute either removed or unregistered
					lock (LockObject)
					{
						// Returning right after Remove ends the enumeration at once, so the
						// foreach never continues over the changed list, which would throw
						// InvalidOperationException.
						foreach (Alias aliasInfo in this._fieldListAlias)
						{
							if (aliasInfo.OID_Long == update.AliasID_Long)
							{
								this._fieldListAlias.Remove(aliasInfo);
								return;
							}
						}
					}

					return;

				// An unknown alias id leaves the index unchanged. For example, an alias at list
				// position 2 gives display index 3.
				case 4:     // NotfiyIndex
					lock (LockObject)
					{
						foreach (Alias aliasInfo in this._fieldListAlias)
						{
							if (aliasInfo.OID_Long == update.AliasID_Long)
							{
								// This stores the display name index of the alias, its list
								// position plus one.
								this._fieldDefaultDisplayNameIndex = this._fieldListAlias.IndexOf(aliasInfo) + 1;
								return;
							}
						}
					}

					return;

				case 5:     // RegisterLock
				case 6:     // UnregisterLock
				case 7:     // OffLineWhere
				case 8:     // OnLineWhere
					return;

				// Unlike UpdateTimeStamps, these meta values are overwritten even when older than
				// the stored ones; text fields change only for an XML overwrite.
				case 19: // EXTRA NOTIFICATION: Update
					if (update.IsXmlOverwrite == true)
					{
						// Update the user text, revision and revision state
						this._fieldUserText = update.UserText;
						this._fieldRevision = update.Revision;
						this._fieldRevisionState = (RevisionState)update.RevisionState_Int;
					}

					// Update the meta-values
					this._fieldObjectCreated = update.ObjectCreated;
					this._fieldLastUpdated = update.LastUpdated;
					this._fieldServerVersion = update.ServerVersion;
					return;
			}
		}

		/// <summary>
		/// Changes this identity's OID and tells the default alias and every list alias about it,
		/// so they keep pointing at the same identity. Logging happens only when the value actually
		/// changed; the log text calls ToString, which may resolve the folder.
		/// </summary>
		internal void UpdateOidOfIdentity(long nOid)
		{
			long nOldOid = this.OID_Long;
			UpdateOid(nOid);
			if (this._fieldDefaultAlias != null)
				this._fieldDefaultAlias.UpdateIdentity(nOid);
			lock (LockObject)
			{
				foreach (Alias aliasInfo in this._fieldListAlias)
				{
					aliasInfo.UpdateIdentity(nOid);
				}
			}

			if (nOid != nOldOid)
				Logger.DoLog(string.Format("UpdateOidOfIdentity() updated current OID:{0} to new OID:{1}. Identity: {2}", nOldOid, nOid, this));
		}

		/// <summary>
		/// Only index 0 has an effect, and it sets the stored name alone: no server call, no
		/// rollback record and no change to the default alias.
		/// </summary>
		internal void UpdateAliasName(int aliasIndex, string strName)
		{
			if (aliasIndex == 0)
			{
				this._fieldName = strName;
			}
		}

		/// <summary>
		/// Only the id changes; a non-null cached folder stays and keeps being returned, because
		/// UpdateFolderRef returns early while one is set.
		/// </summary>
		internal void UpdateFolderId(long folderId)
		{
			this._fieldFolderId = folderId;
		}

		/// <summary>
		/// Makes sure that we have a current instance of the folder referenced inside this Identity instance.
		/// </summary>
		internal void UpdateFolderRef()
		{
			// The folder was not set to null -> return!
			if (this._fieldFolder != null)
				return;

			// The session went away -> return!
			if (this._session == null)
				return;

			// Unlike the root-folder fallbacks below, this branch also stores the root folder's
			// id.
			if (this._fieldFolderId == 0) // If the id wasn't set, use the root folder.
			{
				this._fieldFolder = SessionInstance.GetRootFolder(this.FolderType);
				this._fieldFolderId = this._fieldFolder.OID_Long;
				return;
			}

			// If the identity's object type is a Folder we may need to look in the deleted objects cache.
			if (this.ObjectType == ObjectType.Folder)
			{
				// A folder whose parent was deleted may only be found among deleted folder
				// identities, so that is searched before the FolderCache.
				this._fieldFolder = this.SessionInstance.GetDeletedFolderIdentityForNotification(this._fieldFolderId, false);
			}

			// Get the folder from the Folder Cache.
			if (this._fieldFolder == null)
				this._fieldFolder = this.SessionInstance.FolderCache.GetFolder(this._fieldFolderId, this._session.IsServiceAlive);

			// If the Folder could not be found in the Folder cache use the folder type.
			if (this._fieldFolder == null)
			{
				Logger.DoLog(Logger.LogLevel.Warn, "Identity.UpdateFolderRef(): Could not get Folder from Session. ObjectType '{0}', Name: '{1}', Folder Id: '{2}'", this.ObjectType, this.Name, this._fieldFolderId);
				// Fallback chain: the root folder of FolderType when it is set, otherwise the root
				// of the folder type whose int value is the server type's plus 1000. Neither
				// fallback updates _fieldFolderId, and when both are skipped the folder stays null
				// and the next read tries again.
				if (this.FolderType != FolderType.Null && (int)this.FolderType != 0)
				{
					this._fieldFolder = SessionInstance.GetRootFolder(this.FolderType);
					return;
				}
				
				//
				// inherit the folder type from the object type.
				//
				if ((int)this._fieldObjectServerType != 0)
				{
					this._fieldFolder = SessionInstance.GetRootFolder((FolderType)((int)this._fieldObjectServerType + 1000));
				}
			}
		}

		/// <summary>
		/// Reading Folder resolves it through UpdateFolderRef, and the folder type is taken from
		/// that folder rather than from _fieldFolderType. The contract carries no alias list or
		/// time stamps.
		/// </summary>
		internal Contracts.Data.Architecture.Objects.Identity ToDataContract()
		{
			var identity = new Contracts.Data.Architecture.Objects.Identity()
			{
				FolderId_Long = this.Folder.OID_Long,
				FolderType_Int = (int)this.Folder.FolderType,
				FullPath = this.FullPath,
				FullTypePath = this.FullTypePath,
				IsDetached = this.IsDetached,
				IsObjectFolder = this.IsObjectFolder,
				IsReadOnly = this.IsReadOnly,
				IsResourceObject = this.IsResourceObject,
				IsSystemObject = this.IsSystemObject,
				Name = this.Name,
				OID_Long = this.OID_Long,
				ObjectServerType_Int = (int)this.ObjectServerType,
				ObjectType_Int = (int)this.ObjectType,
				ObjectTypeName = this.ObjectTypeName,
				Revision = this.Revision,
				RevisionState_Int = (int)this.RevisionState,
				UserText = this.UserText
			};
			return identity;
		}

		#endregion
		#region Private Operations
		/// <summary>
		/// The IIdentity channel is requested from SessionManager on every call, not cached in this
		/// instance.
		/// </summary>
		private IIdentity GetChannel()
		{
			return SessionManager.GetChannel<IIdentity>("IIdentity", SessionInstance);
		}
		#endregion
		#region IProxy Members
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		public IObject Object
		{
			// Picks the source by OID: positive ids up to the ObjectCache's highest resource id,
			// or below 952, are resource objects looked up by id; folder identities come from the
			// FolderCache; anything else from the session's object lookup. Zero and negative ids
			// skip the resource branch.
			get
			{
				if (this._session != null)
				{
					if (this.OID_Long > 0 && (this.OID_Long <= this._session.ObjectCache.HighestResourceId
						 || this.OID_Long < 952))   // When SMT retures Identity instances with ID = 950 or 1, we handle it like a resource object.
					{
						return this.SessionInstance.GetResourceObject(this.ObjectServerType, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)this.OID_Long);
					}
					if (this.IsObjectFolder == true)
					{
						return this.SessionInstance.FolderCache.GetFolder(this.OID_Long);
					}
					return this.SessionInstance.GetObject(this);
				}
				return null;
			}
		}

		#region IObject Members

		/// <summary>
		/// The explicit int-based IObject members answer as the overridden ones do: nothing found,
		/// nothing referenced.
		/// </summary>
		IObject IObject.FindObject(int nOid)
		{
			return null;
		}

		IObject IObject.FindObjectDeep(int nOid)
		{
			return null;
		}

		IObject IObject.FindServerObject(int nServerObjectId)
		{
			return null;
		}

		bool IObject.IsReferencedInHierarchy(int nOid)
		{
			return false;
		}

		#endregion

		#region Undo Interface

		/// <summary>
		/// Swaps the current value with the recorded one and writes the replaced value back into
		/// the undo property, so applying the same operation again reverses the undo. Only the
		/// first property of the operation is used; other property ids leave fields unchanged.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty property = operation[0];
			PropertyId propId = property.Id;
			object val = property.Value;
			switch (propId)
			{
				case PropertyId.Identity_Name:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + this._fieldName + "] Orig Value = [" + val + "].", "Undo");
					string strName = this._fieldName;
					this._fieldName = (string)val;
					val = strName;
                    break;
				case PropertyId.Identity_UserText:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + this._fieldUserText + "] Orig Value = [" + val + "].", "Undo");
					string strUserText = this._fieldUserText;
					this._fieldUserText = (string)val;
					val = strUserText;
					break;
				case PropertyId.Identity_Revision:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + this._fieldRevision + "] Orig Value = [" + val + "].", "Undo");
					string strRevision = this._fieldRevision;
					this._fieldRevision = (string)val;
					val = strRevision;
					break;
				case PropertyId.Identity_RevisionState:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + this._fieldRevisionState.ToString() + "] Orig Value = [" + val + "].", "Undo");
					object revisionState = this._fieldRevisionState;
					this._fieldRevisionState = (RevisionState)val;
					val = revisionState;
					break;
				case PropertyId.Identity_DefaultDisplayNameIndex:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + this._fieldDefaultDisplayNameIndex.ToString() + "] Orig Value = [" + val + "].", "Undo");
					object defaultDisplayNameIndex = this._fieldDefaultDisplayNameIndex;
					this._fieldDefaultDisplayNameIndex = (int)val;
					val = defaultDisplayNameIndex;
					break;
				case PropertyId.Identity_FolderId:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + this._fieldFolder?.ToString() + "] Orig Value = [" + val + "].", "Undo");
					object folder = this._fieldFolder;
					this._fieldFolder = (Folder)val;
					// The folder id is derived from the restored folder; a null folder gives id 0,
					// which makes the next Folder read pick the root folder of FolderType.
					this._fieldFolderId = (this._fieldFolder != null) ? this._fieldFolder.OID_Long : 0;
					val = folder;
					break;
			}
			property.Value = val;
		}
		#endregion

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Only exact Identity instances compare equal; subclasses and other types do not.
			if (obj.GetType() != typeof(Identity))
				return false;

			return Equals((Identity)obj);
		}

		public bool Equals(Identity other)
		{
			if ((object)other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Two distinct instances are equal when they carry the same OID_Long.
			return other.OID_Long == this.OID_Long;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static bool operator ==(Identity left, Identity right)
		{
			// object.Equals handles null on either side, so two nulls are equal and one null is
			// not; otherwise it calls Equals(object) above.
			return Equals(left, right);
		}

		public static bool operator !=(Identity left, Identity right)
		{
			return !Equals(left, right);
		}

		public override string ToString()
		{
			// Reads FullTypePath, which may resolve the folder; with no session the adapter host
			// part is empty.
			return this.FullTypePath + "[" + OID_Long.ToString() + "] on adapter " + SessionInstance?.AdapterHostName;
		}

		public override bool IsNamedObject => true;
	}
}
