/*
 * Keeps a local copy of an X/Y offset pair that lives on a remote service, and keeps the two in
 * step. Public constructors ask the service to create the object, and internal ones build it from
 * data or notifications already received. Server data goes through LoadData, which fills the
 * fields and registers the instance in the session's object cache. Constructors, setters, Reload
 * and OnUpdatedAssociation share one retry pattern under LockObject. Setters record old values
 * with RollbackManager for IUndo.Undo, update notifications write server changes into the fields,
 * and the find methods check this object's own OID before deferring to base hooks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ArchContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Contracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Services = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    
    /// <summary>
    /// Every remote call addresses this object on the service by sending OID_Long, ParentId_Long
    /// and ServerObjectId together. After deserialization the instance is rebound to a session
    /// through IDeserializationCallback before it can make calls again.
    /// </summary>
    [Serializable]
    public sealed class DIPFPlacementOffset : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
    
        #region Member Variables
    
        /// <summary>
        /// Local mirror of OffsetX. It is written by LoadData, by the setter after a successful
        /// server call, by update notifications and by Undo. The getter reads it without contacting
        /// the service.
        /// </summary>
        private double          _fieldOffsetX;
        /// <summary>
        /// Local mirror of OffsetY, kept in step by the same paths as _fieldOffsetX.
        /// </summary>
        private double          _fieldOffsetY;
        #endregion
    
        #region Constructors 
    
        /// <summary>
        /// Standard constructor for DIPFPlacementOffset.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DIPFPlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DIPFPlacementOffset(double? dOffsetX, double? dOffsetY)
        {
            // Creates a new object on the service with optional initial offsets, using the session
            // that the parameterless base constructor put in SessionInstance. The whole create
            // runs inside a TransactionScope that is committed only if the retry loop exits
            // without an exception.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset(dOffsetX,dOffsetY)");
    
            // If an exception escapes the loop, the using block disposes the scope without
            // reaching Commit.
            using (var transactionScope = new ProxyObjects.TransactionScope(base.SessionInstance))
            {
    
                // retryCount is changed only by the ReliableChannelHelper calls, which take it by
                // ref. The loop ends when the count reaches MaxNumberOfRetryAttempts, or when a
                // successful call breaks out.
                int retryCount = 0;
                // LockObject serializes this create with LoadData, the setters and Reload on the
                // same instance. LoadData takes the same lock again from inside, which works
                // because C# lock is re-entrant for the owning thread.
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is flagged as not alive and is not initializing, no
                            // call is attempted. ForceCheckAlive probes the connection and updates
                            // retryCount, and continue goes back to the loop condition without
                            // passing through the catch blocks.
                            if (!SessionInstance.IsServiceAlive
                            && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
    
                            // A fresh data contract carries the initial values. A null argument
                            // leaves that property as the data object was constructed, so (5.0,
                            // null) sends OffsetX 5.0 and an untouched OffsetY.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset();
    
                            if (dOffsetX != null)
                                data.OffsetX = (double)dOffsetX;
    
                            if (dOffsetY != null)
                                data.OffsetY = (double)dOffsetY;
    
                            // The service returns the created object's data, which LoadData copies
                            // into the fields and uses to assign the OID. The session is marked
                            // alive only after both steps succeed.
                            LoadData(GetChannel().CreateWithInitialData(data)); 
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            // Transport failures are passed to the helper with the shared
                            // retryCount, and the loop tries again while the count still allows
                            // it.
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is not retried. It is logged and rethrown, which
                            // leaves the transaction scope uncommitted.
                            Logger.DoLog("DIPFPlacementOffset(double? dOffsetX,double? dOffsetY): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        } 
                    }
                }
    
            // The commit runs after the lock has been released.
            transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Standard constructor for DIPFPlacementOffset.
        /// </summary>
        public DIPFPlacementOffset(double? dOffsetX, double? dOffsetY, ProxyArch.Objects.Session session) : base(session)
        {
            // Same create sequence as the overload above, but bound to the given session through
            // the base constructor. The retry limit, liveness flags, channel and caches all come
            // from that session.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset(dOffsetX,dOffsetY)");
    
            using (var transactionScope = new ProxyObjects.TransactionScope(base.SessionInstance))
            {
    
                int retryCount = 0;
                lock (LockObject)
                {
                    // The retry budget is read from the supplied session, so different sessions
                    // can allow different numbers of attempts.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive
                            && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
    
                            // Null arguments are skipped exactly as in the overload without a
                            // session.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset();
    
                            if (dOffsetX != null)
                                data.OffsetX = (double)dOffsetX;
    
                            if (dOffsetY != null)
                                data.OffsetY = (double)dOffsetY;
    
                            LoadData(GetChannel().CreateWithInitialData(data)); 
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("DIPFPlacementOffset(double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        } 
                    }
                }
    
            // Committed only when the loop exits normally; an exception from the catch-all above
            // skips this line.
            transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Called after deserialization has been completed.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // A deserialized instance is first bound to the session reserved for deserialization,
            // because SessionInstance, the channel and the caches all hang off a session.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
    
            // Only resource objects are put back into the session's static non-server cache, keyed
            // by OID_Long. Re-registration happens only when _session is non-null.
            if (_session != null
            && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
    
            // Parent links are restored last, after the session and cache registration are in
            // place.
            SetParentsAfterDeserialization();
        }
        #endregion
    
        #region Constructors non-public
    
        /// <summary>
        /// Standard constructor for DIPFPlacementOffset.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DIPFPlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DIPFPlacementOffset()
        {
            // Creates a default object on the service with no initial data. Unlike the overloads
            // that take offsets, this one puts no TransactionScope around the call.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset()");
    
            int retryCount = 0;
            lock (LockObject)
            {
                // Same retry and liveness handling as the offset constructors. retryCount advances
                // only through the helper calls.
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive
                        && !SessionInstance.IsInitializing)
                        {
                            ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
    
                        // Create takes no arguments, so the starting offsets are whatever the
                        // returned data holds when LoadData copies it.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (CommunicationException ce)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DIPFPlacementOffset(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    } 
                }
            }
        }
    
        /// <summary>
        /// Standard constructor for DIPFPlacementOffset.
        /// </summary>
        public DIPFPlacementOffset(ProxyArch.Objects.Session session) : base(session)
        {
            // Session-bound form of the default create. Otherwise it works the same as the
            // parameterless constructor above.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset()");
    
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive
                        && !SessionInstance.IsInitializing)
                        {
                            ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
    
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (CommunicationException ce)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DIPFPlacementOffset(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    } 
                }
            }
        }
    
        /// <summary>
        /// Builds a proxy from data already fetched for a parent, so no remote call is made. The
        /// parent is set before LoadData, and the sub-object cache entry is added only after the
        /// OID and fields are loaded.
        /// </summary>
        internal DIPFPlacementOffset(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data, IObject parent, ProxyArch.Objects.Session session)
        : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Variant for an object reached through an association. After loading, the association id
        /// is kept in _aid, which OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal DIPFPlacementOffset(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
        : base(session)
        {
            SetParent(parent, false, true);
    
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds the proxy from a create notification pushed by the service. The offsets start at
        /// 0.0 and are filled only if the notification carries an embedded update.
        /// </summary>
        internal DIPFPlacementOffset(IObject parent, ArchContracts.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
        : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.DIPFPlacementOffset);
            
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
    
            // IsLoaded is set directly because no LoadData call happens on this path. For a
            // resource object, this also makes any later LoadData return early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates an association placeholder without data. The fields stay at 0.0 and IsLoaded is
        /// set to true, so values arrive only through update notifications.
        /// </summary>
        internal DIPFPlacementOffset(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
        : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.DIPFPlacementOffset);
            
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
    
        #region LoadDataFromBase
    
        /// <summary>
        /// Calls LoadData() with the passed given data object casted
        /// to the actual type. This concept is necessary because one 
        /// can't pass a data object of a derived type to a constructor
        /// of the base type.
        /// </summary>
        internal override void LoadDataFromBase(ArchContracts.BaseClasses.ObjectBase data)
        {
            // Null, or a data object of any other type, makes the as-cast yield null, and the call
            // then does nothing.
            var objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset;
            if (objectData != null)
                LoadData(objectData);
        }
        #endregion
    
        #region LoadData
    
        /// <summary>
        /// Initializes the proxy member fields with the values
        /// coming from the server.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data)
        {
            // Runs under LockObject so a load does not interleave with a constructor, setter or
            // Reload on the same instance.
            lock (LockObject)
            {
                // Resource objects are loaded once. After IsLoaded is set, further calls,
                // including those from Reload, return without touching the fields.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading DIPFPlacementOffset with OID: {0}", data.OID_Long);
        
                // IsLoaded stays false during the load and becomes true only at the end, so it
                // remains false if any step below throws.
                IsLoaded = false;

                
                // A negative OID that has an entry in MapOids is replaced by the mapped value, and
                // the data object itself is changed. For example, -7 with MapOids[-7] = 4021 gives
                // this object OID 4021, while -7 with no entry stays -7.
                if ( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) )
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
    
                // The OID is set before base.LoadData and before any cache insert, because both
                // cache entries below are keyed by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // The object is registered as newly created before its offsets are assigned. Other
                // threads cannot observe it half-filled through this instance's locked paths,
                // because the lock is still held.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Both offsets are overwritten unconditionally from the data, replacing any local
                // value, including one set earlier by a notification.
                _fieldOffsetX = (double)data.OffsetX;
                _fieldOffsetY = (double)data.OffsetY;
                
                // Resource objects also go into the static non-server cache under the same OID,
                // the same cache OnDeserialization restores them to.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
    
                UpdateObjectType(ObjectType.DIPFPlacementOffset);
        
                // The completion hook sees the object with its OID, fields and type already set,
                // and IsLoaded flips to true only after the hook returns.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion
    
        #region Reload
    
        /// <summary>
        /// Calls Reload_Long on the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current state from the service and runs it through LoadData, with the
            // same retry and liveness handling as the constructors but without a TransactionScope.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset.Reload()");
    
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive
                        && !SessionInstance.IsInitializing)
                        {
                            ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
    
                        // The object is addressed by OID, parent id and server object id. For a
                        // resource object that is already loaded, LoadData returns early, so the
                        // fetched data is dropped and the fields keep their values.
                        var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (CommunicationException ce)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DIPFPlacementOffset.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    } 
                }
            }
        }
        #endregion
    
        #region OffsetX
    
        /// <summary>
        /// Offset in X direction in [mm]. 
        /// </summary>
        [Model(isEditable: true), Documentation(@"Offset in X direction in [mm].")]
        [RangeValue(-10000, 10000), PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public double OffsetX
        {
        get
        {
            return _fieldOffsetX;
        }
        set
        {
            // double.Equals is used rather than ==. Setting NaN over NaN therefore counts as no
            // change and skips the server call, and 0.0 versus -0.0 is also treated as equal.
            if (_fieldOffsetX.Equals(value))
                return;
    
            // Each change runs in its own TransactionScope, which is committed after the lock is
            // released and the loop has exited normally.
            using (var transactionScope = new ProxyObjects.TransactionScope(base.SessionInstance))
            {
    
                int retryCount = 0;
                lock (LockObject)
                {
                    // The retry loop matches the constructors'. A transport failure retries the
                    // whole server call with the same value.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive
                            && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
    
                            // Order matters here: the service is updated first. Only after that
                            // call returns are the old value passed to RollbackManager and the
                            // field changed, so a throwing call leaves both the rollback record
                            // and _fieldOffsetX untouched.
                            GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            // RollbackManager receives the previous value under this property id.
                            // IUndo.Undo switches on the same id to put the value back.
                            RollbackManager.Set(_fieldOffsetX, PropertyId.DIPFPlacementOffset_OffsetX, this);
                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("DIPFPlacementOffset:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        } 
                    }
                }
    
            // If the catch-all rethrows, this commit is skipped and the scope is disposed
            // uncommitted.
            transactionScope.Commit();
            }
        }
        }
        #endregion
    
        #region OffsetY
    
        /// <summary>
        /// Offset in Y direction in [mm]. 
        /// </summary>
        [Model(isEditable: true), Documentation(@"Offset in Y direction in [mm].")]
        [RangeValue(-10000, 10000), PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public double OffsetY
        {
        get
        {
            return _fieldOffsetY;
        }
        set
        {
            // Mirrors the OffsetX setter: the same Equals short-circuit, the same server-first
            // ordering, and a rollback record under the OffsetY property id.
            if (_fieldOffsetY.Equals(value))
                return;
    
            using (var transactionScope = new ProxyObjects.TransactionScope(base.SessionInstance))
            {
    
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive
                            && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
    
                            // The service must accept the value before the old one is recorded and
                            // the local field changes.
                            GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldOffsetY, PropertyId.DIPFPlacementOffset_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("DIPFPlacementOffset:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        } 
                    }
                }
    
            transactionScope.Commit();
            }
        }
        }
        #endregion
    
        #region Events
    
        /// <summary>
        /// Calls AssociationChanged_Int_Long on the server.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Sends the stored association id to the service, cast from AssociationId to int. It
            // uses the standard retry loop without a TransactionScope, and nothing local is
            // changed on success apart from the alive flag.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset.OnUpdatedAssociation()");
    
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive
                        && !SessionInstance.IsInitializing)
                        {
                            ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
    
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (CommunicationException ce)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DIPFPlacementOffset.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    } 
                }
            }
        }
        #endregion
    
        #region IProxy Members
    
        /// <summary>
        /// Retrives the singleton proxy for the Service of this type.
        /// </summary>
        private Services.IDIPFPlacementOffset GetChannel()
        {
            // The channel is looked up on every call from SessionManager, by service interface
            // name and session, rather than cached in a field. Each call therefore uses whatever
            // channel the manager holds for this session at that moment.
            return ProxyObjects.SessionManager.GetChannel<Services.IDIPFPlacementOffset>("IDIPFPlacementOffset", SessionInstance);
        }
        /// <summary>
        /// Retrives the singleton proxy for the Service of this type.
        /// </summary>
        object IProxy.GetProxy()
        {
            // Exposes the same typed channel, boxed as object, to callers that work through
            // IProxy.
            return GetChannel();
        }
        #endregion
    
        #region OnProcessNotifications
    
        /// <summary>
        /// Processes create notifications.
        /// </summary>
        internal override void ProcessCreateNotification(ArchContracts.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int aid = notificationCreate.AID_Int;
    
            OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// Processes delete sub object notifications.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Processes object update notifications.
        /// </summary>
        internal override void ProcessUpdateNotification(ArchContracts.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. Each one carries its own version,
            // which SetVersionAndUpdate receives along with the new value.
            foreach (var update in notificationUpdate.Packets)
            {
                var version = update.Version;

                // Property ids not listed in the cases below go to
                // OnCustomProcessUpdateNotification.
                switch ((PropertyId)update.PropertyId_Int)
                {

                case PropertyId.DIPFPlacementOffset_OffsetX:
                    // NewValue is unboxed with (double), so it must be a boxed double; a boxed int
                    // or float raises InvalidCastException. The field is updated by ref, bypassing
                    // the setter, so no server call and no rollback record result.
                    this.SetVersionAndUpdate(PropertyId.DIPFPlacementOffset_OffsetX, version, ref _fieldOffsetX, (double)update.NewValue);
                    break;

                case PropertyId.DIPFPlacementOffset_OffsetY:
                    this.SetVersionAndUpdate(PropertyId.DIPFPlacementOffset_OffsetY, version, ref _fieldOffsetY, (double)update.NewValue);
                    break;


                default:

                    OnCustomProcessUpdateNotification(update);
                    break;
                }
            }
        }
    
        #endregion OnProcessNotifications
    
        #region Additional Find Methods
    
        /// <summary>
        /// Retrives an object with given OID out of the current object hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Int OIDs are widened to long, so 42 searches for 42L. Each int overload in this
            // class forwards to its long overload this way.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Retrives an object with given OID out of the current object hierarchy.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // foundObject is declared outside the try so the finally block can log the outcome.
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset[{1}]:FindObject({0})", nOid, OID_Long);
    
            try
            {
                // The search itself lives in InternalFindObject; this wrapper only adds logging
                // around it.
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This logging also runs when InternalFindObject throws. foundObject is then still
                // null, so the "did not find" line is written before the exception propagates.
                if (foundObject != null)
                    Logger.DoLog("DIPFPlacementOffset[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("DIPFPlacementOffset[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
    
            return foundObject;
        }
    
        /// <summary>
        /// Retrives an object with given OID out of the current object hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Retrives an object with given OID out of the current object hierarchy.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same wrapper as FindObject, delegating to InternalFindObjectDeep and logging with
            // the same success, miss and exception behaviour.
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset[{1}]:FindObjectDeep({0})", nOid, OID_Long);
    
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("DIPFPlacementOffset[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("DIPFPlacementOffset[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
    
            return foundObject;
        }
    
        /// <summary>
        /// Retrives all server child Objects with given OID out of the current object hierarchy.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits before the try, so the finally block, which reads
            // dictServerObjects.Count, is not reached with a null dictionary.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, including any entries the
                // caller added before this call.
                Logger.DoLog("DIPFPlacementOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
      
        /// <summary>
        /// Retrives all child Objects of the current object and put them
        /// in the given list of IObjects.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected before delegating. Unlike the other public wrappers, this one
            // writes no start or result log.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
      
        /// <summary>
        /// Retrives an child server Object with given OID out of the current object hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Retrives an child server Object with given OID out of the current object hierarchy.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Same structure as FindObject: a null result is logged as a miss, and exceptions are
            // logged and rethrown.
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
    
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("DIPFPlacementOffset[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("DIPFPlacementOffset[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
    
            return foundObject;
        }
      
        /// <summary>
        /// Checks if the current object or any of its sub objects references the object with given OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Checks if the current object or any of its sub objects references the object with given OID.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // The result defaults to false, which is also what the finally block logs if the
            // internal check throws.
            bool isReferencedInHierarchy = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting DIPFPlacementOffset[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
    
            try
            {
                isReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("DIPFPlacementOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, OID_Long);
            }
    
            return isReferencedInHierarchy;
        }
      
        #endregion Additional Find Methods
      
        #region IUndo Members
    
        /// <summary>
        /// Restores a modified value.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Reads the property id and saved value from the first entry of the operation.
            var undoProperty = operation[0];
            var propertyId = undoProperty.Id;
            var origValue = undoProperty.Value;
            switch (propertyId)
            {
    
            case PropertyId.DIPFPlacementOffset_OffsetX:
                // The line is logged under the "Undo" category with both the current and the saved
                // value, before the field is changed.
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + (origValue != null? origValue.ToString(): null) +  "].", "Undo");
                  object objOffsetX = _fieldOffsetX;
                  // The saved value is unboxed straight into the field, with no server call and no
                  // new rollback record. It must be a boxed double, and a null value throws
                  // NullReferenceException on unboxing.
                  _fieldOffsetX = (double)origValue;
                  origValue = objOffsetX;
                  break;

            case PropertyId.DIPFPlacementOffset_OffsetY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + (origValue != null? origValue.ToString(): null) +  "].", "Undo");
                  object objOffsetY = _fieldOffsetY;
                  // Same direct restore for OffsetY, with the same boxed-double requirement.
                  _fieldOffsetY = (double)origValue;
                  origValue = objOffsetY;
                  break;


            default:
                // Property ids not handled here go to OnCustomUndo along with the saved value.
                origValue = OnCustomUndo(propertyId, origValue);
                break;
            }
        }
        #endregion
    
        #region Additional Find Methods Non-Public
    
        /// <summary>
        /// Retrives an object with given OID out of the current object hierarchy.
        /// For internal use only, return value may be null; use FindObject instead.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Retrives an object with given OID out of the current object hierarchy.
        /// For internal use only, return value may be null; use FindObject instead.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns the object itself. Otherwise the
                // OnInternalFindObject hook decides, and its result may be null.
                if (OID_Long == nOid)
                    return this;
    
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Retrives an object with given OID out of the current object hierarchy.
        /// For internal use only, return value may be null; use FindObjectDeep instead.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Retrives an object with given OID out of the current object hierarchy.
        /// For internal use only, return value may be null; use FindObjectDeep instead.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // The own-OID check comes first here as well, so a deep search for this object's
                // OID never reaches the hook.
                if (OID_Long == nOid)
                    return this;
    
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    
        /// <summary>
        /// Retrives all server child Objects with given OID out of the current object hierarchy.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is passed by value, so the increment affects only what the hook
                // sees. A call with level 2 passes 3 to OnInternalGetChildServerObjects and leaves
                // the caller's variable at 2.
                nHierarchyLevel++;
    
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
      
        /// <summary>
        /// Retrives all child Objects of the current object and put them
        /// in the given list of IObjects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list comes out parent first.
                // The list holds at least this instance whenever the call gets past this line.
                childObjects.Add(this);
    
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
      
        /// <summary>
        /// Retrives an child server Object with given OID out of the current object hierarchy.
        /// For internal use only, return value may be null.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Retrives an child server Object with given OID out of the current object hierarchy.
        /// For internal use only, return value may be null.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the other lookups, there is no comparison with this object's own id
                // first; matching is left entirely to OnInternalFindServerObject.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
      
        /// <summary>
        /// Checks if the current object or any of its sub objects references the object with given OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Checks if the current object or any of its sub objects references the object with given OID.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An object counts as referenced in its own hierarchy. Calling with its own
                // OID_Long returns true without consulting the hook.
                if (OID_Long == nOid)
                    return true;
    
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Additional Find Methods Non-Public
    }
}
