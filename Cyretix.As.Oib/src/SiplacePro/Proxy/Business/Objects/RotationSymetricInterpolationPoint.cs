/*
 * Mirrors a remote rotation-symmetric interpolation point: Length and Radius are never cached here
 * but read and written through a service channel on every access. Each remote call runs under
 * LockObject inside a retry loop that probes the session's liveness first and passes communication
 * and socket failures, with a by-ref attempt counter, to ReliableChannelHelper; any other
 * exception is logged and rethrown. Objects enter either through a public constructor that asks
 * the service to create one, or through internal constructors fed by server data or create
 * notifications, which attach the parent and register in the session's object cache. Lookups,
 * child enumeration and notification handling test this object's own OID first and then defer to
 * the base-class On… hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using GD = Cyretix.As.Oib.Common.Proxy.Logging;
using OA = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using TY = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed non-server object bound to one Session. It is serializable and re-registers itself
    /// after deserialization, exposes its service channel through IProxy, and reverts property
    /// changes through IUndo.
    /// </summary>
    [Serializable]
    public sealed class RotationSymetricInterpolationPoint : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        #region serialization

        /// <summary>
        /// Called once the whole object graph has been deserialized, so the session and the parents
        /// can be restored before anything uses them.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized instance has no session of its own, so it takes the session that is
            // currently initializing deserialization; every later call depends on SessionInstance
            // being set here.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static non-server cache, keyed by OID_Long; if no
            // initializing session exists, registration is skipped.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }

        #endregion serialization

        #region construction
        /// <summary>
        /// Asks the service to create a new point and loads the returned data, using the session
        /// the base class supplies by default. The loop exits by return on success, by rethrow on
        /// an unexpected error, or when the attempt counter reaches MaxNumberOfRetryAttempts; in
        /// that last case the constructor finishes without loaded data.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RotationSymetricInterpolationPoint(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public RotationSymetricInterpolationPoint()
        {
            if (GD.Logger.IsDebugEnabled)
            {
                GD.Logger.DoLog("Starting RotationSymetricInterpolationPoint()");
            }

            // Attempt counter shared by reference with ReliableChannelHelper; the loop condition
            // only ends the loop once the helper has raised it to the session's maximum.
            var nFailedAtempts = 0;
            // The lock keeps the liveness check, the remote call and the cache updates in LoadData
            // from interleaving with other calls on this object.
            lock (LockObject)
            {
                while (nFailedAtempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing, no
                        // remote call is tried; the helper re-checks liveness and the loop starts
                        // over with the updated counter.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            OA.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailedAtempts);
                            continue;
                        }

                        // Create returns the contract data of the new server-side point; LoadData
                        // assigns its OID and caches this proxy.
                        LoadData(GetChannel().Create());
                        // A successful round trip marks the service alive again for every object
                        // that shares this session.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket failures count as retryable; the helper updates
                        // the counter, so another pass follows only while attempts remain.
                        OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is not retried: it is logged at error level and
                        // rethrown unchanged.
                        GD.Logger.DoLog("RotationSymetricInterpolationPoint(): Got exception!", GD.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same create-and-load retry loop as the parameterless constructor, but bound to the given
        /// session, so several sessions can coexist.
        /// </summary>
        public RotationSymetricInterpolationPoint(OA.Session session)
            : base(session)
        {
            if (GD.Logger.IsDebugEnabled)
            {
                GD.Logger.DoLog("Starting RotationSymetricInterpolationPoint(ProxyArch.Session session)");
            }

            var nFailedAtempts = 0;
            lock (LockObject)
            {
                while (nFailedAtempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            OA.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailedAtempts);
                            continue;
                        }

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ex)
                    {
                        OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        GD.Logger.DoLog("RotationSymetricInterpolationPoint(ProxyArch.Session session): Got exception!", GD.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data already received from the server. The parent is set before LoadData so that
        /// the object is attached when it registers in the cache, and it is added to the parent's
        /// sub-object cache last.
        /// </summary>
        internal RotationSymetricInterpolationPoint(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The two flags are passed unchanged for every internal constructor in this class.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but also records the association id that
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal RotationSymetricInterpolationPoint(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, TY.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so a value set during loading would be overwritten
            // by the given aid.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of from full data; the base
        /// constructor receives the notification and this constructor applies any nested update.
        /// </summary>
        internal RotationSymetricInterpolationPoint(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // No contract data is loaded on this path, so the object type must be set explicitly.
            UpdateObjectType(TY.ObjectType.RotationSymetricInterpolationPoint);
            // A create notification may carry no update; then no packets are processed and the
            // object relies only on what the base constructor took from the notification.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded without a LoadData call, so a later LoadData on a resource object
            // returns early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, already loaded proxy known only by parent and association id; no
        /// server data or notification is applied.
        /// </summary>
        internal RotationSymetricInterpolationPoint(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, TY.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(TY.ObjectType.RotationSymetricInterpolationPoint);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion construction

        #region perform

        /// <summary>
        /// Entry point used with base-typed data; data of any other contract type, or null, is
        /// ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var childData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint;
            if (childData != null)
            {
                LoadData(childData);
            }
        }

        /// <summary>
        /// Copies server data into this proxy and registers it. Resource objects that are already
        /// loaded are left untouched, so repeated loads of shared resources have no effect.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint data)
        {
            lock (LockObject)
            {
                GD.Logger.DoLog("Loading RotationSymetricInterpolationPoint with OID: {0}", data.OID_Long);

                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false for the duration of the load and becomes true only at the
                // end, so a failure part way through leaves the object unloaded.
                IsLoaded = false;

                // Negative OIDs come from objects that are not yet persisted; if the session has a
                // mapping, the server id replaces it. Example: data.OID_Long = -5 and MapOids[-5]
                // = 1200, so the data and this proxy both get OID 1200; -5 without a mapping is
                // kept.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);

                // The base class loads the shared fields only after the final OID is set on both
                // data and proxy.
                base.LoadData(data);

                // Every loaded object is recorded as newly created under its final OID; resource
                // objects are also added to the static cache, matching what OnDeserialization
                // does.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Type and completion hook are applied after caching, before the object is marked
                // loaded.
                UpdateObjectType(TY.ObjectType.RotationSymetricInterpolationPoint);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches fresh data for this OID, parent and server object from the service and feeds it
        /// through LoadData using the same retry loop as the constructors.
        /// </summary>
        public override void Reload()
        {
            if (GD.Logger.IsDebugEnabled)
            {
                GD.Logger.DoLog("Starting RotationSymetricInterpolationPoint.Reload()");
            }

            var nFailedAtempts = 0;
            lock (LockObject)
            {
                while (nFailedAtempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            OA.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailedAtempts);
                            continue;
                        }

                        // For a resource object that is already loaded, LoadData returns early, so
                        // the reloaded data is not applied to it.
                        var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ex)
                    {
                        OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        GD.Logger.DoLog("RotationSymetricInterpolationPoint.Reload(): Got exception!", GD.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }


        #endregion perform

        #region properties
        /// <summary>
        /// The length value
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The length value")]
        [Model(false)]
        public double Length
        {
            // Reads the value from the service on every call; nothing is cached locally.
            get
            {
                // Stays 0.0 when there is no session or when attempts run out without success;
                // callers cannot tell those cases from a real zero.
                var value = 0.0d;

                var nFailedAtempts = 0;
                // With no session no remote call is made and 0.0 is returned.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nFailedAtempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    OA.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailedAtempts);
                                    continue;
                                }

                                // The point is addressed by its own OID, its parent's OID and the
                                // owning server object id.
                                value = GetChannel().get_Length_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                return value;
                            }
                            catch (CommunicationException ex)
                            {
                                OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                GD.Logger.DoLog("RotationSymetricInterpolationPoint:double Length: Got exception!", GD.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }

                return value;
            }
            // Sends the new value to the service inside a session transaction scope that is
            // committed once the retry loop has ended.
            set
            {
                // The scope is disposed when the using block exits; an exception from the loop
                // leaves it before Commit runs.
                using (var ts = new OA.TransactionScope(SessionInstance))
                {
                    var nFailedAtempts = 0;
                    lock (LockObject)
                    {
                        while (nFailedAtempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    OA.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailedAtempts);
                                    continue;
                                }

                                GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                // break instead of return, so control falls through to the commit
                                // below the lock.
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                GD.Logger.DoLog("RotationSymetricInterpolationPoint:double Length: Got exception!", GD.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Also reached when the loop stops because attempts ran out, since only
                    // exceptions leave the using block early.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// The radius value
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The radius value")]
        [Model(false)]
        public double Radius
        {
            // Same uncached remote read as Length, using the radius channel call.
            get
            {
                var value = 0.0d;

                var nFailedAtempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nFailedAtempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    OA.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailedAtempts);
                                    continue;
                                }

                                value = GetChannel().get_Radius_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                return value;
                            }
                            catch (CommunicationException ex)
                            {
                                OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                GD.Logger.DoLog("RotationSymetricInterpolationPoint:double Radius: Got exception!", GD.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }

                // 0.0 when there is no session or when no attempt succeeded.
                return value;
            }
            // Same transactional write with retries as the Length setter, using the radius channel
            // call.
            set
            {
                using (var ts = new OA.TransactionScope(SessionInstance))
                {
                    var nFailedAtempts = 0;
                    lock (LockObject)
                    {
                        while (nFailedAtempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    OA.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailedAtempts);
                                    continue;
                                }

                                GetChannel().set_Radius_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                GD.Logger.DoLog("RotationSymetricInterpolationPoint:double Radius: Got exception!", GD.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        #endregion properties

        #region Abstract Methods

        /// <summary>
        /// Reports a change of this object's association id to the service, with the same retry
        /// loop as the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (GD.Logger.IsDebugEnabled)
            {
                GD.Logger.DoLog("Starting RotationSymetricInterpolationPoint.OnUpdatedAssociation()");
            }

            var nFailedAtempts = 0;
            lock (LockObject)
            {
                while (nFailedAtempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            OA.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailedAtempts);
                            continue;
                        }

                        // The association id is sent as its integer value; _aid is the field set
                        // by the constructors that take an AssociationId.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ex)
                    {
                        OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        OA.ReliableChannelHelper.HandleCommunicationError(ref nFailedAtempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        GD.Logger.DoLog("RotationSymetricInterpolationPoint.OnUpdatedAssociation(): Got exception!", GD.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the typed service channel for this object kind from the session manager, keyed
        /// by the contract name and this object's session; every remote call in this class goes
        /// through it.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRotationSymetricInterpolationPoint GetChannel()
        {
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRotationSymetricInterpolationPoint)OA.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRotationSymetricInterpolationPoint>("IRotationSymetricInterpolationPoint", SessionInstance);
        }

        #endregion // Abstract Methods

        #region Process Notifications

        /// <summary>
        /// Gives IProxy callers the raw service channel rather than this wrapper.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create and delete notifications are handled entirely by the base-class hooks.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Update packets are applied one at a time in the order the notification lists them.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                OnCustomProcessUpdateNotification(packet);
            }
        }

        #endregion

        #region Find Object Methods

        /// <summary>
        /// The int overload widens to long without loss and uses the long version; the same holds
        /// for every obsolete int overload below.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging: a debug line on entry, and
        /// an error line plus rethrow on failure.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Architecture.Interfaces.IObject foundObject = null;
            if (GD.Logger.IsDebugEnabled)
            {
                GD.Logger.DoLog("Starting RotationSymetricInterpolationPoint[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.FindObject(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs on success and on exception; after an exception foundObject is still null,
                // so the log reports "did not find".
                if (foundObject != null)
                {
                    GD.Logger.DoLog("RotationSymetricInterpolationPoint[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    GD.Logger.DoLog("RotationSymetricInterpolationPoint[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObjectDeep with the same entry, error and outcome
        /// logging as FindObject.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Architecture.Interfaces.IObject foundObject = null;
            if (GD.Logger.IsDebugEnabled)
            {
                GD.Logger.DoLog("Starting RotationSymetricInterpolationPoint[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.FindObjectDeep(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    GD.Logger.DoLog("RotationSymetricInterpolationPoint[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    GD.Logger.DoLog("RotationSymetricInterpolationPoint[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        #endregion

        /// <summary>
        /// Collects server objects below this one into the caller's dictionary, mapping each to its
        /// hierarchy level, and logs how many entries the dictionary holds afterwards.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before anything else, because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }

            if (GD.Logger.IsDebugEnabled)
            {
                GD.Logger.DoLog("Starting RotationSymetricInterpolationPoint[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.GetChildServerObjects(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count logged is the size of the whole dictionary, including entries the
                // caller had already added, and it is logged even when collection failed.
                GD.Logger.DoLog("RotationSymetricInterpolationPoint[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long,
                    dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Fills the caller's list with this object and its sub-objects; a null list is rejected
        /// before any work.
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
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.GetChildSubObjects(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #region Find
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Public wrapper around InternalFindServerObject with entry, error and outcome logging.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Architecture.Interfaces.IObject foundObject = null;
            if (GD.Logger.IsDebugEnabled)
            {
                GD.Logger.DoLog("Starting RotationSymetricInterpolationPoint[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.FindServerObject(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    GD.Logger.DoLog("RotationSymetricInterpolationPoint[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    GD.Logger.DoLog("RotationSymetricInterpolationPoint[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Tells whether nOid is this object or occurs in its hierarchy, logging the outcome.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            var bHierarchyContainsObject = false;

            if (GD.Logger.IsDebugEnabled)
            {
                GD.Logger.DoLog("Starting RotationSymetricInterpolationPoint[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                bHierarchyContainsObject = InternalIsReferencedInHierarchy(nOid);

                return bHierarchyContainsObject;
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.IsReferencedInHierarchy(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs false when the check threw, because the variable keeps its initial value.
                GD.Logger.DoLog("RotationSymetricInterpolationPoint[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bHierarchyContainsObject, OID_Long);
            }
        }
        #endregion // Find

        #region Undo

        #region IUndo Members

        /// <summary>
        /// Reverts one property change: only the first entry of the undo operation is read, the
        /// hook returns the value to restore, and that value is written back into the entry.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            var up0 = operation[0];
            TY.PropertyId prop = up0.Id;
            var o1 = up0.Value;
            // OnCustomUndo receives the property id and the stored value and returns the value to
            // keep in the entry.
            o1 = OnCustomUndo(prop, o1);
            up0.Value = o1;
        }

        #endregion // IUndo Members

        #endregion // Undo


        #region Find

        #region FindObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// A match on this object's own OID wins; otherwise the search continues in the base-class
        /// hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return (Architecture.Interfaces.IObject)this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.InternalFindObject(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion // FindObject

        #region FindObjectDeep

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same self-first check as InternalFindObject, then the deep-search hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return (Architecture.Interfaces.IObject)this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.InternalFindObjectDeep(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion // FindObjectDeep

        #region FindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the other searches, this one does not compare its own ids and defers straight to
        /// the hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.InternalFindServerObject(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion // FindServerObject

        #region GetChildServerObjects

        /// <summary>
        /// Collects child server objects one level deeper than the caller.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a by-value int, so the caller's value stays unchanged. Example:
                // called with 2, the hook receives 3.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.InternalGetChildServerObjects(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion // GetChildServerObjects

        #region GetChildSubObjects

        /// <summary>
        /// Adds this object before its children, so parents precede their sub-objects in the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add((Architecture.Interfaces.IObject)this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.InternalGetChildSubObjects(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion // GetChildSubObjects

        #region InternalIsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// true as soon as nOid equals this object's OID; otherwise the answer comes from the
        /// hierarchy hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                GD.Logger.DoLog("RotationSymetricInterpolationPoint.InternalIsReferencedInHierarchy(): Got exception!", GD.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalIsReferencedInHierarchy

        #endregion
    }
}
