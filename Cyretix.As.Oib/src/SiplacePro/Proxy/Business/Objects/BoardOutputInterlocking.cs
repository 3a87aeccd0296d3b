namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Wrapper for Siplace Board Output Interlocking object
    /// </summary>
    /// <remarks>
    /// This file was automatically generated
    /// and should not be modified.
    /// </remarks>
    [Serializable]
    public sealed class BoardOutputInterlocking : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,  IDeserializationCallback, IProxy, IUndo
    {
        #region Data members

        /// <summary>
        /// Starts as false, the same as the DefaultValue attribute on RemoteVerification, so an
        /// object that is never loaded reports the documented default.
        /// </summary>
        private bool _fieldRemoteVerification = (bool)false;
        #endregion

        #region IDeserializationCallback interface

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from the one being set up for deserialization, so the cache
            // calls below use that session. If there is no session, cache registration is skipped,
            // but parents are still restored.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if(_session != null)
            {
                if(IsResourceObject)
                {
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }

            // Parent links are rebuilt last, after the session and cache are in place.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Ctor.

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use the constructor <see cref="BoardOutputInterlocking(Session)"/>
        /// if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardOutputInterlocking(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardOutputInterlocking()
        {
            using (new Log4NetRuntimeContextScope("BoardOutputInterlocking()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardOutputInterlocking()");
                }

                // Retry loop shared by every server call in this class. Only the
                // ReliableChannelHelper calls advance nCnt through the ref argument, and the loop
                // stops once nCnt reaches SessionInstance.MaxNumberOfRetryAttempts. A successful
                // pass reaches the break at the bottom.
                int nCnt = 0;
                lock (LockObject)
                {
                    while (nCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we are not connected, then Force the session to Initialize, giving us try again
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // No server call is attempted while the service is known to be
                                // down and the session is not already initializing. The helper
                                // gets the chance to restore the connection and to count the
                                // attempt, then the loop tries again.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCnt);
                                continue;
                            }

                            // Create the object
                            LoadData(GetChannel().Create());
                            // A successful call is taken as proof that the service is up, so the
                            // alive flag is set again after any earlier failure.
                            SessionInstance.IsServiceAlive = true;
                        }
                        catch (CommunicationException CommEx)
                        {
                            // Communication and socket failures are the only errors that are
                            // retried. Every other exception is logged and rethrown on its first
                            // occurrence.
                            ReliableChannelHelper.HandleCommunicationError(ref nCnt, CommEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException SockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCnt, SockEx, SessionInstance);
                            continue;
                        }
                        catch (Exception Ex)
                        {
                            Logger.DoLog("BoardOutputInterlocking(): Got exception!", Logger.LogLevel.Error, Ex);
                            throw;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Add to rootHierarchyClass cache and contructor when creating a single reference.
        /// </summary>
        /// <remarks>
        /// Initializes a new instance of the <see cref="BoardOutputInterlocking"/> class.
        /// Ctor for just creating one reference with an rootHierarchyClass.
        /// </remarks>
        /// <param name="session">The SPI Session Instance that this Object will belong to.</param>
        public BoardOutputInterlocking(Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("BoardOutputInterlocking(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardOutputInterlocking()");
                }

                // Same retry rules as the default constructor, but the session is passed in
                // explicitly rather than taken as the single default one.
                int nCnt = 0;
                lock (LockObject)
                {
                    while (nCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we are not connected, then Force the session to Initialize, giving us try again
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCnt);
                                continue;
                            }

        					// create the object
		                    LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                        }
                        catch (CommunicationException CommEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCnt, CommEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException SockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCnt, SockEx, SessionInstance);
                            continue;
                        }
                        catch (Exception Ex)
                        {
                            Logger.DoLog("BoardOutputInterlocking(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, Ex);
                            throw;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="BoardOutputInterlocking"/> class a child object.
        /// </summary>
        /// <param name="data">The data to initialize the object with.</param>
        /// <param name="parent">The parent of the object.</param>
        /// <param name="session">The SPI Session Instance that this Object will belong to.</param>
        internal BoardOutputInterlocking(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardOutputInterlocking data, IObject parent, Session session) : base(session)
        {
            // The parent is set before the data is loaded, so LoadData and the cache step already
            // see this parent. This constructor passes true to SetParent, while the other
            // constructors pass false.
            SetParent(parent, true);

            LoadData(data);

            // Add it to the session object cache if the owner is a server object
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="BoardOutputInterlocking"/> class a child object.
        /// </summary>
        internal BoardOutputInterlocking(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardOutputInterlocking data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Unlike the constructor above, this one also records an association id.
            // OnUpdatedAssociation later sends that id to the server as an int.
            SetParent(parent, false);

            LoadData(data);

            _aid = aid;

            // Add it to the session object cache if the owner is a server object
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="BoardOutputInterlocking"/> class as a result of a create notification.
        /// </summary>
        internal BoardOutputInterlocking(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false);
            // No contract data arrives with a create notification, so the object type is set here
            // rather than by LoadData.
            UpdateObjectType(ObjectType.BoardOutputInterlocking);

            // A create notification may carry no update. In that case RemoteVerification keeps its
            // default of false.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The object counts as loaded even though nothing was fetched from the server. A later
            // LoadData on a resource object will therefore not overwrite it.
            IsLoaded = true;

            // Add it to the session object cache if the owner is a server object
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an object marked as loaded without any data, so every field keeps its initial
        /// value until an update notification or a load arrives.
        /// </summary>
        internal BoardOutputInterlocking(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false);
            UpdateObjectType(ObjectType.BoardOutputInterlocking);

            _aid = aid;

            IsLoaded = true;

            // Add it to the session object cache if the owner is a server object
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the object with the specified data
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored without an error, and the object stays as
            // it was.
            var boardOutputInterlocking = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardOutputInterlocking;

            if (boardOutputInterlocking != null)
            {
                LoadData(boardOutputInterlocking);
            }
        }

        /// <summary>
        /// Loads the object with the specified data
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardOutputInterlocking data)
        {
            lock (LockObject)
            {
                // Do not reload an object that is already loaded and commited to the adapter
                if ((IsLoaded) && IsResourceObject)
                    return;

                // Set the included members
                Logger.DoLog("Loading BoardOutputInterlocking with OID: {0}", data.OID_Long);

                // Load is started, reset the loaded flag
                IsLoaded = false;

                // A negative OID that the session has mapped is swapped for its mapped value
                // before anything else uses it. For example, if data.OID_Long is -5 and MapOids
                // maps -5 to 1200, both the data object and this wrapper end up with OID 1200. A
                // negative OID with no entry in MapOids is kept as it is.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                
                // The OID must be set before base.LoadData and before the cache calls, because
                // both cache registrations below are keyed by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // The object is registered as newly created before RemoteVerification is copied.
                // Any lookup by OID_Long can therefore find it while the load is still in
                // progress.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldRemoteVerification = data.RemoteVerification;
                
                if (IsResourceObject)
                {
                    // Resource objects are also kept in the static non-server cache under the same
                    // OID. Deserialization re-registers them the same way.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.BoardOutputInterlocking);

                // This hook runs after every field and cache entry is in place, but before
                // IsLoaded turns true.
                OnLoadDataComplete(data);

                // Signal that the object has be loaded
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload the object from the server
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardOutputInterlocking.Reload()");
                }

                // Asks the server for the current state by OID, parent id and server object id,
                // then applies it through LoadData with the same retry rules as creation.
                int nCnt = 0;
                lock (LockObject)
                {
                    while (nCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we are not connected, then Force the session to Initialize, giving us try again
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCnt);
                                continue;
                            }

                            // The fetched data can still be discarded by the guard in LoadData
                            // when this is a loaded resource object.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardOutputInterlocking data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                            LoadData(data);
                            SessionInstance.IsServiceAlive = true; 
                        }
                        catch (CommunicationException CommEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCnt, CommEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException SockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCnt, SockEx, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardOutputInterlocking.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                        break;
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the remoteVerification
        /// </summary>
        [DefaultValue(false)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool RemoteVerification
        {
            get { return _fieldRemoteVerification; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool RemoteVerification"))
                {
                    // Assigning the value it already has returns at once. No server call is made,
                    // no transaction is opened and no undo entry is recorded.
                    if (_fieldRemoteVerification.Equals(value))
                        return;

                    // The transaction is committed only after the retry loop exits normally. If an
                    // exception is thrown, the scope is disposed without Commit.
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int nCnt = 0;
                        lock (LockObject)
                        {
                            while (nCnt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If we are not connected, then Force the session to Initialize, giving us try again
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCnt);
                                        continue;
                                    }

                                    // The server is updated before anything changes locally. If
                                    // this call throws, neither the rollback record nor the field
                                    // has changed, and a retry starts from the same state.
                                    GetChannel().set_RemoteVerification_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    
                                    // The old value is recorded for rollback before it is
                                    // overwritten. Undo later restores it under this same
                                    // PropertyId.
                                    RollbackManager.Set(_fieldRemoteVerification, PropertyId.BoardOutputInterlocking_RemoteVerification, this);
                                    // The local field changes only after the server has accepted
                                    // the value. A change notification for the same property is
                                    // then applied through SetVersionAndUpdate.
                                    _fieldRemoteVerification = value;
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (CommunicationException CommEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCnt, CommEx, SessionInstance);
                                    continue;
                                }
                                catch (SocketException SockEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCnt, SockEx, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardOutputInterlocking:bool RemoteVerification: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                                break;
                            }
                        }
                        // Reached both after a successful call and after the loop runs out of
                        // attempts.
                        ts.Commit();
                    }
                }
            }
        }
        
        #endregion

        #region RPC Methods

        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardOutputInterlocking.OnUpdatedAssociation()");
                }

                int nCnt = 0;
                lock (LockObject)
                {
                    while (nCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we are not connected, then Force the session to Initialize, giving us try again
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCnt);
                                continue;
                            }

                            // Tells the server that the association changed, using the association
                            // id stored by the constructor that received one.
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                        }
                        catch (CommunicationException CommEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCnt, CommEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException SockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCnt, SockEx, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardOutputInterlocking.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the channel
        /// </summary>
        /// <returns></returns>
        private IBoardOutputInterlocking GetChannel()
        {
            // The channel is looked up from SessionManager on every call for this object's own
            // session. That keeps each object tied to its adapter when several sessions are open.
            return SessionManager.GetChannel<IBoardOutputInterlocking>("IBoardOutputInterlocking", SessionInstance);
        }

        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // The proxy handed out is the same service channel used for this object's own server
            // calls.
            return GetChannel();
        }

        /// <summary>
        /// Processes a create notification
        /// </summary>
        internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate)
        {
            // Could be a subobject of this object or a subobject of something below this object
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Processes a delete subobject notification
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes an update notification
        /// </summary>
        internal override void ProcessUpdateNotification( NotificationUpdate notificationUpdate)
        {
            // Process notification updates
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version. SetVersionAndUpdate receives that version
                // together with the new value, so the decision to apply the packet is made there.
                int version = packet.Version;
                switch( packet.PropertyId_Int )
                {
                    // Multiple Select Notification of a simple Change using the new notification super class
                    case (int)PropertyId.BoardOutputInterlocking_RemoteVerification:
                    {
                        // The new value is cast straight to bool, so a packet for this property
                        // must carry a boolean.
                        SetVersionAndUpdate(PropertyId.BoardOutputInterlocking_RemoteVerification, version, ref _fieldRemoteVerification, (bool)packet.NewValue);    
                        break;
                    }
                    // Property ids this class does not know are passed to the custom hook rather
                    // than dropped.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds an object with the specified OID
        /// within the local (sub)hierarchy
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>The object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen the OID to long without loss and defer to the long versions.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds an object with the specified OID
        /// within the local (sub)hierarchy
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>The object if found, otherwise null</returns>
        public override IObject FindObject(long nOid)
        {
            IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardOutputInterlocking[{1}]:FindObject({0})", nOid, OID_Long);
            }

            // The result is logged in the finally block. That happens on a successful return and
            // also when the search throws, in which case the log says nothing was found.
            try
            {
                objectFound = InternalFindObject(nOid);
                return objectFound;
            }
            catch (Exception Ex)
            {
                Logger.DoLog("BoardOutputInterlocking.FindObject(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("BoardOutputInterlocking[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardOutputInterlocking[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Finds an object with the specified OID
        /// within the entire framework hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <remarks>Deep search of the objects.</remarks>
        /// <returns>The object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds an object with the specified OID
        /// within the entire framework hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <remarks>Deep search of the objects.</remarks>
        /// <returns>The object if found, otherwise null</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objectFound = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardOutputInterlocking[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    objectFound = InternalFindObjectDeep(nOid);
                    return objectFound;
                }
                catch (Exception Ex)
                {
                    Logger.DoLog("BoardOutputInterlocking.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, Ex);
                    throw;
                }
                finally
                {
                    if (objectFound != null)
                    {
                        Logger.DoLog("BoardOutputInterlocking[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("BoardOutputInterlocking[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// Gets child server objcts of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to <c>true</c> then
        /// only include loaded objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">The dictionary of server objects</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked before the try block, so the finally block can read
                // dictServerObjects.Count safely.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardOutputInterlocking[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception Ex)
                {
                    Logger.DoLog("BoardOutputInterlocking.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Ex);
                    throw;
                }
                finally
                {
                    // The count logged is the size of the whole dictionary, which includes entries
                    // the caller put there before the call.
                    Logger.DoLog("BoardOutputInterlocking[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Gets the Child Subobjects if this object
        /// </summary>
        /// <param name="childObjects">The child subobjects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before anything is added.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception Ex)
            {
                Logger.DoLog("BoardOutputInterlocking.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a server object with the specified server OID
        /// within the entire framework hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">The server object OID to search for</param>
        /// <returns>The object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a server object with the specified server OID
        /// within the entire framework hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">The server object's OID to search for</param>
        /// <returns>The object if found, otherwise null</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objectFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardOutputInterlocking[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
                return objectFound;
            }
            catch (Exception Ex)
            {
                Logger.DoLog("BoardOutputInterlocking.FindServerObject(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("BoardOutputInterlocking[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardOutputInterlocking[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Determines whether the object with the specified OID
        /// is the same as itself or owns any subobject with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>
        /// 	<c>true</c> if object itself or any subobject is the same as specified OID;
        /// otherwise, <c>false</c>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines whether the object with the specified OID
        /// is the same as itself or owns any subobject with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>
        /// 	<c>true</c> if object itself or any subobject is the same as specified OID;
        /// otherwise, <c>false</c>.
        /// </returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReferenced = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardOutputInterlocking[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bReferenced = InternalIsReferencedInHierarchy(nOid);
                    return bReferenced;
                }
                catch (Exception Ex)
                {
                    Logger.DoLog("BoardOutputInterlocking.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("BoardOutputInterlocking[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
                }
            }
        }

        #endregion

        #region Undo

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used, and its id chooses which field is
            // restored.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object previousValue = property.Value;

            switch( id )
            {
                case PropertyId.BoardOutputInterlocking_RemoteVerification:
                    // The log shows both the current value and the value being restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRemoteVerification + "] Orig Value = [" + previousValue + "].", "Undo");
                    object oldValueRemoteVerification = _fieldRemoteVerification;
                    // The saved value is cast back to bool, which matches what the property setter
                    // recorded through RollbackManager.Set.
                    _fieldRemoteVerification = (bool)previousValue;
                    previousValue = oldValueRemoteVerification;
                    break;
                default:
                    // Property ids this class does not know are left to the custom undo hook.
                    previousValue = OnCustomUndo(id, previousValue);
                break;
            }
        }
        #endregion

        #region Internal Find

        /// <summary>
        /// Finds an object with the specified OID
        /// within the local (sub)hierarchy
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>The object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds an object with the specified OID
        /// within the local (sub)hierarchy
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>The object if found, otherwise null</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns at once, without searching below it.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception Ex)
            {
                Logger.DoLog("BoardOutputInterlocking.InternalFindObject(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
        }

        /// <summary>
        /// Finds an object with the specified OID
        /// within the entire framework hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <remarks>Deep search of the objects.</remarks>
        /// <returns>The object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds an object with the specified OID
        /// within the entire framework hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <remarks>Deep search of the objects.</remarks>
        /// <returns>The object if found, otherwise null</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // A match on this object's own OID returns at once. Otherwise the deep search
                // continues through the hook.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception Ex)
            {
                Logger.DoLog("BoardOutputInterlocking.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
        }

        /// <summary>
        /// Finds an server object with the specified OID
        /// within the entire framework hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">The server object's  OID to search for</param>
        /// <returns>The object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds an server object with the specified OID
        /// within the entire framework hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">The server object's  OID to search for</param>
        /// <returns>The object if found, otherwise null</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // There is no self check here, because this class derives from NonServerObjectBase
                // and only the hook can find a server object.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception Ex)
            {
                Logger.DoLog("BoardOutputInterlocking.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
        }

        /// <summary>
        /// Gets child server objcts of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to <c>true</c> then
        /// only include loaded objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">Dictionary of server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before the descent. Because it is a by-value copy,
                // the caller's value is unchanged. For example, a call with level 0 hands level 1
                // to the children.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception Ex)
            {
                Logger.DoLog("BoardOutputInterlocking.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the child subobjects.
        /// </summary>
        /// <param name="childObjects">The child subobjects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its subobjects, so it always comes ahead of them in
                // the list.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception Ex)
            {
                Logger.DoLog("BoardOutputInterlocking.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
        }

        /// <summary>
        /// Determines whether the object with the specified OID
        /// is the same as itself or owns any subobject with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>
        /// 	<c>true</c> if object itself or any subobject is the same as specified OID;
        /// otherwise, <c>false</c>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines whether the object with the specified OID
        /// is the same as itself or owns any subobject with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>
        /// 	<c>true</c> if object itself or any subobject is the same as specified OID;
        /// otherwise, <c>false</c>.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object's own counts as referenced without asking the hook.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception Ex)
            {
                Logger.DoLog("BoardOutputInterlocking.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
        }

        #endregion
    }
}
