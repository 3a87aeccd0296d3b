/*
 * Keeps a client-side proxy for a server Camera object in step with the remote ICamera service,
 * including its single optional link to a StaticCamera. Creation, reload, reading or writing the
 * link and association changes all run through one pattern: check the session is alive, call the
 * service channel, load the returned data, and hand communication failures to
 * ReliableChannelHelper, which receives the attempt counter by reference. LoadData is the common
 * sink for server data: it maps temporary negative OIDs, registers the object in the session's
 * ObjectCache and resets the cached StaticCamera, so the property getter resolves it lazily from
 * the cache or the service. Incoming update notifications, undo operations and the hierarchy
 * searches each handle the StaticCamera link themselves and pass every other case to the OnCustom
 * or OnInternal hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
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
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Proxy for a Camera that has no server object of its own; it holds the StaticCamera link as a
    /// cached object reference plus a Coupler that stores the link's OID, and both must be changed
    /// together to stay consistent.
    /// </summary>
    [Serializable]
    public sealed class Camera : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Cached StaticCamera instance; null means either no link or not yet resolved, and the
        /// getter tells these apart through the Coupler.
        /// </summary>
        private StaticCamera _fieldStaticCamera;
        /// <summary>
        /// Holds the OID of the linked StaticCamera and whether it is loaded or empty; LoadData,
        /// the setter and update notifications write it through SetOID.
        /// </summary>
        private readonly Coupler _fieldStaticCameraId = new Coupler();

        /// <summary>
        /// Asks the service to create a new Camera, optionally pre-linked to objStaticCamera,
        /// inside a transaction that commits once the retry loop ends; this overload binds to the
        /// default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Camera(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Camera(StaticCamera objStaticCamera)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera(objStaticCamera==null?0:objStaticCamera.OID)");
            }
            // The scope wraps the whole retry loop, so a rethrown exception disposes it without
            // reaching Commit.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance))
            {
                // The for statement has no increment; i changes only through the ref arguments of
                // the ReliableChannelHelper calls, so the loop ends on break, on a rethrow, or
                // when those calls push i to MaxNumberOfRetryAttempts.
                for (int i = 0; i < base.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // Service calls are made only while the service is marked alive or the
                        // session is still initializing; otherwise the helper checks liveness and
                        // may advance the counter.
                        if (base.SessionInstance.IsServiceAlive || base.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera();
                            // With a null objStaticCamera the initial data keeps its default
                            // StaticCamera value, so the server creates an unlinked Camera.
                            if (objStaticCamera != null)
                            {
                                initialData.StaticCamera = objStaticCamera.OID;
                            }
                            // The server returns the created object, and LoadData takes its OID,
                            // registers it in the cache and records the StaticCamera OID in the
                            // Coupler.
                            this.LoadData(this.GetChannel().CreateWithInitialData(initialData));
                            // A successful round trip marks the service alive again, so later
                            // calls skip the liveness check.
                            base.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        // Reached only when the service is neither alive nor initializing; nothing
                        // is created on this pass.
                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref i);
                    }
                    catch (CommunicationException e)
                    {
                        // Communication and socket errors are retried; the helper gets the counter
                        // by reference and decides how far it advances.
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketException, base.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Any other exception is logged and rethrown, which leaves the loop and
                        // disposes the scope without committing.
                        Logger.DoLog("Camera(ProxyBiz.StaticCamera objStaticCamera): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                        throw;
                    }
                }
                // If the attempts run out without a break, control still reaches Commit, with no
                // data loaded into this object.
                scope.Commit();
            }
        }

        /// <summary>
        /// Same creation flow as the obsolete overload, but bound to the given session, so every
        /// channel, cache and retry setting comes from that session.
        /// </summary>
        public Camera(StaticCamera objStaticCamera, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera(objStaticCamera==null?0:objStaticCamera.OID)");
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance))
            {
                for (int i = 0; i < base.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (base.SessionInstance.IsServiceAlive || base.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera();
                            if (objStaticCamera != null)
                            {
                                initialData.StaticCamera = objStaticCamera.OID;
                            }
                            this.LoadData(this.GetChannel().CreateWithInitialData(initialData));
                            base.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref i);
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketException, base.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Camera(ProxyBiz.StaticCamera objStaticCamera, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Rebinds a deserialized Camera to a live session before it is used, since the session is
        /// not carried by serialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set to the shared deserialization session first, so the cache
            // registration below has a session to use.
            base.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache; other deserialized
            // Cameras are reached through their parents.
            if ((base._session != null) && base.IsResourceObject)
            {
                base._session.ObjectCache.AddStaticNonServer(base.OID, this);
            }
            // Parent links are restored last, after the session and cache entry exist.
            base.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an empty Camera on the service with no initial data; unlike the StaticCamera
        /// overloads, this one has no transaction scope around the call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Camera(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Camera()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera()");
            }
            for (int i = 0; i < base.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (base.SessionInstance.IsServiceAlive || base.SessionInstance.IsInitializing)
                    {
                        // Create takes no arguments; the returned data, including the new OID,
                        // goes through LoadData.
                        this.LoadData(this.GetChannel().Create());
                        base.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref i);
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, socketException, base.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Camera(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-bound form of the parameterless constructor; it uses the same retry loop without
        /// a transaction scope.
        /// </summary>
        public Camera(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera()");
            }
            for (int i = 0; i < base.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (base.SessionInstance.IsServiceAlive || base.SessionInstance.IsInitializing)
                    {
                        this.LoadData(this.GetChannel().Create());
                        base.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref i);
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, socketException, base.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Camera(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps Camera data already fetched from the server as a child of parent; it passes true
        /// as the first SetParent flag, where the other internal constructors pass false.
        /// </summary>
        internal Camera(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // The parent is set before LoadData, so the load and the cache registration that
            // follows see the parent in place.
            base.SetParent(parent, true, true);
            this.LoadData(data);
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but it also stores an association id, which
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal Camera(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            base.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is set after LoadData, so the load cannot overwrite it.
            base._aid = aid;
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification without calling the service; the base
        /// constructor receives the notification, and any embedded update is applied here.
        /// </summary>
        internal Camera(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            base.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Camera);
            // A create notification may carry an update with initial property values, such as the
            // StaticCamera OID; when absent, the Coupler keeps its initial state.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded by hand, because LoadData is never called on this path.
            base.IsLoaded = true;
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded placeholder that has only a parent, a type and an association
        /// id, with no data and no service call.
        /// </summary>
        internal Camera(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            base.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Camera);
            base._aid = aid;
            base.IsLoaded = true;
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for generic object data; anything that is not Camera data is ignored and
        /// nothing is loaded.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera camera = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera;
            if (camera != null)
            {
                this.LoadData(camera);
            }
        }

        /// <summary>
        /// Copies server data into this proxy under LockObject; a Camera that is a resource object
        /// and already loaded is never reloaded.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera data)
        {
            lock (base.LockObject)
            {
                // Resource objects are loaded only once, so Reload and later LoadData calls leave
                // a loaded resource Camera unchanged.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading Camera with OID: {0}", new object[] { data.OID });
                // IsLoaded stays false while loading, so an exception midway leaves the object
                // marked as not loaded.
                this.IsLoaded = false;
                // Negative OIDs are temporary ids; when the session has a mapping, the permanent
                // id replaces it in the data itself, for example -5 becomes 1203 if MapOids[-5] is
                // 1203, and unmapped negative OIDs are kept as they are.
                if (data.OID < 0)
                {
                    if (base.SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = base.SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before base.LoadData and the cache calls, which all key on
                // base.OID.
                this.SetOid(data.OID);
                base.LoadData(data);
                // Every load registers the object as newly created under its current OID.
                base.SessionInstance.ObjectCache.AddNonServerNewlyCreated(base.OID, this);
                // Only the OID of the StaticCamera is stored; the object itself is not fetched
                // here.
                this._fieldStaticCameraId.SetOID(data.StaticCamera, base.SessionInstance);
                // Clearing the cached instance forces the getter to resolve the link again from
                // the new OID.
                this._fieldStaticCamera = null;
                // Resource objects are also entered in the static non-server cache, which
                // OnDeserialization uses as well.
                if (this.IsResourceObject)
                {
                    base.SessionInstance.ObjectCache.AddStaticNonServer(base.OID, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Camera);
                this.OnLoadDataComplete(data);
                // Set last, after OnLoadDataComplete, so the object is marked loaded only once
                // every step has finished.
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches fresh data by OID, ParentId and ServerObjectId and runs it through LoadData;
        /// because of the early return there, this has no effect on a loaded resource object.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera.Reload()");
            }
            for (int i = 0; i < base.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (base.SessionInstance.IsServiceAlive || base.SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera data = this.GetChannel().Reload(base.OID, base.ParentId, base.ServerObjectId);
                        this.LoadData(data);
                        base.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref i);
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, socketException, base.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Camera.Reload(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Lazily resolved link to the StaticCamera; reading may call the service, and writing
        /// updates the server, the Coupler and the rollback log inside one transaction.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Documentation("A link to read-only information about the position of a camera."), PropertyStereoType(PropertyType.Reference), Model(true)]
        public StaticCamera StaticCamera
        {
            get
            {
                for (int i = 0; i < base.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (base.SessionInstance.IsServiceAlive || base.SessionInstance.IsInitializing)
                        {
                            // A cached instance is returned at once, with no cache lookup or
                            // service call.
                            if (this._fieldStaticCamera != null)
                            {
                                return this._fieldStaticCamera;
                            }
                            // If an OID is known, the session cache is tried first; a miss leaves
                            // the field null and falls through to the service.
                            if (this._fieldStaticCameraId.IsLoaded)
                            {
                                this._fieldStaticCamera = base.SessionInstance.ObjectCache.GetSubObject<StaticCamera>(this._fieldStaticCameraId.OID, false);
                            }
                            // The service is asked when no OID is stored or the cache had no
                            // instance; a null result leaves the link null and the Coupler
                            // unchanged.
                            if (this._fieldStaticCameraId.IsEmpty || (this._fieldStaticCamera == null))
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera result = this.GetChannel().get_StaticCameraNi(base.OID, base.ParentId, base.ServerObjectId);
                                base.SessionInstance.IsServiceAlive = true;
                                // The returned data's OID is recorded, and the helper returns an
                                // existing proxy or creates one, with this Camera as the owner.
                                if (result != null)
                                {
                                    this._fieldStaticCameraId.SetOID(result.OID, base.SessionInstance);
                                    this._fieldStaticCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera, StaticCamera>(base.SessionInstance, result, this, base.ServerParentNamed);
                                }
                            }
                            // Breaks after a service round trip or a cache hit, including when the
                            // link is still null.
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref i);
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketException, base.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Camera:ProxyBiz.StaticCamera StaticCamera: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                        throw;
                    }
                }
                // Reached after the loop, including when the attempts run out, in which case the
                // cached field, possibly null, is returned.
                return this._fieldStaticCamera;
            }
            set
            {
                // Writes only when value differs from the cached instance and either an OID is
                // loaded or value is non-null; for example, setting null while the link is
                // unresolved and unloaded does nothing, and any value is written whenever the
                // cache is null.
                if (((this._fieldStaticCamera == null) || !this._fieldStaticCamera.Equals(value)) && (this._fieldStaticCameraId.IsLoaded || (value != null)))
                {
                    // Checks value's session against this object's before any service call; value
                    // may be null here.
                    this.ValidateObjectSessionInstances(value);
                    // The server call, the Coupler update and the rollback entry commit together
                    // when the loop ends.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance))
                    {
                        for (int i = 0; i < base.SessionInstance.MaxNumberOfRetryAttempts; )
                        {
                            try
                            {
                                if (base.SessionInstance.IsServiceAlive || base.SessionInstance.IsInitializing)
                                {
                                    if (value != null)
                                    {
                                        // A non-null value is sent by OID only; the server
                                        // receives a reference, not the object's data.
                                        this.GetChannel().set_StaticCameraRef(base.OID, base.ParentId, base.ServerObjectId, new int?(value.OID));
                                        this._fieldStaticCameraId.SetOID(value.OID, base.SessionInstance);
                                        // The old instance is handed to the rollback manager
                                        // before the field changes, so Undo can restore it.
                                        base.RollbackManager.Set(this._fieldStaticCamera, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Camera_StaticCamera, this);
                                        this._fieldStaticCamera = value;
                                    }
                                    else
                                    {
                                        // Clearing uses set_StaticCamera with null rather than the
                                        // reference call used for a non-null value.
                                        this.GetChannel().set_StaticCamera(base.OID, base.ParentId, base.ServerObjectId, null);
                                        // An OID of 0 is stored when the link is cleared.
                                        this._fieldStaticCameraId.SetOID(0, base.SessionInstance);
                                        base.RollbackManager.Set(this._fieldStaticCamera, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Camera_StaticCamera, this);
                                        // The old StaticCamera is also detached from the named
                                        // server parent; the field is set to null only after this,
                                        // since RemoveSubObject receives the old instance.
                                        if (base.ServerParentNamed != null)
                                        {
                                            base.ServerParentNamed.RemoveSubObject(this._fieldStaticCamera);
                                        }
                                        this._fieldStaticCamera = null;
                                    }
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref i);
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, base.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, socketException, base.SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Camera:ProxyBiz.StaticCamera StaticCamera: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Tells the service that the association id changed; the id is passed as an int, and
        /// ServerObjectId is passed both as the first argument and in the third position.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera.OnUpdatedAssociation()");
            }
            for (int i = 0; i < base.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (base.SessionInstance.IsServiceAlive || base.SessionInstance.IsInitializing)
                    {
                        this.GetChannel().AssociationChanged_Int(base.ServerObjectId, base.ParentId, base.ServerObjectId, (int) base._aid);
                        base.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref i);
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, socketException, base.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Camera.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up the ICamera channel from the session manager on every call, so each operation
        /// uses the session's current channel.
        /// </summary>
        private ICamera GetChannel()
        {
            return SessionManager.GetChannel<ICamera>("ICamera", base.SessionInstance);
        }

        /// <summary>
        /// Exposes the same per-session channel to callers that know only IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// Camera handles no create notifications itself; they all go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            this.OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Delete notifications are likewise passed to the hook, and its result is returned
        /// unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order; only the StaticCamera property is handled here.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                // The packet's integer property id is cast to PropertyId to pick the handler.
                Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId_Int = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int;
                if (propertyId_Int == Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Camera_StaticCamera)
                {
                    // NewValue is taken as the new StaticCamera OID; the helper receives the
                    // version, the cached field by reference and the Coupler so it can update
                    // both.
                    this.SetVersionAndUpdateReference<StaticCamera>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Camera_StaticCamera, version, ref this._fieldStaticCamera, this._fieldStaticCameraId, (int) packet.NewValue);
                }
                else
                {
                    // Every other property id, including unknown ones, goes to the custom hook.
                    this.OnCustomProcessUpdateNotification(packet);
                }
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject; the result is logged in finally.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject obj2 = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera[{1}]:FindObject({0})", new object[] { nOid, base.OID });
            }
            try
            {
                obj2 = this.InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.FindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                // On an exception obj2 is still null, so finally logs "did not find" before the
                // exception propagates.
                if (obj2 != null)
                {
                    Logger.DoLog("Camera[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, obj2.GetType().Name, base.OID });
                }
                else
                {
                    Logger.DoLog("Camera[{1}].FindObject({0}) did not find Object", new object[] { nOid, base.OID });
                }
            }
            return obj2;
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same logging in finally.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject obj2 = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera[{1}]:FindObjectDeep({0})", new object[] { nOid, base.OID });
            }
            try
            {
                obj2 = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (obj2 != null)
                {
                    Logger.DoLog("Camera[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, obj2.GetType().Name, base.OID });
                }
                else
                {
                    Logger.DoLog("Camera[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, base.OID });
                }
            }
            return obj2;
        }

        /// <summary>
        /// Collects the server objects below this Camera into dictServerObjects; the dictionary is
        /// filled in place, not returned.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try, because finally reads dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera[{2}]:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID });
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                // Logs the dictionary's total size, which includes any entries the caller added
                // before the call.
                Logger.DoLog("Camera[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID, dictServerObjects.Count });
            }
        }

        /// <summary>
        /// Fills childObjects in place through InternalGetChildSubObjects; a null list is rejected
        /// first.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject obj2 = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera[{1}]:FindServerObject({0})", new object[] { nServerObjectId, base.OID });
            }
            try
            {
                obj2 = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (obj2 != null)
                {
                    Logger.DoLog("Camera[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, obj2.GetType().Name, base.OID });
                }
                else
                {
                    Logger.DoLog("Camera[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, base.OID });
                }
            }
            return obj2;
        }

        /// <summary>
        /// Logging wrapper that returns whether nOid is this object or appears under it; an
        /// exception is logged and rethrown with false logged in finally.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool flag = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Camera[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, base.OID });
            }
            try
            {
                flag = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                Logger.DoLog("Camera[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, flag, base.OID });
            }
            return flag;
        }

        /// <summary>
        /// Reverts one property change recorded by RollbackManager; only the first entry of the
        /// operation is read.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
            object obj2 = property.Value;
            if (propertyId == Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Camera_StaticCamera)
            {
                Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldStaticCamera + "] Orig Value = [" + obj2 + "].", new object[] { "Undo" });
                // The current instance is detached only when it is a different reference from the
                // stored value, since the comparison is on object references.
                if ((this._fieldStaticCamera != null) && (this._fieldStaticCamera != obj2))
                {
                    this._fieldStaticCamera.RemoveFromSubObjectCacheAndSetParentNull();
                }
                StaticCamera fieldStaticCamera = this._fieldStaticCamera;
                // The stored value, possibly null, becomes the cached instance directly; the
                // Coupler's OID is not changed here.
                this._fieldStaticCamera = (StaticCamera) obj2;
                if (this._fieldStaticCamera != null)
                {
                    // A restored StaticCamera is reattached with this Camera as its parent and
                    // added back to the sub-object cache.
                    this._fieldStaticCamera.SetParent(this, false, true);
                    this._fieldStaticCamera.AddToServerObjectSubObjectCache(this);
                }
                obj2 = fieldStaticCamera;
            }
            else
            {
                obj2 = this.OnCustomUndo(propertyId, obj2);
            }
        }

        /// <summary>
        /// Searches this Camera, then the cached StaticCamera's subtree, then the StaticCamera
        /// itself, then the hook; an unresolved link is not fetched and so is not searched.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                IObject obj3;
                if (base.OID == nOid)
                {
                    return this;
                }
                IObject obj2 = null;
                if (this._fieldStaticCamera != null)
                {
                    // The StaticCamera's own search runs before its OID is compared, so a match
                    // found inside it is returned first.
                    obj2 = this._fieldStaticCamera.InternalFindObject(nOid);
                    if (obj2 != null)
                    {
                        return obj2;
                    }
                    if (this._fieldStaticCamera.OID == nOid)
                    {
                        return this._fieldStaticCamera;
                    }
                }
                // Reached when nothing above matched; the hook supplies the result, which may be
                // null.
                obj3 = this.OnInternalFindObject(nOid);
                return obj3;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, but it calls the deep search on the StaticCamera.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject obj3;
                IObject obj2 = null;
                if (base.OID == nOid)
                {
                    return this;
                }
                if (this._fieldStaticCamera != null)
                {
                    obj2 = this._fieldStaticCamera.InternalFindObjectDeep(nOid);
                    if (obj2 != null)
                    {
                        return obj2;
                    }
                    if (this._fieldStaticCamera.OID == nOid)
                    {
                        return this._fieldStaticCamera;
                    }
                }
                obj3 = this.OnInternalFindObjectDeep(nOid);
                return obj3;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Unlike the OID searches, this never matches the Camera itself; it looks only in the
        /// cached StaticCamera's subtree, then the hook.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject object2;
                IObject object3 = null;
                if (this._fieldStaticCamera != null)
                {
                    object3 = this._fieldStaticCamera.InternalFindServerObject(nServerObjectId);
                    if (object3 != null)
                    {
                        return object3;
                    }
                }
                object2 = this.OnInternalFindServerObject(nServerObjectId);
                return object2;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Walks the children for server objects, adding them to the shared dictionary with their
        /// depth.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so if called with 2, the StaticCamera and
                // the hook both receive 3.
                nHierarchyLevel++;
                // A resource StaticCamera is not descended into; an unresolved one is skipped
                // because the field is null.
                if ((this._fieldStaticCamera != null) && !this._fieldStaticCamera.IsResourceObject)
                {
                    this._fieldStaticCamera.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Pre-order collection: the Camera is added before its children.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                // The StaticCamera's subtree is added only when it is cached and is neither a
                // resource object nor a named object.
                if (((this._fieldStaticCamera != null) && !this._fieldStaticCamera.IsResourceObject) && !this._fieldStaticCamera.IsNamedObject)
                {
                    this._fieldStaticCamera.InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// True when nOid is this Camera, lies in the cached StaticCamera's hierarchy or is the
        /// StaticCamera's own OID; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (base.OID == nOid)
                {
                    return true;
                }
                if (this._fieldStaticCamera != null)
                {
                    if (this._fieldStaticCamera.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldStaticCamera.OID == nOid)
                    {
                        return true;
                    }
                }
                // The hook is consulted only after all local checks fail.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Camera.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }
    }
}
