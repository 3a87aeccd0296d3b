/*
 * Keeps a local mirror of one remote object that holds a clamp base type and three flags, and
 * sends every change to that object over a service channel. Data arrives through LoadData, which
 * is called by the constructors, by Reload and by LoadDataFromBase. Property setters push one
 * value to the server, record the old value with RollbackManager and then update the field. Server
 * notifications and IUndo.Undo write the fields directly, with no remote call. LockObject
 * serialises loads and writes. SessionInstance supplies the retry limit, the liveness flag, the
 * object cache and the OID remapping table, and every remote call uses the same retry loop built
 * on it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Bus = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
    using System.Net.Sockets;
    using System.ServiceModel;

    /// <summary>
    /// Serializable together with IDeserializationCallback, so OnDeserialization runs after the
    /// whole object graph has been rebuilt. This lets the instance rejoin a session and the object
    /// cache.
    /// </summary>
    [System.Serializable]
    public sealed class AvailableClamps : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Filled from an integer in LoadData by a plain enum cast. Changed afterwards only by the
        /// ClampBaseType setter, update notifications and Undo.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterClampBaseType _fieldClampBaseType;
        /// <summary>
        /// These three flags follow the same update paths as _fieldClampBaseType. If no data or
        /// update ever arrives, they keep the C# default of false.
        /// </summary>
        private System.Boolean _fieldFoil;
        private System.Boolean _fieldFoilless;
        private System.Boolean _fieldSnuggers;

        /// <summary>
        /// Rebuilds the runtime links that serialization does not carry: the session, the static
        /// cache entry and the parent references.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            // Binds the object to the session that is currently initializing for deserialization,
            // before any cache work is done.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Put the object into it's ID Object Cache Dictionary
            if (_session != null && IsResourceObject)
            {
                // Registers the instance under OID_Long, as LoadData does for resource objects, so
                // that later lookups by OID find this restored instance.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the object has its session and cache entry.
            SetParentsAfterDeserialization();
        }

        #region Constructors
        /// <summary>
        /// Works on whatever SessionInstance resolves to without a session argument. It asks the
        /// server to create a new object and loads the data that comes back.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AvailableClamps(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AvailableClamps()
        {
            // The logging context is scoped with using, so it is removed again when the
            // constructor leaves the block, on success or on error.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AvailableClamps()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AvailableClamps()");
                }

                // The lock is held across the whole retry loop, network calls included. LoadData
                // takes the same lock, and C# locks are re-entrant on the same thread, so the
                // nested lock does not deadlock.
                lock (LockObject)
                {
                    // Nothing in this method increments nRetryCounter. Only ForceCheckAlive and
                    // HandleCommunicationError advance it through ref, and the loop ends when it
                    // reaches MaxNumberOfRetryAttempts.
                    int nRetryCounter = 0;
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is marked dead and is not initializing, the remote
                            // call is skipped and the helper probes the service instead. continue
                            // then re-checks the while condition with the counter as the helper
                            // left it. During initialization the call is attempted even if the
                            // service is marked dead.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }

                            // Create returns the data contract of a newly created server object.
                            // LoadData copies it into the fields and caches this instance.
                            var data = GetChannel().Create();
                            LoadData(data);
                            // A successful call marks the service alive, so later calls on any
                            // object of this session skip the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce,
                                                                           SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se,
                                                                           SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception is logged with the constructor name and rethrown
                            // unchanged, with no further attempts.
                            Logger.DoLog("AvailableClamps(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Same create-and-load sequence as the parameterless constructor, but bound to the given
        /// session through the base constructor. That matters when several sessions exist at once.
        /// </summary>
        public AvailableClamps(Architecture.Objects.Session session)
            : base(session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AvailableClamps(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AvailableClamps()");
                }

                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same liveness gate as in the parameterless constructor; continue
                            // re-tests the while condition using the counter that ForceCheckAlive
                            // may have advanced.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }

                            // GetChannel is called inside each attempt, so every retry asks the
                            // session manager for the channel again.
                            var data = GetChannel().Create();
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce,
                                                                           SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se,
                                                                           SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("AvailableClamps(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the proxy from data that has already been received for a child object. The parent
        /// is set before LoadData and the object is added to the parent's sub-object cache only
        /// after its OID is known.
        /// </summary>
        internal AvailableClamps(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AvailableClamps data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the data constructor above, but it also keeps the association id, which
        /// OnUpdatedAssociation later sends to the server. _aid is assigned after LoadData, so
        /// LoadData runs before the id is stored.
        /// </summary>
        internal AvailableClamps(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AvailableClamps data, Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Built from a create notification instead of a data contract, so the object type is set
        /// by hand. Only values carried in an embedded update notification are applied; any field
        /// the update does not mention keeps its C# default.
        /// </summary>
        internal AvailableClamps(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Proxy.Types.ObjectType.AvailableClamps);
            // A create notification may come without an update part. In that case no fields are
            // touched.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even though the fields may still hold defaults. Because of that, a
            // later LoadData on a resource object returns early.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy that has only a parent and an association id. All four fields
        /// keep their C# defaults, yet IsLoaded is set to true.
        /// </summary>
        internal AvailableClamps(Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Proxy.Types.ObjectType.AvailableClamps);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Entry point for base-class code that holds only the general data type. The as cast turns
        /// null or data of another object type into null, and such input is ignored without an
        /// error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AvailableClamps;
            if (objData != null)
            {
                LoadData(objData);
            }
        }
        #endregion

        #region Load Data
        // Load all the properties with the data and notify user of created objects
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AvailableClamps data)
        {
            // Everything runs under LockObject, so a load cannot interleave with a setter or
            // another load on the same instance.
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, and this also
                // makes Reload a no-op for it. A non-resource object is reloaded every time.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading AvailableClamps with OID: {0}", data.OID_Long);

                // Cleared while the fields are rewritten and set back to true only at the end. If
                // any step throws, the object stays marked unloaded.
                IsLoaded = false;

                // If missing parent, look for parent replacement in the index list.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The data contract is changed in place, so base.LoadData and the cache see
                    // the mapped id as well. For example, incoming OID -5 with MapOids[-5] = 1234
                    // is loaded and cached as 1234. Negative ids missing from the map are kept as
                    // they are.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID has to be set before base.LoadData and before the cache calls, because
                // both caches are keyed by OID_Long.
                SetOid(data.OID_Long);

                // Common base data is loaded first, then the fields specific to this type.
                base.LoadData(data);

                // Show that we have created the object but we do not know anything about it yet
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // A C# cast from int to an enum does not check the value, so an integer without a
                // named PrinterClampBaseType member is stored as is.
                _fieldClampBaseType = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterClampBaseType)(data.ClampBaseType_Int));
                _fieldFoil = data.Foil;
                _fieldFoilless = data.Foilless;
                _fieldSnuggers = data.Snuggers;

                // Put the object into it's ID Object Cache Dictionary
                if (IsResourceObject)
                {
                    // Resource objects are also placed in the static non-server cache, which is
                    // the same registration OnDeserialization performs.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Update object type
                UpdateObjectType(Proxy.Types.ObjectType.AvailableClamps);

                // The completion hook runs before IsLoaded becomes true, so code in the hook still
                // sees the object as unloaded.
                OnLoadDataComplete(data);

                // Data is loaded
                IsLoaded = true;
            }
        }
        #endregion

        #region Reload
        // Force to reload the data from the Host
        public override void Reload()
        {
            // Fetches current data by OID, parent id and server object id, then passes it to
            // LoadData. Because of the early return in LoadData, a resource object that is already
            // loaded keeps its current values.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AvailableClamps.Reload()");
                }

                // Same retry pattern as the constructors: probe when the service is marked dead,
                // retry on communication or socket errors, and rethrow anything else.
                lock (LockObject)
                {
                    int nRetryCounter = 0;
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }

                            var data = GetChannel().Reload_Long(OID_Long, (long)ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce,
                                                                           SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se,
                                                                           SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("AvailableClamps.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The getter returns the cached field and never contacts the server. The setter changes
        /// the server first and updates the local field only after that call returns.
        /// </summary>
        [Model(true)]
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterClampBaseType.Standard)]
        [Documentation("")]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterClampBaseType ClampBaseType
        {
            get { return _fieldClampBaseType; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.PrinterClampBaseType ClampBaseType"))
                {
                    // An unchanged value returns before any transaction or remote call, so setting
                    // the current value produces no server traffic and no rollback entry.
                    if (_fieldClampBaseType.Equals(value))
                    {
                        return;
                    }

                    // The transaction scope spans the whole retry loop. Commit is reached once the
                    // loop ends, and an exception escaping the loop skips Commit when the scope is
                    // disposed.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                        continue;
                                    }

                                    // The enum goes over the wire as its integer value, the same
                                    // form that LoadData casts back from.
                                    GetChannel().set_ClampBaseType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    // The old value is recorded only after the remote set has
                                    // returned, so a failed call leaves no rollback entry. It is
                                    // recorded before the assignment so that the pre-change value
                                    // is captured. The PropertyId used here matches a case in
                                    // IUndo.Undo.
                                    RollbackManager.Set(_fieldClampBaseType, Proxy.Types.PropertyId.AvailableClamps_ClampBaseType, this);
                                    // The field changes only in the attempt that succeeded. Failed
                                    // attempts leave the old value in place.
                                    _fieldClampBaseType = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce,
                                                                                   SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se,
                                                                                   SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("AvailableClamps:ProxyBizTypes.PrinterClampBaseType ClampBaseType: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same server-first write pattern as ClampBaseType, with the bool sent as is.
        /// Example: with Foil false, setting true calls set_Foil_Long with true, records false for
        /// rollback and stores true. Setting true again returns at the equality check.
        /// </summary>
        [Model(true)]
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("")]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Boolean Foil
        {
            get { return _fieldFoil; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Foil"))
                {
                    if (_fieldFoil.Equals(value))
                    {
                        return;
                    }

                    // Foil's remote write, rollback entry and field update happen inside one
                    // transaction scope, just as for the other properties.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                        continue;
                                    }

                                    GetChannel().set_Foil_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Records the previous Foil value under AvailableClamps_Foil,
                                    // which IUndo.Undo uses to restore this field.
                                    RollbackManager.Set(_fieldFoil, Proxy.Types.PropertyId.AvailableClamps_Foil, this);
                                    _fieldFoil = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce,
                                                                                   SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se,
                                                                                   SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("AvailableClamps:bool Foil: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Same write sequence as Foil, but for the Foilless flag and its own remote setter and
        /// PropertyId. Foil and Foilless are stored independently, and nothing here keeps them
        /// consistent with each other.
        /// </summary>
        [Model(true)]
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("")]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Boolean Foilless
        {
            get { return _fieldFoilless; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Foilless"))
                {
                    if (_fieldFoilless.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                        continue;
                                    }

                                    GetChannel().set_Foilless_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Captures the pre-change Foilless value once the server has
                                    // accepted the new one.
                                    RollbackManager.Set(_fieldFoilless, Proxy.Types.PropertyId.AvailableClamps_Foilless, this);
                                    _fieldFoilless = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce,
                                                                                   SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se,
                                                                                   SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("AvailableClamps:bool Foilless: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Same write sequence as the other flags, for Snuggers. Only a value that differs from the
        /// cached field reaches the server.
        /// </summary>
        [Model(true)]
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("")]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Boolean Snuggers
        {
            get { return _fieldSnuggers; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Snuggers"))
                {
                    if (_fieldSnuggers.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                        continue;
                                    }

                                    GetChannel().set_Snuggers_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Records the previous Snuggers value after the server call
                                    // and before the field changes, so undo restores the value
                                    // that was current before this set.
                                    RollbackManager.Set(_fieldSnuggers, Proxy.Types.PropertyId.AvailableClamps_Snuggers, this);
                                    _fieldSnuggers = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce,
                                                                                   SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se,
                                                                                   SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("AvailableClamps:bool Snuggers: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Tells the server that the association recorded in _aid has changed, using the same retry
        /// loop as the other remote calls. The id is sent as an Int32.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AvailableClamps.OnUpdatedAssociation()");
                }

                lock (LockObject)
                {
                    int nRetryCounter = 0;
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The helper is written with its full namespace here, but it is the
                            // same ReliableChannelHelper probe used elsewhere.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }

                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce,
                                                                           SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se,
                                                                           SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("AvailableClamps.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the service contract under the key "IAvailableClamps" for this object's
        /// session. It is called inside every attempt instead of being stored in a field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAvailableClamps GetChannel()
        {
            return
                SessionManager.GetChannel
                    <Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAvailableClamps>(
                    "IAvailableClamps",
                    SessionInstance);
        }

        /// <summary>
        /// Returns the same channel that the remote calls use, typed as object for callers that
        /// work through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }


        #region Notifications
        /// <summary>
        /// The type defines no sub-objects of its own, so handling is left entirely to the custom
        /// hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int nAID = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns whatever the custom hook reports. The class itself owns no sub-objects to
        /// remove.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are handled one by one in the order they arrive. Each known PropertyId updates
        /// its field through SetVersionAndUpdate together with the packet's model version. Unknown
        /// ids go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nModelVersion = packet.Version;

                switch ((Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Proxy.Types.PropertyId.AvailableClamps_ClampBaseType:
                        // NewValue is an object, so the cast unboxes it. For the bool cases below,
                        // a value that is not a boxed bool throws InvalidCastException and stops
                        // processing of the remaining packets.
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterClampBaseType>(Proxy.Types.PropertyId.AvailableClamps_ClampBaseType, nModelVersion, ref _fieldClampBaseType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterClampBaseType)packet.NewValue);
                        break;
                    case Proxy.Types.PropertyId.AvailableClamps_Foil:
                        SetVersionAndUpdate<System.Boolean>(Proxy.Types.PropertyId.AvailableClamps_Foil, nModelVersion, ref _fieldFoil, (System.Boolean)packet.NewValue);
                        break;
                    case Proxy.Types.PropertyId.AvailableClamps_Foilless:
                        SetVersionAndUpdate<System.Boolean>(Proxy.Types.PropertyId.AvailableClamps_Foilless, nModelVersion, ref _fieldFoilless, (System.Boolean)packet.NewValue);
                        break;
                    case Proxy.Types.PropertyId.AvailableClamps_Snuggers:
                        SetVersionAndUpdate<System.Boolean>(Proxy.Types.PropertyId.AvailableClamps_Snuggers, nModelVersion, ref _fieldSnuggers, (System.Boolean)packet.NewValue);
                        break;
                    // Property ids this class does not own go to the custom hook, not to any field
                    // here.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region FindObject
        /// <summary>
        /// Every Int32 fits in Int64, so widening the id loses nothing.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(System.Int32 nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block runs even when the search
        /// throws, and in that case result is still null, so a "did not find" line is logged before
        /// the exception propagates.
        /// </summary>
        public override IObject FindObject(System.Int64 nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AvailableClamps[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("AvailableClamps.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("AvailableClamps[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("AvailableClamps[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return result;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(System.Int32 nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper as FindObject, but around the deep search and inside a named log context.
        /// </summary>
        public override IObject FindObjectDeep(System.Int64 nOid)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AvailableClamps[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    result = InternalFindObjectDeep(nOid);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("AvailableClamps.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (result != null)
                    {
                        Logger.DoLog("AvailableClamps[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("AvailableClamps[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return result;
            }
        }
        #endregion

        #region GetChildServerObjects
        /// <summary>
        /// Checks the dictionary for null before logging, so the count in the finally block can
        /// always be read. That count is the dictionary's total size, including entries that were
        /// already present before the call.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AvailableClamps[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // The level passed here is raised by one inside InternalGetChildServerObjects
                    // before it reaches the hook.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("AvailableClamps.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("AvailableClamps[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        #endregion

        #region GetChildSubObjects
        /// <summary>
        /// Validates the list here because InternalGetChildSubObjects adds to it without checking.
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("AvailableClamps.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion


        #region FindServerObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike FindObject, there is no check against this object's own id; the search is left
        /// entirely to the hook.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            Architecture.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AvailableClamps[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("AvailableClamps.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("AvailableClamps[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("AvailableClamps[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return result;
        }
        #endregion

        #region IsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(System.Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true when nOid is this object's OID or the hook reports a reference. The result
        /// is logged in finally, so a failed search logs false.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(System.Int64 nOid)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean bResult = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AvailableClamps[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bResult = InternalIsReferencedInHierarchy(nOid);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("AvailableClamps.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("AvailableClamps[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
                }
                return bResult;
            }
        }
        #endregion

        #region IUndo Members
        /// <summary>
        /// Applies only the first entry of the undo operation. It writes the recorded value
        /// straight into the matching field and makes no remote call, so only the local mirror
        /// changes. Example: with Foil true and a recorded value of false, the change is logged and
        /// Foil becomes false.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty up = operation[0];
            Proxy.Types.PropertyId id = (Proxy.Types.PropertyId)up.Id;
            Object oldVal = up.Value;

            // The PropertyId selects which field receives the recorded value. Each case casts
            // up.Value to that field's type.
            switch (id)
            {
                case Proxy.Types.PropertyId.AvailableClamps_ClampBaseType:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] " +
                        "Value ] [" + _fieldClampBaseType.ToString() + "] Orig Value = [" + oldVal + "].",
                        "Undo");
                    Object oldValAvailableClamps_ClampBaseType = _fieldClampBaseType;
                    // The current value is kept before it is replaced, so the assignment below can
                    // carry it in oldVal.
                    _fieldClampBaseType = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrinterClampBaseType)(up.Value));
                    oldVal = oldValAvailableClamps_ClampBaseType;
                    break;
                case Proxy.Types.PropertyId.AvailableClamps_Foil:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] " +
                        "Value ] [" + _fieldFoil.ToString() + "] Orig Value = [" + oldVal + "].",
                        "Undo");
                    Object oldValAvailableClamps_Foil = _fieldFoil;
                    _fieldFoil = ((System.Boolean)(up.Value));
                    oldVal = oldValAvailableClamps_Foil;
                    break;
                case Proxy.Types.PropertyId.AvailableClamps_Foilless:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] " +
                        "Value ] [" + _fieldFoilless.ToString() + "] Orig Value = [" + oldVal + "].",
                        "Undo");
                    Object oldValAvailableClamps_Foilless = _fieldFoilless;
                    _fieldFoilless = ((System.Boolean)(up.Value));
                    oldVal = oldValAvailableClamps_Foilless;
                    break;
                case Proxy.Types.PropertyId.AvailableClamps_Snuggers:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] " +
                        "Value ] [" + _fieldSnuggers.ToString() + "] Orig Value = [" + oldVal + "].",
                        "Undo");
                    Object oldValAvailableClamps_Snuggers = _fieldSnuggers;
                    _fieldSnuggers = ((System.Boolean)(up.Value));
                    oldVal = oldValAvailableClamps_Snuggers;
                    break;

                // Ids this class does not own pass the recorded value to OnCustomUndo, and its
                // return value replaces oldVal.
                default:
                    oldVal = OnCustomUndo(id, oldVal);
                    break;
            }
        }
        #endregion

        #region Internal methods

        #region InternalFindObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(System.Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// A match on this object's own OID returns this without calling the hook. Any other id is
        /// passed to OnInternalFindObject.
        /// </summary>
        public override IObject InternalFindObject(System.Int64 nOid)
        {
            try
            {
                // Test if the compared oid is this objects.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("AvailableClamps.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(System.Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same self-check as InternalFindObject, but misses are passed to the deep-search hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(System.Int64 nOid)
        {
            try
            {
                // Test if the compared oid is this objects.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("AvailableClamps.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// There is no self-check, so the hook alone decides the result.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("AvailableClamps.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects
        /// <summary>
        /// nHierarchyLevel is a value parameter, so the increment is seen only by the hook, not by
        /// the caller. For example, a call with level 0 reaches OnInternalGetChildServerObjects
        /// with level 1.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("AvailableClamps.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalGetChildSubObjects
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // The object adds itself before the hook adds anything, so it always comes first
                // in the list. A null list throws NullReferenceException here, which is logged and
                // rethrown; the public wrapper rejects null earlier.
                childObjects.Add(this as IObject);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("AvailableClamps.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalIsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(System.Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// An exact match on the object's own OID returns true at once. Otherwise the hook decides.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(System.Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("AvailableClamps.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion
    }
}
