/*
 * Client-side proxy for a server-held barcode interpolation settings object: three plain settings
 * held locally plus one Barcode child object. Every property write, creation, reload and
 * association change goes to the server through a channel from SessionManager, using the same
 * retry loop under LockObject. A write records the old value with RollbackManager, and IUndo.Undo
 * can later put that value back into the local field. LoadData fills the local state from server
 * data, and the Process*Notification methods apply server pushes. The Find/Get members search this
 * object, then its Barcode child, then the partial-class On* hooks.
 */
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    using ContractsBase = Cyretix.As.Oib.SiplacePro.Contracts;
    using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using ContractsService = Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    
    /// <summary>
    /// Class generated to model matching BarcodeInterpolation C#
    /// </summary>
    [Serializable()]
    public sealed partial class BarcodeInterpolation : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Public Accessible Properties
        
        /// <summary>
        /// Activates the barcode interpolation function for barcodes which have ordered numbering.
        /// </summary>
        [DefaultValue(false)]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]
        [Documentation("Activates the barcode interpolation function for barcodes which have ordered numbering.")]
        public bool UseBarcodeInterpolation
        {
            // Returns the cached local copy without a server round trip, so the value is only as
            // fresh as the last LoadData, setter call, update notification or undo.
            get { return _fieldUseBarcodeInterpolation; }
            set
            {
                // Writing the value that is already cached returns at once: no transaction is
                // opened, no server call is made and nothing is recorded for rollback.
                if (_fieldUseBarcodeInterpolation.Equals(value)) return;

                // The server write and its rollback record are grouped in one TransactionScope on
                // this session. Commit is reached only if the loop below finishes without
                // throwing; an exception leaves the using block without committing.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    // Counts attempts for the retry loop. It is passed by ref into
                    // ReliableChannelHelper, which is the only code here that changes it.
                    int nCounter = 0;
                    // LockObject serialises this write with LoadData, Reload, the constructors and
                    // the other setters of the same object, so the field is never half-updated
                    // while another thread loads data.
                    lock (LockObject)
                    {
                        // The loop ends on a successful write (break), on a non-communication
                        // exception (rethrow), or once the helpers have pushed nCounter up to the
                        // session's retry limit.
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session marks the service as down and it is not still
                                // initializing, this pass only asks the helper to probe the
                                // connection; the write is tried again on a later pass.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                }
                                else
                                {
                                    // The server is updated before any local state changes. If
                                    // this call throws, the rollback record and the cached field
                                    // stay as they were, and the catch blocks decide between
                                    // retrying and rethrowing.
                                    GetChannel().set_UseBarcodeInterpolation_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Stores the value from before the write, keyed by this
                                    // property id and this object. IUndo.Undo later receives it
                                    // and restores it, so this must run before the field is
                                    // overwritten.
                                    RollbackManager.Set(_fieldUseBarcodeInterpolation,  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_UseBarcodeInterpolation, this);

                                    // The cache changes only after the server accepted the value,
                                    // and the session is flagged alive again because the call just
                                    // succeeded.
                                    _fieldUseBarcodeInterpolation = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Transport failures (WCF communication errors here, raw socket
                                // errors below) go to the helper with the shared counter, which
                                // decides how the retry loop goes on.
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any other exception is logged and rethrown unchanged. The using
                                // block then disposes the transaction without Commit, and the
                                // cached value is unchanged.
                                Logger.DoLog("BarcodeInterpolation:bool UseBarcodeInterpolation: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }

                    // Committed only after the retry loop exits normally.
                    transaction.Commit();
                }
            }
        }
            
        /// <summary>
        /// Defines how many barcodes are interpolated between two physical readings. 0 means no interpolation every barcode is read.
        /// </summary>
        [RangeValueAttribute(0, 100000)]
        [DefaultValue(20)]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]
        [Documentation("Defines how many barcodes are interpolated between two physical readings. 0 means no interpolation every barcode is read.")]
        public int PickupCountBetweenBarcodeReading
        {
            // Cached local value. The field starts at 20, matching the DefaultValue attribute,
            // until server data or a notification replaces it.
            get { return _fieldPickupCountBetweenBarcodeReading; }
            set
            {
                // Same shortcut as the other setters: setting the current count again makes no
                // server call and records no rollback entry.
                if (_fieldPickupCountBetweenBarcodeReading.Equals(value)) return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nCounter = 0;
                    lock (LockObject)
                    {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                }
                                else
                                {
                                    // Sends the new count to the server, addressed by this
                                    // object's OID, its parent id and its server object id.
                                    // Nothing here checks the value against the declared range, so
                                    // any range check is left to the server.
                                    GetChannel().set_PickupCountBetweenBarcodeReading_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Records the old count for undo before it is overwritten. For
                                    // example, changing 20 to 50 stores 20, which Undo later
                                    // writes back.
                                    RollbackManager.Set(_fieldPickupCountBetweenBarcodeReading,  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_PickupCountBetweenBarcodeReading, this);

                                    // The local count is updated only after the server call
                                    // returned without an exception.
                                    _fieldPickupCountBetweenBarcodeReading = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Unexpected errors are logged with this property's name and
                                // rethrown; the retry loop is left at once.
                                Logger.DoLog("BarcodeInterpolation:int PickupCountBetweenBarcodeReading: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }

                    // Committed only when the loop exits normally.
                    transaction.Commit();
                }
            }
        }
            
        /// <summary>
        /// Defines how often the station tolerates a barcode reading error before the track gets disabled.
        /// </summary>
        [RangeValueAttribute(0, 1000)]
        [DefaultValue(5)]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]
        [Documentation("Defines how often the station tolerates a barcode reading error before the track gets disabled.")]
        public int AllowedCountOfBarcodeReadingMisses
        {
            // Cached local value, initialised to 5 by its field declaration to match the
            // DefaultValue attribute.
            get { return _fieldAllowedCountOfBarcodeReadingMisses; }
            set
            {
                // Equal values return early without opening a transaction.
                if (_fieldAllowedCountOfBarcodeReadingMisses.Equals(value)) return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nCounter = 0;
                    lock (LockObject)
                    {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                }
                                else
                                {
                                    // Same order as the other setters: server first, then the
                                    // rollback record, then the local field.
                                    GetChannel().set_AllowedCountOfBarcodeReadingMisses_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Captures the previous miss count for IUndo.Undo under this
                                    // property's id.
                                    RollbackManager.Set(_fieldAllowedCountOfBarcodeReadingMisses,  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_AllowedCountOfBarcodeReadingMisses, this);

                                    _fieldAllowedCountOfBarcodeReadingMisses = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Logged and rethrown; the local field and the rollback record
                                // stay untouched.
                                Logger.DoLog("BarcodeInterpolation:int AllowedCountOfBarcodeReadingMisses: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }

                    // Committed once the retry loop has ended normally.
                    transaction.Commit();
                }
            }
        }
            
        /// <summary>
        /// Contains the filter.
        /// </summary>
        [ModelAttribute(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoTypeAttribute(PropertyType.Composite)]
        [Documentation("Contains the filter.")]
        public Barcode Barcode
        {
            // Read-only from outside. The child is replaced or cleared only by LoadData, by
            // create, delete and update notifications, so callers change the Barcode's own
            // properties instead.
            get { return _fieldBarcode; }
        }

        #endregion Public Accessible Properties

        #region Public Accessible Methods

        /// <summary>
        /// Public Constructor
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use BarcodeInterpolation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BarcodeInterpolation() 
        {
            // Creates a new object on the server through the session that NonServerObjectBase
            // provides by default. The Obsolete attribute restricts this to setups with a single
            // adapter.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BarcodeInterpolation()");
            }

            // Uses the same retry loop as the property setters, but without a TransactionScope,
            // because creation records nothing for rollback.
            int nCounter = 0;

            lock(LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            // Create() returns the server's data for the new object, and LoadData
                            // copies it into this proxy: OID, fields and Barcode child.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Non-communication failures during creation are logged and rethrown, so
                        // construction fails.
                        Logger.DoLog("BarcodeInterpolation(): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Public Constructor
        /// </summary>
        public BarcodeInterpolation(ProxyArch.Session session) : base(session)
        {
            // Same creation flow as the parameterless constructor, but bound to the session passed
            // in.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BarcodeInterpolation()");
            }

            int nCounter = 0;

            lock(LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            // Loads the newly created server object's data into this proxy and
                            // registers it in the session's object cache.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Logged with this overload's signature, then rethrown.
                        Logger.DoLog("BarcodeInterpolation(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data that is already in hand, with no server call. The parent is
        /// linked first so that LoadData and the Barcode child see it. The object is then added to
        /// the parent's server sub-object cache.
        /// </summary>
        internal BarcodeInterpolation(ContractsData.Business.Objects.BarcodeInterpolation data, IObject parent, ProxyArch.Session session) : base(session)
        {
            // Links the parent before LoadData runs. This overload passes true as the second
            // argument, while the association-id overloads pass false.
            SetParent(parent, true, true);

            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the overload above, but it also stores the association id that OnUpdatedAssociation
        /// later sends to the server.
        /// </summary>
        internal BarcodeInterpolation(ContractsData.Business.Objects.BarcodeInterpolation data, IObject parent, AssociationId aid,ProxyArch.Session session) : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);
        
            // Assigned after LoadData, so the association id given here is the one kept.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Notification only constructor
        /// Base class will call Load() to fetch main properties of this object
        /// </summary>
        internal BarcodeInterpolation(Architecture.Interfaces.IObject parent, ContractsData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
        {
            // Builds a proxy from a server create notification. The base constructor receives the
            // notification, and the main properties are fetched through Load() as the summary
            // states.
            SetParent(parent, false, true);

            // Sets the object type explicitly, because this path does not go through LoadData,
            // which would otherwise set it.
            UpdateObjectType(ObjectType.BarcodeInterpolation);

            // A create notification can carry an initial batch of property updates; these are
            // applied through the same handler used for later update notifications.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded without a LoadData call, so a later LoadData for a resource object
            // would return early.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an empty proxy that knows only its parent, type and association id. No data is
        /// loaded, but it is still flagged as loaded.
        /// </summary>
        internal BarcodeInterpolation(Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.BarcodeInterpolation);
            
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #region Overrides of BarcodeInterpolation

        /// <summary>
        /// Called with base-class contract data. Data of any other concrete type fails the `as`
        /// cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ContractsData.Architecture.BaseClasses.ObjectBase data)
        {
            var derivedData = data as ContractsData.Business.Objects.BarcodeInterpolation;
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }

        #endregion //Overrides of BarcodeInterpolation

        /// <summary>
        /// Copies server contract data into this proxy under LockObject. It maps temporary negative
        /// OIDs, registers the object in the session caches, copies the three settings, reuses or
        /// replaces the Barcode child, and finally marks the object loaded.
        /// </summary>
        internal void LoadData(ContractsData.Business.Objects.BarcodeInterpolation data)
        {
            lock(LockObject)
            {
                // An already loaded resource object is never overwritten by incoming data. This
                // also means Reload fetches data for such an object but does not apply it.
                if ((IsLoaded) && (IsResourceObject)) //new objects are isloaded with false //objects from access are loaded allready and must not to be loaded by data
                    return;
    
                Logger.DoLog("Loading BarcodeInterpolation with OID: {0}", data.OID_Long);
                // IsLoaded stays false while loading and becomes true again only at the end. An
                // exception part way through leaves it false.
                IsLoaded = false;
                // A negative OID is a temporary id. If the session maps it, the incoming data
                // object itself is rewritten: for example, -3 mapped to 1250 makes both
                // data.OID_Long and this object's OID 1250. An unmapped negative OID is kept as it
                // is.
                if (data.OID_Long < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                SetOid(data.OID_Long);
    
                //load base class data
                base.LoadData(data);

                // Registered under the OID that may just have been remapped, so the cache key
                // matches the id used from now on.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);
    
                _fieldUseBarcodeInterpolation = data.UseBarcodeInterpolation;
                _fieldPickupCountBetweenBarcodeReading = data.PickupCountBetweenBarcodeReading;
                _fieldAllowedCountOfBarcodeReadingMisses = data.AllowedCountOfBarcodeReadingMisses;


    
                // If the incoming Barcode has the same OID and object type as the current child,
                // that child reloads in place, so outside references to it stay valid. Otherwise
                // the helper fetches a cached child or creates a new one under the Barcode
                // association.
                if (data.Barcode!=null)
                {
                    if ((_fieldBarcode != null) && (_fieldBarcode.OID_Long == data.Barcode.OID_Long) && (((int)_fieldBarcode.ObjectType) == data.Barcode.ObjectType_Int))
                    {
                        _fieldBarcode.LoadData(data.Barcode);
                    }
                    else
                    {
                        _fieldBarcode = ObjectInstanceHelper.GetOrCreateNonserver<ContractsData.Business.Objects.Barcode, Barcode>(
                            SessionInstance, data.Barcode, this, AssociationId.BarcodeInterpolation_m_spBarcode, false);
                    }
                }
                else
                {
                    // Data without a Barcode drops the local child reference.
                    _fieldBarcode = null;
                }


               
    
                // Resource objects are also added to the session's static cache; OnDeserialization
                // repeats this step after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.BarcodeInterpolation);
                
                // Partial-class hook, run after all generated fields are set and before IsLoaded
                // becomes true.
                OnLoadDataComplete(data);
    
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Loads/ReLoads all class parameters from the server
        /// </summary>
        public override void Reload()
        {
            // Fetches a fresh copy from the server and passes it through LoadData, using the same
            // retry loop as the other server calls.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BarcodeInterpolation.Reload()");
            }

            int nCounter = 0;

            lock(LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            // Addressed by the same three ids as the property setters.
                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            // Applied through LoadData, so the rules above hold: a loaded resource
                            // object keeps its current values.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("BarcodeInterpolation.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
            }
        }

        #region Overrides of BarcodeInterpolation

        /// <summary>
        /// Reports a change of this object's association to the server, sending the association id
        /// stored by the association-id constructors.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BarcodeInterpolation.OnUpdatedAssociation()");
            }

            int nCounter = 0;

            lock(LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            // Sends ServerObjectId as the first id here, where the other channel
                            // calls send OID_Long, and sends the association id as an int.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Logged and rethrown; there is no local state to restore.
                        Logger.DoLog("BarcodeInterpolation.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
            }
        }
        #endregion // Overrides of BarcodeInterpolation

        #endregion Public Accessible Methods

        #region Deserialization

        /// <summary>
        /// Runs after .NET binary deserialization. The session is not serialized with the object,
        /// so it is re-attached to the session marked for deserialization, resource objects are put
        /// back into its static cache, and parent links are restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion //Deserialization

        #region Private Methods
        /// <summary>
        /// Asks SessionManager for the IBarcodeInterpolation service channel of this session on
        /// every call.
        /// </summary>
        private Contracts.Service.Business.Objects.IBarcodeInterpolation GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IBarcodeInterpolation>("IBarcodeInterpolation", SessionInstance);
        }
        
        /// <summary>
        /// Exposes the same channel through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        #endregion //Private Methods

        #region Overrides of BarcodeInterpolation

        /// <summary>
        /// For a create notification on the Barcode association, a child is created only when there
        /// is none yet or the current one still has OID 0. An existing child with a real OID is
        /// kept. Any other association id goes to the partial-class hook.
        /// </summary>
        internal override void ProcessCreateNotification(ContractsData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case (int)AssociationId.BarcodeInterpolation_m_spBarcode:
                    if ((_fieldBarcode == null) || (_fieldBarcode.OID_Long == 0))
                    {
                        _fieldBarcode = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Barcode>(SessionInstance, notificationCreate, this);
                        break;
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true when the deleted OID is the Barcode child. The child is then removed from
        /// the named server parent, if there is one, and the reference is cleared. Otherwise the
        /// partial-class hook decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if ((_fieldBarcode != null) && (_fieldBarcode.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBarcode);
                }

                _fieldBarcode = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order. SetVersionAndUpdate is given the packet's version along
        /// with the new value, so it can compare versions. NewValue is cast to the field's type,
        /// and a packet whose value has the wrong type throws InvalidCastException.
        /// </summary>
        internal override void ProcessUpdateNotification(ContractsData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (var nup in notificationUpdate.Packets)
            {
                int version = nup.Version;
                switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nup.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_UseBarcodeInterpolation:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_UseBarcodeInterpolation, version, ref _fieldUseBarcodeInterpolation, (bool)nup.NewValue); //deserialize as bool
                        break;
                        
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_PickupCountBetweenBarcodeReading:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_PickupCountBetweenBarcodeReading, version, ref _fieldPickupCountBetweenBarcodeReading, (int)nup.NewValue); //deserialize as int
                        break;
                        
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_AllowedCountOfBarcodeReadingMisses:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_AllowedCountOfBarcodeReadingMisses, version, ref _fieldAllowedCountOfBarcodeReadingMisses, (int)nup.NewValue); //deserialize as int
                        break;
                        
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_Barcode:
                        // Unlike the three setting properties, the Barcode child can also be
                        // replaced by an update packet.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_Barcode, version, ref _fieldBarcode, (Barcode)nup.NewValue); //deserialize as Barcode
                        break;
                        
                    default:
                        // Property ids this class does not know go to the partial-class hook.
                        OnCustomProcessUpdateNotification(nup);
                        break;
                }
            }
        }

        #endregion //Overrides of BarcodeInterpolation

        #region Overrides of InternalIObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The obsolete int overload only widens the id to long and forwards the call.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The result is logged in the finally block
        /// whatever the debug flag says; after an exception it logs "did not find", because the
        /// result is still null.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject fo = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BarcodeInterpolation[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                fo = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                if (fo != null)
                {
                    Logger.DoLog("BarcodeInterpolation[{2}].FindObject({0}) found object type: {1}", nOid, fo.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeInterpolation[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return fo;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same logging rules as
        /// FindObject.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject fod = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BarcodeInterpolation[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                fod = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                if (fod != null)
                {
                    Logger.DoLog("BarcodeInterpolation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, fod.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeInterpolation[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return fod;
        }
        /// <summary>
        /// Collects the server objects below this one into the dictionary passed in. A null
        /// dictionary is rejected before any logging, so the finally block can safely read its
        /// Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BarcodeInterpolation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                // Logs the dictionary's total count, which includes any entries the caller had put
                // in before the call.
                Logger.DoLog("BarcodeInterpolation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", 
                    bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Fills the list with this object and its sub-objects; a null list is rejected up front.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject fso = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BarcodeInterpolation[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                fso = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                if (fso != null)
                {
                    Logger.DoLog("BarcodeInterpolation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, fso.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeInterpolation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return fso;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The result is logged in the
        /// finally block, which logs false if the search threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bRef = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BarcodeInterpolation[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                bRef = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                Logger.DoLog("BarcodeInterpolation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRef, OID_Long);
            }

            return bRef;
        }
        #endregion //Overrides of InternalIObject

        #region members for rollback

        /// <summary>
        /// Restores one property from the first entry of the undo operation only; other entries are
        /// not read here. Only the cached field changes and no channel call is made. The three
        /// settings are handled here, and other ids go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty rop = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = rop.Id;
            object value = rop.Value;
        
            switch(id)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_UseBarcodeInterpolation:
                    // Logs the current value before the stored original value overwrites it.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                                    id.ToString() + "] Value ] [" + _fieldUseBarcodeInterpolation.ToString() +
                                    "] Orig Value = [" + (value != null? value.ToString():null) + "].", "Undo");

                    object oldUseBarcodeInterpolation = _fieldUseBarcodeInterpolation;
                    // The stored value must be of the field's type; the unboxing cast throws
                    // otherwise.
                    _fieldUseBarcodeInterpolation = (bool)value;
                    value = oldUseBarcodeInterpolation;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_PickupCountBetweenBarcodeReading:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                                    id.ToString() + "] Value ] [" + _fieldPickupCountBetweenBarcodeReading.ToString() +
                                    "] Orig Value = [" + (value != null? value.ToString():null) + "].", "Undo");

                    object oldPickupCountBetweenBarcodeReading = _fieldPickupCountBetweenBarcodeReading;
                    // For example, after a write from 20 to 50, the stored value 20 comes back
                    // here and the field returns to 20.
                    _fieldPickupCountBetweenBarcodeReading = (int)value;
                    value = oldPickupCountBetweenBarcodeReading;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeInterpolation_AllowedCountOfBarcodeReadingMisses:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                                    id.ToString() + "] Value ] [" + _fieldAllowedCountOfBarcodeReadingMisses.ToString() +
                                    "] Orig Value = [" + (value != null? value.ToString():null) + "].", "Undo");

                    object oldAllowedCountOfBarcodeReadingMisses = _fieldAllowedCountOfBarcodeReadingMisses;
                    _fieldAllowedCountOfBarcodeReadingMisses = (int)value;
                    value = oldAllowedCountOfBarcodeReadingMisses;
                    break;

                // Ids outside the three settings, for example a Barcode change, are passed to the
                // partial-class hook.
                default:
                    value = OnCustomUndo(id, value);
                    break;
           }
        }
        #endregion

        #region Non Overrides or Overloads

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
 
        /// <summary>
        /// Search order: this object, then the Barcode child, then everything below it, then the
        /// partial-class hook. The first match wins, and null means nothing was found.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject ifoFound = null;
                if (_fieldBarcode != null)
                {
                    if (_fieldBarcode.OID_Long == nOid)
                    {
                        return _fieldBarcode;
                    }
                    ifoFound = _fieldBarcode.InternalFindObject(nOid);
                    if (ifoFound != null)
                    {
                        return ifoFound;
                    }
                }

                ifoFound = OnInternalFindObject(nOid);
                return ifoFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but it descends through the child's
        /// InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject ifodFound = null;
    
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldBarcode != null)
                {
                    if (_fieldBarcode.OID_Long == nOid)
                    {
                        return _fieldBarcode;
                    }
                    ifodFound = _fieldBarcode.InternalFindObjectDeep(nOid);
                    if (ifodFound != null)
                    {
                        return ifodFound;
                    }
                }

                ifodFound = OnInternalFindObjectDeep(nOid);
                return ifodFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Does not compare this object's own id or the child's; it asks the Barcode subtree first
        /// and then the partial-class hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject ifsoFound = null;
                
                if (_fieldBarcode != null)
                {
                    ifsoFound = _fieldBarcode.InternalFindServerObject(nServerObjectId);
                    if (ifsoFound != null)
                    {
                        return ifsoFound;
                    }
                }

                ifsoFound = OnInternalFindServerObject(nServerObjectId);
                return ifsoFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
 
        /// <summary>
        /// The level is raised by one before descending, so with a call at level 0 the Barcode
        /// subtree is searched at level 1. Resource Barcodes are skipped entirely.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                if ((_fieldBarcode != null)  && (!_fieldBarcode.IsResourceObject))
                {
                    _fieldBarcode.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then walks the Barcode only if it is neither a resource object
        /// nor a named object, then calls the hook. The list therefore holds parents before their
        /// children.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                if ((_fieldBarcode != null) && (!_fieldBarcode.IsResourceObject) && (!_fieldBarcode.IsNamedObject))
                {
                    _fieldBarcode.InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true when the OID belongs to this object, the Barcode child or anything below
        /// it, and otherwise leaves the answer to the partial-class hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldBarcode != null)
                {
                    if (_fieldBarcode.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldBarcode.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BarcodeInterpolation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }

        #endregion //Non Overrides or Overloads
        #region Private Fields

        /// <summary>
        /// Defaults to false, as the DefaultValue attribute states, until data is loaded.
        /// </summary>
        private bool _fieldUseBarcodeInterpolation;
        private int _fieldPickupCountBetweenBarcodeReading = 20;
        private int _fieldAllowedCountOfBarcodeReadingMisses = 5;
        /// <summary>
        /// The single composite child. It may be null, and it is owned and replaced only through
        /// LoadData and notifications.
        /// </summary>
        private Barcode _fieldBarcode;

        #endregion //Private Fields
    }
}
#pragma warning restore 1591
