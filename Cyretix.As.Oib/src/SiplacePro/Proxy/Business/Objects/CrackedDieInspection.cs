/*
 * Acts as the client-side proxy for one cracked-die inspection settings object held by a remote
 * service. It caches six settings locally: an enable flag, measurements per cycle, a
 * start-measurement flag and cycle, and a stop-station flag and threshold. The public
 * constructors, Reload, every property setter and OnUpdatedAssociation share one pattern: take
 * LockObject, loop up to the session's retry limit, check service liveness when needed, call the
 * channel, and then mark the service alive. LoadData, update notifications and undo operations
 * target the same backing fields without any channel call. The lookup and hierarchy methods test
 * this object's own OID first where they do so, and otherwise defer to base-class hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Business Object of type CrackedDieInspection with an obsolete constructor. This constructor only works when connecting to one SPI adapter. Please use CrackedDieInspection(ProxyArch.Session session) if you are connecting to more than one adapter.
    /// This class uses the base class NonServerObjectBase and holds information for sub objects or other objects that control sub objects.
    /// </summary>
    [Serializable]
    public sealed class CrackedDieInspection : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region IDeserializationCallback Member
        /// <summary>
        /// Runs once the runtime has rebuilt the serialized object graph. The session is not
        /// restored from the stream; it is taken from
        /// Session.InitializingSessionForDeserialization. That static value therefore decides which
        /// session and cache the revived object joins, and the null check below covers the case
        /// where none was available.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((_session != null) && (IsResourceObject))
            {
                // Resource objects are put back into the static non-server cache under their long
                // OID, so later lookups by OID return this revived instance. Non-resource objects
                // are not registered here.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored only after the session is set, so parent handling runs
            // against the session chosen above.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Fields

        /// <summary>Field for storing the Enabled value. This field becomes initialized with newly created objects only.</summary>
        private bool _fieldEnabled;

        /// <summary>Field for storing the MeasurementsPerMeasureCycle value. This field becomes initialized with newly created objects only.</summary>
        private int _fieldMeasurementsPerMeasureCycle = 1;

        /// <summary>Field for storing the EnableStartMeasurement value. This field becomes initialized with newly created objects only.</summary>
        private bool _fieldEnableStartMeasurement;

        /// <summary>Field for storing the StartMeasurementCycle value. This field becomes initialized with newly created objects only.</summary>
        private int _fieldStartMeasurementCycle = 1;

        /// <summary>Field for storing the EnableStopStation value. This field becomes initialized with newly created objects only.</summary>
        private bool _fieldEnableStopStation;

        /// <summary>Field for storing the StopStationAfter value. This field becomes initialized with newly created objects only.</summary>
        private int _fieldStopStationAfter = 1;

        #endregion Fields
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CrackedDieInspection"/> class.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use CrackedDieInspection(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CrackedDieInspection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CrackedDieInspection()
        {
            // Takes no session argument, so SessionInstance must already be usable when this body
            // runs, because the retry loop reads its limit and liveness flags straight away. The
            // body is otherwise identical to the session overload below.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CrackedDieInspection()");
            }
            // The retries counter is passed by ref to ForceCheckAlive and
            // HandleCommunicationError, so those helpers decide how fast the loop reaches
            // MaxNumberOfRetryAttempts. If the limit is reached without a successful Create, the
            // loop ends and the constructor returns normally without having loaded any service
            // data.
            int retries = 0;
            // LockObject serialises construction against other locked work on this instance.
            // LoadData takes the same lock again inside this block, which works because C# lock
            // uses Monitor, and Monitor is reentrant for the thread that already holds it.
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The liveness check runs only when the service is not marked alive and no
                        // initialization is in progress; during initialization the channel call is
                        // tried directly. The check branch does not return, so after it the loop
                        // comes round again and, if the flags now allow it, performs the Create
                        // call on the next pass.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // lets see if we need to initialize
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            // We have logged on already and we have a live connection, lets construct
                            LoadData(GetChannel().Create());
                            // The alive flag is set only after Create and LoadData have both
                            // succeeded. An exception from either leaves the flag as it was for
                            // the retry handling to see.
                            SessionInstance.IsServiceAlive = true;
                            // exit the loop and the method
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        // Communication and socket failures count as retryable and go to the
                        // helper together with the retry counter. Any other exception is not
                        // retried.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions are logged at error level and rethrown with a bare
                        // throw, which keeps the original stack trace and leaves the loop at once.
                        Logger.DoLog("CrackedDieInspection(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Create a new proxy object
        /// </summary>
        /// <param name="session">The session that should be used to create the object.</param>
        public CrackedDieInspection(Session session)
            : base(session)
        {
            // Uses the same retry protocol as the parameterless constructor, but the session
            // passed to base(session) supplies SessionInstance. Its channel, object cache, OID map
            // and retry limit are therefore the ones used for Create and for registration in
            // LoadData.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CrackedDieInspection()");
            }
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // lets see if we need to initialize
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            // We have logged on already and we have a live connection, lets construct
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            // exit the loop and the method
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CrackedDieInspection(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Create a new proxy object
        /// </summary>
        /// <param name="data">The data created by the WCF Service, that should be used for loading.</param>
        /// <param name="parent">The parent object.</param>
        /// <param name="session">The session that should be used to create the object.</param>
        internal CrackedDieInspection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CrackedDieInspection data, IObject parent, Session session)
            : base(session)
        {
            // Builds the proxy from contract data the caller already holds, so no channel call is
            // made and this path has no retry loop. This overload passes true as the first
            // SetParent flag, while the overloads that take an AssociationId pass false. The
            // parent is set before LoadData runs.
            SetParent(parent, true, true);
            LoadData(data);

            // Update global parent child cache, so that we will not re-instantiate ourselves later in GetChildSubObjects(). This basically improves performance by caching subobjects per parent.            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Create a new proxy object
        /// </summary>
        /// <param name="data">The data created by the WCF Service, that should be used for loading.</param>
        /// <param name="parent">The parent object.</param>
        /// <param name="aid">The association type of the object.</param>
        /// <param name="session">The session that should be used to create the object.</param>
        internal CrackedDieInspection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CrackedDieInspection data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Same as the previous overload but also records an association id. SetParent is
            // called with false as its first flag.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so code that runs inside LoadData, such as
            // OnLoadDataComplete, still sees the field's default value. OnUpdatedAssociation later
            // sends this value to the service as an int.
            _aid = aid;

            // Update global parent child cache, so that we will not re-instantiate ourselves later in GetChildSubObjects(). This basically improves performance by caching subobjects per parent.            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Create a new proxy object
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="notificationCreate">The Create Notification.</param>
        /// <param name="session">The session that should be used to create the object.</param>
        internal CrackedDieInspection(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // Builds the proxy from a create notification instead of service data. LoadData, which
            // normally sets the object type, is not called on this path, so the type is set
            // explicitly here.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.CrackedDieInspection);
            // An update bundled with the create notification is applied at once, so the fields
            // hold the notified values rather than the field initialisers. Without a bundled
            // update they keep false for the flags and 1 for the counters.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            // IsLoaded is set only after the update has been applied. From then on, a LoadData
            // call on this object returns early if it is a resource object.
            IsLoaded = true;

            // Update global parent child cache, so that we will not re-instantiate ourselves later in GetChildSubObjects(). This basically improves performance by caching subobjects per parent.            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Create a new proxy object
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="aid">The association type of the object.</param>
        /// <param name="session">The session that should be used to create the object.</param>
        internal CrackedDieInspection(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Creates a proxy without contract data or a notification. The fields keep their
            // initialiser defaults, false for each flag and 1 for each counter, and the object is
            // marked loaded without contacting the service.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.CrackedDieInspection);
            _aid = aid;
            IsLoaded = true;

            // Update global parent child cache, so that we will not re-instantiate ourselves later in GetChildSubObjects(). This basically improves performance by caching subobjects per parent.            
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Entry point for callers that hold only the base contract type. The as cast yields null
        /// for any other concrete contract type, and in that case the call does nothing and raises
        /// no error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CrackedDieInspection dataCrackedDieInspection =
                        data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CrackedDieInspection;

            if (dataCrackedDieInspection != null)
            {
                LoadData(dataCrackedDieInspection);
            }
        }

        /// <summary>
        /// Copies one contract snapshot into this proxy under the object lock. The steps are OID
        /// mapping, base load, cache registration, field copy, type stamp and completion hook, in
        /// that order. IsLoaded guards the whole sequence.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CrackedDieInspection data)
        {
            lock (LockObject)
            {
                // to avoid infinite loops with circular references
                if (IsLoaded && (IsResourceObject))
                {
                    // A resource object that is already loaded is never reloaded through this
                    // method, so repeated or circular loads stop here. Non-resource objects are
                    // overwritten on every call.
                    return;
                }
                // This log call is not wrapped in an IsDebugEnabled check, unlike the start
                // messages elsewhere, so it is passed to the logger on every load that gets past
                // the guard.
                Logger.DoLog("Loading CrackedDieInspection with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the data is copied and becomes true only on the last
                // line. If any step throws, the object remains marked as not loaded, and the
                // early-return guard above will not block a later attempt.
                IsLoaded = false;
                // A negative OID that has an entry in MapOids is replaced by the mapped id, and
                // the contract object itself is changed, so later users of the same data see the
                // new id. Example: with MapOids holding -5 mapped to 1200, data.OID_Long becomes
                // 1200 before SetOid. Negative ids without an entry and all non-negative ids pass
                // through unchanged.
                if ((data.OID_Long < 0) &&
                    (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration in the newly-created non-server cache happens after SetOid, so the
                // key is the mapped OID. Resource objects are also added to the static cache a few
                // lines below under the same OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The six settings are copied exactly as the contract object holds them. No range
                // check is applied here, so a counter outside the declared 1 to 999999 range is
                // stored as received.
                _fieldEnabled = data.Enabled;
                _fieldMeasurementsPerMeasureCycle = data.MeasurementsPerMeasureCycle;
                _fieldEnableStartMeasurement = data.EnableStartMeasurement;
                _fieldStartMeasurementCycle = data.StartMeasurementCycle;
                _fieldEnableStopStation = data.EnableStopStation;
                _fieldStopStationAfter = data.StopStationAfter;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The type is stamped after the fields are copied and before the completion hook
                // runs.
                UpdateObjectType(ObjectType.CrackedDieInspection);
                // OnLoadDataComplete receives the same contract object after all fields are
                // filled, so any handler sees the loaded values. It runs while the lock is still
                // held.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload the object from the server. Works for objects created locally only.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current state from the service using the OID, the parent id and the
            // server object id, then routes it through LoadData. Because LoadData returns early
            // for a resource object that is already loaded, reloading such an object leaves its
            // fields as they were.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CrackedDieInspection.Reload()");
            }
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // lets see if we need to initialize
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            // The fetch and the load sit in the same try block. A communication
                            // failure during the fetch is retried, but an exception from inside
                            // LoadData is treated as unexpected and rethrown.
                            var objectData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(objectData);
                            SessionInstance.IsServiceAlive = true;
                            // finally exit retry loop and method
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CrackedDieInspection.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion Methods

        #region Properties
        /// <summary>
        /// This property gets and sets the   feature 'Cracked Die Inspection' .
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Enable feature 'Cracked Die Inspection'")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Enabled
        {
            // The getter returns the cached field only and never calls the service. It takes no
            // lock.
            get { return _fieldEnabled; }
            // An unchanged value returns before any transaction, lock or service call. Otherwise
            // the new value is sent to the service first, then the old value is recorded for
            // rollback, and only then is the field overwritten.
            set
            {
                if (_fieldEnabled.Equals(value))
                {
                    return;
                }
                // The using block disposes the session transaction scope on every exit path.
                // Commit is reached only when the retry loop ends without an exception, so a
                // rethrown error leaves the scope uncommitted.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    // lets see if we need to initialize
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    // The order matters here. If the remote set throws, neither
                                    // the rollback entry nor the local field has changed yet.
                                    // RollbackManager.Set captures the old value before the
                                    // assignment, which is what IUndo.Undo later restores.
                                    GetChannel().set_Enabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldEnabled, PropertyId.CrackedDieInspection_Enabled, this);
                                    _fieldEnabled = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // finally exit retry loop and method
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CrackedDieInspection:bool Enabled: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit also runs when the retry limit ends the loop without a successful
                    // call. In that case no rollback entry was recorded and the field still holds
                    // its old value.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// This property gets and sets the Number of components to be checked per measure cycle.
        /// </summary>
        [DefaultValue(1)]
        [RangeValue(1, 999999)]
        [Documentation("Number of components to be checked per measure cycle")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MeasurementsPerMeasureCycle
        {
            // Returns the cached count; its initial value is 1, matching the declared
            // DefaultValue.
            get { return _fieldMeasurementsPerMeasureCycle; }
            set
            {
                // The declared range is 1 to 999999, but the setter performs no range check of its
                // own. For example, assigning 0 goes to the service unchanged, and the field is
                // updated only if that call returns normally.
                if (_fieldMeasurementsPerMeasureCycle.Equals(value))
                {
                    return;
                }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    // lets see if we need to initialize
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    // The remote set is made before the rollback record and the
                                    // local write. A failing call therefore leaves this counter
                                    // and the rollback history untouched, and it may be retried by
                                    // the loop.
                                    GetChannel().set_MeasurementsPerMeasureCycle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldMeasurementsPerMeasureCycle, PropertyId.CrackedDieInspection_MeasurementsPerMeasureCycle, this);
                                    _fieldMeasurementsPerMeasureCycle = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // finally exit retry loop and method
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CrackedDieInspection:int MeasurementsPerMeasureCycle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Completes the transaction for this single property change, once the loop has
                    // left without an exception.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// This property gets and sets the   'Enables or disables feature', 'start the measurement cycle every n components' .
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Enables or disables feature 'start the measurement cycle every n components'")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool EnableStartMeasurement
        {
            // Returns the cached flag, which is false until a load, a notification, an undo or a
            // successful set changes it.
            get { return _fieldEnableStartMeasurement; }
            set
            {
                // Setting the value the flag already holds returns at once, so no transaction is
                // opened and the service receives nothing.
                if (_fieldEnableStartMeasurement.Equals(value))
                {
                    return;
                }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    // lets see if we need to initialize
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    // Same sequence as the other setters: the remote call first,
                                    // then the rollback record with the old flag, then the local
                                    // write, and finally the alive flag.
                                    GetChannel().set_EnableStartMeasurement_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldEnableStartMeasurement, PropertyId.CrackedDieInspection_EnableStartMeasurement, this);
                                    _fieldEnableStartMeasurement = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // finally exit retry loop and method
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CrackedDieInspection:bool EnableStartMeasurement: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// This property gets and sets the Start the measurement cycle every n components.
        /// </summary>
        [DefaultValue(1)]
        [RangeValue(1, 999999)]
        [Documentation("Start the measurement cycle every n components")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StartMeasurementCycle
        {
            // Returns the cached cycle length, initialised to 1 to match the declared
            // DefaultValue.
            get { return _fieldStartMeasurementCycle; }
            set
            {
                // Equal values are filtered out before any service traffic. Any other int,
                // including values outside the declared 1 to 999999 range, is passed to the
                // service as is.
                if (_fieldStartMeasurementCycle.Equals(value))
                {
                    return;
                }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    // lets see if we need to initialize
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    // If this call throws a communication or socket exception, the
                                    // field keeps its old value and the loop decides whether to
                                    // try again.
                                    GetChannel().set_StartMeasurementCycle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldStartMeasurementCycle, PropertyId.CrackedDieInspection_StartMeasurementCycle, this);
                                    _fieldStartMeasurementCycle = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // finally exit retry loop and method
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CrackedDieInspection:int StartMeasurementCycle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Completes the transaction after the lock has been released, because the lock
                    // block ends just before this line.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// This property gets and sets the   'Enables or disables the feature', 'stop station after n cracked Dies' .
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Enables or disables the feature 'stop station after n cracked Dies'")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool EnableStopStation
        {
            // Returns the cached stop-station flag without any service call.
            get { return _fieldEnableStopStation; }
            set
            {
                // An assignment that does not change the flag is dropped without any service
                // traffic.
                if (_fieldEnableStopStation.Equals(value))
                {
                    return;
                }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    // lets see if we need to initialize
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    // The rollback entry is written only after the service
                                    // accepted the change, so undo history records only changes
                                    // that reached the service.
                                    GetChannel().set_EnableStopStation_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldEnableStopStation, PropertyId.CrackedDieInspection_EnableStopStation, this);
                                    _fieldEnableStopStation = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // finally exit retry loop and method
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CrackedDieInspection:bool EnableStopStation: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// This property gets and sets the Stop station after n cracked components.
        /// </summary>
        [DefaultValue(1)]
        [RangeValue(1, 999999)]
        [Documentation("Stop station after n cracked components")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StopStationAfter
        {
            // Returns the cached threshold, initialised to 1 to match the declared DefaultValue.
            get { return _fieldStopStationAfter; }
            set
            {
                // The declared range is 1 to 999999. Like the other counters, the setter performs
                // no range check of its own and forwards any differing int to the service.
                if (_fieldStopStationAfter.Equals(value))
                {
                    return;
                }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    // lets see if we need to initialize
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    // The service sees the new threshold before the local field
                                    // does. A failure before this line completes leaves the proxy
                                    // showing the old threshold.
                                    GetChannel().set_StopStationAfter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldStopStationAfter, PropertyId.CrackedDieInspection_StopStationAfter, this);
                                    _fieldStopStationAfter = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // finally exit retry loop and method
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CrackedDieInspection:int StopStationAfter: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Completes the transaction for the threshold change after the retry loop has
                    // finished.
                    ts.Commit();
                }
            }
        }

        #endregion Properties
        #region Event related methods
        /// <summary>
        /// This method is internally used do update the linked server object after a binding change in relationship has be done.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Sends the association id stored in _aid, cast to its int value, to the service after
            // an association change. It uses the same liveness and retry handling as the setters,
            // but there is no transaction, no rollback entry and no change to local fields.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CrackedDieInspection.OnUpdatedAssociation()");
            }
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // lets see if we need to initialize
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            // Marks the service alive only after the notification call has
                            // returned normally.
                            SessionInstance.IsServiceAlive = true;
                            // finally exit retry loop and method
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CrackedDieInspection.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion Event related methods

        #region Channel Methods

        /// <summary>
        /// Asks SessionManager for the channel on each call, keyed by the service interface type
        /// and its name, within this object's session. Every channel call in this class goes
        /// through here.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICrackedDieInspection GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICrackedDieInspection>("ICrackedDieInspection", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel object through the explicit IProxy interface, so callers
        /// holding only IProxy can reach the service contract.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Rollback methods

        #region Processing notification methods

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Reads the association id from the notification. The whole notification is then
            // handed unchanged to the custom hook, which does the actual creation handling.
            int aidInt = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Returns the hook's result unchanged, with no handling of its own before or after.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. Each one carries a property id and a
            // version, and SetVersionAndUpdate receives the backing field by ref together with
            // that version.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                PropertyId propertyId = (PropertyId)packet.PropertyId_Int;

                // NewValue is cast directly, so it must be the exact boxed type of the field.
                // Example: a boxed long 5 sent for MeasurementsPerMeasureCycle throws
                // InvalidCastException, and the packets after it are not processed.
                switch (propertyId)
                {
                    case PropertyId.CrackedDieInspection_Enabled:
                        this.SetVersionAndUpdate(PropertyId.CrackedDieInspection_Enabled, version, ref _fieldEnabled, (bool)(packet.NewValue));
                        break;

                    case PropertyId.CrackedDieInspection_MeasurementsPerMeasureCycle:
                        this.SetVersionAndUpdate(PropertyId.CrackedDieInspection_MeasurementsPerMeasureCycle, version, ref _fieldMeasurementsPerMeasureCycle, (int)(packet.NewValue));
                        break;

                    case PropertyId.CrackedDieInspection_EnableStartMeasurement:
                        this.SetVersionAndUpdate(PropertyId.CrackedDieInspection_EnableStartMeasurement, version, ref _fieldEnableStartMeasurement, (bool)(packet.NewValue));
                        break;

                    case PropertyId.CrackedDieInspection_StartMeasurementCycle:
                        this.SetVersionAndUpdate(PropertyId.CrackedDieInspection_StartMeasurementCycle, version, ref _fieldStartMeasurementCycle, (int)(packet.NewValue));
                        break;

                    case PropertyId.CrackedDieInspection_EnableStopStation:
                        this.SetVersionAndUpdate(PropertyId.CrackedDieInspection_EnableStopStation, version, ref _fieldEnableStopStation, (bool)(packet.NewValue));
                        break;

                    case PropertyId.CrackedDieInspection_StopStationAfter:
                        this.SetVersionAndUpdate(PropertyId.CrackedDieInspection_StopStationAfter, version, ref _fieldStopStationAfter, (int)(packet.NewValue));
                        break;

                    default:
                        // Property ids not owned by this class go to the custom hook, one packet
                        // at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion Processing notification methods

        #region Find Methods

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening an int to a long is lossless, so this obsolete overload finds exactly what
            // the long overload finds for the same number.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging only. The finally block logs the outcome even when
        /// the lookup throws; in that case objRet is still null, so it logs "did not find" before
        /// the exception propagates.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objRet = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CrackedDieInspection[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // This returns this object on an OID match; otherwise the result comes from
                // OnInternalFindObject.
                objRet = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("CrackedDieInspection[{2}].FindObject({0}) found object type: {1}", nOid, objRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("CrackedDieInspection[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return objRet;
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // The int overload widens the OID and forwards it to the long overload below.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging wrapper as FindObject, but it delegates to InternalFindObjectDeep, whose
        /// fallback hook is OnInternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objRet = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CrackedDieInspection[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                objRet = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("CrackedDieInspection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("CrackedDieInspection[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return objRet;
        }
        #endregion Find Methods

        #region GetServerObjects / Find Methods

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging, because the finally block below
            // reads its Count and would otherwise throw a second exception.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CrackedDieInspection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, so it includes entries that
                // were there before this call, not only the objects added by it.
                Logger.DoLog("CrackedDieInspection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }

        }
        #endregion GetServerObjects / Find Methods

        #region GetChildSubObjects / Find Methods

        /// <summary>
        /// Gathers this object and whatever the hook adds into the caller's list. A null list is
        /// rejected up front, because InternalGetChildSubObjects would otherwise fail on Add.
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
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion GetChildSubObjects / Find Methods

        #region Find Methods

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // The int overload widens the id and forwards it to the long overload below.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. Unlike FindObject, the search it wraps
        /// performs no self-check.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objRet = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CrackedDieInspection[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                objRet = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("CrackedDieInspection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("CrackedDieInspection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return objRet;
        }
        #endregion Find Methods

        #region IsReferencedInHierarchy / Find Methods

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // The int overload widens the OID and forwards it to the long overload below.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logs the start at debug level and always logs the result in the finally block. When the
        /// internal check throws, the finally block logs false before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool boolRet = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CrackedDieInspection[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                boolRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("CrackedDieInspection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, boolRet, OID_Long);
            }
            return boolRet;
        }
        #endregion IsReferencedInHierarchy / Find Methods

        #region Undo methods

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is examined. Its stored value is unboxed to
            // the field's type, and a null stored value for any of the six settings throws,
            // because null cannot be unboxed to bool or int.
            UndoProperty undoProp = operation[0];
            PropertyId propertyId = undoProp.Id;
            object valueFirst = undoProp.Value;

            switch (propertyId)
            {
                case PropertyId.CrackedDieInspection_Enabled:
                    {
                        // The current value is logged before the swap, next to the value being
                        // restored, so the log shows both sides of the undo.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldEnabled.ToString() + "] Orig Value = [" + ((valueFirst != null) ? valueFirst.ToString() : null) + "].", "Undo");
                        object tempValue = _fieldEnabled;
                        // Example: after StopStationAfter was set from 3 to 7, the recorded value
                        // is 3. Undo logs the current value 7 and the original value 3, and the
                        // matching case assigns 3 back. The change is made only to the local
                        // field, and the channel is not called here.
                        _fieldEnabled = (bool)valueFirst;
                        valueFirst = tempValue;
                        break;
                    }
                case PropertyId.CrackedDieInspection_MeasurementsPerMeasureCycle:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMeasurementsPerMeasureCycle.ToString() + "] Orig Value = [" + ((valueFirst != null) ? valueFirst.ToString() : null) + "].", "Undo");
                        object tempValue = _fieldMeasurementsPerMeasureCycle;
                        _fieldMeasurementsPerMeasureCycle = (int)valueFirst;
                        valueFirst = tempValue;
                        break;
                    }
                case PropertyId.CrackedDieInspection_EnableStartMeasurement:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldEnableStartMeasurement.ToString() + "] Orig Value = [" + ((valueFirst != null) ? valueFirst.ToString() : null) + "].", "Undo");
                        object tempValue = _fieldEnableStartMeasurement;
                        _fieldEnableStartMeasurement = (bool)valueFirst;
                        valueFirst = tempValue;
                        break;
                    }
                case PropertyId.CrackedDieInspection_StartMeasurementCycle:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStartMeasurementCycle.ToString() + "] Orig Value = [" + ((valueFirst != null) ? valueFirst.ToString() : null) + "].", "Undo");
                        object tempValue = _fieldStartMeasurementCycle;
                        _fieldStartMeasurementCycle = (int)valueFirst;
                        valueFirst = tempValue;
                        break;
                    }
                case PropertyId.CrackedDieInspection_EnableStopStation:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldEnableStopStation.ToString() + "] Orig Value = [" + ((valueFirst != null) ? valueFirst.ToString() : null) + "].", "Undo");
                        object tempValue = _fieldEnableStopStation;
                        _fieldEnableStopStation = (bool)valueFirst;
                        valueFirst = tempValue;
                        break;
                    }
                case PropertyId.CrackedDieInspection_StopStationAfter:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStopStationAfter.ToString() + "] Orig Value = [" + ((valueFirst != null) ? valueFirst.ToString() : null) + "].", "Undo");
                        object tempValue = _fieldStopStationAfter;
                        _fieldStopStationAfter = (int)valueFirst;
                        valueFirst = tempValue;
                        break;
                    }
                default:
                    {
                        // Property ids outside this class's six settings are handed to
                        // OnCustomUndo together with the stored value.
                        valueFirst = OnCustomUndo(propertyId, valueFirst);
                        break;
                    }
            }
        }
        #endregion Undo methods


        #region Internal Find Methods

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // The int overload widens the OID and forwards it to the long overload below.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Checks for a self match first. Example: with OID_Long equal to 42, a lookup of 42
        /// returns this object without calling the hook, and any other id is passed to
        /// OnInternalFindObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
            
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // The int overload widens the OID and forwards it to the long overload below.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Performs the same self match as InternalFindObject, but any other id goes to the
        /// deep-search hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
            
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }
        #endregion Internal Find Methods

        #region Internal FindServerObject Methods

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // The int overload widens the id and forwards it to the long overload below.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// There is no self-check here: the server object id is passed straight to the hook, so
        /// this object is never returned by this method itself.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is an int passed by value, so the increment changes only the
                // level handed to the hook. A caller at level 2 has its children reported at level
                // 3, while the caller's own variable stays 2.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal FindServerObject Methods

        #region Internal GetChildSubObjects Methods

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before the hook runs, so it appears ahead of anything the
                // hook appends. There is no duplicate check, so calling twice with the same list
                // adds this object twice.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal GetChildSubObjects Methods

        #region Internal IsReferencedInHierarchy Methods

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // The int overload widens the OID and forwards it to the long overload below.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // This object counts as referenced when its own OID equals the requested one. Any
                // other OID is decided by OnInternalIsReferencedInHierarchy.
                if (OID_Long == nOid)
                {
                    return true;
                }
            
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CrackedDieInspection.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }
        #endregion Internal IsReferencedInHierarchy Methods
        #endregion Rollback methods


    }
}
