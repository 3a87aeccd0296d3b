    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
    using PrinterConveyorSystem_TO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterConveyorSystem;
    using StaticPrinterConveyorSystem_TO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPrinterConveyorSystem;
    using NotificationCreateSubObject_TO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject;
    using NotificationUpdate_TO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate;
    using NotificationUpdatePacket_TO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class represents the proxy object Printer Conveyor System. 
    /// </summary>
    [Serializable]
    public sealed class PrinterConveyorSystem : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Members
        private StaticPrinterConveyorSystem _fieldStaticPrinterConveyorSystem = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Called when the object gets deserialized. 
        /// </summary>
        /// <param name="sender">Owner of the event, usually the framework.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialized instances have no live session of their own, so they get the shared
            // initializing session first. The cache registration and parent wiring below both
            // depend on that session.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static cache. Registering them means later loads
            // with the same OID reuse this instance instead of making a duplicate.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PrinterConveyorSystem(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterConveyorSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterConveyorSystem()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterConveyorSystem()");
            }
            // This retry pattern is shared by every server call in this class. ForceCheckAlive and
            // HandleCommunicationError both take the counter by ref and advance it. If the counter
            // reaches MaxNumberOfRetryAttempts, the loop ends without throwing and the object
            // stays unloaded.
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing,
                        // the call is skipped and the loop retries through the alive check. During
                        // initialization the call goes ahead even if the service is marked dead.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            // Skips the server call for this pass. The counter advanced inside
                            // ForceCheckAlive, so this cannot loop forever.
                            continue;
                        }
                        LoadData(this.GetChannel().Create());
                        // A successful call marks the service alive again, so the next caller goes
                        // straight to the server.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PrinterConveyorSystem(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor creates a new object on the server for the given session. 
        /// </summary>
        /// <param name="session">The session object</param>               
        public PrinterConveyorSystem(ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterConveyorSystem()");
            }
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PrinterConveyorSystem(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor is used when creating an object on the client.
        /// </summary>
        /// <param name="data">The data object containing the initialization data</param>
        /// <param name="parent">The parent object containing the server object </param>               
        /// <param name="session">The session object</param>
        internal PrinterConveyorSystem(PrinterConveyorSystem_TO data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            // New client object: SetParent is called with true as its second argument. The load
            // and reload constructors below pass false.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is used when loading an object on the client.
        /// </summary>
        /// <param name="data">The data object containing the initialization data</param>
        /// <param name="parent">The parent object containing the server object </param>      
        /// <param name="aid">The association id</param>
        /// <param name="session">The session object</param>
        internal PrinterConveyorSystem(PrinterConveyorSystem_TO data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is set after LoadData. The load does not depend on it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is used to create fore creation notifications
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="notificationCreate">The notification create data</param>
        /// <param name="session">The session object</param>
        internal PrinterConveyorSystem(IObject parent, NotificationCreateSubObject_TO notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // A create notification carries no full data object, so the object type is set here
            // rather than through LoadData.
            UpdateObjectType(ObjectType.PrinterConveyorSystem);
            // A create notification may arrive without update data. In that case the object has
            // only its base-constructor state and the parent link.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded even though no LoadData ran. For a resource object this means a later
            // LoadData exits early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is used when creating an object on the client for existing objects.
        /// </summary>
        /// <param name="parent">The parent object containing the server object </param>      
        /// <param name="aid">The association id</param>
        /// <param name="session">The session object</param>
        internal PrinterConveyorSystem(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterConveyorSystem);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Internal Methodes
        /// <summary>
        /// Loads the given data onto this object. Should be used when the data is NOT of type PrinterConveyorSystem_TO.
        /// </summary>
        /// <param name="data">The data containing the parameters to use to initializes this object.</param>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // Data of any other type is ignored without an error.
            PrinterConveyorSystem_TO local_data = data as PrinterConveyorSystem_TO;
            if (local_data != null)
            {
                LoadData(local_data);
            }
        }

        /// <summary>
        /// Loads the given data onto this object.
        /// </summary>
        /// <param name="data">The data containing the parameters to use to initializes this object.</param>
        internal void LoadData(PrinterConveyorSystem_TO data)
        {
            lock (LockObject)
            {
                // Early Exit - this is already loaded
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading PrinterConveyorSystem with OID: {0}", data.OID_Long);
                // Cleared while the load is in progress so that code reading IsLoaded does not see
                // a half-loaded object. Set back to true only at the end.
                IsLoaded = false;
                // A negative OID marks a temporary client-side id. If the session already knows
                // the server id it maps to, the data is rewritten to the real id before it is
                // used. Example: -7 with MapOids[-7] = 5120 becomes 5120. An unmapped negative OID
                // is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data);
                // The object is cached under its final OID before the static link is resolved
                // below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                if (data.StaticPrinterConveyorSystem != null)
                {
                    // The existing child is refreshed in place only when both OID and object type
                    // match. Any mismatch replaces the instance, so a stale child is never
                    // refreshed with another object's data.
                    if (_fieldStaticPrinterConveyorSystem != null
                        && _fieldStaticPrinterConveyorSystem.OID_Long == data.StaticPrinterConveyorSystem.OID_Long
                        && (int)_fieldStaticPrinterConveyorSystem.ObjectType == data.StaticPrinterConveyorSystem.ObjectType_Int)
                    {
                        // The object exists attempt a data refresh only
                        _fieldStaticPrinterConveyorSystem.LoadData(data.StaticPrinterConveyorSystem);
                    }
                    else
                    {
                        // It isn't the same object or does not exist, magically create or get instance and reset relationship
                        _fieldStaticPrinterConveyorSystem = ObjectInstanceHelper.GetOrCreateNonserver<StaticPrinterConveyorSystem_TO, StaticPrinterConveyorSystem>(SessionInstance, data.StaticPrinterConveyorSystem, this, AssociationId.PrinterConveyorSystem_m_spStaticPrinterConveyorSystem, false);
                    }
                }
                else
                {
                    // Absent link in the data clears the local link. The old child is not detached
                    // from the caches here.
                    _fieldStaticPrinterConveyorSystem = null;
                }

                // Repeated for resource objects after the link is set, so the static cache holds
                // the fully linked instance.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                UpdateObjectType(ObjectType.PrinterConveyorSystem);      
                // OnLoadDataComplete runs before IsLoaded becomes true, so hooks still see the
                // object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This method is used to reload the object. Please use this method with caution as it will created an additional overhead.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterConveyorSystem.Reload()");
            }
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        // Fetches current server state using this object's OID, its parent and the
                        // owning server object.
                        PrinterConveyorSystem_TO result = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(result);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PrinterConveyorSystem.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        #region Associations
        /// <summary>
        /// Reference to the configured conveyor system in the printer. This has to be changed for different conveyor system categories
        /// </summary>
        [Model(true), Documentation("Reference to the configured conveyor system in the printer. This has to be changed for different conveyor system categories"), TypeConverter(typeof(ExpandableObjectConverter)), PropertyStereoType(PropertyType.Reference)]
        public StaticPrinterConveyorSystem StaticPrinterConveyorSystem
        {
            get { return _fieldStaticPrinterConveyorSystem; }
            set
            {
                // The equality short-circuit only applies when a link exists. Assigning null while
                // the link is already null still makes a server call.
                if (_fieldStaticPrinterConveyorSystem != null && _fieldStaticPrinterConveyorSystem.Equals(value))
                {
                    return;
                }
                // Checked before the transaction opens, so a value from another session fails
                // without starting any server work.
                ValidateObjectSessionInstances(value);
                // The server call and the rollback entry share one transaction. It is committed
                // only after the retry loop ends.
                using (TransactionScope globalTransaction = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }
                                // Reference comparison, not Equals. The old child is detached only
                                // when a different instance replaces it.
                                if (_fieldStaticPrinterConveyorSystem != null && (object)_fieldStaticPrinterConveyorSystem != (object)value)
                                {
                                    this._fieldStaticPrinterConveyorSystem.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                if (value != null)
                                {
                                    // The server is updated first. The rollback entry and the
                                    // local field change only after that call returns without
                                    // throwing.
                                    GetChannel().set_StaticPrinterConveyorSystem_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    // The previous value must be recorded before the field is
                                    // overwritten, so undo can restore it.
                                    RollbackManager.Set(_fieldStaticPrinterConveyorSystem, PropertyId.PrinterConveyorSystem_StaticPrinterConveyorSystem, this);
                                    _fieldStaticPrinterConveyorSystem = value;
                                    // The new child is reparented under this object and cached as
                                    // a sub-object of it, so hierarchy searches find it from here.
                                    _fieldStaticPrinterConveyorSystem.SetParent(this, false, true);
                                    _fieldStaticPrinterConveyorSystem.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    GetChannel().set_StaticPrinterConveyorSystem_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    RollbackManager.Set(_fieldStaticPrinterConveyorSystem, PropertyId.PrinterConveyorSystem_StaticPrinterConveyorSystem, this);
                                    _fieldStaticPrinterConveyorSystem = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                // Uses break rather than return so control reaches the transaction
                                // commit after the loop.
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("PrinterConveyorSystem:ProxyBiz.StaticPrinterConveyorSystem StaticPrinterConveyorSystem: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Also reached when the retries run out without a successful call.
                    globalTransaction.Commit();
                }
            }
        }
        #endregion Associations

        /// <summary>
        /// This method notifies the service layer to update the association data.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterConveyorSystem.OnUpdatedAssociation()");
            }

            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PrinterConveyorSystem.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Private Methods and Subroutines
        private IPrinterConveyorSystem GetChannel()
        {
            // Channels are looked up by contract name within this session. Two sessions never
            // share a channel.
            return SessionManager.GetChannel<IPrinterConveyorSystem>("IPrinterConveyorSystem", SessionInstance);
        }

        /// <summary>
        /// This method gets proxy of the session.
        /// </summary>
        /// <returns>Returns object of proxy.</returns>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion

        #region Notifications
        /// <summary>
        /// This method is called when there is a create notification for one of the available sub objects
        /// </summary>
        /// <param name="notificationCreate">The data received for the notification</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject_TO notificationCreate)
        {
            // Notifications are keyed by the integer association id. Ids not handled here go to
            // the custom hook.
            switch (notificationCreate.AID_Int)
            {

                case 888:
                    // A link that already holds an object with a non-zero OID is kept. Only a
                    // missing link or a placeholder with OID 0 is filled from the notification.
                    if (_fieldStaticPrinterConveyorSystem == null || _fieldStaticPrinterConveyorSystem.OID_Long == 0)
                    {
                        _fieldStaticPrinterConveyorSystem = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StaticPrinterConveyorSystem>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Only the static link is matched here. Other OIDs go to the custom hook, whose result
            // says whether the deletion was handled.
            if ( _fieldStaticPrinterConveyorSystem != null && _fieldStaticPrinterConveyorSystem.OID_Long == nDeleteSubObjectOid)
            {
                // The deleted child is also removed from the named server parent's sub-object
                // list, if there is one, so no cache keeps a reference to it.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(this._fieldStaticPrinterConveyorSystem);
                }
                _fieldStaticPrinterConveyorSystem = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// This method syncs locally cached data when the send notification is called
        /// </summary>
        /// <param name="notificationUpdate">The data received from the notification</param>
        internal override void ProcessUpdateNotification(NotificationUpdate_TO notificationUpdate)
        {
            // Packets are applied in the order they arrive. Each one carries its own version.
            foreach (NotificationUpdatePacket_TO packet in notificationUpdate.Packets)
            {
                int dataVersion = packet.Version;
                switch (packet.PropertyId_Int)
                {
                    #region Associations

                    case 2693:
                        // SetVersionAndUpdate receives the packet version together with the field
                        // by ref, so it decides whether the field is replaced.
                        SetVersionAndUpdate<StaticPrinterConveyorSystem>(PropertyId.PrinterConveyorSystem_StaticPrinterConveyorSystem, dataVersion, ref _fieldStaticPrinterConveyorSystem, (StaticPrinterConveyorSystem)packet.NewValue);
                        break;

                    #endregion Associations

                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region FindObject

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so every int OID keeps its value.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterConveyorSystem[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {

                // Runs in the finally block, so a "did not find" line is also logged when the
                // search threw.
                if (result != null)
                {
                    Logger.DoLog("PrinterConveyorSystem[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterConveyorSystem[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterConveyorSystem[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {

                if (result != null)
                {
                    Logger.DoLog("PrinterConveyorSystem[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterConveyorSystem[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        #endregion

        #region GetChildObjects
        /// <summary>
        /// Call this method to get all the child objects. 
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only loaded objects will be returned. Otherwise all server objects will be returned.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before logging, because the finally block reads dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterConveyorSystem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("PrinterConveyorSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        #endregion

        #region GetChildSubObjects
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
                Logger.DoLog("PrinterConveyorSystem.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region FindServerObject

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterConveyorSystem[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                result = this.InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {

                if (result != null)
                {
                    Logger.DoLog("PrinterConveyorSystem[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterConveyorSystem[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        #endregion

        #region IsReferencedInHierarchy
        /// <summary>
        /// Gets a value indicating where this object is referenced in the hierarchy.
        /// </summary>
        /// <param name="oid">The OID of the object which is checked.</param>
        /// <returns>True or false depending if the OID can be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Gets a value indicating where this object is referenced in the hierarchy.
        /// </summary>
        /// <param name="oid">The OID of the object which is checked.</param>
        /// <returns>True or false depending if the OID can be found.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterConveyorSystem[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("PrinterConveyorSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
        }
        #endregion
        #region Undo
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone. Any further entries are not
            // read.
            UndoProperty undoProperty = operation[0];
            PropertyId undoPropertyId = undoProperty.Id;
            object undoOrigValue = undoProperty.Value;

            switch (undoPropertyId)
            {
                case PropertyId.PrinterConveyorSystem_StaticPrinterConveyorSystem:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldStaticPrinterConveyorSystem  + "] Orig Value = [" + undoOrigValue + "].", "Undo");
                    // Detaches the current child only when the restored value is a different
                    // instance. Restoring the same instance keeps its cache entries.
                    if (_fieldStaticPrinterConveyorSystem  != null && (object)_fieldStaticPrinterConveyorSystem  != (object)(StaticPrinterConveyorSystem)undoOrigValue)
                    {
                        this._fieldStaticPrinterConveyorSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    StaticPrinterConveyorSystem tempStaticPrinterConveyorSystem = _fieldStaticPrinterConveyorSystem;
                    _fieldStaticPrinterConveyorSystem = (StaticPrinterConveyorSystem)undoOrigValue;
                    // Undo to null leaves no child to reparent. Otherwise the restored child is
                    // reattached exactly as the setter does.
                    if (_fieldStaticPrinterConveyorSystem != null)
                    {
                        _fieldStaticPrinterConveyorSystem.SetParent(this, false, true);
                        _fieldStaticPrinterConveyorSystem.AddToServerObjectSubObjectCache(this);
                    }
                    undoOrigValue = tempStaticPrinterConveyorSystem;
                    break;

                default:
                    undoOrigValue = OnCustomUndo(undoPropertyId, undoOrigValue);
                    break;
            }
        }
        #endregion

        #region InternalFindObject

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        public override IObject InternalFindObject(long nOid)
        {
            IObject result;
            try
            {
                // Search order is this object, then the static child, then that child's subtree,
                // and finally the custom hook. The first match wins.
                if (OID_Long == nOid)
                    {
                        result = this;
                    }
                    else
                    {
                        IObject obj = null;
                        if (_fieldStaticPrinterConveyorSystem != null)
                        {
                            if (_fieldStaticPrinterConveyorSystem.OID_Long == nOid)
                            {
                                return _fieldStaticPrinterConveyorSystem;
                            }
                            else
                            {
                                obj = _fieldStaticPrinterConveyorSystem.InternalFindObject(nOid);
                                if (obj != null)
                                {
                                    return obj;
                                }
                            }
                        }
                        obj = OnInternalFindObject(nOid);
                        result = obj;
                    }
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

            return result;
        }
        #endregion InternalFindObject

        #region InternalFindobjectDeep

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method is called when Finding an object in the structure deep through all levels (Internal)
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject result = null;
                // Same order as InternalFindObject, but it calls the child's deep search.
                if (OID_Long == nOid)
                    {
                        return this;
                    }
                    if (_fieldStaticPrinterConveyorSystem != null)
                    {
                        if (_fieldStaticPrinterConveyorSystem.OID_Long == nOid)
                        {
                            return _fieldStaticPrinterConveyorSystem;
                        }
                        result = _fieldStaticPrinterConveyorSystem.InternalFindObjectDeep(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                    result = OnInternalFindObjectDeep(nOid);
                    return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion InternalFindobjectDeep

        #region InternalFindServerObject

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method is called when Finding an object in the structure.
        /// </summary>
        /// <param name="oid">The object ID of the obect to Find</param>
        /// <returns>The Object found</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject result = null;

                // This object's own id is not compared here. Only the child's subtree and the
                // custom hook are searched.
                if (_fieldStaticPrinterConveyorSystem != null)
                {
                    result = _fieldStaticPrinterConveyorSystem.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Incremented before any child is visited, so direct children are recorded one
                // level below the level the caller passed in.
                ++nHierarchyLevel;
                // Resource objects are shared across the hierarchy, so their subtrees are not
                // collected as children of this object.
                if (_fieldStaticPrinterConveyorSystem != null && !_fieldStaticPrinterConveyorSystem.IsResourceObject)
                {
                    _fieldStaticPrinterConveyorSystem.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalGetChildSubObjects
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added before its children, so the list is in parent-first
                // order.
                childObjects.Add(this);
                // Resource and named children are skipped. Only the ones embedded directly in this
                // object are expanded.
                if (_fieldStaticPrinterConveyorSystem != null && !_fieldStaticPrinterConveyorSystem.IsResourceObject && !_fieldStaticPrinterConveyorSystem.IsNamedObject)
                {
                    _fieldStaticPrinterConveyorSystem.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion InternalGetChildSubObjects

        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Determines whether the specified object id is referenced in hierarchy.
        /// </summary>
        /// <param name="oid">The OID of the object which is checked.</param>
        /// <returns>True or false depending if the OID can be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines whether the object is referenced in hierarchy in the specified OID.
        /// </summary>
        /// <param name="oid">The OID of the object ot check for.</param>
        /// <returns>True or false depending if the OID can be found.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Same search order as InternalFindObject: this object, the child, the child's
                // subtree, then the custom hook.
                if (OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldStaticPrinterConveyorSystem != null)
                    {
                        if (_fieldStaticPrinterConveyorSystem.OID_Long == nOid)
                        {
                            return true;
                        }
                        if (_fieldStaticPrinterConveyorSystem.InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                    return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterConveyorSystem.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
