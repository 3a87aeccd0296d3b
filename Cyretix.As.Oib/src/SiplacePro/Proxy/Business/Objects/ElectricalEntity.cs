/*
 * Keeps a client-side copy of one remote electrical entity: an orientation, a component type and
 * up to five optional sub-objects (resistor, standard capacitor, polarized capacitor, inductor,
 * diode). State comes from the server through LoadData, which is reached from the creating
 * constructors, Reload and LoadDataFromBase. Create, update and delete notifications also patch
 * single fields or sub-objects. Writes to Orientation and Type call the remote service first, then
 * record the previous value with RollbackManager and update the field, all inside a
 * TransactionScope; IUndo.Undo later puts a recorded value back locally. The lookup and collection
 * methods walk the five sub-objects in one fixed order and then hand over to the matching On...
 * hook, while service calls and loads run under LockObject against the shared SessionInstance.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using ArchBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Types           = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    /// <summary>
    /// Serializable proxy whose IDeserializationCallback implementation reattaches a deserialized
    /// instance to a session, the object caches and its parents.
    /// </summary>
    [Serializable]
    public sealed class ElectricalEntity : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Fields & Properties Declarations

        /// <summary>
        /// Orientation as last loaded, notified, set or undone. LoadData fills it by casting the
        /// server's integer, and enum casts do no range check, so an int with no named member is
        /// stored as is.
        /// </summary>
        private Types.Orientation90Degrees _fieldOrientation;
        /// <summary>
        /// Sub-object for the resistor association; null when the server data carries none.
        /// LoadData reuses the current instance when OID and object type match and swaps in another
        /// one otherwise; a delete notification sets it back to null.
        /// </summary>
        private ElectricalEntityResistor _fieldResistor;
        /// <summary>
        /// Same lifecycle as _fieldResistor, for the standard-capacitor association.
        /// </summary>
        private ElectricalEntityCapacitorStandard _fieldCapacitorStandard;
        /// <summary>
        /// Same lifecycle as _fieldResistor, for the polarized-capacitor association.
        /// </summary>
        private ElectricalEntityCapacitorPolarized _fieldCapacitorPolarized;
        /// <summary>
        /// Same lifecycle as _fieldResistor, for the inductor association.
        /// </summary>
        private ElectricalEntityInductor _fieldInductor;
        /// <summary>
        /// Same lifecycle as _fieldResistor, for the diode association.
        /// </summary>
        private ElectricalEntityDiode _fieldDiode;
        /// <summary>
        /// Component type, filled the same way as the orientation; unlike Orientation, a successful
        /// set through the Type property is followed by a business-rule reload.
        /// </summary>
        private Types.ElectricalComponentType _fieldType;

        #endregion Fields & Properties Declarations

        #region Callbacks

        /// <summary>
        /// Called by the Type setter only after its transaction scope has been committed and
        /// disposed, and only when the value really changed; it simply hands over to
        /// BusinessRuleReload.
        /// </summary>
        private void OnBusinessRuleCheckSetType()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Set surrounding object reference when deserializing after remoting
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from the static InitializingSessionForDeserialization rather
            // than from the serialized stream, and it is attached before anything else; the null
            // check below covers the case where none is available.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are registered in the static non-server cache, keyed by
            // OID_Long, which matches what LoadData does for them.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are rebuilt last, after the session and the cache registration are in
            // place.
            SetParentsAfterDeserialization();
        }

        #endregion Callbacks

        #region Constructors

        /// <summary>
        /// Asks the service to create a new entity and loads the returned data into this proxy,
        /// working against whatever SessionInstance the base class supplies, since no session is
        /// passed in.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntity(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ElectricalEntity()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntity()");
            }

            // The counter is changed only inside the ReliableChannelHelper calls below, which take
            // it by ref.
            int retryAttempts = 0;

        // LockObject serializes this proxy's service calls and loads. LoadData takes the same lock
        // again, which the Monitor-based lock statement allows on the same thread.
        lock (LockObject)
        {
            // The loop ends by break after a successful call, by rethrow of an unexpected
            // exception, or once retryAttempts reaches MaxNumberOfRetryAttempts. If it ends that
            // last way, the constructor returns without having called LoadData.
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check that the connection state is Opened and sevice is alive, if not the session will be reconnected.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // When the session is neither alive nor initializing, the helper checks
                        // the connection and may reconnect. continue then re-evaluates the loop
                        // condition with the updated counter instead of calling the channel.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }

                    // The channel is fetched anew on each pass, so a channel set up by a reconnect
                    // in an earlier pass is used.
                    IElectricalEntity proxy = this.GetChannel();
                    // Create returns the server's data for a new entity; LoadData copies it, OID
                    // included, into this proxy.
                    Contracts.Data.Business.Objects.ElectricalEntity data = proxy.Create();
                    this.LoadData(data);

                    // The session is marked alive again only after a full successful round trip.
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    // Communication and socket failures are handed to the helper, which updates
                    // the counter, and the loop tries again; any other exception is logged and
                    // rethrown at once.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ElectricalEntity(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        }

        /// <summary>
        /// Same create-and-load sequence as the parameterless constructor, but the base constructor
        /// binds this proxy to the given session.
        /// </summary>
        public ElectricalEntity(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntity()");
            }

            // Retry counter for this constructor only, advanced by the helper calls through ref.
            int retryAttempts = 0;

        lock (LockObject)
        {
            // Same exit rules as the parameterless constructor: success breaks out, unexpected
            // exceptions are rethrown, and counted communication failures end the loop at
            // MaxNumberOfRetryAttempts.
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check that the connection state is Opened and sevice is alive, if not the session will be reconnected.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // A dead, non-initializing session is checked and possibly reconnected
                        // before any call; continue restarts the pass.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }

                    // Channel looked up again on each pass so that a reconnect takes effect.
                    IElectricalEntity proxy = this.GetChannel();
                    Contracts.Data.Business.Objects.ElectricalEntity data = proxy.Create();
                    this.LoadData(data);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    // Communication and socket errors are counted by the helper and retried; the
                    // generic catch below rethrows everything else.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ElectricalEntity(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        }

        /// <summary>
        ///  Constructor to create client side instance of ElectricalEntity on server data
        /// </summary>
        internal ElectricalEntity(Contracts.Data.Business.Objects.ElectricalEntity data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The parent is attached before LoadData, so it is already in place when LoadData
            // creates sub-objects with this entity as their parent. This constructor passes true
            // as the second argument where the other constructors pass false.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            // Registration in the parent's sub-object cache comes after loading, so OID_Long
            // already holds the loaded, possibly remapped, value.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        ///  Constructor to create client side instance of ElectricalEntity on server data
        /// </summary>
        internal ElectricalEntity(Contracts.Data.Business.Objects.ElectricalEntity data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Same as the constructor above, apart from false as the second argument and the
            // association id it stores.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // Stored after loading; OnUpdatedAssociation later sends this id to the server as an
            // int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        ///  Constructor to create client side instance of ElectricalEntity triggered by notification for create subobject
        /// </summary>
        internal ElectricalEntity(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            // No server data is loaded here, so the sub-object fields start null and the scalar
            // fields keep their defaults unless the attached update sets them.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntity);

            // A create notification may carry an update; its packets go through the same path as
            // later update notifications.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded although LoadData never ran; for a resource object this makes any
            // later LoadData call return early.
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        ///  Constructor to create client side instance of ElectricalEntity to be sent to the server to create a new persistent object
        /// </summary>
        internal ElectricalEntity(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Local instance that the server will create later: nothing is fetched, so the fields
            // keep their language defaults (enum zero, null sub-objects).
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntity);
            _aid = aid;
            // Marked loaded without data, with the same effect on later LoadData calls for
            // resource objects as in the notification constructor.
            IsLoaded = true;

            this.AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Base-class loading entry point: data of any type other than the contract
        /// ElectricalEntity is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(ArchBaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.ElectricalEntity electricalEntity = data as Contracts.Data.Business.Objects.ElectricalEntity;
            if (electricalEntity != null)
            {
                this.LoadData(electricalEntity);
            }
        }

        /// <summary>
        /// Copies one server snapshot into this proxy under LockObject: it fixes the OID, loads the
        /// base fields, registers the instance in the caches, casts the two enums, reconciles the
        /// five sub-objects, then fires the completion hook and sets IsLoaded.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.ElectricalEntity data)
        {
            lock (LockObject)
            {
                // Resource objects are loaded only once: after IsLoaded, further data is dropped,
                // so the shared cached instance keeps its first state.
                if (IsLoaded && IsResourceObject) // when we load we override previously loaded data which is wrong for resource objects
                {
                    return;
                }

                Logger.DoLog("Loading ElectricalEntity with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are replaced; if anything below throws, it
                // remains false.
                IsLoaded = false;

            // Newly created objects get new OIDs if they are new on server side. Therefore mapping to value on client side.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                // A negative OID found in MapOids is replaced by its mapped value, e.g. -7 mapped
                // to 5012 makes data.OID_Long 5012 before SetOid. The incoming data object itself
                // is changed, and an unmapped negative OID is kept as is.
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }

            // The OID is set before base.LoadData and before the cache call below, which keys on
            // OID_Long.
            SetOid(data.OID_Long);
            base.LoadData(data);

                // Every loaded entity is put in the newly-created non-server cache under its
                // possibly remapped OID; resource objects are also added to the static cache
                // further down.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Both enums come from plain int casts with no validation.
                _fieldOrientation = (Types.Orientation90Degrees)data.Orientation_Int;
                _fieldType = (Types.ElectricalComponentType)data.Type_Int;
            // Each sub-object is reconciled the same way. If the current instance has the same OID
            // and object type as the incoming data, it is reloaded in place, so references held
            // elsewhere stay on the same object; otherwise an instance is fetched or created for
            // the association id, and null data clears the field. Example: current resistor OID
            // 40, incoming OID 40 with the same type reloads it, while incoming OID 41 goes to
            // GetOrCreateNonserver.
            if (data.Resistor != null)
            {
                if ((_fieldResistor != null) && (_fieldResistor.OID_Long == data.Resistor.OID_Long) && ((int)_fieldResistor.ObjectType == data.Resistor.ObjectType_Int))
                {
                    _fieldResistor.LoadData(data.Resistor);
                }
                else
                {
                    // The association id tells the helper which slot of this entity the instance
                    // belongs to, and this entity is passed as its parent.
                    _fieldResistor = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityResistor>
                        (SessionInstance, data.Resistor, this, AssociationId.ElectricalEntity_m_spResistor, false);
                }
            }
            else
            {
                _fieldResistor = null;
            }
            // Same reconciliation as the resistor, for the standard capacitor.
            if (data.CapacitorStandard != null)
            {
                if ((_fieldCapacitorStandard != null) && (_fieldCapacitorStandard.OID_Long == data.CapacitorStandard.OID_Long) && ((int)_fieldCapacitorStandard.ObjectType == data.CapacitorStandard.ObjectType_Int))
                {
                    _fieldCapacitorStandard.LoadData(data.CapacitorStandard);
                }
                else
                {
                    _fieldCapacitorStandard = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityCapacitorStandard>
                        (SessionInstance, data.CapacitorStandard, this, AssociationId.ElectricalEntity_m_spCapacitorStandard, false);
                }
            }
            else
            {
                _fieldCapacitorStandard = null;
            }
            // Same reconciliation, for the polarized capacitor.
            if (data.CapacitorPolarized != null)
            {
                if ((_fieldCapacitorPolarized != null) && (_fieldCapacitorPolarized.OID_Long == data.CapacitorPolarized.OID_Long) && ((int)_fieldCapacitorPolarized.ObjectType == data.CapacitorPolarized.ObjectType_Int))
                {
                    _fieldCapacitorPolarized.LoadData(data.CapacitorPolarized);
                }
                else
                {
                    _fieldCapacitorPolarized = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityCapacitorPolarized>
                        (SessionInstance, data.CapacitorPolarized, this, AssociationId.ElectricalEntity_m_spCapacitorPolarized, false);
                }
            }
            else
            {
                _fieldCapacitorPolarized = null;
            }
            // Same reconciliation, for the inductor.
            if (data.Inductor != null)
            {
                if ((_fieldInductor != null) && (_fieldInductor.OID_Long == data.Inductor.OID_Long) && ((int)_fieldInductor.ObjectType == data.Inductor.ObjectType_Int))
                {
                    _fieldInductor.LoadData(data.Inductor);
                }
                else
                {
                    _fieldInductor = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityInductor>
                        (SessionInstance, data.Inductor, this, AssociationId.ElectricalEntity_m_spInductor, false);
                }
            }
            else
            {
                _fieldInductor = null;
            }
            // Same reconciliation, for the diode.
            if (data.Diode != null)
            {
                if ((_fieldDiode != null) && (_fieldDiode.OID_Long == data.Diode.OID_Long) && ((int)_fieldDiode.ObjectType == data.Diode.ObjectType_Int))
                {
                    _fieldDiode.LoadData(data.Diode);
                }
                else
                {
                    _fieldDiode = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityDiode>
                        (SessionInstance, data.Diode, this, AssociationId.ElectricalEntity_m_spDiode, false);
                }
            }
            else
            {
                _fieldDiode = null;
            }

                // Resource objects also go into the static cache, the same registration
                // OnDeserialization performs.
                if (this.IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set after all fields are filled.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntity);

                // The completion hook gets the raw data once all fields and sub-objects are in
                // place and just before IsLoaded turns true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current server state by OID, parent id and server object id and passes it to
        /// LoadData, inside the same retry loop as the constructors. For an already loaded resource
        /// object, LoadData drops the result, so Reload leaves it unchanged.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntity.Reload()");
            }

            // Counter for this reload only, advanced by the helper calls.
            int retryAttempts = 0;

        lock (LockObject)
        {
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check that the connection state is Opened and sevice is alive, if not the session will be reconnected.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Reconnect check before the call; continue restarts the pass with the
                        // updated counter.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }

                    IElectricalEntity proxy = this.GetChannel();
                    // The three ids identify this object on the server; the reply replaces the
                    // local state through LoadData.
                    Contracts.Data.Business.Objects.ElectricalEntity data = proxy.Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                    this.LoadData(data);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    // Communication and socket errors are retried through the helper; other
                    // exceptions are logged and rethrown.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ElectricalEntity.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        }

        /// <summary>
        /// Electrical Orientation (polarity)
        /// </summary>
        [Model(true)]
        [DefaultValue(Types.Orientation90Degrees.Value0)]
        [Documentation("Electrical Orientation (polarity)")]
        [PropertyStereoType(PropertyType.Primitive)]
        public Types.Orientation90Degrees Orientation
        {
            // Returns the cached value; no server call is made.
            get { return _fieldOrientation; }

            set
            {
                // Setting the current value returns at once, with no transaction, no remote call
                // and no rollback entry.
                if (_fieldOrientation.Equals(value))
                {
                    return;
                }

                // The transaction wraps the remote write. Commit runs only when the retry loop
                // ends without an exception; an exception leaves the using block and the scope is
                // disposed without Commit.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                lock (LockObject)
                {
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check that the connection state is Opened and sevice is alive, if not the session will be reconnected.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // A dead, non-initializing session is checked first and the pass
                                // restarted, so the write never goes to a stale channel.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }

                            IElectricalEntity proxy = this.GetChannel();
                            // The remote write comes first; only after it succeeds is the old
                            // value recorded and the field changed, so a failed call leaves both
                            // untouched.
                            proxy.set_Orientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                            // Records the old value under its property id for this object;
                            // IUndo.Undo later receives it back and restores the field.
                            RollbackManager.Set(_fieldOrientation, PropertyId.ElectricalEntity_Orientation, this);

                            // Field changed only after both the server write and the rollback
                            // record succeeded.
                            _fieldOrientation = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket errors are retried through the helper; any
                            // other exception is logged and rethrown, skipping Commit.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ElectricalEntity:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                    // Also reached when the loop stops at the retry limit without a successful
                    // write; in that case the field and the rollback record were not changed.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Resistor entity can be null.
        /// </summary>
        [Model(true)]
        [Documentation("Resistor entity can be null.")]
        [PropertyStereoType(PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ElectricalEntityResistor Resistor
        {
            // The aggregate getters return the cached instance without a server call; it is null
            // when the loaded data had none, or after a delete notification removed it.
            get { return _fieldResistor; }
        }

        /// <summary>
        /// Capacitor standard non polar.
        /// </summary>
        [Model(true)]
        [Documentation("Capacitor standard non polar.")]
        [PropertyStereoType(PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ElectricalEntityCapacitorStandard CapacitorStandard
        {
            // Cached standard capacitor, null when absent; no server call.
            get { return _fieldCapacitorStandard; }
        }

        /// <summary>
        /// Capacitor polarized (e.g. Tantal)
        /// </summary>
        [Model(true)]
        [Documentation("Capacitor polarized (e.g. Tantal)")]
        [PropertyStereoType(PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ElectricalEntityCapacitorPolarized CapacitorPolarized
        {
            // Cached polarized capacitor, null when absent; no server call.
            get { return _fieldCapacitorPolarized; }
        }

        /// <summary>
        /// Inductor
        /// </summary>
        [Model(true)]
        [Documentation("Inductor")]
        [PropertyStereoType(PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ElectricalEntityInductor Inductor
        {
            // Cached inductor, null when absent; no server call.
            get { return _fieldInductor; }
        }

        /// <summary>
        /// Diode
        /// </summary>
        [Model(true)]
        [Documentation("Diode")]
        [PropertyStereoType(PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ElectricalEntityDiode Diode
        {
            // Cached diode, null when absent; no server call.
            get { return _fieldDiode; }
        }

        /// <summary>
        /// Electrical type e.g. resistor, capacitor, inductor ...
        /// </summary>
        [Model(true)]
        [DefaultValue(Types.ElectricalComponentType.Undefined)]
        [Documentation("Electrical type e.g. resistor, capacitor, inductor ...")]
        public Types.ElectricalComponentType Type
        {
            // Returns the cached component type without a server call.
            get { return _fieldType; }

            set
            {
                // An unchanged value returns here, which also skips the business-rule reload at
                // the end.
                if (_fieldType.Equals(value))
                {
                    return;
                }

                // Same transaction and retry structure as the Orientation setter: remote write,
                // then rollback record, then field update.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                lock (LockObject)
                {
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check that the connection state is Opened and sevice is alive, if not the session will be reconnected.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }

                            IElectricalEntity proxy = this.GetChannel();
                            // The enum is sent as its int value, mirroring how LoadData reads it
                            // back with a cast.
                            proxy.set_Type_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                            // The old type is recorded so that IUndo.Undo can restore it later.
                            RollbackManager.Set(_fieldType, PropertyId.ElectricalEntity_Type, this);

                            _fieldType = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket errors are retried; other exceptions are
                            // logged and rethrown, skipping Commit and the rule reload.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ElectricalEntity:ProxyBizTypes.ElectricalComponentType Type: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                    scope.Commit();
                }
                // Runs after the scope has been committed and disposed, outside the lock, and only
                // when no exception escaped the loop.
                OnBusinessRuleCheckSetType();
            }
        }

        /// <summary>
        /// Proxy implementation to call a remote method
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association changed, using the same retry loop
            // as Reload.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntity.OnUpdatedAssociation()");
            }

            // Counter for this call only, advanced by the helper calls.
            int retryAttempts = 0;

        lock (LockObject)
        {
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check that the connection state is Opened and sevice is alive, if not the session will be reconnected.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }

                    // Sends the association id stored by the constructors as an int; there is no
                    // reply, so no local state changes here.
                    this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    // Communication and socket errors are retried; other exceptions are logged and
                    // rethrown.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ElectricalEntity.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        }

        private IElectricalEntity GetChannel()
        {
            // The channel is looked up by its contract name for this session on every call; this
            // class caches none.
            return SessionManager.GetChannel<IElectricalEntity>("IElectricalEntity", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the same channel through IProxy as an untyped object.
            return GetChannel();
        }

        /// <summary>
        /// Process create an object notification.  Processed when owner is created after object already created.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Dispatches on the association id carried by the notification; each known case fills
            // one sub-object field.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.ElectricalEntity_m_spResistor:
                {
                    // The field is filled only when it is empty or holds an object with OID 0. An
                    // instance with any other OID is kept, so a repeated notification does not
                    // replace it.
                    if ((_fieldResistor == null) || (_fieldResistor.OID_Long == 0))
                    {
                        _fieldResistor = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityResistor>
                                (SessionInstance, notificationCreate, this);
                    }

                    return;
                }
                case AssociationId.ElectricalEntity_m_spCapacitorStandard:
                {
                    // Same fill rule, for the standard capacitor.
                    if ((_fieldCapacitorStandard == null) || (_fieldCapacitorStandard.OID_Long == 0))
                    {
                        _fieldCapacitorStandard = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityCapacitorStandard>
                                (SessionInstance, notificationCreate, this);
                    }

                    return;
                }
                case AssociationId.ElectricalEntity_m_spCapacitorPolarized:
                {
                    // Same fill rule, for the polarized capacitor.
                    if ((_fieldCapacitorPolarized == null) || (_fieldCapacitorPolarized.OID_Long == 0))
                    {
                        _fieldCapacitorPolarized = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityCapacitorPolarized>
                                (SessionInstance, notificationCreate, this);
                    }

                    return;
                }
                case AssociationId.ElectricalEntity_m_spInductor:
                {
                    // Same fill rule, for the inductor.
                    if ((_fieldInductor == null) || (_fieldInductor.OID_Long == 0))
                    {
                        _fieldInductor = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityInductor>
                                (SessionInstance, notificationCreate, this);
                    }

                    return;
                }
                case AssociationId.ElectricalEntity_m_spDiode:
                {
                    // Same fill rule, for the diode.
                    if ((_fieldDiode == null) || (_fieldDiode.OID_Long == 0))
                    {
                        _fieldDiode = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityDiode>
                                (SessionInstance, notificationCreate, this);
                    }

                    return;
                }
                default:
                {
                    // Associations other than the five known ones go to the custom hook.
                    OnCustomProcessCreateNotification(notificationCreate);

                    break;
                }
            }
        }

        /// <summary>
        ///  Process a delete subobject notication. Processed from owner when subobject deleted.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Fields are checked in a fixed order and only the first one whose OID matches is
            // cleared; returning true tells the caller the OID belonged to this entity.
            if ((_fieldResistor != null) && (_fieldResistor.OID_Long == nDeleteSubObjectOid))
            {
                // Removal from the named server parent is skipped when there is none; the field is
                // cleared either way.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldResistor);
                }

                _fieldResistor = null;
                return true;
            }
            // Same match, remove and clear steps, for the standard capacitor.
            if ((_fieldCapacitorStandard != null) && (_fieldCapacitorStandard.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCapacitorStandard);
                }

                _fieldCapacitorStandard = null;
                return true;
            }
            // Same steps, for the polarized capacitor.
            if ((_fieldCapacitorPolarized != null) && (_fieldCapacitorPolarized.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCapacitorPolarized);
                }

                _fieldCapacitorPolarized = null;
                return true;
            }
            // Same steps, for the inductor.
            if ((_fieldInductor != null) && (_fieldInductor.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldInductor);
                }

                _fieldInductor = null;
                return true;
            }
            // Same steps, for the diode.
            if ((_fieldDiode != null) && (_fieldDiode.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDiode);
                }

                _fieldDiode = null;
                return true;
            }

            // None of the five fields matched, so the custom hook decides the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        ///  Update the client side instance of ElectricalEntity triggered by notification for update
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in list order, each with its own version; several packets for
            // one property are each passed on.
            foreach (NotificationUpdatePacket updatepacket in notificationUpdate.Packets)
            {
                int notificationUpdateVersion = updatepacket.Version;

                switch ((PropertyId)updatepacket.PropertyId_Int)
                {
                    case PropertyId.ElectricalEntity_Orientation:
                        // SetVersionAndUpdate gets the packet version and a ref to the field, so
                        // the helper decides whether and how the field is written. NewValue is
                        // unboxed directly, so a value of an incompatible type throws
                        // InvalidCastException.
                        this.SetVersionAndUpdate<Types.Orientation90Degrees>(PropertyId.ElectricalEntity_Orientation, notificationUpdateVersion, ref _fieldOrientation, (Types.Orientation90Degrees)updatepacket.NewValue);

                        break;
                    case PropertyId.ElectricalEntity_Resistor:
                        // For sub-object properties the packet already carries a proxy instance,
                        // which is cast and handed over the same way.
                        this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityResistor>(PropertyId.ElectricalEntity_Resistor, notificationUpdateVersion, ref _fieldResistor, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityResistor)updatepacket.NewValue);

                        break;
                    case PropertyId.ElectricalEntity_CapacitorStandard:
                        this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityCapacitorStandard>(PropertyId.ElectricalEntity_CapacitorStandard, notificationUpdateVersion, ref _fieldCapacitorStandard, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityCapacitorStandard)updatepacket.NewValue);

                        break;
                    case PropertyId.ElectricalEntity_CapacitorPolarized:
                        this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityCapacitorPolarized>(PropertyId.ElectricalEntity_CapacitorPolarized, notificationUpdateVersion, ref _fieldCapacitorPolarized, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityCapacitorPolarized)updatepacket.NewValue);

                        break;
                    case PropertyId.ElectricalEntity_Inductor:
                        this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityInductor>(PropertyId.ElectricalEntity_Inductor, notificationUpdateVersion, ref _fieldInductor, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityInductor)updatepacket.NewValue);

                        break;
                    case PropertyId.ElectricalEntity_Diode:
                        this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityDiode>(PropertyId.ElectricalEntity_Diode, notificationUpdateVersion, ref _fieldDiode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntityDiode)updatepacket.NewValue);

                        break;
                    case PropertyId.ElectricalEntity_Type:
                        // The type is updated here without the business-rule reload that the Type
                        // setter triggers.
                        this.SetVersionAndUpdate<Types.ElectricalComponentType>(PropertyId.ElectricalEntity_Type, notificationUpdateVersion, ref _fieldType, (Types.ElectricalComponentType)updatepacket.NewValue);

                        break;
                    default:
                        // Property ids other than the known seven go to the custom hook.
                        OnCustomProcessUpdateNotification(updatepacket);
                        break;
                }
            }
        }

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen the id to long and forward, so both give the same result.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs found or not found on
        /// every exit; when an exception is rethrown, objRet is still null and not found is logged.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objRet = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntity[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                objRet = this.InternalFindObject(nOid);
                return objRet;
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("ElectricalEntity[{2}].FindObject({0}) found object type: {1}", nOid, objRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalEntity[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long and forwards, like the other int overloads.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same finally logging as
        /// FindObject.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objRet = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntity[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                objRet = this.InternalFindObjectDeep(nOid);
                return objRet;
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("ElectricalEntity[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalEntity[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            #region Contract
            // The null check comes before any logging or traversal, so a null dictionary throws
            // ArgumentNullException at once.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            #endregion Contract

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntity[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // Starts the traversal with the caller's level; the internal method raises it
                // before visiting children.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is logged even after an exception and then covers only what was added
                // before it.
                Logger.DoLog("ElectricalEntity[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            #region Contract
            // A null list throws ArgumentNullException before any traversal.
            if(childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            #endregion Contract

            try
            {
                // Adds this entity and its eligible descendants to the caller's list.
                this.InternalGetChildSubObjects(childObjects);
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same found or not-found
        /// logging on every exit.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objRet = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntity[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                objRet = this.InternalFindServerObject(nServerObjectId);
                return objRet;
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("ElectricalEntity[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalEntity[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the finally block logs the
        /// result, which is still false if an exception is rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntity[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                isReferenced = this.InternalIsReferencedInHierarchy(nOid);
                return isReferenced;
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ElectricalEntity[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
            }
        }

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read.
            UndoProperty undo = operation[0];
            PropertyId id = undo.Id;
            object value = undo.Value;

            switch(id)
            {
                case PropertyId.ElectricalEntity_Orientation:
                {
                    // The field is set back locally only; unlike the setters, no service call is
                    // made.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOrientation.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    object tempValue = _fieldOrientation;
                    // The stored value must unbox to Orientation90Degrees, the type the setter
                    // handed to RollbackManager.Set.
                    _fieldOrientation = (Types.Orientation90Degrees)value;
                    value = tempValue;
                }
                break;
                case PropertyId.ElectricalEntity_Type:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldType.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    object tempValue = _fieldType;
                    // Same local restore for the component type; BusinessRuleReload is not
                    // triggered here.
                    _fieldType = (Types.ElectricalComponentType)value;
                    value = tempValue;
                }
                break;
                default:
                {
                    // Other property ids go to OnCustomUndo.
                    value = OnCustomUndo(id, value);
                }
                break;
            }
        }

        #region internal calls with long

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens to long and forwards.
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Pre-order search: this entity first, then Resistor, CapacitorStandard,
        /// CapacitorPolarized, Inductor and Diode, each checked by its own OID before its subtree,
        /// and finally OnInternalFindObject. The first hit wins; e.g. if the resistor's subtree and
        /// the diode both carry OID 9, the resistor's match is returned.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // If object oid = nOid then return yourself
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                IObject objRet = null;
                if (_fieldResistor != null)
                {
                    if (_fieldResistor.OID_Long == nOid)
                    {
                        return _fieldResistor;
                    }
                    // The cast to InternalIObject gives access to the child's internal search; a
                    // null result means search on.
                    objRet = ((InternalIObject)_fieldResistor).InternalFindObject(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldCapacitorStandard != null)
                {
                    if (_fieldCapacitorStandard.OID_Long == nOid)
                    {
                        return _fieldCapacitorStandard;
                    }
                    objRet = ((InternalIObject)_fieldCapacitorStandard).InternalFindObject(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldCapacitorPolarized != null)
                {
                    if (_fieldCapacitorPolarized.OID_Long == nOid)
                    {
                        return _fieldCapacitorPolarized;
                    }
                    objRet = ((InternalIObject)_fieldCapacitorPolarized).InternalFindObject(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldInductor != null)
                {
                    if (_fieldInductor.OID_Long == nOid)
                    {
                        return _fieldInductor;
                    }
                    objRet = ((InternalIObject)_fieldInductor).InternalFindObject(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldDiode != null)
                {
                    if (_fieldDiode.OID_Long == nOid)
                    {
                        return _fieldDiode;
                    }
                    objRet = ((InternalIObject)_fieldDiode).InternalFindObject(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }

                // Nothing matched among this entity and its five sub-objects, so the hook's
                // result, possibly null, is returned.
                objRet = OnInternalFindObject(nOid);
                return objRet;
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens to long and forwards.
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same order and first-hit rule as InternalFindObject, but each child is searched with its
        /// own InternalFindObjectDeep, so any difference in depth comes from the children's
        /// implementations.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objRet = null;

                // If object oid = nOid then return yourself
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldResistor != null)
                {
                    if (_fieldResistor.OID_Long == nOid)
                    {
                        return _fieldResistor;
                    }
                    objRet = ((InternalIObject)_fieldResistor).InternalFindObjectDeep(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldCapacitorStandard != null)
                {
                    if (_fieldCapacitorStandard.OID_Long == nOid)
                    {
                        return _fieldCapacitorStandard;
                    }
                    objRet = ((InternalIObject)_fieldCapacitorStandard).InternalFindObjectDeep(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldCapacitorPolarized != null)
                {
                    if (_fieldCapacitorPolarized.OID_Long == nOid)
                    {
                        return _fieldCapacitorPolarized;
                    }
                    objRet = ((InternalIObject)_fieldCapacitorPolarized).InternalFindObjectDeep(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldInductor != null)
                {
                    if (_fieldInductor.OID_Long == nOid)
                    {
                        return _fieldInductor;
                    }
                    objRet = ((InternalIObject)_fieldInductor).InternalFindObjectDeep(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldDiode != null)
                {
                    if (_fieldDiode.OID_Long == nOid)
                    {
                        return _fieldDiode;
                    }
                    objRet = ((InternalIObject)_fieldDiode).InternalFindObjectDeep(nOid);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }

                // Falls back to the deep-search hook when no sub-object matched.
                objRet = OnInternalFindObjectDeep(nOid);
                return objRet;
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards.
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// No OID of this entity or of its children is compared directly: the server id is looked
        /// for only inside the child implementations, in the same fixed order, and then in the
        /// hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objRet = null;
                if (_fieldResistor != null)
                {
                    objRet = ((InternalIObject)_fieldResistor).InternalFindServerObject(nServerObjectId);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldCapacitorStandard != null)
                {
                    objRet = ((InternalIObject)_fieldCapacitorStandard).InternalFindServerObject(nServerObjectId);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldCapacitorPolarized != null)
                {
                    objRet = ((InternalIObject)_fieldCapacitorPolarized).InternalFindServerObject(nServerObjectId);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldInductor != null)
                {
                    objRet = ((InternalIObject)_fieldInductor).InternalFindServerObject(nServerObjectId);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }
                if (_fieldDiode != null)
                {
                    objRet = ((InternalIObject)_fieldDiode).InternalFindServerObject(nServerObjectId);
                    if (objRet != null)
                    {
                        return objRet;
                    }
                }

                // The hook decides when none of the five children found the server object.
                objRet = OnInternalFindServerObject(nServerObjectId);
                return objRet;
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once, so all five children and the hook see the same value;
                // e.g. called with 2, each child receives 3. The caller's variable is unchanged
                // because the int is passed by value.
                nHierarchyLevel++;

                // Resource sub-objects are skipped, so only non-resource children add server
                // objects.
                if (_fieldResistor != null && !_fieldResistor.IsResourceObject)
                {
                    ((InternalIObject)_fieldResistor).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldCapacitorStandard != null && !_fieldCapacitorStandard.IsResourceObject)
                {
                    ((InternalIObject)_fieldCapacitorStandard).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldCapacitorPolarized != null && !_fieldCapacitorPolarized.IsResourceObject)
                {
                    ((InternalIObject)_fieldCapacitorPolarized).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldInductor != null && !_fieldInductor.IsResourceObject)
                {
                    ((InternalIObject)_fieldInductor).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldDiode != null && !_fieldDiode.IsResourceObject)
                {
                    ((InternalIObject)_fieldDiode).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook gets the raised level and the same dictionary after the children have
                // filled it.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            try
            {
                // This entity is added before any child, so the list comes out in pre-order; the
                // list is not checked for duplicates.
                childObjects.Add(this);

                // Children that are resource objects or named objects are left out, together with
                // their subtrees.
                if (_fieldResistor != null && !_fieldResistor.IsResourceObject && !_fieldResistor.IsNamedObject)
                {
                    ((InternalIObject)_fieldResistor).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldCapacitorStandard != null && !_fieldCapacitorStandard.IsResourceObject && !_fieldCapacitorStandard.IsNamedObject)
                {
                    ((InternalIObject)_fieldCapacitorStandard).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldCapacitorPolarized != null && !_fieldCapacitorPolarized.IsResourceObject && !_fieldCapacitorPolarized.IsNamedObject)
                {
                    ((InternalIObject)_fieldCapacitorPolarized).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldInductor != null && !_fieldInductor.IsResourceObject && !_fieldInductor.IsNamedObject)
                {
                    ((InternalIObject)_fieldInductor).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldDiode != null && !_fieldDiode.IsResourceObject && !_fieldDiode.IsNamedObject)
                {
                    ((InternalIObject)_fieldDiode).InternalGetChildSubObjects(childObjects);
                }

                // The hook runs last and can add further objects after the known children.
                OnInternalGetChildSubObjects(childObjects);
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Same traversal and order as InternalFindObject, returning true as soon as this entity, a
        /// child or a child's subtree has the OID; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldResistor != null)
                {
                    if (_fieldResistor.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldResistor).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldCapacitorStandard != null)
                {
                    if (_fieldCapacitorStandard.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldCapacitorStandard).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldCapacitorPolarized != null)
                {
                    if (_fieldCapacitorPolarized.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldCapacitorPolarized).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldInductor != null)
                {
                    if (_fieldInductor.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldInductor).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldDiode != null)
                {
                    if (_fieldDiode.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldDiode).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // None of the five sub-objects referenced the OID, so the hook's answer is
                // returned.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
           catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternalS with long type OID
        #endregion Methods
    }
}
