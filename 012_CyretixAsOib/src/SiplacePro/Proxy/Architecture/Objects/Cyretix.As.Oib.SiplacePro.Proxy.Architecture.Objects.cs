namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using ContractNamedObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;
	using ContractNonServerObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase;
	using ContractObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

	/// <summary>
	/// Helper class that creates SIPLACE objects
	/// </summary>
	internal static class ObjectInstanceHelper
	{
		#region Private/internal fields

		/// <summary>
		/// Contains a mapping from the object type to a constructor
		/// accepting a data contract of the corresponding object type.
		/// </summary>
		private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosDataContract = new Dictionary<Type, ConstructorInfo>(400);

		/// <summary>
		/// Contains a mapping from the object type to a constructor
		/// accepting a data contract of the corresponding object type.
		/// </summary>
		private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosDataContractAid = new Dictionary<Type, ConstructorInfo>(400);

		/// <summary>
		/// Contains a mapping from the object type to a constructor
		/// accepting a data contract for creating NonServerObject by notification
		/// </summary>
		private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosNonServerCreateSubObject = new Dictionary<Type, ConstructorInfo>(400);

		/// <summary>
		/// Contains a mapping from the object type to a constructor
		/// accepting a OID as parameter for loading a server object identified by this OID lazily
		/// </summary>
		private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosOID = new Dictionary<Type, ConstructorInfo>(50);

		/// <summary>
		/// Contains a mapping from the object type to a constructor
		/// accepting a ResourceId and a folder as parameter for lazy loading a new data contract
		/// on the server with this parameters
		/// </summary>
		private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithTypeFolder = new Dictionary<Type, ConstructorInfo>(50);

		/// <summary>
		/// Contains a mapping from the object type to a constructor
		/// accepting a folder as parameter for lazy loading a new data contract
		/// on the server with this parameters
		/// </summary>
		private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithFolder = new Dictionary<Type, ConstructorInfo>(50);

		/// <summary>
		/// Contains a mapping from the object type to a constructor
		/// accepting a folder and name+usertext as parameters for lazy loading a new data contract
		/// on the server with this parameters
		/// </summary>
		private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithFolderNameUserText = new Dictionary<Type, ConstructorInfo>(50);

		/// <summary>
		/// Contains a mapping from the object type to a constructor
		/// accepting a ResourceIds, a folder and name+usertext as parameters for lazy loading a new data contract
		/// on the server with this parameters
		/// </summary>
		private static readonly Dictionary<Type, ConstructorInfo> ConstructorInfosServerCreateWithTypeFolderNameUserText = new Dictionary<Type, ConstructorInfo>(50);

		/// <summary>
		/// Contains the various constructor types. This is stored in a static array to avoid continuous array creation/deletion
		/// </summary>
		private static readonly Type[] NonServerCreateSubObjectConstructorTypes = new Type[] { typeof(IObject), typeof(NotificationCreateSubObject), typeof(Session) };

		/// <summary>
		/// Contains the various constructor types. This is stored in a static array to avoid continuous array creation/deletion
		/// </summary>
		private static readonly Type[] ServerCreateWithFolderConstructorTypes = new Type[] { typeof(Folder), typeof(Session) };

		/// <summary>
		/// Contains the various constructor types. This is stored in a static array to avoid continuous array creation/deletion
		/// </summary>
		private static readonly Type[] ServerCreateWithTypeFolderConstructorTypes = new Type[] { typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs), typeof(Folder), typeof(Session) };

		/// <summary>
		/// Contains the various constructor types. This is stored in a static array to avoid continuous array creation/deletion
		/// </summary>
		private static readonly Type[] ServerCreateWithFolderNameUserTextConstructorTypes = new Type[] { typeof(Folder), typeof(string), typeof(string), typeof(Session) };

		/// <summary>
		/// Contains the various constructor types. This is stored in a static array to avoid continuous array creation/deletion
		/// </summary>
		private static readonly Type[] ServerCreateWithTypeFolderNameUserTextConstructorTypes = new Type[] { typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs), typeof(Folder), typeof(string), typeof(string), typeof(Session) };

		/// <summary>
		/// Contains the various constructor types. This is stored in a static array to avoid continuous array creation/deletion
		/// </summary>
		private static readonly Type[] ServerCreateWithOIDConstructorTypes = new Type[] { typeof(int), typeof(Session) };

		#endregion

		#region public methods

		/// <summary>
		/// Creates the new server object from folder.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="objectType">Type of the object.</param>
		/// <param name="folder">The folder.</param>
		/// <returns>new object as <see cref="NamedObjectBase"/></returns>
		internal static NamedObjectBase CreateNewServerObjectFromFolder(Session session, ObjectServerType objectType, Folder folder)
		{
			NamedObjectBase result;

			lock (session.LockObject)
			{
				// The proxy type is resolved by name from the Business.Objects namespace in this
				// assembly; an enum value without a matching class gives a null type.
				ConstructorInfo ci = GetConstructorInfoServerFolder(Type.GetType($"Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.{objectType}"));
				if (ci == null)
				{
					// Types whose constructor also needs a ResourceIDs value have no folder-only
					// constructor and end up here.
					throw new ApplicationException($"The object type {objectType} cannot be created by this method. Please use method that takes a ResourceId as parameter additionally!");
				}

				result = CreateNewServerObject(ci, new object[] { folder, session });
			}

			return result;
		}

		/// <summary>
		/// Creates the new server object from folder name user text.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="objectType">Type of the object.</param>
		/// <param name="folder">The folder.</param>
		/// <param name="name">The name.</param>
		/// <param name="usertext">The usertext.</param>
		/// <returns>new object as <see cref="NamedObjectBase"/></returns>
		internal static NamedObjectBase CreateNewServerObjectFromFolderNameUserText(Session session, ObjectServerType objectType, Folder folder, string name, string usertext)
		{
			NamedObjectBase result;

			lock (session.LockObject)
			{
				ConstructorInfo ci = GetConstructorInfoServerFolderNameUserText(Type.GetType($"Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.{objectType}"));
				if (ci == null)
				{
					throw new ApplicationException($"The object type {objectType} cannot be created by this method. Please use method that takes a ResourceId as parameter additionally!");
				}

				result = CreateNewServerObject(ci, new object[] { folder, name, usertext, session });
			}

			return result;
		}

		/// <summary>
		/// Creates the new server object from resource id.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="objectType">Type of the object.</param>
		/// <param name="resourceId">The resource id.</param>
		/// <param name="folder">The folder.</param>
		/// <returns>new object as <see cref="NamedObjectBase"/></returns>
		internal static NamedObjectBase CreateNewServerObjectFromResourceId(Session session, ObjectServerType objectType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder)
		{
			NamedObjectBase result;

			lock (session.LockObject)
			{
				ConstructorInfo ci = GetConstructorInfoServerTypeFolder(Type.GetType($"Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.{objectType}"));
				if (ci == null)
				{
					// Types built without a ResourceIDs value have no matching constructor and end
					// up here.
					throw new ApplicationException($"The object type {objectType} cannot be created by this method. Please use method that takes NO ResourceId as parameter additionally!");
				}

				result = CreateNewServerObject(ci, new object[] { resourceId, folder, session });
			}

			return result;
		}

		/// <summary>
		/// Creates the new server object from type folder name user text.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="resourceId">The resource id.</param>
		/// <param name="objectType">Type of the object.</param>
		/// <param name="folder">The folder.</param>
		/// <param name="name">The name.</param>
		/// <param name="usertext">The usertext.</param>
		/// <returns>new object as <see cref="NamedObjectBase"/></returns>
		internal static NamedObjectBase CreateNewServerObjectFromTypeFolderNameUserText(Session session, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, ObjectServerType objectType, Folder folder, string name, string usertext)
		{
			NamedObjectBase result;

			lock (session.LockObject)
			{
				ConstructorInfo ci = GetConstructorInfoServerTypeFolderNameUserText(Type.GetType($"Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.{objectType}"));
				if (ci == null)
				{
					throw new ApplicationException($"The object type {objectType} cannot be created by this method. Please use method that takes NO ResourceId as parameter additionally!");
				}

				result = CreateNewServerObject(ci, new object[] { resourceId, folder, name, usertext, session });
			}

			return result;
		}

		/// <summary>
		/// Gets the or create base interface.
		/// </summary>
		/// <typeparam name="DC">The type of the DC.</typeparam>
		/// <typeparam name="PT">The type of the PT.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <param name="parentObject">The parent object.</param>
		/// <returns>Proxy as <see typeparamref="PT"/></returns>
		internal static PT GetOrCreateBaseInterface<DC, PT>(Session session, DC dataContract, IObject parentObject)
			where DC : ContractObjectBase
			where PT : ObjectBase
		{
			if (dataContract == null)
			{
				return null;
			}

			PT result = null;

			lock (session.LockObject)
			{
				long key = dataContract.OID_Long;

				// The server parent's own sub-objects are searched first, including remodeled
				// ones, so an existing child under that parent is reused ahead of the session
				// caches.
				if (parentObject.ServerParentNamed != null)
				{
					result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(key, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled) as PT;
				}

				// The static non-server cache is only consulted for contracts that are both
				// non-server objects and resource objects.
				if (result == null && dataContract is ContractNonServerObjectBase && dataContract.IsResourceObject)
				{
					result = session.ObjectCache.GetStaticNonServerReference<PT>(key);
				}

				if (result == null)
				{
					result = session.ObjectCache.GetObject(key, true) as PT;
				}

				if (result == null)
				{
					Type returnType = typeof(PT);
					ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));
					if (ci != null)
					{
						result = MethodWrapper.TryInvokeFunction<object[], PT>(
							args =>
							{
								return ci.Invoke(args) as PT;
							}
							, new object[] { dataContract, parentObject, session });
					}
				}
				else
				{
					// Resource objects found in a cache are returned untouched; only other objects
					// are re-parented and refreshed from the contract.
					if (!result.IsResourceObject)
					{
						// The parent is moved before the data is loaded, so the reloaded data
						// lands on an object already attached to the caller's parent.
						if (result.Parent != parentObject)
						{
							result.SetParent(parentObject, false, true);
						}

						result.LoadDataFromBase(dataContract);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Gets or creates the folder.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <returns>Proxy as <see cref="Folder"/></returns>
		internal static Folder GetOrCreateFolder(Session session, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder dataContract)
		{
			if (dataContract == null)
			{
				return null;
			}

			Folder result = null;

			lock (session.LockObject)
			{
				result = session.FolderCache.GetOrCreateFolderFromDataContract(dataContract);
			}

			return result;
		}

		/// <summary>
		/// Creates the or get nonserver.
		/// </summary>
		/// <typeparam name="DC">The type of the DC.</typeparam>
		/// <typeparam name="PT">The type of the PT.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <param name="parentObject">The parent object.</param>
		/// <param name="associationId">The association id.</param>
		/// <param name="doNotSetParent">if set to <c>true</c> [do not set parent].</param>
		/// <returns>Proxy as <see typeparamref="PT" /></returns>
		internal static PT GetOrCreateNonserver<DC, PT>(Session session, DC dataContract, IObject parentObject, AssociationId associationId, bool doNotSetParent = false)
			where DC : ContractNonServerObjectBase
			where PT : NonServerObjectBase
		{
			if (dataContract == null)
			{
				return null;
			}

			PT result = null;

			lock (session.LockObject)
			{
				long key = dataContract.OID_Long;

				if (parentObject.ServerParentNamed != null)
				{
					result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(key, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled) as PT;
				}

				if (result == null)
				{
					result = session.ObjectCache.GetSubObject<PT>(key, true);
				}

				if (result == null)
				{
					Type returnType = typeof(PT);
					ConstructorInfo ci = GetConstructorInfoNonServerAid(returnType, typeof(DC));
					if (ci != null)
					{
						result = MethodWrapper.TryInvokeFunction<object[], PT>(
							args =>
							{
								return ci.Invoke(args) as PT;
							}
							, new object[] { dataContract, parentObject, associationId, session });
					}
				}
				else
				{
					if (!result.IsResourceObject)
					{
						// When doNotSetParent is true, an existing object keeps its current parent
						// but still gets its data reloaded from the contract.
						if (result.Parent != parentObject && !doNotSetParent)
						{
							result.SetParent(parentObject, associationId);
						}

						result.LoadDataFromBase(dataContract);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the or get nonserver.
		/// </summary>
		/// <typeparam name="DC">The type of the DC.</typeparam>
		/// <typeparam name="PT">The type of the PT.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <param name="parentObject">The parent object.</param>
		/// <param name="doNotSetParent">if set to <c>true</c> [do not set parent].</param>
		/// <returns>Proxy as <see typeparamref="PT"/></returns>
		internal static PT GetOrCreateNonserver<DC, PT>(Session session, DC dataContract, IObject parentObject, bool doNotSetParent = false)
			where DC : ContractNonServerObjectBase
			where PT : NonServerObjectBase
		{
			if (dataContract == null)
			{
				return null;
			}

			PT result = null;

			lock (session.LockObject)
			{
				long key = dataContract.OID_Long;

				if (parentObject.ServerParentNamed != null)
				{
					result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(key, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled) as PT;
				}

				if (result == null)
				{
					result = session.ObjectCache.GetSubObject<PT>(key, true);
				}

				if (result == null)
				{
					Type returnType = typeof(PT);
					ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));
					if (ci != null)
					{
						result = MethodWrapper.TryInvokeFunction<object[], PT>(
							args =>
							{
								return ci.Invoke(args) as PT;
							}
							, new object[] { dataContract, parentObject, session });
					}
				}
				else
				{
					if (!result.IsResourceObject)
					{
						if (result.Parent != parentObject && !doNotSetParent)
						{
							result.SetParent(parentObject, false, true);
						}

						result.LoadDataFromBase(dataContract);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the or get nonserver for create notification.
		/// </summary>
		/// <typeparam name="PT">The type of the pt.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="createData">The create data.</param>
		/// <param name="parentObject">The parent object.</param>
		/// <returns>Proxy as <see typeparamref="PT" /></returns>
		internal static PT GetOrCreateNonserverForCreateNotification<PT>(Session session, NotificationCreateSubObject createData, IObject parentObject)
			where PT : ObjectBase
		{
			PT result = null;

			lock (session.LockObject)
			{
				long key = createData.OID_Long;

				if (parentObject.ServerParentNamed != null)
				{
					result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(key, (ObjectType)createData.ObjectType_Int, createData.Remodeled) as PT;
				}

				// Only an object found in the session cache gets the update from the notification;
				// one found under the server parent is returned without applying it.
				if (result == null)
				{
					result = session.ObjectCache.GetObject(key, true) as PT;

					if (result == null)
					{
						Type returnType = typeof(PT);
						ConstructorInfo ci = GetConstructorInfoNonServerCreateSubObject(returnType);
						if (ci != null)
						{
							result = MethodWrapper.TryInvokeFunction<object[], PT>(
								args =>
								{
									return ci.Invoke(args) as PT;
								}
								, new object[] { parentObject, createData, session });
						}
					}
					else
					{
						// A cached object is refreshed through the notification's update part
						// instead of a data contract.
						result.ProcessUpdateNotification(createData.NotificationUpdate);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the or get nonserver for create notification.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="createData">The create data.</param>
		/// <param name="parentObject">The parent object.</param>
		/// <param name="type">The type.</param>
		/// <returns>Proxy as <see cref="NonServerObjectBase"/></returns>
		internal static NonServerObjectBase GetOrCreateNonserverForCreateNotification(Session session, NotificationCreateSubObject createData, IObject parentObject, Type type)
		{
			NonServerObjectBase result = null;

			lock (session.LockObject)
			{
				long key = createData.OID_Long;

				if (parentObject.ServerParentNamed != null)
				{
					result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(key, (ObjectType)createData.ObjectType_Int, createData.Remodeled) as NonServerObjectBase;
				}

				if (result == null)
				{
					// This variant looks up the non-server reference cache and takes the proxy
					// type from the argument instead of a type parameter.
					result = session.ObjectCache.GetNonServerReference(key, true) as NonServerObjectBase;

					if (result == null)
					{
						ConstructorInfo ci = GetConstructorInfoNonServerCreateSubObject(type);
						if (ci != null)
						{
							result = MethodWrapper.TryInvokeFunction<object[], NonServerObjectBase>(
								args =>
								{
									return ci.Invoke(args) as NonServerObjectBase;
								}
								, new object[] { parentObject, createData, session });
						}
					}
					else
					{
						result.ProcessUpdateNotification(createData.NotificationUpdate);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the or get nonserver reference.
		/// </summary>
		/// <typeparam name="DC">The type of the DC.</typeparam>
		/// <typeparam name="PT">The type of the PT.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <param name="parentObject">The parent object.</param>
		/// <param name="serverParent">The server parent.</param>
		/// <returns>Proxy as <see typeparamref="PT"/></returns>
		internal static PT GetOrCreateNonserverReference<DC, PT>(Session session, DC dataContract, IObject parentObject, NamedObjectBase serverParent)
			where DC : ContractNonServerObjectBase
			where PT : NonServerObjectBase
		{
			if (dataContract == null)
			{
				return null;
			}

			PT result = null;

			lock (session.LockObject)
			{
				long key = dataContract.OID_Long;
				// Unlike the other lookups, the session cache is searched before the server
				// parent, and a found object is neither re-parented nor given a new parent.
				result = session.ObjectCache.GetSubObject<PT>(key, true);

				if (result == null && serverParent != null)
				{
					result = serverParent.InternalFindSubObjectIncludingRemodeled(key, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled) as PT;
				}

				if (result == null)
				{
					Type returnType = typeof(PT);
					ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));
					if (ci != null)
					{
						result = MethodWrapper.TryInvokeFunction<object[], PT>(
							args =>
							{
								return ci.Invoke(args) as PT;
							}
							, new object[] { dataContract, parentObject, session });
					}
				}
				else
				{
					if (!result.IsResourceObject)
					{
						result.LoadDataFromBase(dataContract);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the or get server.
		/// </summary>
		/// <typeparam name="DC">The type of the DC.</typeparam>
		/// <typeparam name="PT">The type of the PT.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <returns>Proxy as <see typeparamref="PT"/></returns>
		/// <remarks>
		/// Server objects that are resource objects are identified by their ResourceId
		/// </remarks>
		internal static PT GetOrCreateServer<DC, PT>(Session session, DC dataContract)
			where DC : ContractNamedObjectBase
			where PT : NamedObjectBase
		{
			if (dataContract == null)
			{
				return null;
			}

			PT result;
			lock (session.LockObject)
			{
				long key = dataContract.OID_Long;

				// A negative OID is looked up in the session's OID map and, when found, replaced
				// by the mapped value; a negative OID with no entry stays as it is.
				if (key < 0 && session.MapOids.ContainsKey(key))
				{
					key = session.MapOids[key];
				}

				// Only a positive key is written back to the data contract, so a mapped OID
				// replaces the negative one in the contract, while zero or an unmapped negative
				// key leaves the contract unchanged.
				if (key > 0)
				{
					dataContract.OID_Long = key;
				}

				// Resource objects are only looked up in the session's resource cache and returned
				// as found; they are never constructed here and their data is never reloaded, so
				// the result is null when the cache has no entry.
				if (dataContract.IsResourceObject)
				{
					result = session.GetCachedResourceObject(key) as PT;
					return result;
				}

				result = session.ObjectCache.GetServerObject(key) as PT;

				if (result == null)
				{
					Type returnType = typeof(PT);
					ConstructorInfo ci = GetConstructorInfoServer(returnType, typeof(DC));
					if (ci != null)
					{
						result = MethodWrapper.TryInvokeFunction<object[], PT>(
							args =>
							{
								return ci.Invoke(args) as PT;
							}
							, new object[] { dataContract, session });
					}
				}
				else
				{
					if (!result.IsResourceObject)
					{
						result.LoadDataFromBase(dataContract);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the or get server from coupler.
		/// </summary>
		/// <typeparam name="T">The proxy type.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="coupler">The coupler.</param>
		/// <returns>Proxy as <see typeparamref="T"/></returns>
		internal static T GetOrCreateServerFromCoupler<T>(Session session, Coupler coupler)
			where T : NamedObjectBase
		{
			if (coupler == null)
			{
				return null;
			}

			return GetOrCreateServerFromOID(session, coupler.OID, typeof(T)) as T;
		}

		/// <summary>
		/// Creates the or get server from oid.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="nOid">The n oid.</param>
		/// <param name="type">The type.</param>
		/// <returns>Proxy as <see cref="NamedObjectBase"/></returns>
		/// <remarks>
		/// Server objects that are resource objects are identified by their ResourceId
		/// </remarks>
		internal static NamedObjectBase GetOrCreateServerFromOID(Session session, long nOid, Type type)
		{
			NamedObjectBase result = null;

			// OID zero never identifies an object here, so it returns null without taking the
			// session lock.
			if (nOid == 0)
			{
				return result;
			}

			// With no type given, the type is derived from the session identity for the OID; if
			// that yields null, no new proxy can be built and only cached objects can be returned.
			if (type == null)
			{
				type = GetTypeFromOid(session, nOid);
			}

			lock (session.LockObject)
			{
				// Same mapping as in GetOrCreateServer: a negative OID with an entry in the
				// session map is swapped for the mapped value before any cache lookup.
				if (nOid < 0 && session.MapOids.ContainsKey(nOid))
				{
					nOid = session.MapOids[nOid];
				}

				result = session.ObjectCache.GetServerObject(nOid);

				// The resource cache is consulted only for OIDs up to the object cache's
				// HighestResourceId, so a larger OID goes straight from the server-object cache to
				// construction.
				if (result == null && nOid <= session.ObjectCache.HighestResourceId)
				{
					result = session.GetCachedResourceObject(nOid);
				}

				if (result == null && type != null)
				{
					ConstructorInfo ci = GetConstructorInfoServerOID(type);
					if (ci != null)
					{
						result = MethodWrapper.TryInvokeFunction<object[], NamedObjectBase>(
						args =>
						{
							return ci.Invoke(args) as NamedObjectBase;
						}
						, new object[] { (int)nOid, session });
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the static object from the data contract.
		/// </summary>
		/// <typeparam name="DC">The type of the DC.</typeparam>
		/// <typeparam name="PT">The type of the PT.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <returns>Proxy as <see typeparamref="PT"/></returns>
		/// <remarks>
		/// Static objects are always resource object.
		/// </remarks>
		internal static PT GetOrCreateStatic<DC, PT>(Session session, DC dataContract)
			where DC : ContractNamedObjectBase
			where PT : NamedObjectBase
		{
			if (dataContract == null)
			{
				return null;
			}

			PT result;
			lock (session.LockObject)
			{
				long key = dataContract.OID_Long;
				result = session.GetCachedResourceObject(key) as PT;

				if (result == null)
				{
					Type returnType = typeof(PT);

					// The constructor cache lock is held while the constructor runs, so all
					// lookups in ConstructorInfosDataContract wait until this object is built.
					lock (ConstructorInfosDataContract)
					{
						if (!ConstructorInfosDataContract.ContainsKey(returnType))
						{
							// The constructor is looked up each time the type has no cached entry;
							// when none matches, nothing is cached and the result stays null.
							ConstructorInfo ci = returnType.GetConstructor(
								BindingFlags.NonPublic | BindingFlags.Instance,
								null,
								new Type[] { typeof(DC), typeof(Session) },
								null);

							if (ci != null)
							{
								ConstructorInfosDataContract[returnType] = ci;
							}
						}

						if (ConstructorInfosDataContract.ContainsKey(returnType))
						{
							result = MethodWrapper.TryInvokeFunction<object[], PT>(
								args =>
								{
									return ConstructorInfosDataContract[returnType].Invoke(args) as PT;
								}
								, new object[] { dataContract, session });
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the static object for the data contract identifed by the OID.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="nOid">The n oid.</param>
		/// <param name="type">The type.</param>
		/// <param name="loadingRMObjects">if set to <c>true</c> [loading rm objects].</param>
		/// <remarks>
		/// Static objects are always resource objects.
		/// </remarks>
		internal static NamedObjectBase GetOrCreateStaticFromOID(Session session, int nOid, Type type, bool loadingRMObjects = false)
		{
			NamedObjectBase result = null;
			lock (session.LockObject)
			{
				// Static objects are first taken from the resource cache; only on a miss is a
				// proxy built from the OID constructor, and the loadingRMObjects flag is not used.
				result = session.GetCachedResourceObject(nOid);

				if (result == null)
				{
					ConstructorInfo ci = GetConstructorInfoServerOID(type);
					if (ci != null)
					{
						result = MethodWrapper.TryInvokeFunction<object[], NamedObjectBase>(
						args =>
						{
							return ci.Invoke(args) as NamedObjectBase;
						}
						, new object[] { nOid, session });
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Gets the or create nonserver static.
		/// </summary>
		/// <typeparam name="DC">The type of the DC.</typeparam>
		/// <typeparam name="PT">The type of the PT.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <param name="parentObject">The parent object.</param>
		/// <returns>Proxy as <see typeparamref="PT"/></returns>
		internal static PT GetOrCreateStaticNonserver<DC, PT>(Session session, DC dataContract, IObject parentObject)
			where DC : ContractNonServerObjectBase
			where PT : NonServerObjectBase
		{
			if (dataContract == null)
			{
				return null;
			}

			PT result = null;
			lock (session.LockObject)
			{
				long key = dataContract.OID_Long;

				if (parentObject.ServerParentNamed != null)
				{
					result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(key, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled) as PT;
				}

				if (result == null)
				{
					result = session.ObjectCache.GetStaticNonServerReference<PT>(key);
				}

				if (result == null)
				{
					Type returnType = typeof(PT);
					ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));
					if (ci != null)
					{
						result = MethodWrapper.TryInvokeFunction<object[], PT>(
							args =>
							{
								return ci.Invoke(args) as PT;
							}
							, new object[] { dataContract, parentObject, session });
					}
				}
				else
				{
					if (!result.IsResourceObject)
					{
						result.LoadDataFromBase(dataContract);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the or get union.
		/// </summary>
		/// <typeparam name="DC">The type of the DC.</typeparam>
		/// <typeparam name="PT">The type of the PT.</typeparam>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <param name="parentObject">The parent object.</param>
		/// <returns>Proxy as <see typeparamref="PT"/></returns>
		internal static PT GetOrCreateUnion<DC, PT>(Session session, DC dataContract, IObject parentObject)
						where DC : ContractNonServerObjectBase
			where PT : NonServerObjectBase
		{
			if (dataContract == null)
			{
				return null;
			}

			PT result = null;
			lock (session.LockObject)
			{
				long key = dataContract.OID_Long;

				if (parentObject.ServerParentNamed != null)
				{
					result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(key, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled) as PT;
				}

				// Static non-server references are only searched for resource contracts; the
				// general sub-object search that follows leaves static references out.
				if (result == null && dataContract.IsResourceObject)
				{
					result = session.ObjectCache.GetStaticNonServerReference<PT>(key);
				}

				if (result == null)
				{
					result = session.ObjectCache.GetSubObject<PT>(key, false);
				}

				if (result == null)
				{
					Type returnType = typeof(PT);
					ConstructorInfo ci = GetConstructorInfoNonServer(returnType, typeof(DC));

					if (ci != null)
					{
						result = MethodWrapper.TryInvokeFunction<object[], PT>(
							args =>
							{
								return ci.Invoke(args) as PT;
							}
							, new object[] { dataContract, parentObject, session });
					}
				}
				else
				{
					if (!result.IsResourceObject)
					{
						if (result.Parent != parentObject)
						{
							result.SetParent(parentObject, false, true);
						}

						result.LoadDataFromBase(dataContract);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Create a union type, will search for cached objects and use them instead of creating
		/// a new object.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="dataContract">The data contract.</param>
		/// <param name="parentObject">The parent object.</param>
		/// <param name="includeStaticNSReferences">if set to <c>true</c> [include static ns references].</param>
		/// <returns>Proxy as <see cref="ObjectBase"/></returns>
		internal static ObjectBase GetOrCreateUnionType(Session session, ContractObjectBase dataContract, IObject parentObject, bool includeStaticNSReferences = true)
		{
			if (dataContract == null)
			{
				return null;
			}

			ObjectBase result = null;

			lock (session.LockObject)
			{
				long key = dataContract.OID_Long;

				if (parentObject.ServerParentNamed != null)
				{
					result = parentObject.ServerParentNamed.InternalFindSubObjectIncludingRemodeled(key, (ObjectType)dataContract.ObjectType_Int, dataContract.Remodeled) as NonServerObjectBase;
				}

				if (result == null)
				{
					// includeStaticNSReferences decides whether static non-server references count
					// as a cache hit before a new union object is built.
					result = session.ObjectCache.GetSubObject<NonServerObjectBase>(key, includeStaticNSReferences);
				}

				if (result == null)
				{
					// On a cache miss, building the union object is left to UnionHelper, which is
					// handed the parent as ObjectBase, null if the parent is not one.
					result = UnionHelper.CreateUnionType(dataContract, parentObject as ObjectBase, session);
				}
				else
				{
					if (!result.IsResourceObject)
					{
						if (result.Parent != parentObject)
						{
							result.SetParent(parentObject, false, true);
						}

						result.LoadDataFromBase(dataContract);
					}
				}
			}

			return result;
		}
		#endregion

		#region private methods

		/// <summary>
		/// Creates the new server object.
		/// </summary>
		/// <param name="ci">The constructor to invoke.</param>
		/// <param name="parameters">The constructor parameters.</param>
		/// <param name="identity">Receives the identity of the created object.</param>
		/// <returns>new object as <see cref="NamedObjectBase"/></returns>
		/// <exception cref="System.ArgumentException">If no constructor is given</exception>
		private static NamedObjectBase CreateNewServerObject(ConstructorInfo ci, object[] parameters, ref Identity identity)
		{
			NamedObjectBase result;

			if (ci != null)
			{
				result = MethodWrapper.TryInvokeFunction<object[], NamedObjectBase>(
						args =>
						{
							return ci.Invoke(args) as NamedObjectBase;
						}
					, parameters);

				// The result is dereferenced at once, so a constructor that yields null or
				// something that is not a NamedObjectBase ends in an exception here.
				identity = result.Identity;
			}
			else
			{
				// This branch only runs if a null constructor is passed; the public creation
				// methods already throw ApplicationException for a missing constructor first.
				throw new ArgumentException("CreateObject for this object type may need a ResourceIDs initializer (i.e Station requires a StationType). For this case please call the overloaded CreateObject with the corresponding ResourceIDs value.");
			}

			return result;
		}

		/// <summary>
		/// Creates the new server object.
		/// </summary>
		/// <param name="ci">The ci.</param>
		/// <param name="parameters">The parameters.</param>
		/// <returns>new object as <see cref="NamedObjectBase"/></returns>
		/// <exception cref="System.ArgumentException">CreateObject for this object type may need a ResourceIDs initializer (i.e Station requires a StationType). For this case please call the overloaded CreateObject with the corresponding ResourceIDs value.</exception>
		private static NamedObjectBase CreateNewServerObject(ConstructorInfo ci, object[] parameters)
		{
			Identity identity = null;

			return CreateNewServerObject(ci, parameters, ref identity);
		}

		/// <summary>
		/// Gets the constructor info non server.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <param name="dcType">Type of the dc.</param>
		/// <returns>instance of type <see cref="ConstructorInfo"/></returns>
		private static ConstructorInfo GetConstructorInfoNonServer(Type proxyType, Type dcType)
		{
			// This cache is keyed by proxy type alone and shared with GetConstructorInfoServer and
			// GetOrCreateStatic, so once one signature is cached for a type, later lookups for
			// that type return it whatever contract type is asked for.
			lock (ConstructorInfosDataContract)
			{
				ConstructorInfo ci;

				if (!ConstructorInfosDataContract.TryGetValue(proxyType, out ci))
				{
					// Only non-public instance constructors taking the contract, the parent and
					// the session are matched; a type without one gets no entry and is looked up
					// again on every call.
					ci = proxyType.GetConstructor(
								BindingFlags.NonPublic | BindingFlags.Instance,
								null,
								CallingConventions.HasThis,
								new Type[] { dcType, typeof(IObject), typeof(Session) },
								null);

					if (ci != null)
					{
						ConstructorInfosDataContract.Add(proxyType, ci);
					}
				}

				return ci;
			}
		}

		/// <summary>
		/// Gets the constructor info non server aid.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <param name="dcType">Type of the dc.</param>
		/// <returns>instance of type <see cref="ConstructorInfo"/></returns>
		private static ConstructorInfo GetConstructorInfoNonServerAid(Type proxyType, Type dcType)
		{
			lock (ConstructorInfosDataContractAid)
			{
				ConstructorInfo ci;

				if (!ConstructorInfosDataContractAid.TryGetValue(proxyType, out ci))
				{
					// Same lookup as the plain non-server case with an AssociationId between
					// parent and session; it has its own cache, so the two signatures never mix.
					ci = proxyType.GetConstructor(
								BindingFlags.NonPublic | BindingFlags.Instance,
								null,
								CallingConventions.HasThis,
								new Type[] { dcType, typeof(IObject), typeof(AssociationId), typeof(Session) },
								null);

					if (ci != null)
					{
						ConstructorInfosDataContractAid.Add(proxyType, ci);
					}
				}

				return ci;
			}
		}

		/// <summary>
		/// Gets the constructor info non server create sub object.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <returns>instance of type <see cref="ConstructorInfo"/></returns>
		private static ConstructorInfo GetConstructorInfoNonServerCreateSubObject(Type proxyType)
		{
			lock (ConstructorInfosNonServerCreateSubObject)
			{
				ConstructorInfo ci;

				if (!ConstructorInfosNonServerCreateSubObject.TryGetValue(proxyType, out ci))
				{
					ci = proxyType.GetConstructor(
								BindingFlags.NonPublic | BindingFlags.Instance,
								null,
								CallingConventions.HasThis,
								NonServerCreateSubObjectConstructorTypes,
								null);

					if (ci != null)
					{
						ConstructorInfosNonServerCreateSubObject.Add(proxyType, ci);
					}
					else
					{
						// A missing notification constructor is logged each time, because nothing
						// is cached for a failed lookup.
						Logger.DoLog(Logger.LogLevel.Error, "GetConstructorInfoNonServerCreateSubObject({0}), did not find constructor!", proxyType);
						return null;
					}
				}

				return ci;
			}
		}

		/// <summary>
		/// Gets the constructor info server.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <param name="dcType">Type of the dc.</param>
		/// <returns>instance of type <see cref="ConstructorInfo"/></returns>
		private static ConstructorInfo GetConstructorInfoServer(Type proxyType, Type dcType)
		{
			lock (ConstructorInfosDataContract)
			{
				ConstructorInfo ci;

				if (!ConstructorInfosDataContract.TryGetValue(proxyType, out ci))
				{
					ci = proxyType.GetConstructor(
								BindingFlags.NonPublic | BindingFlags.Instance,
								null,
								CallingConventions.HasThis,
								new Type[] { dcType, typeof(Session) },
								null);

					if (ci != null)
					{
						ConstructorInfosDataContract.Add(proxyType, ci);
					}
				}

				return ci;
			}
		}

		/// <summary>
		/// Gets the constructor info server folder.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <returns>instance of type <see cref="ConstructorInfo"/></returns>
		private static ConstructorInfo GetConstructorInfoServerFolder(Type proxyType)
		{
			lock (ConstructorInfosServerCreateWithFolder)
			{
				ConstructorInfo ci;

				if (!ConstructorInfosServerCreateWithFolder.TryGetValue(proxyType, out ci))
				{
					// Folder-based creation constructors may be public or non-public, unlike the
					// contract and OID constructors, which must be non-public.
					ci = proxyType.GetConstructor(
								 BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic,
								 null,
								 CallingConventions.HasThis,
								 ServerCreateWithFolderConstructorTypes,
								 null);

					if (ci != null)
					{
						ConstructorInfosServerCreateWithFolder.Add(proxyType, ci);
					}
				}

				return ci;
			}
		}

		/// <summary>
		/// Gets the constructor info server folder name user text.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <returns>instance of type <see cref="ConstructorInfo"/></returns>
		private static ConstructorInfo GetConstructorInfoServerFolderNameUserText(Type proxyType)
		{
			lock (ConstructorInfosServerCreateWithFolderNameUserText)
			{
				ConstructorInfo ci;

				if (!ConstructorInfosServerCreateWithFolderNameUserText.TryGetValue(proxyType, out ci))
				{
					ci = proxyType.GetConstructor(
								 BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic,
								 null,
								 CallingConventions.HasThis,
								 ServerCreateWithFolderNameUserTextConstructorTypes,
								 null);

					if (ci != null)
					{
						ConstructorInfosServerCreateWithFolderNameUserText.Add(proxyType, ci);
					}
				}

				return ci;
			}
		}

		/// <summary>
		/// Gets the constructor info server OID.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <returns>instance of type <see cref="ConstructorInfo"/></returns>
		private static ConstructorInfo GetConstructorInfoServerOID(Type proxyType)
		{
			lock (ConstructorInfosOID)
			{
				ConstructorInfo ci;

				if (!ConstructorInfosOID.TryGetValue(proxyType, out ci))
				{
					ci = proxyType.GetConstructor(
								 BindingFlags.NonPublic | BindingFlags.Instance,
								 null,
								 CallingConventions.HasThis,
								 ServerCreateWithOIDConstructorTypes,
								 null);

					if (ci != null)
					{
						ConstructorInfosOID.Add(proxyType, ci);
					}
					else
					{
						return null;
					}
				}

				return ci;
			}
		}

		/// <summary>
		/// Gets the constructor info server type folder.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <returns>instance of type <see cref="ConstructorInfo"/></returns>
		private static ConstructorInfo GetConstructorInfoServerTypeFolder(Type proxyType)
		{
			lock (ConstructorInfosServerCreateWithTypeFolder)
			{
				ConstructorInfo ci;

				if (!ConstructorInfosServerCreateWithTypeFolder.TryGetValue(proxyType, out ci))
				{
					ci = proxyType.GetConstructor(
								 BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic,
								 null,
								 CallingConventions.HasThis,
								 ServerCreateWithTypeFolderConstructorTypes,
								 null);

					if (ci != null)
					{
						ConstructorInfosServerCreateWithTypeFolder.Add(proxyType, ci);
					}
				}

				return ci;
			}
		}

		/// <summary>
		/// Gets the constructor info server type folder name user text.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <returns>instance of type <see cref="ConstructorInfo"/></returns>
		private static ConstructorInfo GetConstructorInfoServerTypeFolderNameUserText(Type proxyType)
		{
			lock (ConstructorInfosServerCreateWithTypeFolderNameUserText)
			{
				ConstructorInfo ci;

				if (!ConstructorInfosServerCreateWithTypeFolderNameUserText.TryGetValue(proxyType, out ci))
				{
					ci = proxyType.GetConstructor(
								 BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic,
								 null,
								 CallingConventions.HasThis,
								 ServerCreateWithTypeFolderNameUserTextConstructorTypes,
								 null);

					if (ci != null)
					{
						ConstructorInfosServerCreateWithTypeFolderNameUserText.Add(proxyType, ci);
					}
				}

				return ci;
			}
		}

		/// <summary>
		/// Gets the proxy type for an OID.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="nOid">The OID.</param>
		/// <returns>
		/// Type
		/// </returns>
		private static Type GetTypeFromOid(Session session, long nOid)
		{
			Type result = null;
			// A null identity yields a null type, and GetOrCreateServerFromOID then returns only
			// what its caches hold.
			Identity identity = session.GetIdentity(nOid);
			if (identity != null)
			{
				ObjectServerType objectType = identity.ObjectServerType;
				// The proxy class name is taken to equal the ObjectServerType enum name; a value
				// without a class gives a null type.
				result = Type.GetType($"Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.{objectType}");
			}
			else
			{
				Logger.DoLog($"Could not Identity for OID: {nOid}, most probably this object is excluded.");
			}

			return result;
		}
		#endregion
	}
}
