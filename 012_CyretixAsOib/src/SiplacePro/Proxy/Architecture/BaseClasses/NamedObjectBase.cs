/*
 * Base for named proxy objects that resolve a lazily cached Identity for their name and path text
 * and keep two sub-object indexes keyed by OID: one for ordinary entries and one for entries whose
 * Remodeled flag is set. AddSubObject, UpdateSubObjectOID and RemoveSubObject maintain these
 * indexes, routing each entry by its Remodeled flag. The FindSubObject overloads search the
 * ordinary index and, depending on the overload, the remodeled one after it. All index work except
 * disposal runs under one private lock, and a lookup waits for the found object's loaded event
 * before returning it. Folders are detected by a runtime type check and take their folder type
 * from themselves rather than from the Identity.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataNamedObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
	/// <summary>
	/// NamedObjectBase
	/// </summary>
	[Serializable]
	public abstract class NamedObjectBase : ObjectBase
	{
		/// <summary>
		/// Folders get a default-capacity index, while every other named object pre-sizes it for
		/// 100 entries; the remodeled index stays null until first needed.
		/// </summary>
		protected NamedObjectBase()
		{
			if (this is Folder)
			{
				_bIsFolder = true;
				_dictSubObjects = new Dictionary<long, IObject>();
			}
			else
			{
				_dictSubObjects = new Dictionary<long, IObject>(100);
			}
		}

		protected NamedObjectBase(Session session)
			: base(session)
		{
			// Same setup as the parameterless constructor; _bIsFolder is readonly, so the Folder
			// type test used by FolderType is fixed here.
			if (this is Folder)
			{
				_bIsFolder = true;
				_dictSubObjects = new Dictionary<long, IObject>();
			}
			else
			{
				_dictSubObjects = new Dictionary<long, IObject>(100);
			}
		}

		public override string ToString()
		{
			// Without an Identity the text is built from type name and OID, e.g. a Folder with OID
			// 42 gives "Folder[42], No Identity".
			return Identity != null ? Identity.ToString() : string.Concat(GetType().Name, "[", OID_Long, "], No Identity");
		}

		public override bool IsNamedObject
		{
			get { return true; }
		}


		private readonly bool _bIsFolder;
		/// <summary>
		/// Guards both sub-object indexes; it is separate from the base LockObject that LoadData
		/// takes.
		/// </summary>
		private readonly object _lockObjectForSubObjects = new object();
		private Dictionary<long, IObject> _dictSubObjects;
		/// <summary>
		/// Null until CreateRemodeledSubObjectsDictionary first runs.
		/// </summary>
		private Dictionary<long, IObject> _dictRemodeledSubObjects;
		/// <summary>
		/// Not serialized, so after deserialization the Identity getter resolves it again from the
		/// session.
		/// </summary>
		[NonSerialized]
		private Identity _identity;
		public ObjectServerType ObjectServerType
		{
			get
			{
				return this.Identity != null ? this.Identity.ObjectServerType : ObjectServerType.Null;
			}
		}

		public FolderType FolderType
		{
			get
			{
				// Folders answer from their own TypeOfFolder and never consult the Identity.
				if (_bIsFolder)
					return ((Folder)this).TypeOfFolder;
				return Identity != null ? Identity.FolderType : FolderType.Null;
			}
		}

		public Identity Identity
		{
			get
			{
				// Resolved lazily and cached; while the result stays null, every access repeats
				// the lookup.
				if (_identity == null)
				{
					var pFolder = this as Folder;
					// A folder that is missing from the identity cache gets a new Identity built
					// from itself.
					if (!(SessionInstance.IdentityCache.TryGetIdentity(OID_Long, out _identity)) && pFolder != null)
					{
						_identity = new Identity(this.SessionInstance, pFolder);
					}
					// For non-folders the session lookup always runs and replaces whatever the
					// cache lookup stored in _identity.
					if (pFolder == null)
					{
						_identity = SessionInstance.GetIdentity(OID_Long);
					}
				}
				return _identity;
			}
		}

		public string Name
		{
			get
			{
				return Identity != null ? Identity.Name : "No Identity";
			}
		}

		public string UserText
		{
			get
			{
				return Identity != null ? Identity.UserText : "No Identity";
			}
		}

		public string ParameterizedPath
		{
			get { return FullTypePath; }
		}

		public string FullPath
		{
			get
			{
				return Identity != null ? Identity.FullPath : "No Identity";
			}
		}

		public string FullTypePath
		{
			get
			{
				// Folders put their TypeOfFolder and a colon before the Identity path; other
				// objects without an Identity give their class name followed by ":No Identity".
				var pFolder = this as Folder;
				if (pFolder != null)
					return pFolder.TypeOfFolder + @":" + (Identity != null ? Identity.FullPath : "No Identity");

				return Identity != null ? Identity.FullTypePath : GetType().Name + @":No Identity";
			}
		}

		/// <summary>
		/// Disposes each entry in both indexes that implements IDisposable and then empties them;
		/// the object itself is skipped in the ordinary index so it is not disposed from within its
		/// own disposal. This runs without the sub-object lock.
		/// </summary>
		protected void DisposeAllSubobjects()
		{
			if (_dictSubObjects != null && _dictSubObjects.Count > 0)
			{
				foreach (IObject obj in _dictSubObjects.Values)
				{
					if (this != obj)
					{
						(obj as IDisposable)?.Dispose();
					}
				}
				_dictSubObjects.Clear();
			}
			if (_dictRemodeledSubObjects != null && _dictRemodeledSubObjects.Count > 0)
			{
				foreach (IObject obj in _dictRemodeledSubObjects.Values)
				{
					(obj as IDisposable)?.Dispose();
				}
				_dictRemodeledSubObjects.Clear();
			}
		}

		internal void LoadData(DataNamedObjectBase data)
		{
			// Order matters: base data is loaded and the parent set before the identity is taken
			// from the contract, and UpdateFolderRef runs last on whichever identity results.
			lock (LockObject)
			{
				LoadOBData(data);
				SetParent(this, false, true);
				if (data.Identity != null)
				{
					_identity = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(data.Identity);
				}
				// If the contract carried no identity, this goes through the lazy getter and may
				// resolve one from the session.
				Identity?.UpdateFolderRef();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Sub-objects are released only when disposing is true.
				DisposeAllSubobjects();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// FindSubObject
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OIDs of type long")]
		public IObject FindSubObject(int nOid)
		{
			// Widening int to long cannot overflow, so every int OID maps to the same long value.
			return FindSubObject(System.Convert.ToInt64(nOid));
		}

		/// <summary>
		/// FindSubObject
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public IObject FindSubObject(long nOid)
		{
			// Searches the ordinary index only, so remodeled entries are not found here. The log
			// reads the _identity field, so it shows whatever is cached without triggering
			// resolution.
			IObject ret = InternalFindSubObject(nOid);

			if (ret != null)
				Logger.DoLog("NamedObjectBase[{2}].FindSubObject({0}) found object type: {1}", nOid,
					ret.GetType().Name, _identity);
			else
				Logger.DoLog("NamedObjectBase[{1}].FindSubObject({0}) did not find Object", nOid, _identity);

			return ret;
		}

		internal void UpdateOidOfIdentity(long nDatabaseOid, long prevoiusOid)
		{
			// Only an identity that is already resolved is changed; none is loaded here.
			if (_identity != null)
			{
				_identity.UpdateOidOfIdentity(nDatabaseOid);
				Logger.DoLog("UpdateOidOfIdentity(nDatabaseOid={0}, prevoiusOid={1}) updated identity.", nDatabaseOid, prevoiusOid);
			}
			else
			{
				Logger.DoLog("UpdateOidOfIdentity(nDatabaseOid={0}, prevoiusOid={1}) no identity loaded yet.", nDatabaseOid, prevoiusOid);
			}
		}

		internal IObject InternalFindSubObjectIncludingRemodeled(long nOid, ObjectType objectType, bool remodeled)
		{
			// With remodeled true only the remodeled index is consulted; with false the ordinary
			// index comes first and the remodeled one second. An entry with the right OID but
			// another ObjectType counts as not found, so an ordinary hit of the wrong type still
			// lets a remodeled match of the right type win.
			IObject pFound = (remodeled) ? InternalFindRemodeledSubObject(nOid) : InternalFindSubObject(nOid);
			if ((pFound != null) && (pFound.ObjectType == objectType))
			{
				return pFound;
			}
			if (!remodeled)
			{
				pFound = InternalFindRemodeledSubObject(nOid);
			}
			if ((pFound != null) && (pFound.ObjectType == objectType))
			{
				return pFound;
			}
			return null;
		}

		internal IObject InternalFindSubObjectIncludingRemodeled(long nOid, AssociationId aid, bool remodeled)
		{
			// Same two-step search as the ObjectType overload, matching on AssociationId instead.
			IObject pFound = (remodeled) ? InternalFindRemodeledSubObject(nOid) : InternalFindSubObject(nOid);
			if ((pFound != null) && (pFound.AssociationId == aid))
			{
				return pFound;
			}
			if (!remodeled)
			{
				pFound = InternalFindRemodeledSubObject(nOid);
			}
			if ((pFound != null) && (pFound.AssociationId == aid))
			{
				return pFound;
			}
			return null;
		}

		internal IObject InternalFindSubObject(long nOid)
		{
			lock (_lockObjectForSubObjects)
			{
				// A true result means the index was only just created and is empty, so there is
				// nothing to find.
				if (CreateSubObjectsDictionary())
				{
					return null;
				}
				if (_dictSubObjects.ContainsKey(nOid))
				{
					IObject theObject = _dictSubObjects[nOid];
					(theObject as ObjectBase)?.WaitForLoadedEvent(60000);
					return theObject;
				}
			}
			return null;
		}

		/// <summary>
		/// This method triggers the initial loading of objects (depending on the creation state) if deactivated
		/// </summary>
		/// <param name="nOid">ID (not OID) of object to be found</param>
		/// <returns>Returns the remodeled object as IObject</returns>
		internal IObject InternalFindRemodeledSubObject(long nOid)
		{
			lock (_lockObjectForSubObjects)
			{
				if (CreateRemodeledSubObjectsDictionary())
				{
					return null;
				}
				if (_dictRemodeledSubObjects.ContainsKey(nOid))
				{
					IObject theObject = _dictRemodeledSubObjects[nOid];
					(theObject as ObjectBase)?.WaitForLoadedEvent(60000);
					return theObject;
				}
			}
			return null;
		}

		/// <summary>
		/// AddSubObject
		/// </summary>
		/// <param name="obj"></param>
		internal void AddSubObject(IObject obj)
		{
			// Named objects, null objects and objects whose OID is still 0 are ignored.
			if (obj is ObjectBase pBase && pBase.IsNamedObject)
			{
				// don't add named object to sub-object list
				return;
			}
			if (obj != null && obj.OID_Long != 0)
			{
				lock (_lockObjectForSubObjects)
				{
					// Only what obj reports through GetChildSubObjects is indexed; obj itself is
					// entered only if it lists itself.
					List<IObject> childObjs = new List<IObject>();
					obj.GetChildSubObjects(childObjs);
					foreach (IObject o in childObjs)
					{
						AddSubObjectOnly(o);
					}
				}
			}
		}



		/// <summary>
		/// Called only with the sub-object lock held. In the remodeled index an existing entry with
		/// the same OID is kept if it is the same instance or the new object is an
		/// ICollectionRecord, and is replaced otherwise; in the ordinary index the new object
		/// always ends up stored under its OID.
		/// </summary>
		private void AddSubObjectOnly(IObject obj)
		{
			if (this == obj)
				return;

			if (obj.Remodeled)
			{
				if (!CreateRemodeledSubObjectsDictionary() && _dictRemodeledSubObjects.ContainsKey(obj.OID_Long))
				{
					bool isSameObject = (_dictRemodeledSubObjects[obj.OID_Long] == obj) || (obj is ICollectionRecord);

					if (!isSameObject)
					{
						_dictRemodeledSubObjects[obj.OID_Long] = obj;
					}
				}
				else
				{
					// Reached when the key is absent or the index was just created, so Add cannot
					// hit a duplicate.
					_dictRemodeledSubObjects.Add(obj.OID_Long, obj);
				}
			}
			else
			{
				if (!CreateSubObjectsDictionary() && _dictSubObjects.ContainsKey(obj.OID_Long))
				{
					bool isSameObject = _dictSubObjects[obj.OID_Long] == obj;

					if (isSameObject == false)
					{
						_dictSubObjects[obj.OID_Long] = obj;
					}
				}
				else
				{
					_dictSubObjects[obj.OID_Long] = obj;
				}
			}
		}

		/// <summary>
		/// Moves obj from its old OID key to the new one in the index its Remodeled flag picks. If
		/// that index did not exist yet, it is created and obj is not added. Dictionary.Add throws
		/// if nNewOid is already a key.
		/// </summary>
		internal void UpdateSubObjectOID(IObject obj, long nOldOid, long nNewOid)
		{
			if (obj != null)
			{
				if (this == obj)
					return;

				if (obj.Remodeled)
				{
					lock (_lockObjectForSubObjects)
					{
						if (CreateRemodeledSubObjectsDictionary())
						{
							return;
						}
						if (_dictRemodeledSubObjects.ContainsKey(nOldOid))
						{
							_dictRemodeledSubObjects.Remove(nOldOid);
						}
						_dictRemodeledSubObjects.Add(nNewOid, obj);
					}
				}
				else
				{
					lock (_lockObjectForSubObjects)
					{
						if (CreateSubObjectsDictionary())
						{
							return;
						}
						if (_dictSubObjects.ContainsKey(nOldOid))
						{
							_dictSubObjects.Remove(nOldOid);
						}
						_dictSubObjects.Add(nNewOid, obj);
					}
				}
			}
		}

		internal void RemoveSubObject(IObject obj)
		{
			if (obj != null)
			{
				if (obj.Remodeled)
				{
					List<IObject> childObjs = new List<IObject>();
					lock (_lockObjectForSubObjects)
					{
						// The non-short-circuit & makes sure both indexes exist before the loop,
						// which may pick either of them for each child; it returns only when both
						// were null and thus empty.
						if (CreateRemodeledSubObjectsDictionary() & CreateSubObjectsDictionary())
						{
							return;
						}
						// Only the entries for the children that obj reports are removed, each from
						// the index its own Remodeled flag chose. obj itself is removed only if it
						// lists itself as a child.
						obj.GetChildSubObjects(childObjs);
						foreach (IObject o in childObjs)
						{
							var dict = o.Remodeled ? _dictRemodeledSubObjects : _dictSubObjects;
							if (dict.ContainsKey(o.OID_Long))
							{
								dict.Remove(o.OID_Long);
							}
						}
					}
				}
				else
				{
					List<IObject> childObjs = new List<IObject>();
					lock (_lockObjectForSubObjects)
					{
						// As in the remodeled branch, both indexes are created, and the method
						// returns only when both were empty.
						if (CreateSubObjectsDictionary() & CreateRemodeledSubObjectsDictionary())
						{
							return;
						}
						obj.GetChildSubObjects(childObjs);
						foreach (IObject o in childObjs)
						{
							var dict = o.Remodeled ? _dictRemodeledSubObjects : _dictSubObjects;
							if (dict.ContainsKey(o.OID_Long))
							{
								dict.Remove(o.OID_Long);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// FindSubObject
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="nOid"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public T FindSubObject<T>(int nOid) where T : class, IObject
		{
			return this.FindSubObject<T>(System.Convert.ToInt64(nOid));
		}

		public T FindSubObject<T>(long nOid) where T : class, IObject
		{
			// Tries the ordinary index first; a missing entry, or one that is not of type T, falls
			// through to the remodeled index.
			T rob = InternalFindSubObject(nOid) as T;
			if (rob == null)
			{
				rob = InternalFindRemodeledSubObject(nOid) as T;
			}
			return rob;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public IObject FindSubObject(int nOid, ObjectType objectType)
		{
			// The int OID converts implicitly to long; the search covers the ordinary index first
			// and then the remodeled one.
			return InternalFindSubObjectIncludingRemodeled(nOid, objectType, false);
		}

		public IObject FindSubObject(long nOid, ObjectType objectType)
		{
			return InternalFindSubObjectIncludingRemodeled(nOid, objectType, false);
		}

		/// <summary>
		/// Returns true only when it had to create the index, which callers treat as meaning the
		/// index is empty; it takes no lock itself.
		/// </summary>
		private bool CreateRemodeledSubObjectsDictionary()
		{
			bool ret = false;
			if (_dictRemodeledSubObjects == null)
			{
				_dictRemodeledSubObjects = new Dictionary<long, IObject>();
				ret = true;
			}
			return ret;
		}

		private bool CreateSubObjectsDictionary()
		{
			bool ret = false;
			if (_dictSubObjects == null)
			{
				_dictSubObjects = new Dictionary<long, IObject>();
				ret = true;
			}
			return ret;
		}
	}
}
