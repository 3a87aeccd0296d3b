/*
 * Client-side proxy for a rotation-symmetric interpolation point that keeps no local copy of its
 * Length and Radius values, so each read or write is a remote call on a service channel looked up
 * per session. Each remote operation (creation, Reload, property access, association update) runs
 * the same retry loop under LockObject. When the session marks the service dead and is not
 * initializing, the loop probes the service with ForceCheckAlive instead of calling it. Otherwise
 * it makes the call, sets IsServiceAlive and leaves the loop. Communication and socket errors go
 * to HandleCommunicationError; any other exception is logged and rethrown. LoadData binds server
 * data to the proxy, remaps negative OIDs through the session and registers the instance in the
 * session's object cache, while the tree queries test this object first and then defer to On*
 * hooks, with public wrappers adding logging.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;

using CYRETIXProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using CYRETIXCommon = Cyretix.As.Oib.Common;
using CYRETIXUtil = Cyretix.As.Oib.Common.Utilities;
using CYRETIXContract = Cyretix.As.Oib.SiplacePro.Contracts;
using CYRETIXSiplaceProxy = Cyretix.As.Oib.SiplacePro.Proxy;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
#pragma warning disable 612, 618
    public sealed partial class RotationSymetricInterpolationPoint : CYRETIXProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, CYRETIXProxyArch.Interfaces.IProxy, CYRETIXSiplaceProxy.Architecture.Interfaces.IUndo
    {
        #region Serialization
        /// <summary>
        /// Runs after the serializer has restored the fields. The session is bound first, because
        /// both the cache registration and the parent restoration below happen in that session's
        /// context.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is read from Session.InitializingSessionForDeserialization rather than
            // from serialized state, so that value must be in place before deserialization of this
            // object runs.
            SetSessionInstance(CYRETIXSiplaceProxy.Architecture.Objects.Session.
                              InitializingSessionForDeserialization);
            // Only resource objects are added to the static non-server cache, the same rule
            // LoadData applies. A deserialized resource object can therefore be found by OID_Long
            // just like a freshly loaded one.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored only after the session is bound and the cache entry is
            // made.
            SetParentsAfterDeserialization();
        }
        #endregion Serialization

        #region Constructors/finalizers
        /// <summary>
        /// Constructor for the RotationSymetricInterpolationPoint class based on the default session. 
        /// This constructor only works when connecting to one SPI adapter. Please use the overloaded method to specify the session.
        /// </summary> 
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RotationSymetricInterpolationPoint(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public RotationSymetricInterpolationPoint()
        {
            // Names the logging context for the duration of construction. The scope is disposed on
            // every exit from the using block, including the early return inside the retry loop
            // and a rethrown exception.
            using (new CYRETIXUtil.Log4NetRuntimeContextScope("RotationSymetricInterpolationPoint()"))         
            { 

                // Only the start message is gated on debug level; error logging below is
                // unconditional.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricInterpolationPoint()");
                }

                // nAttempts is passed by ref to ForceCheckAlive and HandleCommunicationError,
                // which lets those helpers advance it. The loop runs only while it is below
                // SessionInstance.MaxNumberOfRetryAttempts.
                int nAttempts = 0;
                // LockObject is held across the whole retry loop, network calls included. Any
                // other locked operation on this instance, such as Reload or a property access,
                // waits until creation has finished.
                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A service flagged as dead is not called; it is probed instead and
                            // the loop comes round again. While the session is initializing, the
                            // call is attempted even if IsServiceAlive is false.
                            if (SessionInstance.IsServiceAlive == false &&
                                SessionInstance.IsInitializing == false)
                            {
                                CYRETIXProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // Create asks the server for a new object, and LoadData binds the
                                // returned contract data, setting the OID and caching this
                                // instance. The alive flag is set only after both steps succeed.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            // Transport faults count as retry attempts instead of ending
                            // construction at once. The handler receives the exception and the
                            // session together with the counter.
                            CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nAttempts, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nAttempts, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Every other exception is not retried. It is logged and rethrown, so
                            // the constructor fails and no instance reaches the caller.
                            Logger.DoLog("RotationSymetricInterpolationPoint(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor for the RotationSymetricInterpolationPoint class, that takes a session as parameter.
        /// </summary>
        /// <param name="session">Session that object belongs to.</param>
        public RotationSymetricInterpolationPoint(
            CYRETIXProxyArch.Objects.Session session) : base(session)
        {
            using (new CYRETIXUtil.Log4NetRuntimeContextScope("RotationSymetricInterpolationPoint(ProxyArch.Session session)"))
            {

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricInterpolationPoint(ProxyArch.Session session)");
                }

                // Same create-and-load retry sequence as the parameterless constructor. Here
                // SessionInstance is the session handed to base(session), so the channel, the OID
                // map and the caches used all belong to that session.
                int nAttempts = 0;
                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false &&
                                SessionInstance.IsInitializing == false)
                            {
                                CYRETIXProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nAttempts, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nAttempts, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("RotationSymetricInterpolationPoint(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps contract data already fetched from the server, without a remote call. The parent
        /// is set before LoadData, and AddToServerObjectSubObjectCache runs last, after LoadData
        /// has set the OID.
        /// </summary>
        internal RotationSymetricInterpolationPoint(CYRETIXContract.Data.Business.Objects.RotationSymetricInterpolationPoint data, CYRETIXProxyArch.Interfaces.IObject parent, CYRETIXSiplaceProxy.Architecture.Objects.Session session)
            :
            base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but also stores the association id in _aid, which
        /// OnUpdatedAssociation later sends to the server as an int.
        /// </summary>
        internal RotationSymetricInterpolationPoint(CYRETIXContract.Data.Business.Objects.RotationSymetricInterpolationPoint data, CYRETIXProxyArch.Interfaces.IObject parent, CYRETIXSiplaceProxy.Types.AssociationId aid, CYRETIXSiplaceProxy.Architecture.Objects.Session session)
            :
            base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Builds the proxy from a create notification instead of a contract data object; the base
        /// constructor receives the notification itself.
        /// </summary>
        internal RotationSymetricInterpolationPoint(CYRETIXProxyArch.Interfaces.IObject parent, CYRETIXContract.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, CYRETIXSiplaceProxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // No contract data is loaded on this path, so the object type is set explicitly here
            // rather than by LoadData.
            UpdateObjectType(CYRETIXSiplaceProxy.Types.ObjectType.RotationSymetricInterpolationPoint);
            // Update packets carried inside the create notification are applied at once through
            // the same per-packet path that later update notifications use.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded without LoadData having run. A later LoadData on a resource object
            // therefore returns early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy from a parent and an association id only, with no data and no remote
        /// call. It is flagged as loaded straight away, so for a resource object a later LoadData
        /// or Reload leaves it unchanged.
        /// </summary>
        internal RotationSymetricInterpolationPoint(CYRETIXProxyArch.Interfaces.IObject parent, CYRETIXSiplaceProxy.Types.AssociationId aid, CYRETIXSiplaceProxy.Architecture.Objects.Session session)
            :
            base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(CYRETIXSiplaceProxy.Types.ObjectType.RotationSymetricInterpolationPoint);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructors/finalizers

        #region Internal methods
        /// <summary>
        /// Dispatch point used through the base type. Data of another contract type fails the
        /// as-cast and is ignored silently, with no exception and no change to this object.
        /// </summary>
        internal override void LoadDataFromBase(CYRETIXContract.Data.Architecture.BaseClasses.ObjectBase data)
        {
            CYRETIXContract.Data.Business.Objects.RotationSymetricInterpolationPoint derivedData = data as CYRETIXContract.Data.Business.Objects.RotationSymetricInterpolationPoint;
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }
        /// <summary>
        /// Binds server data to this proxy under LockObject. IsLoaded is false for the duration and
        /// set true only at the very end, so an exception part-way through leaves the object marked
        /// unloaded.
        /// </summary>
        internal void LoadData(CYRETIXContract.Data.Business.Objects.RotationSymetricInterpolationPoint data)
        {
            lock (LockObject)
            {
                // Logs on every call, before the early-return check, so repeated loads of resource
                // objects still appear in the log.
                Logger.DoLog("Loading RotationSymetricInterpolationPoint with OID: {0}", data.OID_Long);

                //Return if already loaded
                if ((IsLoaded == true) && (IsResourceObject == true))
                {
                    // Resource objects are loaded once: further calls leave their state untouched.
                    // Other objects are overwritten on every load.
                    return;
                }
                IsLoaded = false;
                //-- Map OID
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache calls below, which key this instance by
                // OID_Long.
                SetOid(data.OID_Long);
                //--- End
                base.LoadData(data);
                //-- Add in proxy cache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Every load registers the instance as newly created. Resource objects are also
                // placed in the static cache, matching what OnDeserialization does.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The type is set before OnLoadDataComplete, so the hook sees the final object
                // type.
                UpdateObjectType(CYRETIXSiplaceProxy.Types.ObjectType.RotationSymetricInterpolationPoint);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches current data for this object's OID, parent id and server object id, and passes
        /// it to LoadData. Because LoadData returns early for a loaded resource object, Reload
        /// leaves such an object's local state unchanged even though the remote call is made.
        /// </summary>
        public override void Reload()
        {
            using (new CYRETIXUtil.Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricInterpolationPoint.Reload()");
                }

                // Same bounded retry loop as the constructors, with the counter reset on each
                // Reload call.
                int nAttempts = 0;
                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false)
                            {
                                CYRETIXProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                CYRETIXContract.Data.Business.Objects.RotationSymetricInterpolationPoint data =
                                    GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("RotationSymetricInterpolationPoint.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion Internal methods   

        #region Public methods and properties
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The length value")]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Double Length
        {
            // Each read is a remote call; nothing is cached locally. The result starts at 0, so
            // with no session the getter returns 0 without contacting the server.
            get
            {
                using(new CYRETIXUtil.Log4NetRuntimeContextScope("get_double Length"))
                { 

                    Double result = (Double)0;
            
                    int nAttempts = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        CYRETIXProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                    }
                                    else
                                    {
                                        // The object is addressed by the triple OID_Long,
                                        // ParentId_Long, ServerObjectId, the same triple Reload
                                        // and every property setter use.
                                        result = GetChannel().get_Length_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // Uses break rather than return, so control leaves the
                                        // loop and the lock before result is returned.
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Non-transport errors end the read at once; the same log text
                                    // is used by the setter, so the log alone does not tell reads
                                    // from writes.
                                    Logger.DoLog("RotationSymetricInterpolationPoint:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            // Writes go straight to the server inside a proxy TransactionScope, without a local
            // value to update.
            set
            {
                using(new CYRETIXUtil.Log4NetRuntimeContextScope("set_double Length"))
                { 

                    // If an exception is rethrown from the loop, the scope is disposed without
                    // Commit.
                    using (CYRETIXProxyArch.Objects.TransactionScope transaction = new CYRETIXProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nAttempts = 0;
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The same alive check as the getter. A probe consumes a pass
                                    // of the loop without sending the value.
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        CYRETIXProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                    }
                                    else
                                    {
                                        GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("RotationSymetricInterpolationPoint:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the lock has been released, once the retry loop has
                        // ended.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The radius value
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The radius value")]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Double Radius
        {
            // Same remote-read pattern as Length, through get_Radius_Long. It returns 0 when there
            // is no session, since result starts at 0.
            get
            {
                using(new CYRETIXUtil.Log4NetRuntimeContextScope("get_double Radius"))
                { 

                    Double result = (Double)0;
            
                    int nAttempts = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        CYRETIXProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                    }
                                    else
                                    {
                                        // The same OID, parent id and server object id triple as
                                        // the Length accessors.
                                        result = GetChannel().get_Radius_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("RotationSymetricInterpolationPoint:double Radius: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            // Same transactional write as the Length setter, through set_Radius_Long. Commit
            // happens outside the lock, and an exception disposes the scope uncommitted.
            set
            {
                using(new CYRETIXUtil.Log4NetRuntimeContextScope("set_double Radius"))
                { 

                    using (CYRETIXProxyArch.Objects.TransactionScope transaction = new CYRETIXProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nAttempts = 0;
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        CYRETIXProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                    }
                                    else
                                    {
                                        // The value is sent as given, with no range check on the
                                        // proxy side.
                                        GetChannel().set_Radius_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("RotationSymetricInterpolationPoint:double Radius: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Sends this object's association id to the server with the same retry loop. _aid is cast
        /// to int for the call and holds whatever an aid-taking constructor stored.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new CYRETIXUtil.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricInterpolationPoint.OnUpdatedAssociation()");
                }

                int nAttempts = 0;
                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false)
                            {
                                CYRETIXProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(
                                    ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                // As in the other remote operations, a successful call also
                                // restores the session's alive flag.
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            CYRETIXProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("RotationSymetricInterpolationPoint.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion Public methods and properties

        #region Proxy specific
        /// <summary>
        /// The channel is looked up on every call, by contract interface name and session, rather
        /// than stored. Each retry pass therefore asks SessionManager again after a probe or an
        /// error has been handled.
        /// </summary>
        private CYRETIXContract.Service.Business.Objects.IRotationSymetricInterpolationPoint GetChannel()
        {
            return CYRETIXProxyArch.Objects.SessionManager.GetChannel<CYRETIXContract.Service.Business.Objects.IRotationSymetricInterpolationPoint>
                ("IRotationSymetricInterpolationPoint", SessionInstance);
        }

        /// <summary>
        /// Hands out the same per-session service channel to code that works with objects through
        /// IProxy.
        /// </summary>
        Object CYRETIXProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// The create notification is passed on unchanged to OnCustomProcessCreateNotification,
        /// which does all the handling for this type.
        /// </summary>
        internal override void ProcessCreateNotification(CYRETIXContract.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            CYRETIXSiplaceProxy.Types.AssociationId aid = (CYRETIXSiplaceProxy.Types.AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns the custom hook's result unchanged, so handling of sub-object deletions rests
        /// entirely with that hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet is handed in order to OnCustomProcessUpdateNotification, one call per
        /// packet; an empty Packets collection changes nothing. The create-notification constructor
        /// routes its embedded update through here too.
        /// </summary>
        internal override void ProcessUpdateNotification(CYRETIXContract.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (CYRETIXContract.Data.Architecture.Notifications.NotificationUpdatePacket nup in notificationUpdate.Packets)
            {
                long version = nup.Version;
                CYRETIXSiplaceProxy.Types.PropertyId pid = (CYRETIXSiplaceProxy.Types.PropertyId)nup.PropertyId_Int;

                OnCustomProcessUpdateNotification(nup);
            }
        }

        /// <summary>
        /// Recursive find in this object and all child objects for an Object with the specified Oid.
        /// Returns null if not found.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int OID is widened to long, and every int value converts exactly.
            return (FindObject((long)nOid));
        }

        /// <summary>
        /// Recursive find in this object and all child objects for an Object with the specified Oid.
        /// Returns null if not found.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // Declared outside the try block so that the finally block can log whether anything
            // was found.
            CYRETIXProxyArch.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricInterpolationPoint[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The actual search, comparing this object first, is in InternalFindObject; this
                // wrapper only adds logging.
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricInterpolationPoint.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs on both paths. After a normal return it logs the found type or a miss, and
                // when an exception is rethrown result is still null, so a not-found entry is
                // logged as well.
                if (result != null)
                {
                    Logger.DoLog("RotationSymetricInterpolationPoint[{2}].FindObject({0}) found object type: {1}",
                        nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("RotationSymetricInterpolationPoint[{1}].FindObject({0}) did not find Object",
                        nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Recursive find in this object and all child objects for an Object with the specified Oid.
        /// Returns null if not found.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widened to long exactly like FindObject(int).
            return (FindObjectDeep((long)nOid));
        }

        /// <summary>
        /// Recursive find in this object and all child objects for an Object with the specified Oid.
        /// Returns null if not found.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Same logging wrapper as FindObject, but inside a named log context and delegating to
            // the deep variant.
            using (new CYRETIXUtil.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                CYRETIXProxyArch.Interfaces.IObject result = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricInterpolationPoint[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    result = InternalFindObjectDeep(nOid);
                    return result;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("RotationSymetricInterpolationPoint.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // As in FindObject, an exception path also logs a not-found entry, because
                    // result is still null there.
                    if (result != null)
                    {
                        Logger.DoLog("RotationSymetricInterpolationPoint[{2}].FindObjectDeep({0}) found object type: {1}",
                            nOid, result.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("RotationSymetricInterpolationPoint[{1}].FindObjectDeep({0}) did not find Object",
                            nOid, OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves a list of  direct, loaded child ServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True to only return loaded Objects</param>
        /// <param name="nHierarchyLevel">Zero based hierarchy level</param>
        /// <param name="dictServerObjects">The Dictionary of ServerObjects</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<CYRETIXSiplaceProxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new CYRETIXUtil.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Rejected before logging and the try block, because the finally block reads
                // dictServerObjects.Count and would fail on null.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricInterpolationPoint[{2}]:GetChildServerObjects({0},{1})",
                        bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // The level given here is raised by one inside InternalGetChildServerObjects
                    // before the hook sees it.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("RotationSymetricInterpolationPoint.GetChildServerObjects(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    throw;
                }
                finally //Do this before the return
                {
                    // Count is the dictionary's total size, including any entries the caller added
                    // before this call, not only those added here.
                    Logger.DoLog("RotationSymetricInterpolationPoint[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                        bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

       
        /// <summary>
        /// Adds this object and its child sub objects to the given list.
        /// </summary>
        public override void GetChildSubObjects(List<CYRETIXProxyArch.Interfaces.IObject> childObjects)
        {
            // Checked up front because InternalGetChildSubObjects adds to the list without a null
            // test.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // Unlike the other wrappers, this one logs only on failure and sets no log
                // context.
                InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricInterpolationPoint.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find an Object that exists in ServerObjects representing this Object or one of its Child Objects.
        /// Returns null if not found.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widened to long exactly like the other int overloads.
            return (FindServerObject((long)nServerObjectId));
        }
        /// <summary>
        /// Find an Object that exists in ServerObjects representing this Object or one of its Child Objects.
        /// Returns null if not found.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            CYRETIXProxyArch.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricInterpolationPoint[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Unlike FindObject, no check of this object's own id happens here;
                // InternalFindServerObject passes the whole search to its hook.
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricInterpolationPoint.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("RotationSymetricInterpolationPoint[{2}].FindServerObject({0}) found object type: {1}",
                        nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("RotationSymetricInterpolationPoint[{1}].FindServerObject({0}) did not find Object",
                        nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Check whether the object is referenced by its own hierarchy or by any of the child objects.
        /// </summary>
        /// <param name="nOid">OID of the object.</param> 
        /// <returns>True if it is referenced, false if not found or not referenced.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            // Widened to long exactly like the other int overloads.
            return (IsReferencedInHierarchy((long)nOid));
        }
        /// <summary>
        /// Check whether the object is referenced by its own hierarchy or by any of the child objects.
        /// </summary>
        /// <param name="nOid">OID of the object.</param> 
        /// <returns>True if it is referenced, false if not found or not referenced.</returns>
        public override Boolean IsReferencedInHierarchy(long nOid)
        {
            using (new CYRETIXUtil.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Starts as false, so when an exception is rethrown the finally block logs false
                // as the returned value.
                Boolean result = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricInterpolationPoint[{1}]:IsReferencedInHierarchy({0})", 
                        nOid, OID_Long);
                }

                try
                {
                    // InternalIsReferencedInHierarchy answers true at once when nOid is this
                    // object's own OID.
                    result = InternalIsReferencedInHierarchy(nOid);
                    return result;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("RotationSymetricInterpolationPoint.IsReferencedInHierarchy(): Got exception!", 
                        Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("RotationSymetricInterpolationPoint[{2}].IsReferencedInHierarchy({0}) returning: {1}", 
                        nOid, result, OID_Long);
                }
            }
        }
        /// <summary>
        /// Undo property changes.
        /// </summary>
        /// <param name="operation">Contains the operation.</param>
        void CYRETIXProxyArch.Interfaces.IUndo.Undo(CYRETIXProxyArch.Rollback.UndoOperation operation)
        {
            // Reads only the first property of the operation; any further entries are not looked
            // at here.
            CYRETIXProxyArch.Rollback.UndoProperty prop = operation[0];

            CYRETIXSiplaceProxy.Types.PropertyId id = prop.Id;
            Object value = prop.Value;

            // OnCustomUndo may turn the stored value into another one for this property id.
            value = OnCustomUndo(id, value);

            // The hook's result is written back into the UndoProperty, so the operation carries
            // the adjusted value after this call.
            prop.Value = value;
        }

        /// <summary>
        /// Recursive find in this object and all child objects for an Object with the specified Oid.
        /// Returns null if not found.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widened to long exactly like the public overloads.
            return (InternalFindObject((long)nOid));
        }

        /// <summary>
        /// Recursive find in this object and all child objects for an Object with the specified Oid.
        /// Returns null if not found.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID ends the search before the hook is consulted.
                // Otherwise the result is whatever OnInternalFindObject returns, null included.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricInterpolationPoint.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursive find in this object and all child objects for an Object with the specified Oid.
        /// Returns null if not found.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widened to long exactly like the public overloads.
            return (InternalFindObjectDeep((long)nOid));
        }

        /// <summary>
        /// Recursive find in this object and all child objects for an Object with the specified Oid.
        /// Returns null if not found.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Same self-check as InternalFindObject, with the rest of the search passed to the
                // deep hook.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricInterpolationPoint.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find an Object that exists in ServerObjects representing this Object or one of its child Objects.
        /// Returns null if not found.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CYRETIXProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widened to long exactly like the public overloads.
            return (InternalFindServerObject((long)nServerObjectId));
        }

        /// <summary>
        /// Find an Object that exists in ServerObjects representing this Object or one of its child Objects.
        /// Returns null if not found.
        /// </summary>
        public override CYRETIXProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // No self-comparison: the server-object search is decided entirely by
                // OnInternalFindServerObject.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricInterpolationPoint.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Retrieves a list of  direct, loaded child ServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True to only return loaded Objects</param>
        /// <param name="nHierarchyLevel">Zero based hierarchy level</param>
        /// <param name="dictServerObjects">The Dictionary of ServerObjects</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<CYRETIXSiplaceProxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before the hook, so a call made with level 0 passes 1
                // to the hook for the children. The caller's own variable is unaffected, since the
                // int is passed by value.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricInterpolationPoint.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object and its child sub objects to the given list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<CYRETIXProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its sub objects, which gives a parent-first order.
                // Items already in the list stay in place and the list only grows.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricInterpolationPoint.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Check whether the object is referenced by its own hierarchy or by any of the child objects.
        /// </summary>
        /// <param name="nOid">OID of the object.</param> 
        /// <returns>True if it is referenced, false if not found or not referenced.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            // Widened to long exactly like the public overloads.
            return (InternalIsReferencedInHierarchy((long)nOid));
        }

        /// <summary>
        /// Check whether the object is referenced by its own hierarchy or by any of the child objects.
        /// </summary>
        /// <param name="nOid">OID of the object.</param> 
        /// <returns>True if it is referenced, false if not found or not referenced.</returns>
        public override Boolean InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object's own counts as referenced without asking the hook;
                // any other OID is answered by OnInternalIsReferencedInHierarchy.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricInterpolationPoint.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Proxy specific
    }
#pragma warning restore 612, 618
}
