/*
 * Keeps a local proxy of a dip depth plate object in step with server data and manages its single
 * sub-object proxy. Data comes in as a full data object, through the constructor, LoadDataFromBase
 * or Reload, or as create and delete notifications from the server. Both paths reuse the existing
 * sub-object proxy when they can and otherwise obtain one through ObjectInstanceHelper. Loads run
 * under LockObject, and IsLoaded stays false while a load is in progress.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// Proxy of the automatically adjustable dip depth plate of a dip plate type. Its one
    /// sub-object is the adjustable dip area; searches and notifications reach it through here.
    /// </summary>
    [Serializable()]
    public sealed class AutomaticallyAdjustableDipDepthPlate : NonServerObjectBase, IProxy
    {
        /// <summary>
        /// Null when the loaded data carries no dip area or after a delete notification for it.
        /// LoadData and ProcessCreateNotification are the only places that assign it.
        /// </summary>
        private DipAreaAdjustableDepth _fieldAdjustableDipArea;

        #region Constructors
        /// <summary>
        /// The parent is set before LoadData. The object is added to the parent's sub-object cache
        /// only after LoadData has given it its OID.
        /// </summary>
        internal AutomaticallyAdjustableDipDepthPlate(DataObjects.AutomaticallyAdjustableDipDepthPlate data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a notification without any server data. IsLoaded is set to true here, so a
        /// later LoadData on a resource object returns without changing anything.
        /// </summary>
        internal AutomaticallyAdjustableDipDepthPlate(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.AutomaticallyAdjustableDipDepthPlate);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Properties
        public DipAreaAdjustableDepth AdjustableDipArea { get { return _fieldAdjustableDipArea; } }
        #endregion

        #region Methods
        /// <summary>
        /// Data of any other runtime type is ignored silently, and nothing is reloaded.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var realData = data as DataObjects.AutomaticallyAdjustableDipDepthPlate;
            if (realData != null)
            {
                LoadData(realData);
            }
        }

        internal void LoadData(DataObjects.AutomaticallyAdjustableDipDepthPlate data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its cached shared state, so a
                // second load never overwrites it.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading AutomaticallyAdjustableDipDepthPlate with OID: {0}", data.OID_Long);
                // IsLoaded stays false until the end of the load, so readers can see that the
                // object is only partly filled.
                IsLoaded = false;
                // A temporary negative OID is replaced by the server's OID once the session knows it.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before base.LoadData and before the cache calls, because the
                // caches are keyed by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // There are three cases. If the data has no dip area, the field is cleared. If the
                // OID matches the current proxy, that proxy is refreshed in place, so the same
                // instance is kept: an area with OID 17 loaded with data for OID 17 reloads
                // itself. If the OID differs, for example data for OID 18, the helper supplies a
                // proxy bound to this object's association id.
                if (data.AdjustableDipArea == null)
                {
                    _fieldAdjustableDipArea = null;
                }
                else if (_fieldAdjustableDipArea != null && _fieldAdjustableDipArea.OID_Long == data.AdjustableDipArea.OID_Long)
                {
                    _fieldAdjustableDipArea.LoadData(data.AdjustableDipArea);
                }
                else
                {
                    _fieldAdjustableDipArea = ObjectInstanceHelper.GetOrCreateNonserver<DataObjects.DipAreaAdjustableDepth, DipAreaAdjustableDepth>(SessionInstance, data.AdjustableDipArea, this, AssociationId.AutomaticallyAdjustableDipDepthPlate_m_spAdjustableDipArea, false);
                }

                // Only resource objects go into the static cache. Every loaded object was already
                // registered as newly created.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.AutomaticallyAdjustableDipDepthPlate);
                // The completion hook runs while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// A single server call with no retry loop, so any channel exception reaches the caller.
        /// LoadData takes the same lock again, which the reentrant lock allows.
        /// </summary>
        public override void Reload()
        {
            lock (LockObject)
            {
                LoadData(GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId));
            }
        }

        /// <summary>
        /// A channel is requested from the session manager on every call, not stored.
        /// </summary>
        private IAutomaticallyAdjustableDipDepthPlate GetChannel()
        {
            return SessionManager.GetChannel<IAutomaticallyAdjustableDipDepthPlate>("IAutomaticallyAdjustableDipDepthPlate", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// A create notification for the dip area builds a proxy only when none exists or the
        /// existing one has OID 0. Otherwise the current proxy is kept and the notification has no
        /// effect. Notifications for other association ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            if ((AssociationId)notificationCreate.AID_Int == AssociationId.AutomaticallyAdjustableDipDepthPlate_m_spAdjustableDipArea)
            {
                if (_fieldAdjustableDipArea == null || _fieldAdjustableDipArea.OID_Long == 0)
                {
                    _fieldAdjustableDipArea = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DipAreaAdjustableDepth>(SessionInstance, notificationCreate, this);
                }
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns true only when the deleted OID is the dip area's. The area is removed from the
        /// named server parent, if there is one, before the field is cleared. Any other OID is
        /// passed to the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldAdjustableDipArea != null && _fieldAdjustableDipArea.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldAdjustableDipArea);
                }
                _fieldAdjustableDipArea = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region Objects-Find-Utils
        // Each search checks this object, then the adjustable dip area, then the custom hooks of the
        // base class.
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) { return FindObject((long)nOid); }
        public override IObject FindObject(long nOid) { return InternalFindObject(nOid); }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) { return FindObjectDeep((long)nOid); }
        public override IObject FindObjectDeep(long nOid) { return InternalFindObjectDeep(nOid); }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) { return FindServerObject((long)nServerObjectId); }
        public override IObject FindServerObject(long nServerObjectId) { return InternalFindServerObject(nServerObjectId); }

        /// <summary>
        /// The null check throws before any traversal starts, so the recursive internal methods can
        /// assume a dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            InternalGetChildSubObjects(childObjects);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) { return InternalFindObject((long)nOid); }
        /// <summary>
        /// Only the direct sub-object's own OID is compared. Objects below it are reached only
        /// through the deep search.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            if (OID_Long == nOid)
            {
                return this;
            }
            if (_fieldAdjustableDipArea != null && _fieldAdjustableDipArea.OID_Long == nOid)
            {
                return _fieldAdjustableDipArea;
            }
            return OnInternalFindObject(nOid);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) { return InternalFindObjectDeep((long)nOid); }
        /// <summary>
        /// The search recurses into the dip area's own hierarchy. The base hook is asked only if
        /// nothing is found there.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            if (OID_Long == nOid)
            {
                return this;
            }
            IObject found = _fieldAdjustableDipArea == null ? null : ((InternalIObject)_fieldAdjustableDipArea).InternalFindObjectDeep(nOid);
            return found ?? OnInternalFindObjectDeep(nOid);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) { return InternalFindServerObject((long)nServerObjectId); }
        /// <summary>
        /// This object's own ids are never compared with the server object id. Only the dip area's
        /// tree and the hook are searched.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            IObject found = _fieldAdjustableDipArea == null ? null : ((InternalIObject)_fieldAdjustableDipArea).InternalFindServerObject(nServerObjectId);
            return found ?? OnInternalFindServerObject(nServerObjectId);
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Children are recorded one level deeper than the level passed in. For example, a call
            // with 0 passes 1 to the dip area and the hook.
            nHierarchyLevel++;
            // A dip area that is a resource object is not descended into.
            if (_fieldAdjustableDipArea != null && !_fieldAdjustableDipArea.IsResourceObject)
            {
                ((InternalIObject)_fieldAdjustableDipArea).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // The list comes out in parent-first order. The dip area is skipped when it is a
            // resource object or a named object, but the custom hook still runs.
            childObjects.Add(this);
            if (_fieldAdjustableDipArea != null && !_fieldAdjustableDipArea.IsResourceObject && !_fieldAdjustableDipArea.IsNamedObject)
            {
                ((InternalIObject)_fieldAdjustableDipArea).InternalGetChildSubObjects(childObjects);
            }
            OnInternalGetChildSubObjects(childObjects);
        }
        #endregion
    }
}
