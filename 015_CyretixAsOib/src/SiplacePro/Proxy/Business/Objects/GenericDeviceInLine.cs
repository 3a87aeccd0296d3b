/*
 * Client-side proxy for one device placed in a production line. It keeps a local copy of the
 * conveyor lane count, the inverted-orientation flag, a coupler reference to a line device and an
 * owned whispering-configuration sub-object, and it sends every write, and every read of the
 * uncached properties, to a remote service channel. Each remote operation runs the same loop under
 * the object's lock: when the session reports the service down and is not initializing, it forces
 * an alive check and goes round again; otherwise it calls the channel, marks the service alive and
 * leaves. Communication and socket errors go to a retry handler, and any other exception is logged
 * and rethrown. LoadData fills the cached fields from a data contract, notifications keep them
 * current, and Undo restores them from the values the setters hand to the rollback manager. The
 * find and child-enumeration methods walk this object, the device reference and the configuration
 * sub-object, then delegate to the On... hooks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable and sealed. After deserialization, IDeserializationCallback re-binds the
    /// instance to a session. IProxy exposes the raw service channel, and IUndo lets the rollback
    /// manager restore the fields that the setters recorded.
    /// </summary>
    [Serializable()]
    public sealed class GenericDeviceInLine : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region constructors
        
        /// <summary>
        /// This constructor only works when connecting to only one SPI adapter.
        /// Please use <see cref="GenericDeviceInLine(ProxyArch.Session session)"/>
        /// if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericDeviceInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericDeviceInLine(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice objDevice, Nullable<bool> bInvertedOrientationInLine, Nullable<int> nConveyorLaneCount)
        {
            // The constructor passes no session to the base class, so SessionInstance here is
            // whatever the base class supplies. It creates a new object on the server, seeded with
            // the supplied initial values, and loads the returned contract into this proxy.
            using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("GenericDeviceInLine"))
            {
                // The debug check avoids building the log call at all when debug logging is off;
                // the logged text is a fixed string, not the actual argument values.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GenericDeviceInLine(objDevice==null?0:objDevice.OID,bInvertedOrientationInLine,nConveyorLaneCount)");
                }
                // The server-side creation runs inside a session transaction. Commit is reached
                // only when the retry loop ends without an exception. An exception thrown from the
                // loop disposes the scope without committing it.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // The counter is handed by reference to ForceCheckAlive and
                    // HandleCommunicationError, so those helpers decide how fast it climbs. The
                    // loop gives up once it reaches the session's MaxNumberOfRetryAttempts.
                    int nRetryCount = 0;
                    // LoadData, Reload and every property setter lock the same LockObject, so this
                    // creation cannot interleave with them on the same instance. LoadData is
                    // called while the lock is already held, which works because Monitor locks are
                    // re-entrant for the owning thread.
                    lock (this.LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session already knows the service is down and is not in
                                // its initialization phase, the remote call is skipped for this
                                // pass. ForceCheckAlive probes the service instead, and continue
                                // re-tests the loop condition.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // The contract starts with its own defaults, and only the
                                // arguments actually supplied are copied in. A null device or an
                                // empty nullable therefore leaves the server to use the contract's
                                // default for that field.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data 
                                    = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine();
                                    if (objDevice != null)
                                    {
                                        // The device is linked by its long OID only; the device
                                        // proxy object itself is not sent to the server.
                                        data.Device_Long = objDevice.OID_Long;
                                    }                                if (bInvertedOrientationInLine.HasValue)
                                {
                                    // HasValue separates "not given" from false, so passing null
                                    // and passing false can produce different server requests.
                                    data.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
                                }                                if (nConveyorLaneCount.HasValue)
                                {
                                    // The lane count is copied only when supplied. Whatever the
                                    // server returns, the count ends up in _fieldConveyorLaneCount
                                    // when LoadData runs next.
                                    data.ConveyorLaneCount = nConveyorLaneCount.Value;
                                }                                LoadData(GetChannel().CreateWithInitialData(data));
                                
                                //we were successful so let's signal that we're alive and leave
                                SessionInstance.IsServiceAlive = true;
                                // IsServiceAlive is set before break so that later calls on any
                                // proxy in this session skip the forced alive check. break is the
                                // only normal exit from the loop before the retry limit.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comex)
                            {
                                // Communication failures do not escape the constructor. The helper
                                // receives the counter by reference and the loop tries again until
                                // the counter reaches the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockex)
                            {
                                // Socket failures get the same retry treatment as WCF
                                // communication failures.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with the constructor signature and
                                // rethrown. The lock is released and the transaction scope is
                                // disposed without Commit.
                                Logger.DoLog("GenericDeviceInLine(ProxyBiz.GenericLineDevice objDevice,bool? bInvertedOrientationInLine,int? nConveyorLaneCount): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit happens after the lock block has been left, so the object lock is not
                    // held while the transaction finishes.
                    scope.Commit();
                }
            }
        }
        #region ProxyArch.Session constructors
        
        /// <summary>
        /// This constructor should only be called when connecting to more than one SPI adapter.
        /// Please use the <see cref="GenericDeviceInLine(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)"/>
        /// or versions thereof if you are connecting to more than one adapter.
        /// </summary>
        public GenericDeviceInLine(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice objDevice, Nullable<bool> bInvertedOrientationInLine, Nullable<int> nConveyorLaneCount, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same creation sequence as the session-less overload. Here base(session) binds
            // SessionInstance to the given session before the loop reads its retry limit and alive
            // state, so several sessions can coexist.
            using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("GenericDeviceInLine"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GenericDeviceInLine(objDevice==null?0:objDevice.OID,bInvertedOrientationInLine,nConveyorLaneCount)");
                }
                // The transaction scope is opened on the session passed in, which is the one bound
                // by the base constructor.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    // The lock is taken per instance; two proxies being constructed at the same
                    // time do not block each other here.
                    lock (this.LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Skipping the remote call when the service is known to be down
                                // saves a round trip that would only fail.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // The initial-data contract is built afresh on each retry pass, so
                                // a failed attempt leaves no half-filled contract behind.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data 
                                    = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine();                                if (objDevice != null)
                                    {
                                        // A null device leaves Device_Long at the contract
                                        // default. LoadData later copies that value into the
                                        // coupler.
                                        data.Device_Long = objDevice.OID_Long;
                                    }                                if (bInvertedOrientationInLine.HasValue)
                                {
                                    data.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
                                }                                if (nConveyorLaneCount.HasValue)
                                {
                                    data.ConveyorLaneCount = nConveyorLaneCount.Value;
                                }                                LoadData(GetChannel().CreateWithInitialData(data));
                                
                                //we were successful so let's signal that we're alive and leave
                                SessionInstance.IsServiceAlive = true;
                                // Success path: the returned contract has already gone through
                                // LoadData, so this proxy has its server OID and cached fields by
                                // the time the loop exits.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comex)
                            {
                                // HandleCommunicationError receives the counter and the session,
                                // so it can both count the attempt and update the session's alive
                                // state.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // The logged signature names the session overload, which lets the
                                // log tell the two initial-data constructors apart.
                                Logger.DoLog("GenericDeviceInLine(ProxyBiz.GenericLineDevice objDevice,bool? bInvertedOrientationInLine,int? nConveyorLaneCount, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is reached only after the loop ends without a rethrown exception.
                    scope.Commit();
                }
            }
        }
        #endregion
        
        #region ISerializable implementation
        /// <summary>
        /// Runs once the whole object graph has been deserialized. It re-binds this proxy to the
        /// session used for deserialization, re-registers resource objects, then restores parent
        /// links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session has to be set first, because the next lines read _session and its object
            // cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache; ordinary objects are left
            // out. A null session skips registration entirely.
            if (_session != null && IsResourceObject)
            {
                // Resource objects are registered by their long OID, the same key LoadData uses
                // for AddStaticNonServer.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }            SetParentsAfterDeserialization();
        }
        #endregion
        

        /// <summary>
        /// This constructor only works when connecting to only one SPI adapter.
        /// Please use <see cref="GenericDeviceInLine(ProxyArch.Session session)"/>
        /// if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericDeviceInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericDeviceInLine()
        {
            // Creates an empty object on the server with Create() and loads the result. Unlike the
            // initial-data constructors, no TransactionScope wraps this call.
            using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("GenericDeviceInLine()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GenericDeviceInLine()");
                }
                // The counter starts at zero for each construction, so retries are never carried
                // over from another call.
                int nRetryCount = 0;
                lock (this.LockObject)
                {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The same alive gate as the other remote calls. While the session is
                        // initializing, the remote call goes ahead even if the service is flagged
                        // as not alive.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        // Create returns a contract that LoadData turns into this proxy's OID and
                        // field values. Defaults come from the server, not from the field
                        // initializers.
                        LoadData(GetChannel().Create());                        //we were successful so let's signal that we're alive and leave
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The exception is rethrown after logging, so a half-built proxy never
                        // reaches the caller.
                        Logger.DoLog("GenericDeviceInLine(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                }
            }
        }
        /// <summary>
        /// This constructor should only be called when connecting to more than one SPI adapter.
        /// Please use the <see cref="GenericDeviceInLine()"/>
        /// or versions thereof if you are connecting to only one adapter.
        /// </summary>
        public GenericDeviceInLine(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Session-bound version of the empty create. base(session) makes SessionInstance the
            // given session, and the retry limit and alive flag are read from it.
            using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("GenericDeviceInLine(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GenericDeviceInLine()");
                }
                // The counter is local to this constructor call and is passed by reference to the
                // helpers.
                int nRetryCount = 0;
                lock (this.LockObject)
                {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The gate reads the session passed to the base constructor, not a default
                        // session.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        // LoadData copies the server defaults into the cached fields and registers
                        // the proxy in the session caches under its new OID.
                        LoadData(GetChannel().Create());                        //we were successful so let's signal that we're alive and leave
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged with the session overload's signature and
                        // rethrown.
                        Logger.DoLog("GenericDeviceInLine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                }
            }
        }

        #region server constructors
        /// <summary>
        /// Builds a proxy from a contract that the server already sent, with no remote call. The
        /// parent is set first, and AddToServerObjectSubObjectCache runs only after LoadData has
        /// set the OID. This is the only constructor that passes true as the first SetParent flag.
        /// </summary>
        internal GenericDeviceInLine(Contracts.Data.Business.Objects.GenericDeviceInLine data, IObject parent, ProxyArch.Session session): base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but also stores the association id.
        /// OnUpdatedAssociation later sends that id to the server.
        /// </summary>
        internal GenericDeviceInLine(Contracts.Data.Business.Objects.GenericDeviceInLine data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, false, true );
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds a proxy from a create notification, with no contract and no remote call. The
        /// notification goes to the base constructor, and the object type is fixed explicitly
        /// because LoadData is not run.
        /// </summary>
        internal GenericDeviceInLine(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set here because LoadData, which normally sets it, is not called
            // on this path.
            UpdateObjectType(ObjectType.GenericDeviceInLine);

            //In case the notification also contains an update notification, we need to process it first
            if (notificationCreate.NotificationUpdate != null)
            {
                // An update carried inside the create notification is applied before IsLoaded is
                // set. SetVersionAndUpdate therefore runs on a proxy whose fields still hold their
                // initializer defaults.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            //pretend we're loaded to avoid excess server calls
            IsLoaded = true;
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Placeholder built from a parent and an association id only. The cached fields keep their
        /// initializer values (lane count 1, flag false, no device) until an update notification or
        /// Reload changes them.
        /// </summary>
        internal GenericDeviceInLine(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GenericDeviceInLine);
            // The stored association id is what OnUpdatedAssociation later sends to the server as
            // an int.
            _aid = aid;
            
            //pretend we're loaded to avoid excess server calls
            IsLoaded = true;
            
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        #endregion

        /// <summary>
        /// Entry point for base-class callers holding a generic contract. A contract of any other
        /// type fails the as-cast and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.GenericDeviceInLine objData = data as Contracts.Data.Business.Objects.GenericDeviceInLine;
            if (objData != null)
            {
                this.LoadData(objData);
            }
        }

        /// <summary>
        /// Copies a contract into this proxy under the object lock and registers the proxy in the
        /// session caches. It also reconciles the owned configuration sub-object with the one in
        /// the contract.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.GenericDeviceInLine data)
        {
            lock (this.LockObject)
            {
                // A resource object that is already loaded is left untouched, so calling LoadData
                // or Reload on it again changes nothing. Non-resource objects are reloaded on
                // every call.
                if (!IsLoaded || (!IsResourceObject))
                {
                    Logger.DoLog("Loading GenericDeviceInLine with OID: {0}", data.OID_Long);
                    // IsLoaded stays false for the whole copy and becomes true only after
                    // OnLoadDataComplete. An exception part-way leaves the proxy marked as not
                    // loaded.
                    IsLoaded = false;                    
                    // Negative OIDs can be remapped through the session's MapOids table. For
                    // example, if the contract carries -5 and MapOids maps -5 to 1234, both the
                    // contract and this proxy end up with 1234; an unmapped negative OID is kept
                    // as is.
                    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                    // The OID must be set before base.LoadData and before the cache calls below,
                    // because those calls key on OID_Long.
                    SetOid(data.OID_Long);


                    base.LoadData(data);
                    
                    // The proxy is registered both as a reference and as newly created under the
                    // same OID. Both entries use the OID just set, not the one first received from
                    // the contract.
                    SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                    
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                    
                    // The primitive fields are overwritten directly, with no rollback entry. A
                    // reload therefore cannot later be undone through IUndo.
                    _fieldInvertedOrientationInLine = data.InvertedOrientationInLine;
                    _fieldConveyorLaneCount = data.ConveyorLaneCount;
                    // Only the device's OID is stored in the coupler. Clearing _fieldDevice forces
                    // the Device getter to resolve the proxy again from the new OID the next time
                    // it is read.
                    _fieldDeviceId.SetOID(data.Device_Long, SessionInstance);
                    _fieldDevice = null;
                    if (data.TheHermesStandardWhisperingConfiguration != null)
                    {
                        // When the contract names the same sub-object as the current one (same OID
                        // and same type), the existing instance is updated in place. References
                        // already handed out then stay valid.
                        if (_fieldTheHermesStandardWhisperingConfiguration != null &&
                            _fieldTheHermesStandardWhisperingConfiguration.OID_Long ==
                    data.TheHermesStandardWhisperingConfiguration.OID_Long &&
                    (int)_fieldTheHermesStandardWhisperingConfiguration.ObjectType ==
                            data.TheHermesStandardWhisperingConfiguration.ObjectType_Int)
                        {
                            _fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration);
                        }
                        else
                        {
                            // A different or new sub-object is fetched from the session or
                            // created, linked to this object under the whispering-configuration
                            // association id. The final false is passed as GetOrCreateNonserver's
                            // last flag, while the shuttle getters pass true there.
                            _fieldTheHermesStandardWhisperingConfiguration =
                    ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration,
                    TheHermesStandardWhisperingConfiguration>(SessionInstance, data.TheHermesStandardWhisperingConfiguration, this, AssociationId.GenericDeviceInLine_m_spTheHermesStandardWhisperingConfiguration, false); 
                        }
                    }
                    else
                    {
                        // A contract without a configuration drops the local one. The proxy then
                        // reports no sub-object even if it had one before.
                        _fieldTheHermesStandardWhisperingConfiguration = null;
                    }

                    // Resource objects are also placed in the static non-server cache, matching
                    // what OnDeserialization does after deserialization.
                    if (IsResourceObject)
                    {
                        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
                    }
                        
                    UpdateObjectType(ObjectType.GenericDeviceInLine);
                    // The completion hook sees the fully copied fields but runs before IsLoaded
                    // becomes true.
                    OnLoadDataComplete(data);
                    IsLoaded = true;
                }
            }
        }

        /// <summary>
        /// Fetches a fresh contract from the server by OID, parent id and server object id, then
        /// hands it to LoadData. Because of the check at the start of LoadData, an already loaded
        /// resource object keeps its current values.
        /// </summary>
        public override void Reload()
        {
            using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GenericDeviceInLine.Reload()");
                }
                // The retry counter is local to this Reload call.
                int nRetryCount = 0;
                lock (this.LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The alive gate runs before each attempt, so the service's status is
                            // checked again after every failed pass.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                            // The call is keyed on the triple of own OID, parent id and server
                            // object id. The contract returned goes straight into LoadData inside
                            // the same lock.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);                            LoadData(data);
                            
                            //we were successful so let's signal that we're alive and leave
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Only non-communication failures reach this catch; they are logged
                            // and rethrown, and the cached fields stay as they were.
                            Logger.DoLog("GenericDeviceInLine.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #region Public Properties

                #region Device

        /// <summary>
        /// Lazily resolved proxy for the linked line device. It stays null until a getter, a search
        /// or a setter fills it from _fieldDeviceId.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice _fieldDevice = null;
        /// <summary>
        /// Holds the linked device's OID. It is the authoritative link: LoadData, the setter,
        /// update notifications and Undo all write it, and _fieldDevice is derived from it.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldDeviceId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        /// <summary>
        /// Coupler to a GenericLineDevice
        /// </summary>
        [
        Documentation("Coupler to a GenericLineDevice"),
        TypeConverter(typeof(ExpandableObjectConverter)),
        DefaultValue(null),
        PropertyStereoType(PropertyType.Coupler),
		SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
        Model(true),
        ]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice Device
        {
            // Resolves the device on first read and caches the proxy. No server call is made here
            // unless GetOrCreateServerFromCoupler makes one.
            get
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("get_ProxyBiz.GenericLineDevice Device"))
                {
                    try
                    {
                        // A coupler that is not loaded means no device is linked, and the getter
                        // returns null.
                        if (_fieldDevice == null && _fieldDeviceId.IsLoaded)
                        {
                            _fieldDevice = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice>(SessionInstance, _fieldDeviceId);
                        }                        return _fieldDevice;
                    }                    catch (Exception ex)
                    {
                        Logger.DoLog("GenericDeviceInLine:ProxyBiz.GenericLineDevice Device: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

            set
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("set_ProxyBiz.GenericLineDevice Device"))
                {
                    // Nothing is sent when the new device equals the resolved one, or when both
                    // the current link and the new value are empty. If the device was never
                    // resolved, assigning the same device still goes to the server.
                    if ((_fieldDevice != null && _fieldDevice.Equals(value)) || (!_fieldDeviceId.IsLoaded && value == null)) return;
                    // The session check runs before any transaction or remote call is started.
                    ValidateObjectSessionInstances(value);

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // A non-null device goes through the ...Ref_Long call with its
                                    // OID. Null goes through set_Device_Long with a null argument,
                                    // and the coupler OID is set to 0 to mark "no link".
                                    if (value != null)
                                    {
                                        GetChannel().set_DeviceRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldDeviceId.SetOID(value.OID_Long, SessionInstance);
                                        // The previous device proxy is handed to the rollback
                                        // manager before it is overwritten. Undo later receives it
                                        // as the original value. If the server call above throws,
                                        // neither the coupler nor the rollback entry is touched.
                                        RollbackManager.Set(_fieldDevice, PropertyId.GenericDeviceInLine_DeviceRef, this);
                                        _fieldDevice = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_Device_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        _fieldDeviceId.SetOID(0, SessionInstance);
                                        // The old device is recorded even when clearing, so
                                        // undoing a clear restores the link and the coupler OID.
                                        RollbackManager.Set(_fieldDevice, PropertyId.GenericDeviceInLine_DeviceRef, this);
                                        _fieldDevice = null;
                                    }                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:ProxyBiz.GenericLineDevice Device: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit follows the lock block; a rethrown exception skips it and the
                        // scope is disposed uncommitted.
                        scope.Commit();
                    }
                }
            }
        }
                #endregion

                #region TheHermesStandardWhisperingConfiguration

        
        /// <summary>
        /// Owned configuration sub-object. It has no public setter; it changes only through
        /// LoadData, create, update and delete notifications.
        /// </summary>
        TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration = null;
        
        /// <summary>
        /// Contains device specific information which is needed for the HERMES board data whispering protocol.
        /// </summary>
        [
        Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol."),
        TypeConverter(typeof(ExpandableObjectConverter)),
        PropertyStereoType(PropertyType.Composite),
        Model(true),
        ]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
        {
            // Returns the cached instance without contacting the server, so it is only as current
            // as the last load or notification.
            get
            {
                
                return _fieldTheHermesStandardWhisperingConfiguration;
                
            }

        }
                #endregion

                #region InvertedOrientationInLine

        
        /// <summary>
        /// The initial false matches the DefaultValue attribute. Placeholder proxies built without
        /// data keep it until an update arrives.
        /// </summary>
        bool _fieldInvertedOrientationInLine = false;
        
        /// <summary>
        /// In case the type supports the inverted line orientation, this can be switched on here

        /// </summary>
        [
        Documentation("In case the type supports the inverted line orientation, this can be switched on here"),
        DefaultValue(false),
        PropertyStereoType(PropertyType.Primitive),
        Model(true),
        ]
        public bool InvertedOrientationInLine
        {
            // Local read only; server-side changes reach this field through update notifications
            // or LoadData.
            get
            {
                return _fieldInvertedOrientationInLine;
            }

            set
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("set_bool InvertedOrientationInLine"))
                {
                    // An unchanged value returns at once, so there is no server round trip and no
                    // rollback entry.
                    if (_fieldInvertedOrientationInLine.Equals(value)) return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // The order is server write, then rollback entry, then local
                                    // field. If the server call fails, the local value and the
                                    // rollback history stay unchanged.
                                    GetChannel().set_InvertedOrientationInLine_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldInvertedOrientationInLine, PropertyId.GenericDeviceInLine_InvertedOrientationInLine, this);
                                    _fieldInvertedOrientationInLine = value;
                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:bool InvertedOrientationInLine: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs only after the retry loop finishes without a rethrown
                        // exception.
                        scope.Commit();
                    }
                }
            }
        }
                #endregion

                #region DeviceInLineSpecies

        
        [
        Model(false),
        ]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies DeviceInLineSpecies
        {
            // Not cached: every read is a server round trip. It returns Undefined when
            // SessionInstance is null, or when the retry loop runs out without reaching the
            // service.
            get
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("get_ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies"))
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies value = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies.Undefined;
                    int nRetryCount = 0;

                    // Without a session there is no channel to ask, so the default is returned
                    // instead of failing.
                    if (SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // The server returns a plain int, which is cast straight to
                                    // the enum. An int outside the enum's named members still
                                    // comes back as that raw numeric value.
                                    value = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies)GetChannel().get_DeviceInLineSpecies_Int_Long(OID_Long, ParentId_Long, ServerObjectId);                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }
                #endregion

                #region InputShuttle

        
        [
        Model(false),
        ]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption InputShuttle
        {
            // Fetched from the server on every read; nothing is cached. A null contract from the
            // server yields null; otherwise the session's instance for that contract is reused or
            // created with this object as parent.
            get
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorShuttleOption InputShuttle"))
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption value = null;
                    int nRetryCount = 0;

                    lock (this.LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // The returned contract is checked for null before conversion, so
                                // a missing shuttle never reaches GetOrCreateNonserver.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = GetChannel().get_InputShuttleNi_Long(OID_Long, ParentId_Long, ServerObjectId);                                if (data != null)
                                {
                                    // True is passed as GetOrCreateNonserver's last flag here,
                                    // unlike the configuration lookup in LoadData, which passes
                                    // false.
                                    value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption>(SessionInstance, data, this, true);
                                }                                //we were successful so let's signal that we're alive and leave
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    return value;
                }
            }
            set
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorShuttleOption InputShuttle"))
                {
                    // The current value is read through the getter, which costs one full server
                    // round trip before any write. The write is skipped when the old and new
                    // values are equal or both null.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption currentInputShuttle = InputShuttle;
                    if ((currentInputShuttle != null && currentInputShuttle.Equals(value)) || (currentInputShuttle == null && value == null)) return;
                    // The session check comes after the comparison, so assigning an equal value is
                    // accepted without it.
                    ValidateObjectSessionInstances(value);

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // A non-null value is sent by OID through the ...Ref_Long
                                    // call; null goes through set_InputShuttle_Long with a null
                                    // argument. There is no local field and no rollback entry, so
                                    // the next read fetches the server's value.
                                    if (value != null)
                                    {
                                        GetChannel().set_InputShuttleRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    }
                                    else
                                    {
                                        GetChannel().set_InputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    }
                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // The transaction is committed only after the loop ends without an
                        // exception.
                        scope.Commit();
                    }
                }
            }
        }
                #endregion

                #region OutputShuttle

        
        [
        Model(false),
        ]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption OutputShuttle
        {
            // Same lookup as InputShuttle, but against the output side. Each read fetches from the
            // server and maps a null contract to null.
            get
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorShuttleOption OutputShuttle"))
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption value = null;
                    int nRetryCount = 0;

                    lock (this.LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // The contract comes from get_OutputShuttleNi_Long and is
                                // converted only when it is not null.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = GetChannel().get_OutputShuttleNi_Long(OID_Long, ParentId_Long, ServerObjectId);                                if (data != null)
                                {
                                    value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption>(SessionInstance, data, this, true);
                                }                                //we were successful so let's signal that we're alive and leave
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    return value;
                }
            }
            set
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorShuttleOption OutputShuttle"))
                {
                    // The comparison uses a fresh server read, so a value changed on the server
                    // since the last read is seen here.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption currentOutputShuttle = OutputShuttle;
                    if ((currentOutputShuttle != null && currentOutputShuttle.Equals(value)) || (currentOutputShuttle == null && value == null)) return;
                    ValidateObjectSessionInstances(value);

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // OID-based reference call for an object and a null-argument
                                    // call for clearing, as with InputShuttle. Nothing is stored
                                    // locally.
                                    if (value != null)
                                    {
                                        GetChannel().set_OutputShuttleRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    }
                                    else
                                    {
                                        GetChannel().set_OutputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    }
                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs outside the lock, once the retry loop has finished without
                        // throwing.
                        scope.Commit();
                    }
                }
            }
        }
                #endregion

                #region DeviceSoftwareVersion

        
        [
        Model(false),
        ]
        public System.String DeviceSoftwareVersion
        {
            // Read-only and fetched remotely on each access. Null comes back when there is no
            // session or when every retry failed, and also whenever the server itself returns
            // null.
            get
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("get_string DeviceSoftwareVersion"))
                {
                    System.String value = null;
                    int nRetryCount = 0;

                    if (SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // Whatever string the server returns is passed straight
                                    // through, with no caching or trimming.
                                    value = GetChannel().get_DeviceSoftwareVersion_Long(OID_Long, ParentId_Long, ServerObjectId);                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:string DeviceSoftwareVersion: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }
                #endregion

                #region DeviceTypeName

        
        [
        Model(false),
        ]
        public System.String DeviceTypeName
        {
            // Same remote-read pattern as DeviceSoftwareVersion: null without a session or after
            // failed retries, and otherwise the server's string.
            get
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("get_string DeviceTypeName"))
                {
                    System.String value = null;
                    int nRetryCount = 0;

                    if (SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    value = GetChannel().get_DeviceTypeName_Long(OID_Long, ParentId_Long, ServerObjectId);                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:string DeviceTypeName: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }
                #endregion

                #region DeviceHostName

        
        [
        Model(false),
        ]
        public System.String DeviceHostName
        {
            // Remote read of the device's host name, with no local copy. Repeated reads can return
            // different values if the server's data changes.
            get
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("get_string DeviceHostName"))
                {
                    System.String value = null;
                    int nRetryCount = 0;

                    if (SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    value = GetChannel().get_DeviceHostName_Long(OID_Long, ParentId_Long, ServerObjectId);                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:string DeviceHostName: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }
                #endregion

                #region DeviceIPAddress

        
        [
        Model(false),
        ]
        public System.String DeviceIPAddress
        {
            // The address is returned as the server's string, not parsed into an address type, so
            // the format is whatever the server sends.
            get
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("get_string DeviceIPAddress"))
                {
                    System.String value = null;
                    int nRetryCount = 0;

                    if (SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    value = GetChannel().get_DeviceIPAddress_Long(OID_Long, ParentId_Long, ServerObjectId);                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:string DeviceIPAddress: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }
                #endregion

                #region ConveyorLaneCount

        /// <summary>
        /// Starts at 1, matching DefaultValue(1). Proxies built without data report a single lane
        /// until loaded or updated.
        /// </summary>
        int _fieldConveyorLaneCount = 1;
        
        /// <summary>
        /// Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.
        /// </summary>
        [
        Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use."),
        DefaultValue(1),
        RangeValue(1,2),
        Model(true),
        ]
        public int ConveyorLaneCount
        {
            // Local read; server changes arrive through LoadData or update notifications.
            get
            {
                return _fieldConveyorLaneCount;
            }

            set
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("set_int ConveyorLaneCount"))
                {
                    // Assigning the current value returns without a server call or rollback entry.
                    // For example, setting 2 when the field already holds 2 does nothing.
                    if (_fieldConveyorLaneCount.Equals(value)) return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // Any int is passed to the server unchanged; the 1..2 range
                                    // appears only in the RangeValue attribute. The local field
                                    // changes only after the server call returns.
                                    GetChannel().set_ConveyorLaneCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old count goes to the rollback manager first. For
                                    // example, changing 1 to 2 records 1, and Undo later puts 1
                                    // back.
                                    RollbackManager.Set(_fieldConveyorLaneCount, PropertyId.GenericDeviceInLine_ConveyorLaneCount, this);
                                    _fieldConveyorLaneCount = value;
                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:int ConveyorLaneCount: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit follows the lock block and is skipped when the loop rethrows.
                        scope.Commit();
                    }
                }
            }
        }
                #endregion

                #region SupportsTheHermesStandardWhispering

        
        [
        Model(false),
        ]
        public bool SupportsTheHermesStandardWhispering
        {
            // Remote query with no caching; it reports false when there is no session or when no
            // attempt reached the service.
            get
            {
                using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("get_bool SupportsTheHermesStandardWhispering"))
                {
                    bool value = false;
                    int nRetryCount = 0;

                    if (SessionInstance != null)
                    {
                        lock (this.LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // The flag is read from the server on every access and is
                                    // independent of whether a configuration sub-object exists
                                    // locally.
                                    value = GetChannel().get_SupportsTheHermesStandardWhispering_Long(OID_Long, ParentId_Long, ServerObjectId);                                    //we were successful so let's signal that we're alive and leave
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GenericDeviceInLine:bool SupportsTheHermesStandardWhispering: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }
                #endregion
        #endregion

        #region Protected Method

        /// <summary>
        /// Tells the server that this object's association changed, passing the stored association
        /// id as an int. It uses the same retry loop and lock as the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GenericDeviceInLine.OnUpdatedAssociation()");
                }
                int nRetryCount = 0;
                lock (this.LockObject)
                {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        // ServerObjectId is passed as the first argument and ParentId_Long as the
                        // second. _aid is whatever the association-aware constructor stored, or
                        // its default otherwise.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);                        //we were successful so let's signal that we're alive and leave
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GenericDeviceInLine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                }
            }
        }
        #endregion

        #region Non-Public Methods

        /// <summary>
        /// A channel is looked up from the session manager on each call, keyed by the service
        /// interface name and the session. Each retry attempt therefore asks for a channel anew.
        /// </summary>
        private Contracts.Service.Business.Objects.IGenericDeviceInLine GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IGenericDeviceInLine>("IGenericDeviceInLine",  SessionInstance);
        }

        /// <summary>
        /// Explicit interface member: callers reach the raw service channel only through an IProxy
        /// reference.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }
		/// <summary>
		/// Handles a create notification for a sub-object. For the whispering-configuration
		/// association, a proxy is built only when none exists or the current one has OID 0; other
		/// associations go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GenericDeviceInLine_m_spTheHermesStandardWhisperingConfiguration)
            {
                // An existing configuration with a non-zero OID is kept, and the notification is
                // ignored without being passed to the hook.
                if (_fieldTheHermesStandardWhisperingConfiguration == null || _fieldTheHermesStandardWhisperingConfiguration.OID_Long == 0)
                {
                    _fieldTheHermesStandardWhisperingConfiguration = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingConfiguration>(SessionInstance, notificationCreate, this);

                    return;
                }
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        /// <summary>
        /// Returns true when the deleted OID is the configuration's. The configuration is removed
        /// from the named server parent when there is one, and the local field is cleared; other
        /// OIDs are left to the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == nDeleteSubObjectOid)
            {
                // Without a named server parent, the local field is still cleared, but no
                // RemoveSubObject call is made.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
                }
                _fieldTheHermesStandardWhisperingConfiguration = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet of an update notification in order. A later packet for the same
        /// property overwrites an earlier one, subject to the version logic in the
        /// SetVersionAndUpdate helpers.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which is passed to the update helpers for
                // each property.
                int nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case (PropertyId.GenericDeviceInLine_DeviceRef):
					// The device link is updated through the coupler from the new long OID, and
					// _fieldDevice is passed by reference so the helper can change the cached
					// proxy as well.
					this.SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice>(PropertyId.GenericDeviceInLine_DeviceRef, nVersion, ref _fieldDevice, _fieldDeviceId, (long)packet.NewValue);
                    break;
				case (PropertyId.GenericDeviceInLine_TheHermesStandardWhisperingConfiguration):
                    // NewValue is cast to the configuration proxy type, so this packet must
                    // already carry a proxy object, not a contract.
                    this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingConfiguration>(PropertyId.GenericDeviceInLine_TheHermesStandardWhisperingConfiguration, nVersion, ref _fieldTheHermesStandardWhisperingConfiguration, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingConfiguration)packet.NewValue);
                    break;
				case (PropertyId.GenericDeviceInLine_InvertedOrientationInLine):
                    // A NewValue that is not a bool fails the cast with InvalidCastException, and
                    // the remaining packets are not processed.
                    this.SetVersionAndUpdate<bool>(PropertyId.GenericDeviceInLine_InvertedOrientationInLine, nVersion, ref _fieldInvertedOrientationInLine, (bool)packet.NewValue);
                    break;
				case (PropertyId.GenericDeviceInLine_ConveyorLaneCount):
                    // The lane count from the server is stored without range checks, exactly as
                    // the setter does.
                    this.SetVersionAndUpdate<int>(PropertyId.GenericDeviceInLine_ConveyorLaneCount, nVersion, ref _fieldConveyorLaneCount, (int)packet.NewValue);
                    break;
                default:
                    // Properties not cached here, such as the shuttles and the device info
                    // strings, are passed to the custom update hook.
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }


        /// <summary>
        /// This method is only kept here for backward compatibility.
        /// Please use the overloaded method which uses OID of long type.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long, so results match the long overload for every int
            // value, negatives included.
            return this.FindObject((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs the outcome even when
        /// the search throws, in which case value is still null and "did not find" is logged.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject value = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GenericDeviceInLine[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // This shallow search never looks at the linked device; only FindObjectDeep
                // follows that reference.
                value = InternalFindObject(nOid);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericDeviceInLine.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                    Logger.DoLog("GenericDeviceInLine[{2}].FindObject({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                else
                    Logger.DoLog("GenericDeviceInLine[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
        }

        /// <summary>
        /// This method is only kept here for backward compatibility.
        /// Please use the overloaded method which uses OID of long type.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widening cast; no int value is lost on the way to the long overload.
            return this.FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Deep search wrapper. Unlike FindObject it also sets a log context scope, and it can
        /// resolve the device proxy from the coupler as a side effect.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject value = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GenericDeviceInLine[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    value = InternalFindObjectDeep(nOid);
                    return value;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GenericDeviceInLine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (value != null)
                        Logger.DoLog("GenericDeviceInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                    else
                        Logger.DoLog("GenericDeviceInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Collects server objects reachable from this object into a dictionary keyed by object,
        /// with the hierarchy level as value. A null dictionary is rejected before any logging.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GenericDeviceInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    // The hierarchy level is passed unchanged; the Internal method adds one before
                    // storing children.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GenericDeviceInLine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count is logged from the finally block, so it also reports the partial
                    // dictionary when the collection throws.
                    Logger.DoLog("GenericDeviceInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", 
                        bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Appends this object and its owned sub-objects to the caller's list. A null list is
        /// rejected up front.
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
                return;
            }            catch (Exception ex)
            {
                Logger.DoLog("GenericDeviceInLine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// ThisFindServerObject is only kept here for backward compatibility.
        /// Please use the overloaded method which uses OID of long type.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the server object id and delegates, so both overloads search the same way.
            return this.FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject; the outcome is logged in finally
        /// whether or not an object was found.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject value = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GenericDeviceInLine[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                value = InternalFindServerObject(nServerObjectId);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericDeviceInLine.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                    Logger.DoLog("GenericDeviceInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, value.GetType().Name, OID_Long);
                else
                    Logger.DoLog("GenericDeviceInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
        }

        /// <summary>
        /// This method is only kept here for backward compatibility.
        /// Please use the overloaded method which uses OID of long type.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widening delegate to the long overload.
            return this.IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logs the boolean outcome in finally, so a thrown exception is logged as "returning:
        /// False" before the exception is logged again in catch.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (Log4NetRuntimeContextScope ctx = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool value = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GenericDeviceInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    value = InternalIsReferencedInHierarchy(nOid);
                    return value;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GenericDeviceInLine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("GenericDeviceInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, value, OID_Long);
                }
            }
        }
        /// <summary>
        /// Restores a field from the first entry of the undo operation only. Only local fields
        /// change; no server call is made, so server-side state is handled elsewhere in the
        /// rollback.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            UndoProperty inf = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = inf.Id;
            Object objectOriginalValue = inf.Value;
            switch (id)
            {
                case (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_DeviceRef):
                    // The null-conditional keeps logging safe when no device is cached, and a null
                    // original value is logged as empty.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDevice?.ToString() + "] Orig Value = [" + (objectOriginalValue != null ? objectOriginalValue.ToString() : null) + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice del_fieldDevice = _fieldDevice;
                    // The recorded original may be null, meaning no device was linked before the
                    // change.
                    _fieldDevice = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice)objectOriginalValue;
                    if (_fieldDevice != null)
                    {
                        // The coupler is kept in step with the restored proxy. A restored null
                        // sets the coupler OID to 0, the same marker the setter uses for "no
                        // link".
                        _fieldDeviceId.SetOID(_fieldDevice.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldDeviceId.SetOID(0, SessionInstance);
                    }
                    
                    objectOriginalValue = del_fieldDevice;
                    break;
                case (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_InvertedOrientationInLine):
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldInvertedOrientationInLine.ToString() + "] Orig Value = [" + (objectOriginalValue != null ? objectOriginalValue.ToString() : null) + "].", "Undo");
                    System.Boolean bool_fieldInvertedOrientationInLine = _fieldInvertedOrientationInLine;
                    // Unboxing the recorded value. The setter recorded a bool for this id, so the
                    // cast matches.
                    _fieldInvertedOrientationInLine = (System.Boolean)objectOriginalValue;
                    
                    objectOriginalValue = bool_fieldInvertedOrientationInLine;
                    break;
                case (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GenericDeviceInLine_ConveyorLaneCount):
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldConveyorLaneCount.ToString() + "] Orig Value = [" + (objectOriginalValue != null ? objectOriginalValue.ToString() : null) + "].", "Undo");
                    System.Int32 int_fieldConveyorLaneCount = _fieldConveyorLaneCount;
                    // For example, if the setter changed 1 to 2 and recorded 1, this line puts 1
                    // back into the cached count.
                    _fieldConveyorLaneCount = (System.Int32)objectOriginalValue;
                    
                    objectOriginalValue = int_fieldConveyorLaneCount;
                    break;
                default:
                    // Property ids not handled here, such as the shuttle or configuration ids, go
                    // to the custom undo hook.
                    objectOriginalValue = OnCustomUndo(id, objectOriginalValue);
                    break;
            }
        }

        /// <summary>
        /// This method is only kept here for backward compatibility.
        /// Please use the overloaded method which uses OID of long type.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the OID and runs the same shallow search.
            return this.InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Shallow search: it matches this object, then the configuration sub-object and everything
        /// under it, then the custom hook. It returns null when nothing matches.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject value;
            try
            {
                // A self-match is checked first, so an OID shared with a child would resolve to
                // this object.
                if (OID_Long == nOid)
                {
                    value = this;
                    return value;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject child = null;

                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
                    {
                        value = _fieldTheHermesStandardWhisperingConfiguration;
                        return value;
                    }
                    // Recursion into the configuration can find objects nested below it, not only
                    // the configuration itself.
                    child = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObject(nOid);
                    if (child != null)
                    {
                        value = child;
                        return value;
                    }
                }
                
                // The hook's result, possibly null, is the final answer when neither self nor the
                // configuration matched.
                child = OnInternalFindObject(nOid);
                value = child;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericDeviceInLine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            return value;
        }

        /// <summary>
        /// This method is only kept here for backward compatibility.
        /// Please use the overloaded method which uses OID of long type.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Deep search: like the shallow one, but it also follows the device reference, resolving
        /// it from the coupler when needed. The device comes before the configuration, so an OID
        /// found under both resolves through the device.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject child = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                                // Searching can create the device proxy as a side effect, leaving
                                // it cached in _fieldDevice for later reads.
                                if (_fieldDevice == null && _fieldDeviceId.IsLoaded)
                {
                    _fieldDevice = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice>(SessionInstance, _fieldDeviceId);
                }
                if (_fieldDevice != null)
                {
                    if (_fieldDevice.OID_Long == nOid)
                    {
                        return _fieldDevice;
                    }
                    // Recursion into the device's own hierarchy. The device's
                    // InternalFindObjectDeep decides how far that goes.
                    child = _fieldDevice.InternalFindObjectDeep(nOid);
                    if (child != null)
                    {
                        return child;
                    }
                }

                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
                    {
                        return _fieldTheHermesStandardWhisperingConfiguration;
                    }
                    child = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObjectDeep(nOid);
                    if (child != null)
                    {
                        return child;
                    }
                }
                
                // The hook is consulted last, after both the device and the configuration
                // branches.
                child = OnInternalFindObjectDeep(nOid);
                return child;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericDeviceInLine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method is only kept here for backward compatibility.
        /// Please use the overloaded method which uses OID of long type.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Matches on server object id. The device matches when its coupler OID equals the id; the
        /// configuration and the hook are searched next. This object is not compared against the id
        /// itself.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject child = null;

                                // The comparison uses the coupler's OID, so a match is possible
                                // even before the device proxy has been resolved.
                                if (_fieldDeviceId.IsLoaded && _fieldDeviceId.OID == nServerObjectId)
                {
                    if (_fieldDevice == null)
                    {
                        _fieldDevice = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice>(SessionInstance, _fieldDeviceId);
                    }
                    // ObjectType is read from the resolved device; if the coupler cannot be
                    // resolved and _fieldDevice stays null, this line throws and the catch
                    // rethrows.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldDevice.ObjectType);
                    return _fieldDevice;
                }

                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    // The configuration is searched by delegation only; no direct comparison of
                    // its OID with the server id is made here.
                    child = _fieldTheHermesStandardWhisperingConfiguration.InternalFindServerObject(nServerObjectId);
                    if (child != null)
                    {
                        return child;
                    }
                }
                
                child = OnInternalFindServerObject(nServerObjectId);
                return child;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericDeviceInLine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds the linked device to the dictionary when it is a server object, then recurses into
        /// it, the non-resource configuration and the custom hook. All of them receive the
        /// incremented level.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once for all children. For example, a call with level 0
                // records the device at level 1 and passes 1 down to the configuration and the
                // hook.
                nHierarchyLevel++;

                // When only loaded objects are wanted, an unresolved device stays unresolved and
                // is skipped; otherwise it is resolved from the coupler here.
                if (!bOnlyIncludeLoaded && _fieldDevice == null && _fieldDeviceId.IsLoaded)
                {
                    _fieldDevice = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericLineDevice>(SessionInstance, _fieldDeviceId);
                }                if (_fieldDevice != null && _fieldDevice.IsServerObject)
                {
                    // A device already in the dictionary keeps its first recorded level. The
                    // recursion below still runs, so its children are visited again.
                    if (!dictServerObjects.ContainsKey(_fieldDevice))
                    {
                        dictServerObjects.Add(_fieldDevice, nHierarchyLevel);
                    }
                    _fieldDevice.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Resource configurations are excluded, so shared resource objects are not walked
                // as part of this object's tree.
                if (_fieldTheHermesStandardWhisperingConfiguration != null && (!_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject))
                {
                    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericDeviceInLine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then the configuration sub-tree when it is neither a resource
        /// nor a named object, then whatever the custom hook adds. The linked device is never
        /// added, because it is a reference and not an owned child.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Self is added without a duplicate check, so calling this twice on the same list
                // adds the object twice.
                childObjects.Add(this);

                if (_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject && !_fieldTheHermesStandardWhisperingConfiguration.IsNamedObject)
                {
                    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }            catch (Exception ex)
            {
                Logger.DoLog("GenericDeviceInLine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method is only kept here for backward compatibility.
        /// Please use the overloaded method which uses OID of long type.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the OID and delegates to the long overload.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Reports whether the OID is this object, the linked device or the configuration, or lies
        /// under either of them; the custom hook decides otherwise. The device counts only if its
        /// proxy has already been resolved, because this method does not resolve it from the
        /// coupler.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                
                if (_fieldDevice != null)
                {
                    if (_fieldDevice.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Recursion lets an OID deep inside the device's own hierarchy count as
                    // referenced from here.
                    if (_fieldDevice.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
				
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldTheHermesStandardWhisperingConfiguration.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                // The hook is the last resort and its answer is returned as is, so false means no
                // branch claimed the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericDeviceInLine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
