/*
 * Defines the client-side proxy for a static vision system: a non-server child object that keeps a
 * SubID and a coupler link to a VisionSystemType. Constructors attach it to a parent, optionally
 * load data, and register it in the parent's sub-object cache. LoadData runs under a lock: it maps
 * temporary negative OIDs through the session, registers the object in the session cache and
 * points the coupler at the new type, while the Type property resolves and caches that type only
 * when read. Each public search method wraps an Internal counterpart with logging and rethrow, and
 * each Internal search checks this object, then its type, then an On hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using StaticVisionSystemData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem;

    [System.Serializable]
    public sealed class StaticVisionSystem : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Runs after the whole graph is deserialized; it binds to the session that is initializing
        /// deserialization, re-registers resource objects in that session's cache, and restores
        /// parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // The cache entry is skipped when no initializing session is set or the object is not
            // a resource object, so such an instance stays unreachable through the object cache.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }

        internal StaticVisionSystem()
        {
        }

        /// <summary>
        /// Creates the object from transferred data; the parent is set first so it exists before
        /// LoadData registers the object in the session cache.
        /// </summary>
        internal StaticVisionSystem(
            StaticVisionSystemData data,
            IObject parent,
            Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty instance bound to an association id and marks it loaded without data,
        /// so OID, SubID and the type coupler keep their defaults.
        /// </summary>
        internal StaticVisionSystem(
            IObject parent,
            AssociationId aid,
            Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            _aid = aid;
            // IsResourceObject is not set here, so a later LoadData call is not blocked by the
            // early return and still loads data.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, with the association id assigned only after the data load.
        /// </summary>
        internal StaticVisionSystem(
            StaticVisionSystemData data,
            IObject parent,
            AssociationId aid,
            Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Lets base-class code pass any ObjectBase data contract; data of any other concrete type
        /// is ignored and leaves the object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(DataContracts.ObjectBase data)
        {
            var d = data as StaticVisionSystemData;
            if (d != null)
            {
                LoadData(d);
            }
        }

        /// <summary>
        /// Fills this proxy from a data contract and registers it, holding LockObject so concurrent
        /// loads cannot interleave partial state.
        /// </summary>
        internal void LoadData(StaticVisionSystemData data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading StaticVisionSystem with OID: {0}", data.OID);
                // Once an object has been loaded and marked as a resource object, further loads
                // return at once, so its first loaded state stays fixed.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false while fields change and becomes true only at the end, after
                // every step has succeeded.
                IsLoaded = false;
                // Negative OIDs are temporary ids; when the session map holds a server id for one,
                // for example -5 mapped to 1200, the incoming data is overwritten with 1200 before
                // use. An unmapped negative OID is kept as is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // This writes into the caller's data object, so the caller sees the mapped
                        // OID as well.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);
                _fieldSubID = data.SubID;
                base.LoadData(data);
                SetAsResourceObject();
                // Registration happens after SetOid, so the cache key is the final, possibly
                // remapped, OID.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                _fieldTypeId.SetOID(data.Type, SessionInstance);
                // Clears the cached type so the next read of Type resolves it again from the
                // coupler that was just updated.
                _fieldType = null;
                IsLoaded = true;
            }
        }

        public override void Reload()
        {
        }

        /// <summary>
        /// Holds the id of the linked VisionSystemType until the object itself is needed; it is
        /// readonly, so reloads only re-point it through SetOID.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();
        /// <summary>
        /// Lazily filled cache of the type resolved from _fieldTypeId; null means not resolved yet
        /// or no link.
        /// </summary>
        private VisionSystemType _fieldType;

        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        public VisionSystemType Type
        {
            get
            {
                // A cached type is returned without checking the coupler again; only LoadData
                // clears it.
                if (null != _fieldType)
                {
                    return _fieldType;
                }
                // If the coupler was never loaded, the property returns null and caches nothing,
                // so later reads try again.
                if (_fieldTypeId.IsLoaded)
                {
                    _fieldType =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<VisionSystemType>(
                            SessionInstance,
                            _fieldTypeId
                            );
                }
                return _fieldType;
            }
        }

        /// <summary>
        /// Set only from loaded data; the property below exposes no setter.
        /// </summary>
        private int _fieldSubID = 0;

        [Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int SubID
        {
            get { return _fieldSubID; }
        }

        /// <summary>
        /// Looks up the service channel registered under the contract name for this object's
        /// session.
        /// </summary>
        private IStaticVisionSystem GetChannel()
        {
            return
                SessionManager.GetChannel<IStaticVisionSystem>(
                    "IStaticVisionSystem",
                    SessionInstance
                    );
        }

        /// <summary>
        /// IProxy access to the same channel, returned as an untyped object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Wraps InternalFindObject with logging; the start message is written only when debug
        /// logging is on, but the result message in finally is written on every call.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject foundObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticVisionSystem[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                foundObj = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticVisionSystem.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Finally also runs when InternalFindObject throws; foundObj is still null then,
                // so a "did not find" line follows the error log before the exception propagates.
                if (null != foundObj)
                {
                    Logger.DoLog(
                        "StaticVisionSystem[{2}].FindObject({0}) found object type: {1}",
                        nOid, foundObj.GetType().Name, OID
                        );
                }
                else
                {
                    Logger.DoLog("StaticVisionSystem[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return foundObj;
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep, which also
        /// searches the linked type.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticVisionSystem[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                foundObj = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticVisionSystem.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (null != foundObj)
                {
                    Logger.DoLog(
                        "StaticVisionSystem[{2}].FindObjectDeep({0}) found object type: {1}",
                        nOid, foundObj.GetType().Name, OID
                        );
                }
                else
                {
                    Logger.DoLog(
                        "StaticVisionSystem[{1}].FindObjectDeep({0}) did not find Object",
                        nOid, OID
                        );
                }
            }
            return foundObj;
        }

        /// <summary>
        /// Validates the target dictionary, then lets InternalGetChildServerObjects add entries and
        /// logs the dictionary size in finally.
        /// </summary>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects
            )
        {
            if (null == dictServerObjects)
                throw new System.ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting StaticVisionSystem[{2}]:GetChildServerObjects({0},{1})",
                    bOnlyIncludeLoaded, nHierarchyLevel, OID
                    );
            }

            try
            {
                InternalGetChildServerObjects(
                    bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    dictServerObjects
                    );
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(
                    "StaticVisionSystem.GetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error, ex
                    );
                throw;
            }
            finally
            {
                // InternalGetChildServerObjects adds no entries, so the count logged is whatever
                // the caller's dictionary already held.
                Logger.DoLog(
                    "StaticVisionSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count
                    );
            }
        }

        /// <summary>
        /// Rejects a null list before delegating; no result is logged here, only exceptions.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (null == childObjects)
                throw new System.ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(
                    "StaticVisionSystem.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, ex
                    );
                throw;
            }
        }

        /// <summary>
        /// Same wrapper pattern, delegating to InternalFindServerObject, which matches on the type
        /// coupler's id.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting StaticVisionSystem[{1}]:FindServerObject({0})",
                    nServerObjectId,
                    OID
                    );
            }

            try
            {
                foundObj = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(
                    "StaticVisionSystem.FindServerObject(): Got exception!",
                    Logger.LogLevel.Error, ex
                    );
                throw;
            }
            finally
            {
                if (null != foundObj)
                {
                    Logger.DoLog(
                        "StaticVisionSystem[{2}].FindServerObject({0}) found object type: {1}",
                        nServerObjectId, foundObj.GetType().Name, OID
                        );
                }
                else
                {
                    Logger.DoLog(
                        "StaticVisionSystem[{1}].FindServerObject({0}) did not find Object",
                        nServerObjectId, OID
                        );
                }
            }
            return foundObj;
        }

        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy; the result is logged in finally, so an exception
        /// is logged as returning false before it propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bIsReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting StaticVisionSystem[{1}]:IsReferencedInHierarchy({0})",
                    nOid,
                    OID
                    );
            }

            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(
                    "StaticVisionSystem.IsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error, ex
                    );
                throw;
            }
            finally
            {
                Logger.DoLog(
                    "StaticVisionSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}",
                    nOid, bIsReferenced, OID
                    );
            }
            return bIsReferenced;
        }

        /// <summary>
        /// Only the first entry of the undo operation is read; its value passes through
        /// OnCustomUndo and the result is written back into that same entry.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var originalValue = operation[0];
            var propertyId = originalValue.Id;
            var value = originalValue.Value;

            value = OnCustomUndo(propertyId, value);

            originalValue.Value = value;
        }

        /// <summary>
        /// Shallow search: it matches this object's own OID and otherwise leaves the search to the
        /// OnInternalFindObject hook, without looking into the linked type.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject foundObj = null;
                foundObj = OnInternalFindObject(nOid);
                return foundObj;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticVisionSystem.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Deep search in fixed order: this object, then the linked type's subtree, then the type's
        /// own OID, then the OnInternalFindObjectDeep hook; the first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObj = null;
                if (OID == nOid)
                {
                    return this;
                }
                // Resolves the type from the coupler on demand, the same way the Type getter does,
                // so a deep search can reach a type that has not yet been read.
                if (null == _fieldType && _fieldTypeId.IsLoaded)
                {
                    _fieldType =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<VisionSystemType>(
                            SessionInstance,
                            _fieldTypeId
                            );
                }
                if (null != _fieldType)
                {
                    foundObj = _fieldType.InternalFindObjectDeep(nOid);
                    if (null != foundObj)
                    {
                        return foundObj;
                    }
                    // Checked after the type's own deep search returns nothing, so a matching
                    // result from inside the type takes precedence.
                    if (_fieldType.OID == nOid)
                    {
                        return _fieldType;
                    }
                }
                foundObj = OnInternalFindObjectDeep(nOid);
                return foundObj;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(
                    "StaticVisionSystem.InternalFindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error,
                    ex
                    );
                throw;
            }
        }

        /// <summary>
        /// The match is on the coupler's stored OID rather than on a resolved object, so the type
        /// is resolved only when its id is actually requested.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObj = null;
                // An unloaded coupler never matches, even if nServerObjectId equals its default
                // OID, so such ids fall through to the OnInternalFindServerObject hook.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (null == _fieldType)
                    {
                        _fieldType =
                            ObjectInstanceHelper.GetOrCreateServerFromCoupler<VisionSystemType>(
                                SessionInstance,
                                _fieldTypeId
                                );
                    }
                    Logger.DoLog(
                        "FindServerObject({0}) found {1}.",
                        nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                foundObj = OnInternalFindServerObject(nServerObjectId);
                return foundObj;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticVisionSystem.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects
            )
        {
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        /// <summary>
        /// Returns true when nOid is this object, is inside the linked type's hierarchy or is the
        /// type itself, and otherwise asks the OnInternalIsReferencedInHierarchy hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                // The type is checked only if already resolved; unlike InternalFindObjectDeep this
                // path does not resolve it from the coupler, so an unread type is not consulted.
                if (null != _fieldType)
                {
                    if (_fieldType.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldType.OID == nOid)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(
                    "StaticVisionSystem.InternalIsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error, ex
                    );
                throw;
            }
        }
    }
}
