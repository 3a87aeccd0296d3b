using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    public sealed partial class StreamWrapper : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Written only by LoadData and by Type update notifications. Type has no setter.
        /// </summary>
        private StreamType _fieldType;

        #endregion

        #region Public Properties

        /// <summary>
        /// Stream wrapper for compressing the IO_Stream into a MemoryStream 
        /// </summary>
        public System.IO.MemoryStream StreamCompressed
        {
            get
            {
                System.IO.MemoryStream memoryStreamCompressed;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        // Every read is a server round trip under LockObject and returns a new
                        // MemoryStream. Without a session it returns null and the server is not
                        // called.
                        string strPlannerIOCompressedAsAString = ReliableChannelHelper.ExecuteDelegate<string, long, long, long>(this, SessionInstance, GetChannel().get_StreamCompressed_Long, OID_Long, ParentId_Long, ServerObjectId);
                        memoryStreamCompressed = Helper.ConvertStringToStream(strPlannerIOCompressedAsAString);
                    }
                }
                else
                {
                    return null;
                }
                return memoryStreamCompressed;
            }
        }

        /// <summary>
        /// Stream wrapper for the IO_Stream as a MemoryStream 
        /// </summary>
        public System.IO.MemoryStream StreamIO
        {
            get
            {
                System.IO.MemoryStream stream;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        // As with StreamCompressed, every read fetches the content anew. Changing
                        // the returned stream does not change the server copy.
                        string planner_io = ReliableChannelHelper.ExecuteDelegate<string, long, long, long>(this, SessionInstance, GetChannel().get_StreamIO_Long, OID_Long, ParentId_Long, ServerObjectId);
                        // then convert string to memorystream
                        stream = Helper.ConvertStringToStream(planner_io);
                    }
                }
                else
                {
                    return null;
                }
                return stream;
            }
            set
            {
                lock (LockObject)
                {
                    // The whole stream is turned into a string and sent in one call. The value
                    // reaches the server only through this setter.
                    ReliableChannelHelper.ExecuteDelegateVoid<long, long, long, string>(this, SessionInstance, GetChannel().set_StreamIO_Long, OID_Long, ParentId_Long, ServerObjectId, Helper.ConvertStreamToString(value));
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// IDeserializationCallback callback for deserialization
        /// </summary>
        /// <param name="sender"></param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session has to be set first, because the cache check below reads _session.
            // Parents are restored only after the optional static-cache registration.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // restore the references of my parents
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors (public then internal)

        /// <summary>
        /// Object Constructor (used to create proxy objects for NOT existing server objects)
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StreamWrapper(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StreamWrapper()
        {
            // This constructor uses SessionInstance without a session being passed to it.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting StreamWrapper()");
            int numbOfRetryAttempts = 0;
            lock (LockObject)
            {
                // Retry loop: the loop ends only by break after success, by a rethrow, or when the
                // counter reaches MaxNumberOfRetryAttempts. Here only ForceCheckAlive and
                // HandleCommunicationError can change the counter, both by ref, and the whole loop
                // runs under LockObject.
                while (numbOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked not alive and the session is not
                        // initializing, the server is not called. The liveness check runs and
                        // continue tests the loop condition again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numbOfRetryAttempts);
                            continue;
                        }
                        Contracts.Data.Business.Objects.StreamWrapper serverData = GetChannel().Create();
                        LoadData(serverData);
                        // The service is marked alive only after Create and LoadData have both
                        // succeeded.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numbOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numbOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("StreamWrapper(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Object Constructor (used to create proxy objects for NOT existing server objects)
        /// </summary>
        public StreamWrapper(Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting StreamWrapper(ProxyArch.Session session)");
            int numbOfRetryAttempts = 0;
            lock (LockObject)
            {
                // Same retry scheme as the parameterless constructor, but SessionInstance comes
                // from the session passed to the base constructor.
                while (numbOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numbOfRetryAttempts);
                            continue;
                        }
                        Contracts.Data.Business.Objects.StreamWrapper serverData = GetChannel().Create();
                        LoadData(serverData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numbOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numbOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("StreamWrapper(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Object Constructor (used to create proxy objects for existing objects (inside loadparent method for example))
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>
        /// <param name="session"></param>
        internal StreamWrapper(Contracts.Data.Business.Objects.StreamWrapper data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // The parent is set first and the parent's sub-object cache is updated last, once the
            // data is loaded.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Object Constructor (used to create proxy objects for existing objects (inside loadparent method for example))
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal StreamWrapper(Contracts.Data.Business.Objects.StreamWrapper data, IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is set after LoadData, so LoadData runs before the association id is known.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Object Constructor (constructed when a SubObjectCreate notification arrived on client for which there was no proxy yet)
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="notificationCreate"></param>
        /// <param name="session"></param>
        internal StreamWrapper(IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set here because LoadData is never called on this path.
            UpdateObjectType(ObjectType.StreamWrapper);
            if (notificationCreate.NotificationUpdate != null)
            {
                // Field state comes only from the update packets carried by the notification.
                // Without them, Type keeps the field's default value.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The proxy counts as loaded even though no data was fetched from the server.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Object Constructor (used to create proxy object based on create notification)
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal StreamWrapper(IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            // No data is loaded on this path. Type keeps the field's default value until an update
            // notification arrives.
            UpdateObjectType(ObjectType.StreamWrapper);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Load Methods

        /// <summary>
        /// Loads the object from base class.
        /// This method should only be used by framework when building an objects.
        /// </summary>
        /// <param name="data">The data.</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type, and null, is silently ignored.
            if (data is Contracts.Data.Business.Objects.StreamWrapper)
            {
                LoadData((Contracts.Data.Business.Objects.StreamWrapper) data);
            }
        }


        /// <summary>
        /// Loads the data from the server.
        /// </summary>
        /// <param name="data">The data object that contains the data.</param>
        internal void LoadData(Contracts.Data.Business.Objects.StreamWrapper data)
        {
            lock (LockObject)
            {
                // The log call reads data.OID_Long before anything else, so data must not be null.
                Logger.DoLog("Loading StreamWrapper with OID: {0}", data.OID_Long);
                // A resource object that is already loaded ignores every later load, including the
                // data fetched by Reload, so its state stays as first loaded.
                if (IsLoaded && IsResourceObject) return;
                // IsLoaded stays false for the rest of the load, so the object reads as not loaded
                // until every step below has finished.
                IsLoaded = false;

                // if we have a mapping for the oid update it
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Only a negative OID that has an entry in MapOids is replaced, and the new
                    // value is written back into data itself, so the caller sees it too. Example:
                    // data.OID_Long = -7 with MapOids[-7] = 4100 gives both this proxy and data
                    // the OID 4100. Negative OIDs without an entry are kept as they are.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid has to run before the cache registrations below, because they are keyed
                // on OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // An enum cast does not check its range, so an int that matches no StreamType
                // member is stored unchanged.
                _fieldType = (StreamType)data.Type_Int;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.StreamWrapper);

                // OnLoadDataComplete runs while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the data from server.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting StreamWrapper.Reload()");
            int numbOfRetryAttempts = 0;
            lock (LockObject)
            {
                // Same retry scheme as the constructors, with Reload_Long in place of Create.
                while (numbOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numbOfRetryAttempts);
                            continue;
                        }
                        // The fetched data goes through LoadData, so for a resource object that is
                        // already loaded the server answer is dropped and nothing changes locally.
                        Contracts.Data.Business.Objects.StreamWrapper serverData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(serverData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numbOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numbOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("StreamWrapper.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }


        #endregion

        #region Properties

        /// <summary>
        /// Stream Type
        /// <para>Type: Primitive</para>
        /// <para>Custom: No</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(StreamType.Undefined)]
        [Architecture.Attributes.Documentation("Stream Type")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public StreamType Type
        {
            // No server call is made here. This returns the value from the last load or update
            // notification.
            get { return _fieldType; }
        }

        #endregion

        #region Override Stubs

        /// <summary>
        /// This method is called after the object been updated in the database
        /// to inform the models that the association changed.
        /// This method should not be called by the client.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting StreamWrapper.OnUpdatedAssociation()");
            int numbOfRetryAttempts = 0;
            lock (LockObject)
            {
                // Same retry scheme, but no data is loaded. Only the association change is sent,
                // with _aid passed as its int value.
                while (numbOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numbOfRetryAttempts);
                            continue;
                        }
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numbOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numbOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("StreamWrapper.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region GetChannel

        /// <summary>
        /// Gets the service channel.
        /// </summary>
        /// <returns></returns>
        private IStreamWrapper GetChannel()
        {
            // The channel is looked up on every call, so each property access and retry attempt
            // gets its own lookup.
            return SessionManager.GetChannel<IStreamWrapper>("IStreamWrapper", SessionInstance);
        }
        #endregion

        #region GetProxy

        /// <summary>
        /// Returns the server proxy.
        /// </summary>
        /// <returns></returns>
        object IProxy.GetProxy()
        {
            // The raw service channel is returned, not this proxy.
            return GetChannel();
        }
        #endregion

        #region Notifications
        /// <summary>
        /// Processes the create notification.
        /// </summary>
        /// <param name="notificationCreate">The notification create.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var nAid = notificationCreate.AID_Int;

            // All handling of the create notification happens in the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The result is whatever the custom hook returns.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes the update notification if the objects exists in the client session.
        /// </summary>
        /// <param name="notificationUpdate">The notification update.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received. If two packets carry the same property,
            // the later one is applied last.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // update the version
                int nVersion = notificationUpdatePacket.Version;

                // switch according to the property in the packet
                switch (notificationUpdatePacket.PropertyId_Int)
                {
                    // updates Type
                    case (int)PropertyId.StreamWrapper_Type:
                        // The unboxing cast needs NewValue to box a StreamType or a value of its
                        // underlying integral type. Any other boxed type throws
                        // InvalidCastException.
                        SetVersionAndUpdate(Proxy.Types.PropertyId.StreamWrapper_Type, nVersion, ref _fieldType, (StreamType) notificationUpdatePacket.NewValue);
                        break;

                    default:          
                    // Every property id except Type is handled only by the custom hook.
                    OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        #endregion

        #region Find methods

        /// <summary>
        /// Tries to find an object with the specified OID in the hierarchy. The server objects are searched deep.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // An int always widens to long without loss, so the int overloads return the same
            // result as the long ones.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Tries to find an object with the specified OID in the hierarchy. The server objects are searched deep.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        public override IObject FindObject(long nOid)
        {
            IObject findObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting StreamWrapper[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                // The finally block logs the outcome on every path. After an exception findObject
                // is still null, so a "did not find" line is logged after the error entry.
                findObject = InternalFindObject(nOid);
                return findObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (findObject != null)
                {
                    Logger.DoLog("StreamWrapper[{2}].FindObject({0}) found object type: {1}", nOid, findObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StreamWrapper[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Tries to find an object with the specified OID in the hierarchy. The server objects are searched flat.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Tries to find an object with the specified OID in the hierarchy. The server objects are searched flat.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject findObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting StreamWrapper[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                // Same logging rule as FindObject: an exception also leads to a "did not find"
                // line.
                findObject = InternalFindObjectDeep(nOid);
                return findObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (findObject != null)
                {
                    Logger.DoLog("StreamWrapper[{2}].FindObjectDeep({0}) found object type: {1}", nOid, findObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StreamWrapper[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        #endregion

        #region Search and subscription

        /// <summary>
        /// Gets the child server objects for subscription.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only , included loaded.</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">The dictionary with server objects by ID.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting StreamWrapper[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count covers the whole dictionary, including entries the caller put in
                // before this call.
                Logger.DoLog("StreamWrapper[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }


        /// <summary>
        /// Gets all the option objects that are loaded in child hierarchy.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Tries to find an object with the specified server OID in the hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">The server object OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Tries to find an object with the specified server OID in the hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">The server object OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject findObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting StreamWrapper[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                // Same logging rule as FindObject: an exception also leads to a "did not find"
                // line.
                findObject = InternalFindServerObject(nServerObjectId);
                return findObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (findObject != null)
                {
                    Logger.DoLog("StreamWrapper[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, findObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StreamWrapper[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Checks if the specified object is referenced in the object chain.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>
        ///   <c>true</c> if the object is referenced in the chain; otherwise, <c>false</c>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Checks if the specified object is referenced in the object chain.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>
        ///   <c>true</c> if the object is referenced in the chain; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferenced = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting StreamWrapper[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
                return isReferenced;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This line is logged even when an exception was thrown, and then it reports
                // false.
                Logger.DoLog("StreamWrapper[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
            }
        }
        #endregion


        #region Undo methods
        void IUndo.Undo(UndoOperation operation)
        {
            // get the only property that has been changed
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;

            // get the value
            object oValue = undoProperty.Value;

            // now restore the value
            oValue = OnCustomUndo(propertyId, oValue);

            // set the new value
            undoProperty.Value = oValue;
        }
        #endregion

        #region Internal methods and Event Handling Hooks
        /// <summary>
            /// Tries to find an object with the specified OID in the internal hierarchy chain.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
            /// Tries to find an object with the specified OID in the internal hierarchy chain.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns before the hook is asked, so the hook
                // searches only below this object.
                if (OID_Long == nOid) return this;
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
            /// Tries to find an object with the specified OID in the internal hierarchy chain.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
            /// Tries to find an object with the specified OID in the internal hierarchy chain.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Same self-match as InternalFindObject, before the deep search in the hook.
                if (OID_Long == nOid) return this;
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
            /// Tries to find an object with the specified server OID in the internal hierarchy chain.
        /// </summary>
        /// <param name="nServerObjectId">The server object OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
            /// Tries to find an object with the specified server OID in the internal hierarchy chain.
        /// </summary>
        /// <param name="nServerObjectId">The server object OID.</param>
        /// <returns>
        /// The returned <see cref="IObject"/>.
        /// </returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // No comparison with this object's own id is made here. The result comes from the
                // hook alone.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
            /// Gets the child server objects for subscription for internal purpose.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only , included loaded.</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">The dictionary with server objects by ID.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // This object adds nothing to the dictionary itself. Only its children are
                // searched, one level deeper. Example: a call with level 0 hands level 1 to the
                // hook. The parameter is passed by value, so the caller's value does not change.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
            /// Gets all the option objects that are loaded in child hierarchy for in internal purpose.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its descendants, so the list comes out in pre-order.
                // There is no duplicate check: calling twice with the same list adds this object
                // twice.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
            /// Checks if the specified object is referenced in the object chain.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>
        ///   <c>true</c> if the object is referenced in the chain; otherwise, <c>false</c>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
            /// Checks if the specified object is referenced in the object chain.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>
        ///   <c>true</c> if the object is referenced in the chain; otherwise, <c>false</c>.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // This object counts as referenced in its own hierarchy.
                if (OID_Long == nOid) return true; // we found ourselves
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

    }
}
