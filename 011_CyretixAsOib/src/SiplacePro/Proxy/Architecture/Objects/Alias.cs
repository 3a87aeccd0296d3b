using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	[Serializable]
	public sealed class Alias : ObjectBase, IObject, IProxy, IUndo
	{
		#region Members

		private string _fieldName = null;
		private int _folder = -1;
		private ObjectServerType _fieldObjectServerType;
		private int _fieldIndex = -1;
		private int _fieldIdentity = -1;
		private bool _fieldIsResourceObject = false;
		private bool _fieldIsReadOnly = false;
		#endregion

		#region Constructor / Destructor

		//! \brief Constructor.
		//! \details
		//!  Use <see cref="IIdentity.Create">Identity.Create()</see> to create an instance of this type.
		//! \param session
		//!  the session
		//! \param identity
		//!  the alias identity
		//! \param oid
		//!  the OID for the new alias instance.
		//! \param index
		//!  the index for the new alias instance.
		//! \param strName
		//!  the name for the new alias.
		//! \param folder
		//!  the folder for the new alias.
		public Alias(Session session, Identity identity, int oid, int index, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
			: base(session)
		{
			// SetOid runs before the base data is built, because data.OID is read from OID.
			SetOid(oid);
			_fieldObjectServerType = identity.ObjectServerType;
			_fieldName = strName;
			_fieldIndex = index;

			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
			data.ObjectType_Int = (int)identity.ObjectType;
			data.OID = OID;
			LoadOBData(data);

			_fieldIdentity = identity.OID;
			_folder = folder.OID;
			_fieldIsResourceObject = false;
			_fieldIsReadOnly = false;
			// Registers the new alias in the session cache under its OID.
			SessionInstance.ObjectCache.AddAliasNewlyCreated(OID, this);
		}

		//! \brief Constructor - used when an alias is saved to the backend (bind values)
		//! \details
		//!  Use <see cref="IIdentity.Create">Identity.Create()</see> to create an instance of this type.
		//! \param identity
		//!  the identity of the object.
		//! \param strName
		//!  the name for the new alias.
		//! \param folder
		//!  the folder for the new alias.
		public Alias(Identity identity, string strName, Folder folder)
			: base(identity.SessionInstance)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias data;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Creates the alias on the server inside a transaction. If the call throws, the
				// scope is disposed without Commit and LoadData is never reached.
				data = ReliableChannelHelper.ExecuteDelegate<Contracts.Data.Architecture.Objects.Alias, int?, string, int?>(this, SessionInstance, GetChannel().Create, identity.OID, strName, folder.OID);

				scope.Commit();  // All went well, so commit
			}
			LoadData(data);
		}

		//! \brief Constructor for Alias.
		//! \param identity
		//!  the identity of the associated Alias.
		internal Alias(Identity identity)
			: base(identity.SessionInstance)
		{
			// A placeholder alias with no server object: OID -1, index 0, folder -1. With folder
			// -1, FullPath falls back to the bare name whenever the folder cache returns null.
			SetOid(-1);
			_fieldObjectServerType = identity.ObjectServerType;
			_fieldName = identity.Name;
			_fieldIndex = 0;

			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
			data.ObjectType_Int = (int)identity.ObjectType;
			data.OID = OID;
			LoadOBData(data);

			_fieldIdentity = identity.OID;
			_fieldIsResourceObject = false;
			_fieldIsReadOnly = false;
			_folder = -1;
		}

		//! \brief Constructor for Alias.
		//! \param session
		//!  the session.
		//! \param data
		//!  CreateIdentity object containing the identity data.
		internal Alias(Session session, Contracts.Data.Architecture.Objects.Alias data)
			: base(session)
		{
			LoadData(data);
		}

		//! \brief Constructor for Alias.
		//! \details
		//!  This type is called when data are received via notifications.
		//! \param session
		//!  the session.
		//! \param createObjNotification
		//!  Notification object containing the identity create data.
		internal Alias(Session session, NotificationCreateObject createObjNotification)
			: base(session)
		{
			_fieldObjectServerType = (ObjectServerType)createObjNotification.ObjectType_Int;
			_fieldName = createObjNotification.AliasName;
			_fieldIndex = 0;
			// Base-class data comes from the notification. The notification's OID is then stored
			// as the identity id below.
			LoadData(createObjNotification);
			_fieldIdentity = createObjNotification.OID;
			_folder = createObjNotification.FolderID;
			_fieldIsResourceObject = false;
			_fieldIsReadOnly = false;
			SessionInstance.ObjectCache.AddAliasNewlyCreated(OID, this);
		}

		/// <summary>
		/// Deliberately empty: an alias has user data but no properties of its own to take from
		/// base data.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Do nothing because the Alias object has userdata but not own properties...
		}

		private void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias data)
		{
			// SetOid must run first so that baseData.OID below carries the loaded OID.
			SetOid(data.OID);
			_fieldObjectServerType = (ObjectServerType)data.ObjectServerType_Int;
			this._fieldName = data.Name;
			this._fieldIndex = data.Index;

			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase baseData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
			baseData.ObjectType_Int = data.ObjectType_Int;
			baseData.OID = OID;
			LoadOBData(baseData);

			_fieldIdentity = data.Identity;
			_folder = data.FolderId;
			_fieldIsResourceObject = data.IsResourceObject;
			_fieldIsReadOnly = data.IsReadOnly;
			// Runs on every load, so each constructor that loads data registers the alias in the
			// object cache.
			SessionInstance.ObjectCache.AddAliasNewlyCreated(OID, this);
		}
		#endregion

		#region Properties

		//! \brief Indicates whether this instance is detached from the associated Identity.
		public bool IsDetached
		{
			// Always false: an alias is never detached from its identity.
			get { return (false); }
		}

		//! \brief Indicates whether this instance exists as part of a resource or resource collection.
		public bool IsResourceObject
		{
			get { return (_fieldIsResourceObject); }
		}

		//! \brief Indicates whether this instance is written to a resource or resource collection as being read-only.
		public bool IsReadOnly
		{
			get { return (_fieldIsReadOnly); }
		}

		//! \brief Specifies the server object type of the associated object.
		//! \details
		//!  The metadata type and the server object type are identical for all alias objects.
		//!  Its value corresponds to the metadata type of the referenced plug-in object.\n
		//!  For more information see document \ref page_ServerObjectsExposedTypeSystem "Exposed Type System of Server Objects".
		public ObjectServerType ObjectServerType
		{
			get { return (_fieldObjectServerType); }
		}

		//! \brief Specifies the name for the associated alias.
		public string Name
		{
			get
			{
				return (_fieldName);
			}
			set
			{
				// Setting the current name again is a no-op: no server call, no rollback entry, no
				// transaction.
				if (_fieldName.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int failures = 0;
					// Each attempt either calls the server or, while the service is flagged dead
					// outside initialization, probes it. Both ForceCheckAlive and
					// HandleCommunicationError take the counter by ref, and the loop stops once it
					// reaches MaxNumberOfRetryAttempts.
					while (failures < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failures);
							}
							else
							{
								// The server call comes first so that a failed call leaves the
								// local name and the rollback stack untouched. The old name is
								// recorded before the field is overwritten so that undo can
								// restore it.
								GetChannel().set_Name2(_fieldIdentity, OID, value);
								RollbackManager.Set(_fieldName, PropertyId.Alias_Name, this);
								_fieldName = value;

								// Update Identity
								Identity.UpdateAliasName(Index, value);
								// A successful call marks the service as alive again, so later
								// setters skip the alive check.
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref failures, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref failures, exception, SessionInstance);
						}
						catch (System.Exception exception)
						{
							// Errors that are not communication errors are not retried. Rethrowing
							// leaves the using block without Commit, so the transaction scope is
							// disposed uncommitted.
							Logger.DoLog("Alias:string Name: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
							throw;
						}
					}

					scope.Commit();  // SetName went well, so commit
				}
			}
		}

		//! \brief Returns the index of the assoicated alias.
		//! \details
		//!  The index is an id of the alias that is unique under an identity. The first createed alias has the index 0.
		public int Index
		{
			get { return (_fieldIndex); }
		}

		//! \brief Specifies the folder for the associated alias.
		public Folder Folder
		{
			get
			{
				// Resolved through the folder cache on every read, so the result can be null when
				// the stored folder id is not cached.
				return (this.SessionInstance.FolderCache.GetFolder(_folder));
			}
			set
			{
				// Folders are compared by OID, so assigning another Folder instance with the same
				// OID does nothing.
				if (_folder.Equals(value.OID))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int failures = 0;
					while (failures < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failures);
							}
							else
							{
								// Same order as the Name setter: server first, then the rollback
								// record, then the local field. Unlike Name, no identity update is
								// needed here.
								GetChannel().set_Folder2(_fieldIdentity, OID, value.OID);
								RollbackManager.Set(_folder, PropertyId.Alias_Folder, this);
								_folder = value.OID;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref failures, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref failures, exception, SessionInstance);
						}
						catch (System.Exception exception)
						{
							Logger.DoLog("Alias: Folder: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
							throw;
						}
					}

					scope.Commit();  // SetFolder went well, so commit
				}
			}
		}

		//! \brief Specifies the identity of the associated alias.
		public Identity Identity
		{
			// Resolved through the identity cache on each read rather than stored as a reference.
			get { return (this.SessionInstance.IdentityCache.GetIdentity(_fieldIdentity, false)); }
		}

		//! \brief Returns the full path of the alias, i.e. the folder path concatenated with the alias name.
		public string FullPath
		{
			get
			{
				// An empty folder path yields just the name, avoiding a leading backslash.
				// Example: folder "A\B" and name "x" give "A\B\x".
				Folder folder = this.Folder;
				if (folder != null)
				{
					if(string.IsNullOrEmpty(folder.FullPath))
					{
						return (this.Name);
					}
					else
						return (this.Folder.FullPath + @"\" + this.Name);
				}
				else
				{
					// With no cached folder, a warning is logged and the bare name is returned
					// instead of failing.
					Logger.DoLog(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "Alias.FullPath getter, could not get Folder with FolderId {0}, now only retuning Name!!!",_folder);
					return (this.Name);
				}
			}
		}

		//! \brief Returns the full type path of the alias, i.e. the <see cref="ObjectServerType" /> followed by a colon and the <see cref="FullPath" />.
		public string FullTypePath
		{
			// Example: type T, folder "A", name "x" gives "T:A\x".
			get { return (_fieldObjectServerType + @":" + this.FullPath); }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Applies a server-side change locally. No server call is made and no rollback entry is
		/// recorded, so notifications cannot be undone.
		/// </summary>
		internal void ProcessUpdateNotification(NotificationUpdateIdentity update)
		{
			switch (update.OperationType_Int)
			{
				case (int)IdentityOperationType.Alias_Name:
					this._fieldName = update.AliasName;
					break;
				case (int)IdentityOperationType.Alias_Folder:
					// A folder id that is not in the folder cache leaves the current folder
					// unchanged. Other operation types are ignored.
					Folder folder = this.SessionInstance.FolderCache.GetFolder(update.FolderID);
					if (folder != null)
					{
						this._folder = folder.OID;
					}
					break;
				default:
					break;
			}
		}

		#endregion

		#region IObject Members

		//! \brief Reloads the associated object from the server.
		//! \details
		//!  Refreshes the properties of the associated object synchronously with the data on the server
		//!  to reflect the state to the associated server object.
		public override void Reload()
		{
			// Intentionally empty; an alias keeps no server state that needs reloading.
			return;  // No RELOAD for alias object necessary
		}

		//! \brief Find an object recursivly within all hierarchy objects.
		//! \details
		//!  The method processes all hierarchical objects like collections or panel depends on the next level object interface.
		//! \param nOid
		//!  the searched object id.
		//! \return The requested object or null if not found.
		public override IObject FindObject(int nOid)
		{
			IObject iObjResult = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Alias[{1}]:FindObject({0})", nOid, this.OID);
			}
			try
			{
				iObjResult = InternalFindObject(nOid);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("Alias:FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// Runs even when the lookup threw, and then logs "did not find". Unlike the start
				// message, these logs are not gated on IsDebugEnabled.
				if (iObjResult != null)
				{
					Logger.DoLog("Alias[{2}].FindObject({0}) found object type: {1}", nOid, iObjResult.GetType().Name, this.OID);
				}
				else
				{
					Logger.DoLog("Alias[{1}].FindObject({0}) did not find Object", nOid, this.OID);
				}
			}
			return (iObjResult);
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bRes = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Alias[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
			}

			try
			{
				bRes = InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("Alias:IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("Alias[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRes, OID);
			}
			return bRes;
		}

		//! \brief Find an object recursivly within all hierarchy objects even if the object isnt loaded yet.
		//! \details
		//!  The method processes all hierarchical objects like collections or panel depends on the next level object interface.\n
		//!  Unexisting objects are loaded on demand from server as required to go ahead (down) in the hierarchical order.
		//! \param nOid
		//!  the searched object id.
		//! \return The requested object or null if not found.
		public override IObject FindObjectDeep(int nOid)
		{
			IObject iObjResult = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Alias[{1}]:FindObjectDeep({0})", nOid, this.OID);
			}
			try
			{
				iObjResult = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("Alias:FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (iObjResult != null)
				{
					Logger.DoLog("Alias[{2}].FindObjectDeep({0}) found object type: {1}", nOid, iObjResult.GetType().Name, this.OID);
				}
				else
				{
					Logger.DoLog("Alias[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
				}
			}
			return iObjResult;
		}
		//! \brief Returns all <see cref="ServerObjectBase">ServerObjectBase</see> derived childs.
		//! \param bOnlyIncludeLoaded
		//!  true: Get only the ServerObjectBase derived childs, that are already loaded. \n
		//!  false: Ensure the correct loading of the whole hierarchie. \n
		//!  On the first call the value should be false.
		//! \param nHierarchyLevel
		//!  Hierarchy Level of the child, if on the first Level, the child has the Hierarchy Level of the parent + 1, starting by 0. 
		//! \param dictServerObjects
		//!  Reference to the Dictionary with the child objects.
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try block so that the finally log, which reads Count, never sees
			// a null dictionary.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Alias[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("Alias:GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// Count covers the whole dictionary, including entries added by callers before
				// this call, not only this alias's contribution.
				Logger.DoLog("Alias[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}


		//! \brief Returns all childs that are derived from <see cref="IObject">IObject</see> except <see cref="ServerObjectBase">ServerObjectBase</see> derived childs..
		//! \param childObjects
		//!  Reference to the List with the child objects.
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("Alias:GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}

		//! \brief Find the references Server Object.
		//! \details
		//!  Server Objects are identical under one identity!
		//! \param nServerObjectId
		//!  References Server Object Id.
		//! \return The request Server Object or null if not found
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject iObjResult = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Alias[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
			}
			try
			{
				iObjResult = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("Alias:FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (iObjResult != null)
				{
					Logger.DoLog("Alias[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, iObjResult.GetType().Name, this.OID);
				}
				else
				{
					Logger.DoLog("Alias[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
				}
			}
			return iObjResult;
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Changes the local name only, with no server call and no rollback entry.
		/// </summary>
		internal void Rename(string p)
		{
			_fieldName = p;
		}
		private IAlias GetChannel()
		{
			// A channel is fetched from the session manager on every call instead of being cached
			// on the instance.
			return SessionManager.GetChannel<IAlias>("IAlias", SessionInstance);
		}

		/// <summary>
		/// Rebinds the alias to another identity id locally only.
		/// </summary>
		internal void UpdateIdentity(int nOid)
		{
			this._fieldIdentity = nOid;
		}

		#endregion

		#region IUndo Members

		//! \brief Called for every operation in the operation stack from end on.
		//! \param operation
		//!  UndoOperation object containing UndoProperties that will be called in a reverse way
		//!  (from end on) of the operation UndoProperty -list
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is applied. The undo changes local fields
			// only and makes no server call.
			UndoProperty undoProperty = operation[0];
#pragma warning disable 219
			// Store for logging and break reason
			object oldValue = undoProperty.Value;
			PropertyId propertyId = undoProperty.Id;

			// Update internal property
			switch (propertyId)
			{
				// The current and stored values are swapped. After undo, the UndoProperty holds
				// the value that was replaced, so running the same operation again reapplies it.
				// Example: name "B", stored "A" gives name "A", stored "B".
				case PropertyId.Alias_Name:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldName + "] Orig Value = [" + oldValue + "].", "Undo");
					object tempName = _fieldName;
					_fieldName = (string)oldValue;
					oldValue = tempName;
					break;
				case PropertyId.Alias_Folder:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + _folder + "] Orig Value = [" + oldValue + "].", "Undo");
					object tempFolder = _folder;
					_folder = (int)oldValue;
					oldValue = tempFolder;
					break;
			}

			// Writes the swapped value back. For any other PropertyId the stored value is
			// unchanged.
			undoProperty.Value = oldValue;
#pragma warning restore 219
		}
		#endregion

		#region IProxy Members

		//! \brief Resolves the internal proxy object.
		//! \return The service proxy object.
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Object Members

		//! \brief Get a short description of this object.
		//! \return A short description string.
		public override string ToString()
		{
			// Example: type T, path "A\x", OID 5 gives "T:A\x[5]".
			return _fieldObjectServerType + ":" + FullPath + "[" + OID + "]";
		}
		#endregion

		/// <summary>
		/// An alias has no children, so each lookup matches only its own OID and otherwise returns
		/// null.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			if (OID == nOid)
			{
				return (this);
			}
			return (null);
		}

		public override IObject InternalFindObjectDeep(int nOid)
		{
			if (OID == nOid)
			{
				return (this);
			}
			return (null);
		}

		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			if (OID == nServerObjectId)
			{
				return (this);
			}
			return (null);
		}

		/// <summary>
		/// Adds nothing, so aliases never appear as hierarchy children.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Don't display Alias Objects in Hierarchy.
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			// Don't display Alias Objects in Hierarchy.
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}

				return (false);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("Alias:InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
	}
}
