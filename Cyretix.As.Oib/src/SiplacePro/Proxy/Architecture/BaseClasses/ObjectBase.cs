/*
 * Provides the common base for proxy objects that belong to a Session. Each object keeps its OID,
 * its immediate parent and its owning named (server) object, both as live references and as OIDs
 * plus a parent type name. The references are not serialized, so after deserialization
 * ServerObjectOwner, Parent and SetParentsAfterDeserialization rebuild them from the session's
 * ObjectCache. Incoming property values are applied only when their version is higher than the one
 * stored per PropertyId. A ManualResetEvent lets callers of WaitForLoadedEvent block until
 * IsLoaded is set true, which signals and then discards the event. Identity, Alias and resource
 * objects keep neither the version table nor the event, and finalization is suppressed whenever no
 * event remains.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
	/// <summary>
	/// Equality compares the current OID_Long, while the hash code comes from the first OID ever
	/// passed to SetOid, so a later OID change leaves the hash code unchanged.
	/// </summary>
	[Serializable]
	public abstract class ObjectBase : IDisposable, InternalIObject, IObject, IProperty
	{
		/// <summary>
		/// Dictionary of versions for multi-threaded operations
		/// The dictionary only contains complex properties and for them it takes not much memory, also the properties are only filled if the object is not resourceobject because for them it does not matter if a property has been updated
		/// </summary>
		private Dictionary<PropertyId, int> _dictVersionNumbers;

		/// <summary>
		/// Cached runtime type used by the indexer and the Identity/Alias checks; it is not
		/// serialized, so SetSessionInstance sets it again after deserialization.
		/// </summary>
		[NonSerialized]
		private Type _type;

		/// <summary>
		/// A marker to determine if the object has been made persistent or not
		/// Never make it as a attribute "non serializable" because during undo - redo scenario, the object is
		/// serialized and deserialized to continue the current session, if it is marked as "don't serialize" then
		/// the attribute value is changed after the deserializaion
		/// </summary>
		public bool Persistable { get; private set; } = true;

		/// <summary>
		/// Replaced through SetParent(parent, aid), which then calls OnUpdatedAssociation.
		/// </summary>
		protected AssociationId _aid;
		/// <summary>
		/// Volatile so a thread reading IsLoaded sees the latest write without taking a lock.
		/// </summary>
		private volatile bool _isLoaded = false;
		/// <summary>
		/// Taken from the session so that every object of one session locks the same monitor in
		/// LoadData, LoadOBData, UpdateOid and SetSessionInstance; LockObject creates a private
		/// object when no session exists.
		/// </summary>
		private object _lockObject;
		/// <summary>
		/// Serialized OID of the owning named object, used to find the owner again in the
		/// ObjectCache; 0 means no owner.
		/// </summary>
		private long _serverObjectOid;
		/// <summary>
		/// Serialized OID of the immediate parent; a named object stores its own OID here, which
		/// Parent reports as having no parent.
		/// </summary>
		private long _parentObjectOid;
		/// <summary>
		/// The parent's full type name and category, kept so SetParentsAfterDeserialization can
		/// choose the right cache lookup for resource objects.
		/// </summary>
		private string _parentTypeName;
		private Globals.TypeOfObject _parentTypeOfObject;
		/// <summary>
		/// First OID given to SetOid, and the source of GetHashCode; null until SetOid runs.
		/// </summary>
		private long? _originalOid;

		/// <summary>
		/// Cache of the owner, resolved lazily in ServerObjectOwner when null.
		/// </summary>
		[NonSerialized()]
		private NamedObjectBase _parentServerObject = null; // Parent que es un objeto serv

		[NonSerialized()]
		private IObject _iobjParent = null; // Parent que es un objeto serv o no serv generico

		[NonSerialized]
		protected Session _session;

		/// <summary>
		/// Created unsignaled; WaitForLoadedEvent blocks on it. Setting IsLoaded to true signals,
		/// closes and nulls it, and a null event means there is nothing to wait for.
		/// </summary>
		[NonSerialized]
		private System.Threading.ManualResetEvent _loadedEvent = null;

		/// <summary>
		/// Takes the ambient Session.CurrentSession, which may be null; LockObject then supplies a
		/// lock later.
		/// </summary>
		protected ObjectBase()
		{
			_type = GetType();
			_session = Session.CurrentSession;
			if (_session != null)
			{
				_lockObject = _session.LockObject;
			}

			// IsResourceObject still has its default false here, because only this class can set
			// it, so only the type test decides. Resource objects lose the table and the event
			// later, in LoadOBData or SetSessionInstance.
			if (_type != typeof(Identity) && _type != typeof(Alias) && !IsResourceObject)
			{
				_dictVersionNumbers = new Dictionary<PropertyId, int>();
				_loadedEvent = new System.Threading.ManualResetEvent(false);
			}
		}

		/// <summary>
		/// A null session is logged with a stack trace, but construction still completes.
		/// </summary>
		protected ObjectBase(Session session)
		{
			_type = GetType();
			_session = session;

			if (_type != typeof(Identity) && _type != typeof(Alias) && !IsResourceObject)
			{
				_dictVersionNumbers = new Dictionary<PropertyId, int>();
				_loadedEvent = new System.Threading.ManualResetEvent(false);
			}

			if (_session == null)
			{
				// The try/catch keeps a failure while building the stack trace or logging from
				// aborting the constructor.
				try
				{
					StackTrace stackTrace = new StackTrace(true);
					string strException = string.Format("ObjectBase(session == null) called. StackTrace: {0}", stackTrace);
					Logger.DoLog(Logger.LogLevel.Error, strException);
				}
				catch (Exception ex)
				{
					Logger.DoLog(Logger.LogLevel.Warn, "ObjectBase(session == null ? {0}) got exception: {1}", _session == null, ex);
				}
			}
			else
			{
				_lockObject = _session.LockObject;
			}
		}

		/// <summary>
		/// Builds a sub-object from a create notification: the type and association come from
		/// integer fields, the OID goes through SetOid so the hash code is fixed, and both the
		/// resource and the system flags are cleared.
		/// </summary>
		protected ObjectBase(Session session, NotificationCreateSubObject createSubObject)
			: this(session)
		{
			ObjectType = (ObjectType)createSubObject.ObjectType_Int;
			_aid = (AssociationId)createSubObject.AID_Int;
			SetOid(createSubObject.OID_Long);
			Remodeled = createSubObject.Remodeled;
			IsResourceObject = IsSystemObject = false;
		}

		/// <summary>
		/// The finalizer only closes the load event; the load methods and SetSessionInstance
		/// suppress finalization once no event remains.
		/// </summary>
		~ObjectBase()
		{
			Dispose(false);
		}

		/// <summary>
		/// A missing session is logged as an error, but null is still returned.
		/// </summary>
		public Session SessionInstance
		{
			get
			{
				if (_session == null)
				{
					Logger.DoLog("Session Instance not initialized for object type [" + ObjectTypeName + "] with OID [" + OID_Long + "].", Logger.LogLevel.Error);
				}
				return _session;
			}
		}

		/// <summary>
		/// The server object owner is always a Server Object. The Parent object might be the ServerObject parent or a NonServerObject parent.
		/// </summary>
		public ObjectBase ServerObjectOwner
		{
			// A named object owns itself. Otherwise the cached owner is used; if it is missing it
			// is looked up by _serverObjectOid, and if that fails the Parent chain is walked to
			// the first NamedObjectBase. With no session and no cached owner, the result is null.
			get
			{
				if (this is NamedObjectBase)
				{
					return this;
				}
				else if (_parentServerObject == null && _session != null)
				{
					// Este campo no está inicializado en el primer acceso, tmb cuando deserializamos
					// Al acceder a un dato, realizamos un búsqueda profunda del objeto de servidor al que pertenece este objeto.
					_parentServerObject = _session.ObjectCache.GetObject(_serverObjectOid, false) as NamedObjectBase;
					if (_parentServerObject == null)
					{
						// Si en este punto aún es null, intentamos una búsqueda profunda (está en un nivel no cargado aún)
						IObject iobj = this;
						// Example: for A whose parent is B (not named) whose parent is N (named),
						// the first pass moves to B, the second finds N and stops, and N is stored
						// as the owner.
						while (true)
						{
							if (iobj.Parent is NamedObjectBase)
							{
								iobj = iobj.Parent;
								break;
							}
							// The chain ended without a named ancestor, so nothing is cached and
							// null is returned.
							if (iobj.Parent == null)
							{
								return null;
							}
							iobj = iobj.Parent;
						}

						// Assigning through the setter also copies the owner's OID into
						// _serverObjectOid.
						ServerObjectOwner = (NamedObjectBase)iobj;
					}
				}
				return _parentServerObject;
			}
			// A non-null value that is not a NamedObjectBase is ignored and leaves the current
			// owner unchanged.
			private set
			{
				if (value == null)
				{
					_parentServerObject = null;
					_serverObjectOid = 0L;
				}
				else
				{
					NamedObjectBase namedParent = value as NamedObjectBase;

					if (namedParent != null)
					{
						_parentServerObject = namedParent;
						_serverObjectOid = namedParent.OID_Long;
					}
				}
			}
		}

		public AssociationId AssociationId
		{
			get
			{
				return _aid;
			}
		}

		public bool IsSystemObject { get; private set; }

		public bool IsDeleted { get; private set; }

		/// <summary>
		/// Reads and writes public properties of the runtime type by name through reflection; an
		/// unknown or unreadable name returns null, and a set to an unknown or read-only name does
		/// nothing.
		/// </summary>
		public object this[string strPropertyName]
		{
			get
			{
				PropertyInfo pInfo = _type.GetProperty(strPropertyName);
				if (pInfo != null && pInfo.CanRead)
				{
					return pInfo.GetValue(this, null);
				}
				else
				{
					return null;
				}
			}
			set
			{
				PropertyInfo pInfo = _type.GetProperty(strPropertyName);
				if (pInfo != null && pInfo.CanWrite)
				{
					pInfo.SetValue(this, value, null);
				}
			}
		}

		public string ObjectTypeName
		{
			get { return GetType().Name; }
		}

		[Browsable(false)]
		public bool IsReadOnly
		{
			get { return IsSystemObject || IsResourceObject; }
		}

		public ObjectType ObjectType { get; private set; }

		[Obsolete("Please use the new OID_Long property instead.")]
		public Int32 OID
		{
			get
			{
				// In the default unchecked context this keeps only the low 32 bits of OID_Long.
				return (Int32)OID_Long;
			}
		}

		public Int64 OID_Long { get; private set; }

		public bool IsResourceObject { get; private set; }

		/// <summary>
		/// The parent is resolved lazily from the cache by _parentObjectOid; without a session it
		/// stays null.
		/// </summary>
		public IObject Parent
		{
			get
			{
				if (_iobjParent == null && _parentObjectOid != 0) // Parent que es un objeto serv o no serv generico
				{
					// Esto aplica solo en cliente, para que al deserializar el session este aun vacio
					_iobjParent = _session?.ObjectCache.GetObjectIncludingCollections(_parentObjectOid);
				}

				// Null is returned when the stored parent OID is this object's own OID, as
				// SetParent stores for named objects, or when the parent compares equal to this
				// object by OID.
				if (_parentObjectOid == OID_Long || Equals(_iobjParent))
				{
					return null;
				}

				return _iobjParent;
			}
		}

		public IObject ServerParent
		{
			get { return ServerObjectOwner; }
		}

		[Obsolete("Please use the new ServerParentOID_Long property instead.")]
		public Int32 ServerParentOID
		{
			get
			{
				return (Int32)ServerParentOID_Long;
			}
		}

		/// <summary>
		/// Reads the stored owner OID without resolving the owner; a named object reports its own
		/// OID.
		/// </summary>
		public Int64 ServerParentOID_Long
		{
			get
			{
				if (IsNamedObject)
				{
					return OID_Long;
				}
				return _serverObjectOid;
			}
		}

		public NamedObjectBase ServerParentNamed
		{
			get { return ServerObjectOwner as NamedObjectBase; }
		}

		/// <summary>
		/// True when the Parent chain ends without reaching a NamedObjectBase; a named object is
		/// never detached.
		/// </summary>
		[Browsable(false)]
		public bool IsDetached
		{
			get
			{
				if (this is NamedObjectBase)
				{
					return false;
				}

				IObject currentParent = Parent;
				while (currentParent != null)
				{
					if (currentParent is NamedObjectBase)
					{
						return false;
					}
					currentParent = currentParent.Parent;
				}

				return true;
			}
		}

		public bool Remodeled { get; private set; }

		[Browsable(false)]
		public virtual bool IsServerObject
		{
			get
			{
				return false;
			}
		}

		[Browsable(false)]
		public virtual bool IsNamedObject
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Each read of ServerObjectOwner can trigger the cache lookup or the parent walk; 0 is
		/// returned when there is no owner.
		/// </summary>
		internal long ServerObjectId
		{
			get
			{
				if (ServerObjectOwner != null)
				{
					return ServerObjectOwner.OID_Long;
				}
				return 0;
			}
		}

		[Obsolete("Please use the new ParentId_Long property instead.")]
		protected Int32 ParentId
		{
			get
			{
				return (Int32)ParentId_Long;
			}
		}

		protected Int64 ParentId_Long
		{
			get
			{
				if (Parent != null)
				{
					return Parent.OID_Long;
				}

				return 0;
			}
		}

		/// <summary>
		/// Created on first use; without a session each object gets its own lock, so objects
		/// without a session do not exclude each other.
		/// </summary>
		internal object LockObject
		{
			get
			{
				if (_lockObject == null)
				{
					if (SessionInstance != null)
					{
						_lockObject = SessionInstance.LockObject;
					}
					else
					{
						_lockObject = new object();
					}
				}
				return _lockObject;
			}
		}

		internal bool IsLoaded
		{
			get { return _isLoaded; }
			set
			{
				// Once the event is signalled and discarded, a later false finds no event to
				// reset, so WaitForLoadedEvent no longer blocks for this object.
				if (value)
				{
					if (_loadedEvent != null)
					{
						_loadedEvent.Set();
						_loadedEvent.Close();
						_loadedEvent = null;
					}
				}
				else
				{
					if (_loadedEvent != null)
					{
						_loadedEvent.Reset();
					}
				}

				_isLoaded = value;
			}
		}

		/// <summary>
		/// Null when there is no session.
		/// </summary>
		internal RollbackManager RollbackManager { get { return _session?.RollbackManager; } }

		#region Abstract Methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public abstract IObject FindObject(int nOid);

		public abstract IObject FindObject(long nOid);

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public abstract IObject FindObjectDeep(int nOid);

		public abstract IObject FindObjectDeep(long nOid);

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public abstract IObject FindServerObject(int nServerObjectId);

		public abstract IObject FindServerObject(long nServerObjectId);

		public abstract void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects);

		public abstract void GetChildSubObjects(List<IObject> childObjects);

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public abstract IObject InternalFindObject(int nOid);

		public abstract IObject InternalFindObject(long nOid);

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public abstract IObject InternalFindObjectDeep(int nOid);

		public abstract IObject InternalFindObjectDeep(long nOid);

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public abstract IObject InternalFindServerObject(int nServerObjectId);

		public abstract IObject InternalFindServerObject(long nServerObjectId);

		public abstract void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects);

		public abstract void InternalGetChildSubObjects(List<IObject> childObjects);

		public abstract void Reload();

		internal abstract void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data);

		#endregion

		#region Public Methods

		/// <summary>
		/// Any IObject with the same OID_Long is equal, so two unsaved objects that both still have
		/// OID 0 compare equal. For a non-IObject, the null-conditional gives null, which is never
		/// equal to a long, so the result is false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			var thatSameObject = obj as IObject;
			if (thatSameObject?.OID_Long == this.OID_Long)
			{
				return true;
			}
			return false;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public T FindObject<T>(int nOid) where T : ObjectBase
		{
			return FindObject(nOid) as T;
		}

		/// <summary>
		/// Like the other typed helpers, this returns null both when nothing is found and when the
		/// found object is not a T.
		/// </summary>
		public T FindObject<T>(long nOid) where T : ObjectBase
		{
			return FindObject((long)nOid) as T;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public T FindObjectDeep<T>(int nOid) where T : ObjectBase
		{
			return FindObjectDeep(nOid) as T;
		}

		public T FindObjectDeep<T>(long nOid) where T : ObjectBase
		{
			return FindObjectDeep((long)nOid) as T;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public T FindServerObject<T>(int nServerObjectId) where T : ServerObjectBase
		{
			return FindServerObject(nServerObjectId) as T;
		}

		public T FindServerObject<T>(long nServerObjectId) where T : ServerObjectBase
		{
			return FindServerObject((long)nServerObjectId) as T;
		}

		/// <summary>
		/// Before any SetOid this is int.MinValue; afterwards it is the first OID truncated to int,
		/// and it stays the same when UpdateOid or a later SetOid changes OID_Long.
		/// </summary>
		public override int GetHashCode()
		{
			return _originalOid == null ? int.MinValue : (int)_originalOid.Value;
		}

		/// <summary>
		/// The int overloads widen to long and delegate; the base implementations report no
		/// reference.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public virtual bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy(System.Convert.ToInt64(nOid));
		}

		public virtual bool InternalIsReferencedInHierarchy(long nOid)
		{
			return false;
		}

		[Obsolete("Please use the new overloaded method which uses OIDs of type long")]
		public virtual bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy(System.Convert.ToInt64(nOid));
		}

		public virtual bool IsReferencedInHierarchy(long nOid)
		{
			return false;
		}

		/// <summary>
		/// Placeholder {6} puts "Deleted:" in front for deleted objects. Only stored fields are
		/// read, so no cache lookup is triggered, and any formatting exception is swallowed,
		/// leaving whatever text was built.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{6}{0}: OID: {1}, ParentOID: {2}, ServerOID: {3}, ParentSet: {4}, ServerSet: {5}",
					ObjectTypeName,
					OID_Long,
					_parentObjectOid,
					ServerParentOID_Long,
					_iobjParent != null,
					_parentServerObject != null,
					(IsDeleted) ? "Deleted:" : string.Empty);
			}
			catch
			{
			}

			return sb.ToString();
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// The argument is only checked for null and logged; registration goes to
		/// ServerParentNamed, and only for non-named objects with a non-zero OID. An unloaded
		/// object is logged as an error but is still added.
		/// </summary>
		internal void AddToServerObjectSubObjectCache(IObject parent)
		{

			if (parent == null)
			{
				return;
			}

			if (!IsLoaded)
			{
				Logger.DoLog(Logger.LogLevel.Error, "AddToServerObjectSubObjectCache({0}) trying to add this Unloaded object: ", parent, this);
			}

			if (!IsNamedObject && ServerParentNamed != null && OID_Long != 0)
			{
				ServerParentNamed.AddSubObject(this);
			}
		}

		/// <summary>
		/// Runs under the session lock. An Alias takes its alias ID as its OID. The event is not
		/// serialized, so it is created again when missing for non-Identity/Alias types; otherwise
		/// finalization is suppressed if no event exists.
		/// </summary>
		internal void LoadData(NotificationCreateObject createObjNotification)
		{
			lock (LockObject)
			{
				ObjectType = (ObjectType)createObjNotification.ObjectType_Int;
				SetOid((this is Alias) ? createObjNotification.AliasID_Long : createObjNotification.OID_Long);

				Remodeled = createObjNotification.Remodeled;

				if (_type != typeof(Identity) && _type != typeof(Alias) && _loadedEvent == null)
				{
					_loadedEvent = new System.Threading.ManualResetEvent(false);
				}
				else
				{
					if (_loadedEvent == null)
					{
						GC.SuppressFinalize(this);
					}
				}
			}
		}

		/// <summary>
		/// OnLoadData runs before any field is copied, so an override still sees the previous
		/// state.
		/// </summary>
		internal void LoadOBData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			lock (LockObject)
			{
				OnLoadData(data);

				ObjectType = (ObjectType)data.ObjectType_Int;
				Persistable = data.Persistible;
				IsSystemObject = data.IsSystemObject;
				IsResourceObject = data.IsResourceObject;
				Remodeled = data.Remodeled;

				// A negative OID that the session has already mapped is replaced in the incoming
				// data as well. Example: -5 mapped to 1200 for a folder calls
				// FolderCache.UpdateObjectIdAndCache(-5, 1200), then SetOid(1200).
				if (data.OID_Long < 0 && _session.MapOids.ContainsKey(data.OID_Long))
				{
					long previousOid = data.OID_Long;
					data.OID_Long = _session.MapOids[data.OID_Long];
					if (ObjectType == ObjectType.Folder && data.OID_Long > 0)
					{
						_session.FolderCache.UpdateObjectIdAndCache(previousOid, data.OID_Long);
					}
				}
				SetOid(data.OID_Long);
				// A persistable, non-resource object replaces all its version numbers with the
				// server's values and gets a load event again if it has none.
				if (Persistable && !IsResourceObject)
				{
					PopulateVersionNumbers(data);
					if (_type != typeof(Identity) && _type != typeof(Alias) && _loadedEvent == null)
					{
						_loadedEvent = new System.Threading.ManualResetEvent(false);
					}
					else
					{
						if (_loadedEvent == null)
						{
							GC.SuppressFinalize(this);
						}
					}

				}
				// Resource objects drop the version table and the load event and need no
				// finalizer. An object that is neither persistable nor a resource object goes
				// through neither branch.
				if (IsResourceObject)
				{
					_dictVersionNumbers = null;
					if (_loadedEvent != null)
					{
						_loadedEvent.Close();
						_loadedEvent = null;
					}

					GC.SuppressFinalize(this);
				}
			}
		}

		/// <summary>
		/// These hooks do nothing by default; the delete hooks return false and OnCustomUndo
		/// returns the value unchanged.
		/// </summary>
		internal virtual void OnCustomProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
		}

		internal virtual bool OnCustomProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return false;
		}

		internal virtual void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
		{
		}

		internal virtual object OnCustomUndo(PropertyId propertyId, object value)
		{
			return value;
		}

		internal virtual void OnLoadDataComplete(object dataContractInstance)
		{
		}

		internal virtual void PrepareUndoRedoDelete()
		{
		}

		internal virtual void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
		}

		internal virtual bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return false;
		}

		internal virtual void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
		}

		/// <summary>
		/// The object is removed from its owner's sub-object cache first, because SetParent(null)
		/// then resets the owner OID to 0 and drops the cached owner.
		/// </summary>
		internal void RemoveFromSubObjectCacheAndSetParentNull()
		{
			if (!(this.IsNamedObject))
			{
				var server = this.ServerParentNamed;

				server?.RemoveSubObject(this);
			}

			SetParent(null, false, false);
		}

		/// <summary>
		/// Method used to flag an instance as deleted. Should not be used outside of session and framework at the moment.
		/// </summary>
		internal void SetDeleted()
		{
			this.IsDeleted = true;
		}

		/// <summary>
		/// this.Parent = parent
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="doNotAddServerParent"></param>
		/// <param name="assertIfParentIsNull"></param>
		internal void SetParent(IObject parent, bool doNotAddServerParent = false, bool assertIfParentIsNull = true)
		{
			// A parent and child from two different non-null sessions are rejected unless the
			// child is a resource object.
			if (parent?.SessionInstance != null && this._session != null && parent.SessionInstance != this._session && !(IsResourceObject))
			{
				throw new System.ArgumentException("SetParent(): This child object " + this + " must belong to the same Session as the parent object: " + parent);
			}

			if (!IsNamedObject)
			{
				_iobjParent = parent; // Parent que es un objeto serv o no serv generico

				// Find the ServerObjectOwner
				NamedObjectBase namedParent = parent as NamedObjectBase;

				// The owner is the parent itself if the parent is named, or the parent's own named
				// server parent otherwise. With doNotAddServerParent only the OID is kept, and the
				// reference is resolved later.
				if (namedParent != null)
				{
					// El Parent es un objeto de Servidor, hacemos el set del ParentServer con su OID
					_serverObjectOid = namedParent.OID_Long;

					// Para la deserializacion: Ponemos el parent Server-object pero no lo añadimos a SubObjectCache del ParentServer, esto se realiza en setsession en casos de deserialization
					_parentServerObject = doNotAddServerParent ? null : namedParent;
					// The parent counts as a static server object only when its OID lies between 0
					// and Globals.StartidFolders, both excluded.
					_parentTypeOfObject = namedParent.OID_Long < Globals.StartidFolders && namedParent.OID_Long > 0 ? Globals.TypeOfObject.StaticServerObject : Globals.TypeOfObject.ServerOrNonserverObject;
				}
				// El parent es un objeto no serv
				else if (parent != null)
				{
					// If the parent has no named server parent, the previous _serverObjectOid and
					// _parentServerObject are kept as they were.
					namedParent = parent.ServerParent as NamedObjectBase;
					if (namedParent != null)
					{
						// si el ServerOwner de este padre es un objeto nombrado hacemos el set del _serverObjectOid
						_serverObjectOid = namedParent.OID_Long;
						_parentServerObject = doNotAddServerParent ? null : namedParent;
					}

					_parentTypeOfObject = parent.IsResourceObject ? Globals.TypeOfObject.StaticNonserverObject : Globals.TypeOfObject.ServerOrNonserverObject;
				}
				// El parent es null, no le ponemos ningún Owner
				else
				{
					_parentTypeOfObject = Globals.TypeOfObject.Unknown;
				}

				//Si el parent es null hacemos todo a null
				if (_iobjParent == null)
				{
					_parentServerObject = null;
					_serverObjectOid = _parentObjectOid = 0;
					_parentTypeName = string.Empty;
					_parentTypeOfObject = Globals.TypeOfObject.Unknown;
				}
				else
				{
					// The parent OID and full type name are what survive serialization and are
					// used to find the parent again.
					_parentObjectOid = _iobjParent.OID_Long;
					_parentTypeName = _iobjParent.GetType().FullName;
				}
			}
			else
			{
				//Si es objeto nombrado el Parent es el mismo por definición 
				var n = OID_Long;

				_serverObjectOid = _parentObjectOid = n;
				_parentTypeOfObject = Globals.TypeOfObject.ServerOrNonserverObject;
			}
		}

		/// <summary>
		/// Se puede realizar este metodo para hacer el SetParent y el SetAID en el mismo evento
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="aid"></param>
		internal void SetParent(IObject parent, AssociationId aid)
		{
			SetParent(parent, false);
			if (aid != this._aid)
			{
				Logger.DoLog("SetParent called on {0}, parent: {1}, aid: {2}", this, parent, aid);
				_aid = aid;
				OnUpdatedAssociation();
			}
		}

		/// <summary>
		/// Rebuilds the non-serialized references from stored OIDs. A named object points at itself
		/// and is registered in the cache; other objects need a session to do anything.
		/// </summary>
		internal void SetParentsAfterDeserialization()
		{
			if (this is NamedObjectBase)
			{
				_parentServerObject = this as NamedObjectBase;
				_iobjParent = this;
				_session?.ObjectCache.AddNamedObject(OID_Long, _parentServerObject);
			}
			else if (_session != null)
			{
				NonServerObjectBase non = this as NonServerObjectBase;
				// A resource non-server object is registered as a static non-server object before
				// the lookups.
				if (non != null && IsResourceObject)
				{
					_session?.ObjectCache.AddStaticNonServer(OID_Long, non);
				}

				_parentServerObject = _session.ObjectCache.GetObject(_serverObjectOid, false) as NamedObjectBase;

				// When the parent OID equals the owner OID, the parent is the owner and the owner
				// reference just looked up is reused.
				if (_serverObjectOid == _parentObjectOid)
				{
					// En el caso de que el parent de un objeto sea un objeto servidor, lo cachamos directamente si no existe
					_iobjParent = _parentServerObject;
				}
				else if (IsResourceObject)
				{
					// Resource objects look up a static server parent directly; otherwise they try
					// the cache including collections, and then a static non-server reference by
					// OID and stored type name.
					if (_parentTypeOfObject == Globals.TypeOfObject.StaticServerObject)
					{
						_iobjParent = _session.ObjectCache.GetStaticObject(_parentObjectOid);
					}
					else
					{
						_iobjParent = _session.ObjectCache.GetObjectIncludingCollections(_parentObjectOid) ??
						              (IObject)_session.ObjectCache.GetStaticNonServerReference(_parentObjectOid, _parentTypeName);
					}
				}
				else //Si no es objeto de sistemm ni nombrado
				{
					_iobjParent = _session.ObjectCache.GetObject(_parentObjectOid, false);
					// A negative parent OID that is not found in the normal lookup is tried again
					// in the cache including collections.
					if ((_iobjParent == null) && (_parentObjectOid < 0))
					{
						_iobjParent = _session.ObjectCache.GetObjectIncludingCollections(_parentObjectOid);
					}
				}
			}
		}

		internal void SetSessionInstance(Session session)
		{
			// Set before the lock because the Identity/Alias checks below need it, and it is null
			// after deserialization.
			_type = GetType();
			lock (LockObject)
			{
				// Only the first non-null session is taken; passing another session, or null over
				// an existing one, is logged with a stack trace and the current session stays.
				if (_session == null && session != null)
				{
					_session = session;
				}
				else
				{
					if (session == null && _session == null)
					{
						Logger.DoLog("SetSessionInstance(null): OID:{0}, ObjectType: {1}", OID_Long, ObjectTypeName);
					}
					else
					{
						try
						{
							StackTrace stackTrace = new StackTrace(true);
							string strException = string.Format("SetSessionInstance(session == null ? {0}) called although session is already set or passed in session is null. StackTrace: {1}", session == null, stackTrace);
							Logger.DoLog(Logger.LogLevel.Error, strException);
						}
						catch (Exception ex)
						{
							Logger.DoLog(Logger.LogLevel.Warn, "SetSessionInstance(session == null ? {0}) got exception: {1}", session == null, ex);
						}
					}
				}

				// The load event is created again for non-Identity/Alias/non-resource objects that
				// lack one; resource objects lose their version table, and objects without an
				// event need no finalizer.
				if (_loadedEvent == null)
				{
					if (_type != typeof(Identity) && _type != typeof(Alias) && !(IsResourceObject))
					{
						_loadedEvent = new System.Threading.ManualResetEvent(false);
					}
				}


				if (IsResourceObject)
				{
					_dictVersionNumbers = null;
				}

				if (_loadedEvent == null)
				{
					GC.SuppressFinalize(this);
				}
			}
		}

		/// <summary>
		/// To be used to set JIT values comming from server.
		/// </summary>
		internal bool SetVersionAndUpdateReference<T>(PropertyId propertyId, int newVersion, ref T propertyToUpdate, Coupler coupler, long oidOfNewReference) where T : class
		{
			bool returnValue = false;

			if (_dictVersionNumbers != null)
			{
				// GetVersion locks the same dictionary again, which Monitor allows because the
				// lock is reentrant on the same thread.
				lock (_dictVersionNumbers)
				{
					var currentVersion = GetVersion(propertyId);
					if (currentVersion < newVersion)
					{
						coupler.SetOID(oidOfNewReference, SessionInstance);
						propertyToUpdate = null;
						_dictVersionNumbers[propertyId] = newVersion;
						returnValue = true;
					}
					else
					{
						Logger.DoLog("SetVersionAndUpdateReference<{3}> packet received for Property {0} with lower Packet Version [{1}] than Current Property Version [{2}]", propertyId, newVersion, currentVersion, typeof(T));
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Changes OID_Long directly, bypassing SetOid, so _originalOid and the hash code stay the
		/// same.
		/// </summary>
		internal void UpdateOid(long nOid)
		{
			lock (LockObject)
			{
				long currentNamedOid = OID_Long;

				OID_Long = nOid;

				// Wenn ein Objekt der Parent eines Sub-Objektes ist und sich der OID dieses Parents ändert (negativer OID -> positiver OID),
				// dann muss dieser OID Update auch bei den Sub-Objekten ankommen, ansonsten sind diese Sub-Objekte nicht mehr erreichbar
				if (this != ServerParentNamed)
				{
					ServerParentNamed?.UpdateSubObjectOID(this, currentNamedOid, nOid);
				}
			}
		}

		/// <summary>
		/// The idea of this method is to be used in methods that needs to process an incoming value property only if the version number of the property
		/// in question is greater than the one we have in this local server instance
		/// Method should be used only incoming values and not outgoing values
		/// </summary>
		/// <returns>true if the incoming version was greater than the one already existing else false, if no versioning is needed it will always return the value true</returns>
		internal bool UpdateVersion(PropertyId propertyId, int newVersion)
		{
			// A value outside the PropertyId enum is accepted without being recorded.
			if (!Enum.IsDefined(typeof(PropertyId), propertyId))
			{
				return true;
			}

			// The stored version is only raised, never lowered; every path returns true, even when
			// the incoming version was not higher.
			if (_dictVersionNumbers != null)
			{
				lock (_dictVersionNumbers)
				{
					if (GetVersion(propertyId) < newVersion)
					{
						_dictVersionNumbers[propertyId] = newVersion;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Loaded resource objects and objects without an event return true at once. Otherwise the
		/// wait lasts up to the timeout, 60 seconds by default, and a timeout is logged and returns
		/// false.
		/// </summary>
		internal bool WaitForLoadedEvent(int milliSeconds = 60000)
		{
			if (IsLoaded && IsResourceObject)
			{
				return true;
			}


			bool ret;
			if (_loadedEvent == null)
			{
				return true;
			}

			try
			{
				ret = _loadedEvent.WaitOne(milliSeconds);

				if (!ret)
				{
					Logger.DoLog(Logger.LogLevel.Warn, "WaitForLoadedEvent({0}) got timeout in ret.LoadedEvent.WaitOne({1})", this, milliSeconds);
				}
			}
			catch (Exception ex)
			{
				// Any exception during the wait is logged at Info level and the object is treated
				// as loaded.
				Logger.DoLog(Logger.LogLevel.Info, "WaitForLoadedEvent({0}) got exception {1}", this, ex);
				ret = true;
			}

			return ret;
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Only closes the load event; a second call finds it null and just suppresses finalization
		/// again. The finalizer reaches here with disposing false.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (_loadedEvent != null)
			{
				_loadedEvent?.Close();
				_loadedEvent = null;
			}

			if (disposing)
			{
				GC.SuppressFinalize(this);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns 0 for a missing key or a missing table, so the first incoming version of 1 or
		/// more is accepted.
		/// </summary>
		private int GetVersion(PropertyId propertyId)
		{
			int currentVersionNumber = 0;

			if (_dictVersionNumbers != null)
			{
				lock (_dictVersionNumbers)
				{
					_dictVersionNumbers.TryGetValue(propertyId, out currentVersionNumber);
				}
			}

			return currentVersionNumber;
		}

		#endregion

		#region Protected Children Methods

		/// <summary>
		/// The int overloads widen to long; the base versions find nothing and return null or
		/// false.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		protected virtual IObject OnInternalFindObjectDeep(int nOid)
		{
			return this.OnInternalFindObjectDeep((long)nOid);
		}

		protected virtual IObject OnInternalFindObjectDeep(long nOid)
		{
			return null;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		protected virtual IObject OnInternalFindObject(int nOid)
		{
			return this.OnInternalFindObject((long)nOid);
		}

		protected virtual IObject OnInternalFindObject(long nOid)
		{
			return null;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		protected virtual IObject OnInternalFindServerObject(int nOid)
		{
			return this.OnInternalFindServerObject((long)nOid);
		}

		protected virtual IObject OnInternalFindServerObject(long nOid)
		{
			return null;
		}

		protected virtual void OnInternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}

		protected virtual void OnInternalGetChildSubObjects(List<IObject> childObjects)
		{
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		protected virtual bool OnInternalIsReferencedInHierarchy(int nOid)
		{
			return this.OnInternalIsReferencedInHierarchy((long)nOid);
		}

		protected virtual bool OnInternalIsReferencedInHierarchy(long nOid)
		{
			return false;
		}

		protected virtual void OnUpdatedAssociation()
		{
		}

		#endregion

		#region Protected Methods

		protected virtual void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		protected void SetOid(int nOid)
		{
			SetOid((long)nOid);
		}

		/// <summary>
		/// The first call fixes _originalOid, even for 0. Example: SetOid(-7) then SetOid(42) gives
		/// a hash code of -7 and OID 42, and logs the change from -7 to 42.
		/// </summary>
		protected void SetOid(long nOid)
		{
			if (_originalOid == null)
			{
				// Negative OIDs of non-Alias objects are logged when they become the hash basis.
				if (nOid < 0 && !(this is Alias)) // Unused in negative aliases, OID zero means alias has not been cached
				{
					Logger.DoLog("Setting Hash code of {0} to {1}", this.ObjectTypeName, nOid);
				}
				_originalOid = nOid;
			}

			if (OID_Long != nOid)
			{
				if (OID_Long != 0)
				{
					Logger.DoLog("SetOid() updating OID from {0} to {1}", this.OID_Long, nOid);
				}

				OID_Long = nOid;
			}
		}

		/// <summary>
		/// Makes the object read-only through IsReadOnly; the version table and load event are
		/// dropped later by LoadOBData or SetSessionInstance.
		/// </summary>
		protected void SetAsResourceObject()
		{
			IsResourceObject = true;
			Persistable = false;
			IsSystemObject = false;
		}

		protected void UpdateObjectType(ObjectType ot)
		{
			ObjectType = ot;
		}

		/// <summary>
		/// Reloads now and registers the object with the session so a rollback reloads it again.
		/// </summary>
		internal void BusinessRuleReload()
		{
			Reload();
			SessionInstance.RequiresReloadOnRollback(this);
		}

		/// <summary>
		/// Anything that is not an ObjectBase, and any resource object, passes without a check.
		/// </summary>
		protected void ValidateObjectSessionInstances(object other)
		{
			var o = other as ObjectBase;
			if (o != null && !o.IsResourceObject)
			{
				ValidateObjectSessionInstances(o.SessionInstance);
			}
		}

		/// <summary>
		/// A null identity passes without a check.
		/// </summary>
		protected void ValidateObjectSessionInstances(Identity otherIdentity)
		{
			if (otherIdentity != null)
			{
				ValidateObjectSessionInstances(otherIdentity.SessionInstance);
			}
		}

		/// <summary>
		/// Compares with Session.Equals; a mismatch is logged with both session texts and raised as
		/// an ArgumentException.
		/// </summary>
		protected void ValidateObjectSessionInstances(Session otherSession)
		{
			if (!SessionInstance.Equals(otherSession))
			{
				string strException = "Attempted to assign an object from a different Session Instance which is not allowed. Session Source Id [" + (otherSession?.ToString()) + "], Session Target Id [" + SessionInstance + "].";
				Logger.DoLog(strException, Logger.LogLevel.Error);
				throw new System.ArgumentException(strException);
			}
		}

		/// <summary>
		/// Replaces all stored versions with the server's map; an entry whose key is not a defined
		/// PropertyId is skipped.
		/// </summary>
		protected void PopulateVersionNumbers(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase objectBase)
		{
			if (_dictVersionNumbers != null)
			{
				lock (_dictVersionNumbers)
				{
					_dictVersionNumbers.Clear();

					foreach (KeyValuePair<int, int> kvp in objectBase.VersionNumbers)
					{
						if (Enum.IsDefined(typeof(PropertyId), kvp.Key))
						{
							_dictVersionNumbers[(PropertyId)kvp.Key] = kvp.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Here we are setting the value via reference in order that the transactional code will take care of updating
		/// </summary>
		/// <param name="propertyId"></param>
		/// <param name="oidOfObject"></param>
		/// <param name="propertyToUpdate"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		protected bool SetVersionAndUpdateInterface<T>(PropertyId propertyId, int newVersion, ref T propertyToUpdate, int oidOfObject) where T : class
		{
			return this.SetVersionAndUpdateInterface<T>(propertyId, newVersion, ref propertyToUpdate, (long)oidOfObject);
		}

		/// <summary>
		/// With a strictly higher version, the object for the OID is fetched or created and
		/// assigned through ref; it is null if it is not a T. An equal or lower version is logged
		/// and returns false.
		/// </summary>
		protected bool SetVersionAndUpdateInterface<T>(PropertyId propertyId, int newVersion, ref T propertyToUpdate, long oidOfObject) where T : class
		{
			bool returnValue = false;

			if (_dictVersionNumbers != null)
			{
				lock (_dictVersionNumbers)
				{
					var currentVersion = GetVersion(propertyId);
					if (currentVersion < newVersion)
					{
						propertyToUpdate = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObject, typeof(T)) as T;
						_dictVersionNumbers[propertyId] = newVersion;
						returnValue = true;
					}
					else
					{
						Logger.DoLog("SetVersionAndUpdateInterface<{3}> packet received for Property {0} with lower Packet Version [{1}] than Current Property Version [{2}]", propertyId, newVersion, currentVersion, typeof(T));
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Here we are setting the value via reference in order that the transactional code will take care of updating
		/// </summary>
		/// <param name="propertyId"></param>
		/// <param name="propertyToUpdate"></param>
		/// <param name="newValue"></param>
		/// <returns></returns>
		protected bool SetVersionAndUpdate<T>(PropertyId propertyId, int newVersion, ref T propertyToUpdate, T newValue)
		{
			bool returnValue = false;

			if (_dictVersionNumbers != null)
			{
				lock (_dictVersionNumbers)
				{
					var currentVersion = GetVersion(propertyId);
					if (currentVersion < newVersion)
					{
						propertyToUpdate = newValue;
						_dictVersionNumbers[propertyId] = newVersion;
						returnValue = true;
					}
					else
					{
						Logger.DoLog("SetVersionAndUpdate<{3}> packet received for Property {0} with lower Packet Version [{1}] than Current Property Version [{2}]", propertyId, newVersion, currentVersion, typeof(T));
					}
				}
			}

			return returnValue;
		}

		#endregion
	}
}
