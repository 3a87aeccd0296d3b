/*
 * Client-side proxy for a high priority zone held by a remote service: it keeps two minimum pitch
 * values and a SmartPinPlacementZone child locally and sends pitch changes to the service through
 * a per-session channel. The public constructors and Reload fetch data over that channel inside a
 * retry loop and hand it to LoadData. LoadData maps the OID, fills the fields, registers the
 * object in the session caches and reuses or creates the child zone. Server notifications create,
 * delete or update the same fields. Lookup and traversal methods check this object first, then the
 * child zone, then an OnInternal hook, and each public entry point wraps its Internal counterpart
 * with logging.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Serializable with a deserialization callback, so after a binary round trip the object is
    /// tied to a session again and put back into the caches it was in before.
    /// </summary>
    [Serializable]
    public sealed class HighPriorityZone : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Runs after the whole object graph has been deserialized. It binds the object to the
        /// session that is currently initializing for deserialization, and it re-adds resource
        /// objects to the static cache under their OID. It then restores parent links, which are
        /// not set during the deserialization itself.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            base.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // The null check covers the case where no initializing session is set; in that case
            // cache registration is skipped, but parents are still restored.
            if ((_session != null) && base.IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(base.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }

        private SmartPinPlacementZone _fieldZone;
        /// <summary>
        /// Both pitch fields start at 19.0, which matches the DefaultValue(0x13) attribute on the
        /// properties. An object built without server data, such as by the association-only
        /// constructor, reports these values.
        /// </summary>
        private double _fieldMinimumPitchX = 19.0;
        private double _fieldMinimumPitchY = 19.0;

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use HighPriorityZone(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public HighPriorityZone() {
            using (new Log4NetRuntimeContextScope("HighPriorityZone()")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting HighPriorityZone()", new object[0]);
                }
                int retryCount = 0;
                // The lock on the shared LockObject keeps the server call and the local load
                // together, so no other thread sees a half-loaded object.
                lock (base.LockObject) {
                    // Retry loop: retryCount counts attempts and is advanced by ForceCheckAlive or
                    // HandleCommunicationError. Once it reaches MaxNumberOfRetryAttempts the loop
                    // ends silently and the object is left unloaded. Any non-communication
                    // exception is logged and rethrown at once, with no retry.
                    while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // While the session is still initializing, the alive flag is not
                            // checked and the call goes straight to the server.
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                            } else {
                                // Create() makes the object on the server. LoadData then takes the
                                // OID and field values from the reply. The alive flag is set only
                                // after both calls succeed.
                                this.LoadData(this.GetChannel().Create());
                                base.SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        } catch (CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception, base.SessionInstance);
                        } catch (System.Net.Sockets.SocketException exception2) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception2, base.SessionInstance);
                        } catch (Exception exception3) {
                            Logger.DoLog("HighPriorityZone(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same creation path as the parameterless constructor, but it uses the given session, so
        /// it works when several adapters each have their own session. The retry, alive-flag and
        /// rethrow rules are the same.
        /// </summary>
        public HighPriorityZone(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            using (new Log4NetRuntimeContextScope("HighPriorityZone(ProxyArch.Session session)")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting HighPriorityZone()", new object[0]);
                }
                int retryCount = 0;
                lock (base.LockObject) {
                    while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                            } else {
                                this.LoadData(this.GetChannel().Create());
                                base.SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        } catch (CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception, base.SessionInstance);
                        } catch (System.Net.Sockets.SocketException exception2) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception2, base.SessionInstance);
                        } catch (Exception exception3) {
                            Logger.DoLog("HighPriorityZone(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data that already exists as a sub-object of parent. The parent is set first.
        /// LoadData then sets the OID and fields. Registration in the parent's sub-object cache
        /// comes last, when that data is in place.
        /// </summary>
        internal HighPriorityZone(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            base.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but it passes false as the first SetParent flag and
        /// records the association id under which the parent holds this object. The aid is assigned
        /// after LoadData, so LoadData never sees it.
        /// </summary>
        internal HighPriorityZone(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            base.SetParent(parent, false, true);
            this.LoadData(data);
            base._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a server create notification instead of a data contract. No
        /// LoadData runs here, so the object type is set explicitly. Only properties carried by the
        /// embedded update notification are filled; the others keep their defaults (19.0 for the
        /// pitches, null for the zone). IsLoaded is still set to true.
        /// </summary>
        internal HighPriorityZone(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate) {
            base.SetParent(parent, false, true);
            base.UpdateObjectType(ObjectType.HighPriorityZone);
            if (notificationCreate.NotificationUpdate != null) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            base.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded placeholder under parent for the given association, with
        /// default pitches and no zone. Nothing is fetched from the server.
        /// </summary>
        internal HighPriorityZone(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            base.SetParent(parent, false, true);
            base.UpdateObjectType(ObjectType.HighPriorityZone);
            base._aid = aid;
            base.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point used with a base-typed contract. Data of any other contract type is ignored
        /// silently and leaves the object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone zone = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone;
            if (zone != null) {
                this.LoadData(zone);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy under the object lock. IsLoaded is false for the
        /// whole load and becomes true only at the end, so an exception partway through leaves the
        /// object marked unloaded.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone data) {
            lock (base.LockObject) {
                // A resource object that is already loaded is never overwritten. Because of this,
                // Reload and update paths that go through here have no effect on such objects.
                if (base.IsLoaded && base.IsResourceObject) {
                    return;
                }
                Logger.DoLog("Loading HighPriorityZone with OID: {0}", new object[] { data.OID_Long });
                base.IsLoaded = false;
                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped value before it is used. For example, if data carries -5 and the map
                // holds -5 → 1200, the proxy, the contract and the cache all use 1200. A negative
                // OID with no map entry is kept as it is.
                if ((data.OID_Long < 0L) && base.SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = base.SessionInstance.MapOids[data.OID_Long];
                }
                base.SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered on every load, not only on the first one, so the cache entry follows
                // the OID just set.
                base.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                this._fieldMinimumPitchX = data.MinimumPitchX;
                this._fieldMinimumPitchY = data.MinimumPitchY;
                if (data.Zone != null) {
                    // When the existing child has the same OID and object type as the incoming
                    // data, it is reloaded in place. This keeps the same instance, so references
                    // callers already hold stay valid. Otherwise the helper looks up or creates an
                    // instance and links it to this object under the zone association.
                    if ((((this._fieldZone != null) && (this._fieldZone.OID_Long == data.Zone.OID_Long)) && ((int) this._fieldZone.ObjectType) == data.Zone.ObjectType_Int)) {
                        this._fieldZone.LoadData(data.Zone);
                    } else {
                        this._fieldZone = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SmartPinPlacementZone, SmartPinPlacementZone>(base.SessionInstance, data.Zone, this, AssociationId.HighPriorityZone_m_spZone, false);
                    }
                } else {
                    this._fieldZone = null;
                }
                if (base.IsResourceObject) {
                    base.SessionInstance.ObjectCache.AddStaticNonServer(base.OID_Long, this);
                }
                // The object type is set after the fields so OnLoadDataComplete sees a fully
                // filled object. The IsLoaded flag is raised only after that hook returns.
                base.UpdateObjectType(ObjectType.HighPriorityZone);
                this.OnLoadDataComplete(data);
                base.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current state from the server by OID, parent id and server object id, then
        /// runs it through LoadData. A loaded resource object therefore keeps its fields. The retry
        /// and error rules are those of the constructors.
        /// </summary>
        public override void Reload() {
            using (new Log4NetRuntimeContextScope("Reload")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting HighPriorityZone.Reload()", new object[0]);
                }
                int retryCount = 0;
                lock (base.LockObject) {
                    while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                            } else {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone data = this.GetChannel().Reload_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
                                this.LoadData(data);
                                base.SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        } catch (CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception, base.SessionInstance);
                        } catch (System.Net.Sockets.SocketException exception2) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception2, base.SessionInstance);
                        } catch (Exception exception3) {
                            Logger.DoLog("HighPriorityZone.Reload(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read-only access to the child zone. It makes no server call, and it is null when the
        /// data had no zone or the zone was deleted by notification.
        /// </summary>
        [Model(true), TypeConverter(typeof(ExpandableObjectConverter)), PropertyStereoType(PropertyType.Composite), Documentation("")]
        public SmartPinPlacementZone Zone {
            get {
                return this._fieldZone;
            }
        }

        /// <summary>
        /// The getter returns the local copy. The setter writes to the server first and updates the
        /// local field only after that call succeeds. The DefaultValue and RangeValue attributes
        /// are declarative, and the setter passes the value on unchanged.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Primitive), Documentation(""), DefaultValue(0x13), RangeValue(0x13, 400)]
        public double MinimumPitchX {
            get {
                return this._fieldMinimumPitchX;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_double MinimumPitchX")) {
                    // An equal value skips the server round trip and the transaction.
                    // double.Equals treats NaN as equal to NaN, so setting NaN twice makes only
                    // one call.
                    if (!this._fieldMinimumPitchX.Equals(value)) {
                        // All work runs inside a session TransactionScope. If a non-communication
                        // exception escapes, Commit is skipped and the scope is disposed without
                        // committing.
                        using (TransactionScope scope = new TransactionScope(base.SessionInstance)) {
                            int retryCount = 0;
                            lock (base.LockObject) {
                                while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                                    try {
                                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                                        } else {
                                            this.GetChannel().set_MinimumPitchX_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                            // The old value is handed to the rollback manager
                                            // before the field is overwritten, so the recorded
                                            // value is the one from before the change. For
                                            // example, going from 19.0 to 25.0 records 19.0.
                                            this.RollbackManager.Set(this._fieldMinimumPitchX, PropertyId.HighPriorityZone_MinimumPitchX, this);
                                            this._fieldMinimumPitchX = value;
                                            base.SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    } catch (CommunicationException exception) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception, base.SessionInstance);
                                    } catch (System.Net.Sockets.SocketException exception2) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception2, base.SessionInstance);
                                    } catch (Exception exception3) {
                                        Logger.DoLog("HighPriorityZone:double MinimumPitchX: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                        throw;
                                    }
                                }
                            }
                            // Commit also runs when the retries ran out without a successful
                            // server call. In that case the field and the rollback record are both
                            // unchanged.
                            scope.Commit();
                        }
                    }
                }
            }
        }

        [Documentation(""), Model(true), PropertyStereoType(PropertyType.Primitive), RangeValue(0x13, 400), DefaultValue(0x13)]
        public double MinimumPitchY {
            get {
                return this._fieldMinimumPitchY;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_double MinimumPitchY")) {
                    if (!this._fieldMinimumPitchY.Equals(value)) {
                        using (TransactionScope scope = new TransactionScope(base.SessionInstance)) {
                            int retryCount = 0;
                            lock (base.LockObject) {
                                while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                                    try {
                                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                                        } else {
                                            this.GetChannel().set_MinimumPitchY_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                            this.RollbackManager.Set(this._fieldMinimumPitchY, PropertyId.HighPriorityZone_MinimumPitchY, this);
                                            this._fieldMinimumPitchY = value;
                                            base.SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    } catch (CommunicationException exception) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception, base.SessionInstance);
                                    } catch (System.Net.Sockets.SocketException exception2) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception2, base.SessionInstance);
                                    } catch (Exception exception3) {
                                        Logger.DoLog("HighPriorityZone:double MinimumPitchY: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                        throw;
                                    }
                                }
                            }
                            scope.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tells the server that the association id of this object has changed, passing the current
        /// _aid as an int. It uses the same retry loop as the other server calls and does not
        /// change any local field.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting HighPriorityZone.OnUpdatedAssociation()", new object[0]);
                }
                int retryCount = 0;
                lock (base.LockObject) {
                    while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                            } else {
                                this.GetChannel().AssociationChanged_Int_Long(base.ServerObjectId, base.ParentId_Long, base.ServerObjectId, (int) base._aid);
                                base.SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        } catch (CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception, base.SessionInstance);
                        } catch (System.Net.Sockets.SocketException exception2) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, (Exception) exception2, base.SessionInstance);
                        } catch (Exception exception3) {
                            Logger.DoLog("HighPriorityZone.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The channel is looked up by contract name for this object's session on every call, so
        /// different sessions reach different service endpoints.
        /// </summary>
        private IHighPriorityZone GetChannel() {
            return (IHighPriorityZone) SessionManager.GetChannel<IHighPriorityZone>("IHighPriorityZone", base.SessionInstance);
        }

        object IProxy.GetProxy() {
            return this.GetChannel();
        }

        /// <summary>
        /// Only a create notification whose association value is the one checked here fills the
        /// Zone child. An existing child with a nonzero OID is kept, not replaced. Any other
        /// association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            if (notificationCreate.AID_Int == 0x4b2) {
                // A child whose OID is still 0 counts as not yet created, so the notification may
                // replace it.
                if ((this._fieldZone == null) || (this._fieldZone.OID_Long == 0L)) {
                    this._fieldZone = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<SmartPinPlacementZone>(base.SessionInstance, notificationCreate, this);
                }
            } else {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        /// <summary>
        /// Returns true when the deleted OID is the current zone. The zone is then detached from
        /// the named server parent, if there is one, and the reference is cleared. Any other OID is
        /// passed to the custom hook, whose result is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            if ((this._fieldZone != null) && (this._fieldZone.OID_Long == nDeleteSubObjectOid)) {
                if (base.ServerParentNamed != null) {
                    base.ServerParentNamed.RemoveSubObject(this._fieldZone);
                }
                this._fieldZone = null;
                return true;
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order. Known property ids write their backing field by reference
        /// through SetVersionAndUpdate, together with the packet version. A NewValue of the wrong
        /// type throws InvalidCastException at the cast. Unknown ids go to the custom hook, so
        /// later packets are still processed.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int version = packet.Version;
                switch ((PropertyId) packet.PropertyId_Int) {
                    case PropertyId.HighPriorityZone_Zone:
                        // The zone packet replaces the reference with the object from the packet.
                        // It does not reload the existing child in place, unlike LoadData.
                        base.SetVersionAndUpdate<SmartPinPlacementZone>(PropertyId.HighPriorityZone_Zone, version, ref this._fieldZone, (SmartPinPlacementZone) packet.NewValue);
                        break;

                    case PropertyId.HighPriorityZone_MinimumPitchX:
                        base.SetVersionAndUpdate<double>(PropertyId.HighPriorityZone_MinimumPitchX, version, ref this._fieldMinimumPitchX, (double) packet.NewValue);
                        break;

                    case PropertyId.HighPriorityZone_MinimumPitchY:
                        base.SetVersionAndUpdate<double>(PropertyId.HighPriorityZone_MinimumPitchY, version, ref this._fieldMinimumPitchY, (double) packet.NewValue);
                        break;

                    default:
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            return this.FindObject((long) nOid);
        }

        /// <summary>
        /// Logs and rethrows any lookup failure. The finally block always logs a result line, so a
        /// failed lookup also logs "did not find" because o is still null there.
        /// </summary>
        public override IObject FindObject(long nOid) {
            IObject o = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting HighPriorityZone[{1}]:FindObject({0})", new object[] { nOid, base.OID_Long });
            }
            try {
                o = this.InternalFindObject(nOid);
            } catch (Exception exception) {
                Logger.DoLog("HighPriorityZone.FindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            } finally {
                object[] args;
                if (o != null) {
                    args = new object[] { nOid, o.GetType().Name, base.OID_Long };
                    Logger.DoLog("HighPriorityZone[{2}].FindObject({0}) found object type: {1}", args);
                } else {
                    args = new object[] { nOid, base.OID_Long };
                    Logger.DoLog("HighPriorityZone[{1}].FindObject({0}) did not find Object", args);
                }
            }
            return o;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, but over InternalFindObjectDeep and within a log
        /// context scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid) {
            using (new Log4NetRuntimeContextScope("FindObjectDeep")) {
                IObject o = null;
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting HighPriorityZone[{1}]:FindObjectDeep({0})", new object[] { nOid, base.OID_Long });
                }
                try {
                    o = this.InternalFindObjectDeep(nOid);
                } catch (Exception exception) {
                    Logger.DoLog("HighPriorityZone.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                } finally {
                    object[] args;
                    if (o != null) {
                        args = new object[] { nOid, o.GetType().Name, base.OID_Long };
                        Logger.DoLog("HighPriorityZone[{2}].FindObjectDeep({0}) found object type: {1}", args);
                    } else {
                        args = new object[] { nOid, base.OID_Long };
                        Logger.DoLog("HighPriorityZone[{1}].FindObjectDeep({0}) did not find Object", args);
                    }
                }
                return o;
            }
        }

        /// <summary>
        /// The argument check comes before any logging, so a null dictionary throws without a start
        /// entry. The count logged in finally is the dictionary's total size, which includes
        /// entries that were there before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects")) {
                object[] args;
                if (dictServerObjects == null) {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled) {
                    args = new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID_Long };
                    Logger.DoLog("Starting HighPriorityZone[{2}]:GetChildServerObjects({0},{1})", args);
                }
                try {
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                } catch (Exception exception) {
                    Logger.DoLog("HighPriorityZone.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                } finally {
                    args = new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID_Long, dictServerObjects.Count };
                    Logger.DoLog("HighPriorityZone[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", args);
                }
            }
        }

        /// <summary>
        /// Unlike the other wrappers, this one logs only on failure and writes no start or result
        /// entries.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            } catch (Exception exception) {
                Logger.DoLog("HighPriorityZone.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Looks up by server object id, not by OID, and logs the result in finally in the same way
        /// as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) {
            IObject o = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting HighPriorityZone[{1}]:FindServerObject({0})", new object[] { nServerObjectId, base.OID_Long });
            }
            try {
                o = this.InternalFindServerObject(nServerObjectId);
            } catch (Exception exception) {
                Logger.DoLog("HighPriorityZone.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            } finally {
                object[] args;
                if (o != null) {
                    args = new object[] { nServerObjectId, o.GetType().Name, base.OID_Long };
                    Logger.DoLog("HighPriorityZone[{2}].FindServerObject({0}) found object type: {1}", args);
                } else {
                    args = new object[] { nServerObjectId, base.OID_Long };
                    Logger.DoLog("HighPriorityZone[{1}].FindServerObject({0}) did not find Object", args);
                }
            }
            return o;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// The finally log reports false when the inner call threw, because isReferenced keeps its
        /// initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                bool isReferenced = false;
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting HighPriorityZone[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, base.OID_Long });
                }
                try {
                    isReferenced = this.InternalIsReferencedInHierarchy(nOid);
                } catch (Exception exception) {
                    Logger.DoLog("HighPriorityZone.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                } finally {
                    object[] args = new object[] { nOid, isReferenced, base.OID_Long };
                    Logger.DoLog("HighPriorityZone[{2}].IsReferencedInHierarchy({0}) returning: {1}", args);
                }
                return isReferenced;
            }
        }

        /// <summary>
        /// Restores one stored property value directly into the local field, without any server
        /// call or transaction.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            // Only the first property of the operation is used. The current value is saved into
            // a local so the swap could serve as a redo value, but that local is dropped
            // when the method returns.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;
            switch (id) {
                case PropertyId.HighPriorityZone_MinimumPitchX:
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldMinimumPitchX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", new object[] { "Undo" });
                    object fieldMinimumPitchX = this._fieldMinimumPitchX;
                    // The cast unboxes the stored value, so a null or non-double value throws at
                    // this point instead of writing the field.
                    this._fieldMinimumPitchX = (double) value;
                    value = fieldMinimumPitchX;
                    return;

                case PropertyId.HighPriorityZone_MinimumPitchY:
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldMinimumPitchY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", new object[] { "Undo" });
                    object fieldMinimumPitchY = this._fieldMinimumPitchY;
                    this._fieldMinimumPitchY = (double) value;
                    value = fieldMinimumPitchY;
                    return;
            }
            // Property ids not handled above are passed to the custom undo hook.
            value = this.OnCustomUndo(id, value);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return this.InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Search order: this object, then the zone, then anything below the zone, and finally the
        /// custom hook. The first match wins. For example, if both the zone's subtree and the hook
        /// could match, the subtree result is returned.
        /// </summary>
        public override IObject InternalFindObject(long nOid) {
            try {
                if (base.OID_Long == nOid) {
                    return this;
                }
                IObject foundObject = null;
                if (this._fieldZone != null) {
                    if (this._fieldZone.OID_Long == nOid) {
                        return this._fieldZone;
                    }
                    foundObject = this._fieldZone.InternalFindObject(nOid);
                    if (foundObject != null) {
                        return foundObject;
                    }
                }
                return this.OnInternalFindObject(nOid);
            } catch (Exception exception) {
                Logger.DoLog("HighPriorityZone.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but it goes down through the zone's deep search. How
        /// much deeper that reaches is decided by the zone's implementation.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                if (base.OID_Long == nOid) {
                    return this;
                }
                IObject foundObject = null;
                if (this._fieldZone != null) {
                    if (this._fieldZone.OID_Long == nOid) {
                        return this._fieldZone;
                    }
                    foundObject = this._fieldZone.InternalFindObjectDeep(nOid);
                    if (foundObject != null) {
                        return foundObject;
                    }
                }
                return this.OnInternalFindObjectDeep(nOid);
            } catch (Exception exception) {
                Logger.DoLog("HighPriorityZone.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This object's own OID is not compared, since only the zone subtree and the custom hook
        /// are searched for server objects.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject foundObject = null;
                if (this._fieldZone != null) {
                    foundObject = this._fieldZone.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) {
                        return foundObject;
                    }
                }
                return this.OnInternalFindServerObject(nServerObjectId);
            } catch (Exception exception) {
                Logger.DoLog("HighPriorityZone.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// The level is raised once before going down, so the zone and the hook both get the same
        /// deeper level. For example, a call with 0 passes 1 to both. Resource zones are skipped,
        /// so shared objects are not collected through this parent.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel++;
                if ((this._fieldZone != null) && !this._fieldZone.IsResourceObject) {
                    this._fieldZone.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception exception) {
                Logger.DoLog("HighPriorityZone.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                // This object is added before its children, so the list runs parent first. The
                // zone's subtree is added only when the zone is neither a resource nor a named
                // object.
                childObjects.Add(this);
                if (((this._fieldZone != null) && !this._fieldZone.IsResourceObject) && !this._fieldZone.IsNamedObject) {
                    this._fieldZone.InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            } catch (Exception exception) {
                Logger.DoLog("HighPriorityZone.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Checks are evaluated in sequence: own OID, then the zone's OID, then the zone's
        /// hierarchy, then the hook. A match at any step ends the check with true.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if (base.OID_Long == nOid) {
                    return true;
                }
                if ((this._fieldZone != null) && (((this._fieldZone.OID_Long == nOid) || this._fieldZone.InternalIsReferencedInHierarchy(nOid)))) {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception exception) {
                Logger.DoLog("HighPriorityZone.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }
    }
}
