/*
 * A proxy object that mirrors a remote record holding a process name, X/Y/Z offsets and an angle
 * in radians, and keeps it in step with a service reached through a per-session channel. Public
 * constructors ask the service to create a new record. Internal constructors attach to a parent
 * using given data, an association id or a create notification. LoadData copies the record into
 * the fields and registers the object in the session's object cache. Each property setter first
 * sends the value to the service inside a TransactionScope, then records the old value with
 * RollbackManager and updates the field; Undo and incoming update notifications write the fields
 * directly with no remote call. Remote calls run under LockObject in a loop bounded by
 * MaxNumberOfRetryAttempts: communication and socket errors go to ReliableChannelHelper with the
 * try count passed by reference, and other exceptions are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using GenericProcessingDivisionData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyLog = Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked Serializable so the proxy can go through .NET serialization. The explicit
    /// IDeserializationCallback below then reattaches it to a session and to its parents once the
    /// graph is rebuilt.
    /// </summary>
    [Serializable]
    public sealed class GenericProcessingDivision : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Variables
        /// <summary>
        /// Starts as an empty string, matching the DefaultValue of ProcessName, so the setter's
        /// instance Equals call has a non-null receiver before any data is loaded.
        /// </summary>
        private string _fieldProcessName = "";

        /// <summary>
        /// Local copy of OffsetX. It is written by LoadData, the setter after a successful remote
        /// call, update notifications and Undo.
        /// </summary>
        private double _fieldOffsetX;

        private double _fieldOffsetY;

        private double _fieldOffsetZ;

        /// <summary>
        /// Angle in radians, as loaded and as sent to the service; AngleDegrees only converts on
        /// the way in and out.
        /// </summary>
        private double _fieldAngle;

        #endregion

        #region Properties

        #region AngleDegrees (double)
        /// <summary>
        /// Degree view over Angle. It has no field of its own, so both directions go through the
        /// radian value.
        /// </summary>
        [DefaultValue(0.0)]
        [Documentation("Assign the angle of rotation (degrees)")]
        public double AngleDegrees
        {
            get
            {
                // Reads only the cached field and makes no remote call. The result is the product
                // with Globals.RADTODEG, so a value written in degrees can differ in its last bits
                // when read back.
                return Globals.RADTODEG * (Angle);
            }
            set
            {
                // Goes through the Angle setter, so a degree write gets the same equality
                // short-cut, remote call, rollback record and transaction as a direct radian
                // write.
                Angle = value * Globals.DEGTORAD;
            }
        }
        #endregion

        #endregion

        #region De/Constructors

        #region Constructors (2)
        /// <summary>
        /// (Obsolete) Object parameter constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericProcessingDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericProcessingDivision() :
            base()
        {
            // Start Tracing
            if (ProxyLog.Logger.IsDebugEnabled) ProxyLog.Logger.DoLog("Starting GenericProcessingDivision()");

            // Counts failed attempts. ReliableChannelHelper receives it by reference, so the
            // helpers decide how far each failure or liveness probe advances it toward
            // MaxNumberOfRetryAttempts.
            int numTries = 0;

            // Holding LockObject keeps the remote create and LoadData together, so another thread
            // using this object cannot see half-loaded fields.
            lock (LockObject)
            {
                // The loop ends only by return after a successful load, by a rethrown exception,
                // or when numTries reaches the limit. In the last case the constructor finishes
                // without having loaded any data.
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check if the service is alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // While the session is marked dead and is not initializing, the remote
                            // call is skipped and a liveness probe runs instead. The continue
                            // re-tests the loop bound with the try count the probe may have
                            // changed.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            continue;
                        }

                        // The service creates the record and returns its data, including the OID
                        // that LoadData applies to this proxy.
                        var data = GetChannel().Create();

                        LoadData(data);
                        // A completed round trip marks the session alive again, so later calls on
                        // any proxy of the session skip the liveness probe.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException e)
                    {
                        // Communication failures are handed to the helper, which may update the
                        // count and the session's alive state. Then the loop tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                        continue;
                    }
                    catch (SocketException e)
                    {
                        // Socket errors get the same handling as communication errors.
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        // Any other exception is treated as not retryable: it is logged with the
                        // constructor's name and rethrown unchanged.
                        ProxyLog.Logger.DoLog("GenericProcessingDivision(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Object parameter constructor.
        /// </summary>
        /// <param name="session">Callers session object instance.</param>
        public GenericProcessingDivision(ProxyArch.Objects.Session session)
            : base(session)
        {
            // Start Tracing
            if (ProxyLog.Logger.IsDebugEnabled) ProxyLog.Logger.DoLog("Starting GenericProcessingDivision()");

            // Same create-and-load loop as the parameterless constructor, but against the session
            // passed in rather than a single default one.
            int numTries = 0;

            lock (LockObject)
            {
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check if the service is alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            continue;
                        }

                        // The channel is resolved for this instance's session, so with several
                        // sessions the record is created on the matching service.
                        var data = GetChannel().Create();

                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                        continue;
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        // Non-communication failures end construction by rethrowing after logging,
                        // leaving no partly built object to the caller.
                        ProxyLog.Logger.DoLog("GenericProcessingDivision(ProxyArch.Session session): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// SubObject constructor by object creation.
        /// </summary>
        /// <param name="data">Object data.</param>
        /// <param name="parent">Parent loaded object.</param>
        /// <param name="session">Callers session object instance.</param>
        internal GenericProcessingDivision(GenericProcessingDivisionData data, IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Wraps data that already exists on the service, so no remote call is made. The
            // creation variant passes true as the first SetParent flag where the association
            // variant passes false.
            SetParent(parent, true, true);
            // LoadData runs after SetParent so the parent link is set before the object is cached
            // and OnLoadDataComplete runs.
            LoadData(data);
            // Add the object to parent SObject cache.
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// SubObject constructor by object association.
        /// </summary>
        /// <param name="data">Object data.</param>
        /// <param name="parent">Parent loaded object.</param>
        /// <param name="aid">Association Id.</param>
        /// <param name="session">Callers session object instance.</param>
        internal GenericProcessingDivision(GenericProcessingDivisionData data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same as the creation variant except for the first SetParent flag and the stored
            // association id.
            SetParent(parent, false, true);
            LoadData(data);
            // Kept so OnUpdatedAssociation can report it to the service. It is assigned after
            // LoadData, which does not touch it.
            _aid = aid;
            // Add the object to parent SObject cache.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Notification Object constructor.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="notificationCreate">Data to create the object.</param>
        /// <param name="session">Callers session object instance.</param>
        internal GenericProcessingDivision(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Builds the proxy from a create notification rather than from loaded data. The base
            // constructor receives the notification, and the fields start from their initial
            // values.
            SetParent(parent, false, true);
            // The object type is set here because this path never calls LoadData, which is where
            // the type is set otherwise.
            UpdateObjectType(Proxy.Types.ObjectType.GenericProcessingDivision);
            if (notificationCreate.NotificationUpdate != null)
            {
                // An update carried inside the create notification fills in the fields it names;
                // fields it does not name keep their initial values.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even though LoadData never ran. A later LoadData on a resource object
            // would therefore return at once.
            IsLoaded = true;

            // Add the object to parent SObject cache.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Association-only constructor with no data: every field keeps its initializer value
        /// (empty name, zero offsets and angle), yet the object is flagged loaded and is cached in
        /// the parent.
        /// </summary>
        internal GenericProcessingDivision(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Proxy.Types.ObjectType.GenericProcessingDivision);
            _aid = aid;
            IsLoaded = true;
            
            // Add the object to parent SObject cache.
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructors

        #region IDeserializationCallback
        /// <summary>
        /// Runs once deserialization has rebuilt the object graph. The serialized state is then
        /// bound to the session set aside for deserialization before anything reads _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Must come before the _session check below, because the static-cache registration
            // needs the session this call assigns.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // If the object is a resource that is not referenced to any other object.
            if (_session != null && IsResourceObject)
            {
                // Resource objects are registered under their OID in the session's static
                // non-server cache, as LoadData does for freshly loaded ones.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session and cache entries exist.
            SetParentsAfterDeserialization();
        }
        #endregion

        /// <summary>
        /// Load the data from storage data
        /// </summary>
        /// <param name="data">More precisely: Contracts.Data.Business.Objects.GenericProcessingDivision</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast yields null for any other data type, and such input is then ignored
            // without an error.
            var realData = data as GenericProcessingDivisionData;
            if (realData != null)
            {
                LoadData(realData);
            }
        }

        /// <summary>
        /// Load the data.
        /// </summary>
        /// <param name="data">Data.</param>
        internal void LoadData(GenericProcessingDivisionData data)
        {
            // The lock keeps a concurrent reader from seeing IsLoaded true while the fields are
            // being replaced.
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its current state, so any later
                // LoadData on it, including one from Reload, leaves the fields unchanged.
                if (IsLoaded && IsResourceObject) return;

                ProxyLog.Logger.DoLog("Loading GenericProcessingDivision with OID: {0}", data.OID_Long);
                
                // Cleared for the length of the load and set again only after OnLoadDataComplete,
                // so IsLoaded stays false if any step in between throws.
                IsLoaded = false;

                // Check if we need to map the id (in case of resources it might not be in sync!).
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey (data.OID_Long) ) { data.OID_Long =  SessionInstance.MapOids[ data.OID_Long ]; }

                // The OID must be set before the cache calls below, because they key the entry by
                // OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data); // SiplaceObject base object
                
                // Every load registers the proxy in the newly-created non-server cache under its
                // (possibly mapped) OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The fields are copied directly, with no remote call or rollback record, since
                // they mirror what the service already holds.
                _fieldProcessName = data.ProcessName;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldAngle = data.Angle;

                // Resource objects are also put in the static cache, the same cache
                // OnDeserialization uses.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType (Proxy.Types.ObjectType.GenericProcessingDivision);
                // The completion hook receives the same data object, after all fields and cache
                // entries are in place.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion
        #region Methods

        #region Reload
        /// <summary>
        /// Fetches the current record from the service by OID, parent id and server object id, then
        /// loads it with the same bounded retry loop as the constructors.
        /// </summary>
        public override void Reload()
        {
            // Start Tracing
            if (ProxyLog.Logger.IsDebugEnabled) ProxyLog.Logger.DoLog("Starting GenericProcessingDivision.Reload()");

            int numTries = 0;

            lock (LockObject)
            {
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check if the service is alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            continue;
                        }

                        // Both the fetch and the load run under LockObject, so no setter on this
                        // object can run between them.
                        var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // The early return in LoadData means that for an already-loaded resource
                        // object the fetched data is not applied.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                        continue;
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        ProxyLog.Logger.DoLog("GenericProcessingDivision.Reload(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Properties

        #region ProcessName (string)
        /// <summary>
        /// RangeValue(50) is metadata only; the setter below makes no length check.
        /// </summary>
        [DefaultValue("")]
        [RangeValue(50)]
        [Documentation("Name of the process the feeder provides")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string ProcessName
        {
            get
            {
                // Returns the cached value without contacting the service.
                return _fieldProcessName;
            }
            set
            {
                // Same value means no remote call, no rollback entry and no transaction. A null
                // value passed here reaches string.Equals, which returns false against a non-null
                // field.
                if (_fieldProcessName.Equals(value)) return;

                // The scope groups the remote write with the rollback record made inside it;
                // Commit is reached only if no exception escapes the loop.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;

                    // The lock is taken inside the transaction scope and released before Commit.
                    lock (LockObject)
                    {
                        while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check if the service is alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                    continue;
                                }

                                // The service is updated first. If this throws, neither the
                                // rollback record nor the field changes, so the local state stays
                                // consistent with a failed write.
                                GetChannel().set_ProcessName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Records the old value under this property's id before
                                // overwriting it; Undo later swaps this recorded value back into
                                // the field.
                                RollbackManager.Set(_fieldProcessName, PropertyId.GenericProcessingDivision_ProcessName, this);
                                _fieldProcessName = value;
                                SessionInstance.IsServiceAlive = true;
                                // break, not return, so control leaves the loop and reaches
                                // scope.Commit below.
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (Exception e)
                            {
                                // Non-communication errors are logged and rethrown; the using
                                // block then disposes the scope without having committed it.
                                ProxyLog.Logger.DoLog("GenericProcessingDivision:string ProcessName: Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    } // lock end
                    
                    // Commit runs after the loop ends, whether by the break above or because
                    // numTries reached the limit.
                    scope.Commit();
                }
            }
        }
        #endregion

        #region OffsetX (double)
        
        /// <summary>
        /// RangeValue(-9999, 9999) is declared but not enforced by the setter, so values outside it
        /// are still sent to the service.
        /// </summary>
        [DefaultValue(0)]
        [RangeValue(-9999, 9999)]
        [Documentation("Offset in X")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning NaN
                // when the field is already NaN is therefore a no-op, and so is assigning -0.0
                // over 0.0.
                if (_fieldOffsetX.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;

                    lock (LockObject)
                    {
                        while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check if the service is alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                    continue;
                                }

                                // Remote write, rollback record and local update follow the same
                                // order as ProcessName, so a failed call leaves OffsetX and the
                                // rollback history unchanged.
                                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetX, PropertyId.GenericProcessingDivision_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (Exception e)
                            {
                                ProxyLog.Logger.DoLog("GenericProcessingDivision:double OffsetX: Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    } // lock end

                    // The commit happens outside the lock, after the retry loop has finished.
                    scope.Commit();
                }
            }
        }
        #endregion

        #region OffsetY (double)
        
        [DefaultValue(0)]
        [RangeValue(-9999, 9999)]
        [Documentation("Offset in Y")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // Same equality short-cut as OffsetX, including the NaN and signed-zero cases of
                // double.Equals.
                if (_fieldOffsetY.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;

                    lock (LockObject)
                    {
                        while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check if the service is alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                    continue;
                                }

                                // Sends the value for this object's OID, parent id and server
                                // object id.
                                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old Y value is recorded before the field is overwritten, so
                                // Undo can restore it.
                                RollbackManager.Set(_fieldOffsetY, PropertyId.GenericProcessingDivision_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (Exception e)
                            {
                                ProxyLog.Logger.DoLog("GenericProcessingDivision:double OffsetY: Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    } // lock end

                    scope.Commit();
                }
            }
        }
        #endregion

        #region OffsetZ (double)
        
        [DefaultValue(0)]
        [RangeValue(-9999, 9999)]
        [Documentation("Offset in Z")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                // Same equality short-cut as OffsetX: an unchanged value never reaches the service
                // or the rollback history.
                if (_fieldOffsetZ.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;

                    lock (LockObject)
                    {
                        while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check if the service is alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                    continue;
                                }

                                // Remote write first; the field changes only once this call
                                // returns without an exception.
                                GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetZ, PropertyId.GenericProcessingDivision_OffsetZ, this);
                                _fieldOffsetZ = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (Exception e)
                            {
                                ProxyLog.Logger.DoLog("GenericProcessingDivision:double OffsetZ: Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    } // lock end

                    scope.Commit();
                }
            }
        }
        #endregion

        #region Angle (double)
        /// <summary>
        /// Radians, unlike AngleDegrees; no RangeValue is declared, so any double is passed on to
        /// the service.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Angle in [rad]")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            set
            {
                // The comparison is made in radians, so setting AngleDegrees to a value whose
                // converted product equals the stored angle does nothing.
                if (_fieldAngle.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;

                    lock (LockObject)
                    {
                        while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Check if the service is alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                    continue;
                                }

                                // The radian value goes to the service unchanged; conversion
                                // happens only in AngleDegrees.
                                GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Records the old radian value, which is what Undo will put back.
                                RollbackManager.Set(_fieldAngle, PropertyId.GenericProcessingDivision_Angle, this);
                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                                continue;
                            }
                            catch (Exception e)
                            {
                                ProxyLog.Logger.DoLog("GenericProcessingDivision:double Angle: Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    } // lock end

                    scope.Commit();
                }
            }
        }
        #endregion
        #endregion
        
        #region OnUpdatedAssociation
        /// <summary>
        /// Tells the service that the association has changed, using the same bounded retry loop
        /// and liveness check as the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Start Tracing
            if (ProxyLog.Logger.IsDebugEnabled) ProxyLog.Logger.DoLog("Starting GenericProcessingDivision.OnUpdatedAssociation()");

            int numTries = 0;

            lock (LockObject)
            {
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check if the service is alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            continue;
                        }

                        // Sends the stored association id cast to int, together with
                        // ServerObjectId and ParentId_Long.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                        continue;
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, e, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        ProxyLog.Logger.DoLog("GenericProcessingDivision.OnUpdatedAssociation(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region GetChannel

        /// <summary>
        /// The channel is looked up on every call rather than stored, keyed by the contract name
        /// and this object's session.
        /// </summary>
        private Contracts.Service.Business.Objects.IGenericProcessingDivision GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericProcessingDivision>("IGenericProcessingDivision", SessionInstance);
        }
        
        /// <summary>
        /// Gives IProxy callers the same session-specific channel the proxy itself uses.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Notification
        /// <summary>
        /// Leaves all handling to the custom hook; this class adds no handling of its own for
        /// create notifications.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int associationId = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The result of the custom hook is returned as it is.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies a batch of property changes pushed from the service. Packets are applied in list
        /// order, and an empty packet list changes nothing.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            for (int i = 0; i < notificationUpdate.Packets.Count; i++)
            {
                // The packet's version is passed on so SetVersionAndUpdate can weigh it before
                // writing the field.
                int version = notificationUpdate.Packets[i].Version;

                // The integer property id picks the field. Ids not listed here go to the custom
                // hook rather than being dropped.
                switch ((Proxy.Types.PropertyId)notificationUpdate.Packets[i].PropertyId_Int)
                {
                    case PropertyId.GenericProcessingDivision_ProcessName:
                        // Writes through a ref to the field, so notifications bypass the setter:
                        // no remote call, no transaction, no rollback record.
                        SetVersionAndUpdate(PropertyId.GenericProcessingDivision_ProcessName, version, ref _fieldProcessName, (string)notificationUpdate.Packets[i].NewValue);
                        break;

                    case PropertyId.GenericProcessingDivision_OffsetX:
                        // NewValue must hold a boxed double; a boxed int such as 5 would make this
                        // unboxing cast throw InvalidCastException.
                        SetVersionAndUpdate(PropertyId.GenericProcessingDivision_OffsetX, version, ref _fieldOffsetX, (double)notificationUpdate.Packets[i].NewValue);
                        break;

                    case PropertyId.GenericProcessingDivision_OffsetY:
                        SetVersionAndUpdate(PropertyId.GenericProcessingDivision_OffsetY, version, ref _fieldOffsetY, (double)notificationUpdate.Packets[i].NewValue);
                        break;

                    case PropertyId.GenericProcessingDivision_OffsetZ:
                        SetVersionAndUpdate(PropertyId.GenericProcessingDivision_OffsetZ, version, ref _fieldOffsetZ, (double)notificationUpdate.Packets[i].NewValue);
                        break;

                    case PropertyId.GenericProcessingDivision_Angle:
                        SetVersionAndUpdate(PropertyId.GenericProcessingDivision_Angle, version, ref _fieldAngle, (double)notificationUpdate.Packets[i].NewValue);
                        break;

                    default:
                        // Unknown property ids are handed to the custom hook one packet at a time.
                        OnCustomProcessUpdateNotification(notificationUpdate.Packets[i]);
                        break;
                }
            }
        }
        #endregion

        #region Reflection Support


        #region FindObject
        /// <summary>
        /// Attempts to locate the Object with a specified OID in its hierarchy without checking children.
        /// </summary>
        /// <param name="nOid">OID of the Object to find.</param>
        /// <returns>Object with specified OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so the int overload gives the same result as the
            // long one.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Attempts to locate the Object with a specified OID in its hierarchy without checking children.
        /// </summary>
        /// <param name="nOid">OID of the Object to find.</param>
        /// <returns>Object with specified OID.</returns>
        public override IObject FindObject(long nOid)
        {
            // Stays null if the search throws, so the finally block logs "did not find" before the
            // exception propagates.
            IObject ret = null;

            // Start Tracing
            if (ProxyLog.Logger.IsDebugEnabled) ProxyLog.Logger.DoLog("Starting GenericProcessingDivision[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                // Delegates to InternalFindObject, which matches this object's own OID first and
                // then asks the hook.
                ret = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.FindObject(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The outcome is logged on every exit, including the exceptional one.
                if (ret != null)
                    ProxyLog.Logger.DoLog("GenericProcessingDivision[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                else
                    ProxyLog.Logger.DoLog("GenericProcessingDivision[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return ret;
        }


        /// <summary>
        /// Deprecated. To find deep objects in the hierarchy, please use the Session.SessionRequest_GetCacheObjects method.
        /// </summary>
        /// <param name="nOid">OID of the Object to find.</param>
        /// <returns>Object with specified OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// To find deep objects in the hierarchy, please use the Session.SessionRequest_GetCacheObjects method.
        /// </summary>
        /// <param name="nOid">OID of the Object to find.</param>
        /// <returns>Object with specified OID.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject ret = null;

            // Start Tracing
            if (ProxyLog.Logger.IsDebugEnabled) ProxyLog.Logger.DoLog("Starting GenericProcessingDivision[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                // Same shape as FindObject, but through the deep search hook.
                ret = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.FindObjectDeep(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (ret != null)
                    ProxyLog.Logger.DoLog("GenericProcessingDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                else
                    ProxyLog.Logger.DoLog("GenericProcessingDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return ret;
        }


        /// <summary>
        /// Collects the child server objects. Session.SessionRequest_GetCacheObjects() can be used to get a list of all child objects instead.
        /// </summary>
        /// <param name="dictServerObjects">Dictionary of server Objects (including this object itself) along with their hierarchy level. The hierarchy levels are one based.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before anything else because the finally block below reads
            // dictServerObjects.Count and would fail on null.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            // Start Tracing
            if (ProxyLog.Logger.IsDebugEnabled) ProxyLog.Logger.DoLog("Starting GenericProcessingDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                // The internal call raises the hierarchy level by one before passing the
                // dictionary to the hook.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.GetChildServerObjects(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logs the dictionary's size after the call, which counts any entries it held
                // beforehand as well.
                ProxyLog.Logger.DoLog("GenericProcessingDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }


        /// <summary>
        /// Grabs all the non server child objects
        /// </summary>
        /// <param name="childObjects">Object list</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected here because the internal routine adds this object to the list
            // straight away.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.GetChildSubObjects(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Attempts to locate the server Object with a specified Server OID in its hierarchy without checking children.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id of the Object to find.</param>
        /// <returns>Object with specified Server OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Attempts to locate the server Object with a specified Server OID in its hierarchy without checking children.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id of the Object to find.</param>
        /// <returns>Object with specified Server OID.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject ret = null;

            // Start Tracing
            if (ProxyLog.Logger.IsDebugEnabled) ProxyLog.Logger.DoLog("Starting GenericProcessingDivision[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                // Unlike FindObject, the internal routine never matches this object itself; it
                // only asks the hook.
                ret = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.FindServerObject(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (ret != null)
                    ProxyLog.Logger.DoLog("GenericProcessingDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
                else
                    ProxyLog.Logger.DoLog("GenericProcessingDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return ret;
        }


        /// <summary>
        /// Checks to see if the OID is found in the parent hierarchy.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>True if the OID is found in the parent hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks to see if the OID is found in the parent hierarchy.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>True if the OID is found in the parent hierarchy.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bFound = false;

            // Start Tracing
            if (ProxyLog.Logger.IsDebugEnabled) ProxyLog.Logger.DoLog("Starting GenericProcessingDivision[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                // True if this object's OID matches or the hook reports a match.
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.IsReferencedInHierarchy(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The result is logged on every exit; after an exception it shows false.
                ProxyLog.Logger.DoLog("GenericProcessingDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
            }

            return bFound;
        }

        #endregion

        #endregion

        #region Undo Routines

        /// <summary>
        /// Restores fields from a recorded undo operation without calling the service. Only the
        /// first entry is read, and its property id picks the field.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // get the first undo property and ignore the rest since all properties in an operation should be the same.

            var firstProperty = operation[0];

            // The property id stored by RollbackManager.Set in the setters chooses which field is
            // restored.
            var propertyId = firstProperty.Id;
            object value = firstProperty.Value;


            switch (propertyId)
            {


                case PropertyId.GenericProcessingDivision_ProcessName:
                    // Logs the current field value and the value being restored before swapping
                    // them.
                    ProxyLog.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldProcessName + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    var fieldProcessName = _fieldProcessName;
                    // A null recorded value is accepted for the string field.
                    _fieldProcessName = (string)value;
                    value = fieldProcessName;
                    return;


                case PropertyId.GenericProcessingDivision_OffsetX:
                    ProxyLog.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    var fieldOffsetX = _fieldOffsetX;
                    // Unboxes the recorded value, which the OffsetX setter stored as a double. A
                    // null here would throw NullReferenceException.
                    _fieldOffsetX = (double)value;
                    value = fieldOffsetX;
                    return;


                case PropertyId.GenericProcessingDivision_OffsetY:
                    ProxyLog.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    var fieldOffsetY = _fieldOffsetY;
                    // Same swap as OffsetX, for the Y field.
                    _fieldOffsetY = (double)value;
                    value = fieldOffsetY;
                    return;


                case PropertyId.GenericProcessingDivision_OffsetZ:
                    ProxyLog.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    var fieldOffsetZ = _fieldOffsetZ;
                    // Same swap as OffsetX, for the Z field.
                    _fieldOffsetZ = (double)value;
                    value = fieldOffsetZ;
                    return;


                case PropertyId.GenericProcessingDivision_Angle:
                    ProxyLog.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    var fieldAngle = _fieldAngle;
                    // Restores the radian value; AngleDegrees reflects it at once because it reads
                    // this field.
                    _fieldAngle = (double)value;
                    value = fieldAngle;
                    return;


                default:
                    // Property ids not handled here are passed to the custom undo hook.
                    value = OnCustomUndo(propertyId, value);
                    return;

            }
        }
        #endregion



        #region Internal Routines

        #region InternalFindObject
        
        /// <summary>
        /// Obsolete. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens to long and uses the long search, so both overloads share one code path.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Checks this object's OID first, so a request for its own OID never reaches the hook.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Is this object the one we are seeking?
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.InternalFindObject(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep
        /// <summary>
        /// Depreciated. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same self check as InternalFindObject, followed by the deep hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Is this object the one we are seeking?
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.InternalFindObjectDeep(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject
        /// <summary>
        /// Obsolete. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// There is no self check here, so any match can only come from the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.InternalFindServerObject(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects
        /// <summary>
        /// Depreciated. To get deep objects in the hierarchy, please use the Session.SessionRequest_GetCacheObjects method.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The level is raised before the hook, so children are recorded one level below the
            // caller; called with 1, the hook receives 2.
            try
            {
                // Increment the hierachy level
                ++nHierarchyLevel;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.InternalGetChildServerObjects(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Grabs all the non server child objects
        /// </summary>
        /// <param name="childObjects">Object list</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // This object is added before its sub-objects, so the list always has a parent ahead
            // of its descendants.
            try
            {
                // Add this to the object list
                childObjects.Add(this);

                // Now collect the child sub objects
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.InternalGetChildSubObjects(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Obsolete. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True for this object's own OID without consulting the hook; otherwise the hook's answer
        /// is returned.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Is this object the one we are seeking?
                if (OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                ProxyLog.Logger.DoLog("GenericProcessingDivision.InternalIsReferencedInHierarchy(): Got exception!", ProxyLog.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
