/*
 * Client-side proxy of a squeegee's kneading settings, a sub-object with no server identity of its
 * own. Its six values are filled either from a data contract (the first constructor, LoadData,
 * Reload) or from a create notification, and afterwards follow the server's update packets.
 * LoadData and ProcessUpdateNotification are the only writers of the private fields. LoadData and
 * Reload run under LockObject, and the find methods search no children of their own, leaving the
 * rest to the On... hooks.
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
    /// Proxy of the kneading settings that a squeegee material holds as its sub-object. It keeps
    /// the values of the data contract and follows the server's update notifications.
    /// </summary>
    [Serializable()]
    public sealed class SqueegeeKneading : NonServerObjectBase, IProxy
    {
        /// <summary>
        /// Backing values of the read-only properties; they stay at false and 0 until a data
        /// contract or an update packet sets them.
        /// </summary>
        private bool _fieldAfterDispense;
        private int _fieldSpeedPercent;
        private bool _fieldAfterDowntime;
        private int _fieldPeriod;
        private int _fieldDeposits;
        private int _fieldPressurePercent;

        #region Constructors
        /// <summary>
        /// Builds the proxy from a data contract already at hand: parent first, then the values,
        /// then the association id, and finally registration in the parent's server object
        /// sub-object cache.
        /// </summary>
        internal SqueegeeKneading(DataObjects.SqueegeeKneading data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification, with no data contract: the fields keep
        /// their defaults unless the attached update carries packets for them, yet the object is
        /// marked loaded either way.
        /// </summary>
        internal SqueegeeKneading(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // LoadData, which sets the object type on the other path, is not called here, so the
            // type is set directly.
            UpdateObjectType(ObjectType.SqueegeeKneading);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Properties
        public bool AfterDispense { get { return _fieldAfterDispense; } }
        public int SpeedPercent { get { return _fieldSpeedPercent; } }
        public bool AfterDowntime { get { return _fieldAfterDowntime; } }
        public int Period { get { return _fieldPeriod; } }
        public int Deposits { get { return _fieldDeposits; } }
        public int PressurePercent { get { return _fieldPressurePercent; } }
        #endregion

        #region Methods
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var realData = data as DataObjects.SqueegeeKneading;
            if (realData != null)
            {
                LoadData(realData);
            }
        }

        internal void LoadData(DataObjects.SqueegeeKneading data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its values: every later LoadData,
                // Reload included, returns here without changing anything.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading SqueegeeKneading with OID: {0}", data.OID_Long);
                // IsLoaded stays false from here until the last step, so an exception part-way
                // through leaves the object marked unloaded.
                IsLoaded = false;
                // A temporary negative OID is replaced by the server's OID once the session knows it.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: data with OID -5 and a map entry from -5 to 1234 is rewritten to
                    // 1234, so SetOid, base.LoadData and both caches see 1234.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered under OID_Long after SetOid, so the cache key is the mapped OID
                // rather than the temporary one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldAfterDispense = data.AfterDispense;
                _fieldSpeedPercent = data.SpeedPercent;
                _fieldAfterDowntime = data.AfterDowntime;
                _fieldPeriod = data.Period;
                _fieldDeposits = data.Deposits;
                _fieldPressurePercent = data.PressurePercent;

                // Resource objects are also kept in the static cache; after their first load any
                // further LoadData returns early.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.SqueegeeKneading);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches fresh data over the channel with this object's OID, parent id and server object
        /// id, and loads it. The lock is held across the remote call; LoadData takes the same lock
        /// again, which a C# lock allows on the same thread. For a loaded resource object the
        /// fetched data are dropped by the early return in LoadData.
        /// </summary>
        public override void Reload()
        {
            lock (LockObject)
            {
                LoadData(GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId));
            }
        }

        /// <summary>
        /// Asks SessionManager for the ISqueegeeKneading channel of this object's session;
        /// IProxy.GetProxy hands out the same lookup.
        /// </summary>
        private ISqueegeeKneading GetChannel()
        {
            return SessionManager.GetChannel<ISqueegeeKneading>("ISqueegeeKneading", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Applies each packet in order, switching on its property id. A known id passes its field
        /// by reference with the packet's version to SetVersionAndUpdate, so that method can write
        /// the field. NewValue is unboxed to the field's exact type, so a packet carrying, say, a
        /// long for an int property throws InvalidCastException.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                int nPacketVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.SqueegeeKneading_AfterDispense:
                        SetVersionAndUpdate(PropertyId.SqueegeeKneading_AfterDispense, nPacketVersion, ref _fieldAfterDispense, (bool)packet.NewValue);
                        break;
                    case PropertyId.SqueegeeKneading_SpeedPercent:
                        SetVersionAndUpdate(PropertyId.SqueegeeKneading_SpeedPercent, nPacketVersion, ref _fieldSpeedPercent, (int)packet.NewValue);
                        break;
                    case PropertyId.SqueegeeKneading_AfterDowntime:
                        SetVersionAndUpdate(PropertyId.SqueegeeKneading_AfterDowntime, nPacketVersion, ref _fieldAfterDowntime, (bool)packet.NewValue);
                        break;
                    case PropertyId.SqueegeeKneading_Period:
                        SetVersionAndUpdate(PropertyId.SqueegeeKneading_Period, nPacketVersion, ref _fieldPeriod, (int)packet.NewValue);
                        break;
                    case PropertyId.SqueegeeKneading_Deposits:
                        SetVersionAndUpdate(PropertyId.SqueegeeKneading_Deposits, nPacketVersion, ref _fieldDeposits, (int)packet.NewValue);
                        break;
                    case PropertyId.SqueegeeKneading_PressurePercent:
                        SetVersionAndUpdate(PropertyId.SqueegeeKneading_PressurePercent, nPacketVersion, ref _fieldPressurePercent, (int)packet.NewValue);
                        break;
                    // Property ids this class does not know are handed to the custom hook rather
                    // than dropped.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Objects-Find-Utils
        // The kneading settings hold no sub-objects of their own: each search checks this object
        // and then the custom hooks of the base class.
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) { return FindObject((long)nOid); }
        /// <summary>
        /// The public finders add nothing over the Internal ones; the int overloads only widen the
        /// OID to long.
        /// </summary>
        public override IObject FindObject(long nOid) { return InternalFindObject(nOid); }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) { return FindObjectDeep((long)nOid); }
        public override IObject FindObjectDeep(long nOid) { return InternalFindObjectDeep(nOid); }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) { return FindServerObject((long)nServerObjectId); }
        public override IObject FindServerObject(long nServerObjectId) { return InternalFindServerObject(nServerObjectId); }

        /// <summary>
        /// Rejects a null dictionary here; the Internal variant below does not check and passes it
        /// straight to the hook.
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
        /// Matches on this object's own OID first and asks the hook only when it differs.
        /// </summary>
        public override IObject InternalFindObject(long nOid) { return OID_Long == nOid ? this : OnInternalFindObject(nOid); }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) { return InternalFindObjectDeep((long)nOid); }
        public override IObject InternalFindObjectDeep(long nOid) { return OID_Long == nOid ? this : OnInternalFindObjectDeep(nOid); }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) { return InternalFindServerObject((long)nServerObjectId); }
        /// <summary>
        /// This object is never returned as a match; the search goes straight to the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) { return OnInternalFindServerObject(nServerObjectId); }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The level is raised by one for the hook: a call with level 2 makes the hook see 3.
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel + 1, dictServerObjects);
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // This object is added before whatever the hook adds, so in a fresh list it comes
            // first.
            childObjects.Add(this);
            OnInternalGetChildSubObjects(childObjects);
        }
        #endregion
    }
}
