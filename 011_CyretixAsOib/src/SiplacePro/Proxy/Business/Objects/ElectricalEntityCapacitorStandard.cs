namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Registry.ClassFactory;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Tracking;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using ServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using ObjectContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// Server class ElectricalEntityCapacitorStandard implementation
    /// 
    /// Represents a capacitor.	The initialized capacitor has the standard definition.
    /// </summary>
    [Serializable]
    public sealed class ElectricalEntityCapacitorStandard :
        NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        private ScaledValueWithTolerances _fieldCapacity;

        /// <summary>
        /// OnDeserialization
        /// </summary>
        /// <param name="sender"></param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // deserialize basic information
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // register it as a non-server object for the session
            if (null != _session && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // set parent objects after deserialization
            SetParentsAfterDeserialization();
        }

        #region Class constructor (3)

        /// <summary>
        /// Default constructor using [Session.CurrentSession]
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityCapacitorStandard(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ElectricalEntityCapacitorStandard()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard()");

            // The counter is passed by ref to both helpers, so they can move it and use up
            // attempts. Success leaves through break. If the attempts run out without a break or a
            // throw, the constructor returns with no data loaded.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    // The service is called when it is alive, or while the session is initializing
                    // even if it is not alive. Only a dead session that is not initializing goes
                    // through the alive check, and that pass uses up one attempt.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {   // Each Call is allowed to call init one time
                        // Little bit tricky because each service-call can test for wcfsession.issessionalive
                        // and try reinit first
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        // The session is marked alive only after a call has succeeded.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    // Only communication and socket errors are retried. Any other exception is
                    // logged and rethrown on the first attempt.
                    Logger.DoLog("ElectricalEntityCapacitorStandard(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Class constructor using a specific session
        /// </summary>
        /// <param name="session"></param>
        public ElectricalEntityCapacitorStandard(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard(ProxyArch.Session session)");

            // Same retry scheme as the default constructor, but on the given session.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {   // Each Call is allowed to call init one time
                        // Little bit tricky because each service-call can test for wcfsession.issessionalive
                        // and try reinit first
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Internal Constructor as real object with data
        /// </summary>
        /// <param name="data">Data Contract object</param>
        /// <param name="parent"></param>
        /// <param name="session">SPiAdapter session object</param>
        internal ElectricalEntityCapacitorStandard(ObjectContracts.ElectricalEntityCapacitorStandard data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData runs and before the object is added to the
            // parent's sub-object cache.
            SetParent(parent, false, true);
            LoadData(data);

            // Add to item to the ServerObject sub object list
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor as real object with data
        /// </summary>
        /// <param name="data">Data Contract object</param>
        /// <param name="parent"></param>
        /// <param name="aid">Association Id to for the parent</param>
        /// <param name="session">SPiAdapter session object</param>
        internal ElectricalEntityCapacitorStandard(ObjectContracts.ElectricalEntityCapacitorStandard data,
             IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
           // _aid is assigned only after LoadData, so it is not yet set while LoadData runs.
           _aid = aid;

            // Add to item to the ServerObject sub object list
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor as new object - based on notification
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="notificationCreate"></param>
        /// <param name="session">SPiAdapter session object</param>
        internal ElectricalEntityCapacitorStandard(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // No data contract is loaded on this path, so the object type has to be set
            // explicitly.
            UpdateObjectType(ObjectType.ElectricalEntityCapacitorStandard);

            // Process update Notification - e.g. init some properties
            if (notificationCreate.NotificationUpdate != null)
            {
                // A create notification can carry initial property values. Without one, the
                // capacity stays null.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // update IsLoaded Flag
            this.IsLoaded = true;

            // Add to item to the ServerObject sub object list
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor as new object - (no prior knowledge about the object - maybe used for CreateAndXXX)
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="aid">Association Id to for the parent</param>
        /// <param name="session">SPiAdapter session object</param>
        internal ElectricalEntityCapacitorStandard(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // No data is loaded on this path. The object is marked loaded with only parent, type
            // and association set.
            this.SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ElectricalEntityCapacitorStandard);
            _aid = aid;

            // update IsLoaded Flag
            this.IsLoaded = true;

            // Add to item to the ServerObject sub object list
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        /// <summary>
        /// Class LoadDataFromBase (1)
        /// </summary>
        /// <param name="data"></param>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // Data of any other contract type is ignored without error.
            ObjectContracts.ElectricalEntityCapacitorStandard specificData = data as ObjectContracts.ElectricalEntityCapacitorStandard;
            if (specificData != null)
            {
                LoadData(specificData);
            }
        }

        /// <summary>
        /// Class LoadData (2)
        /// </summary>
        /// <param name="data"></param>
        internal void LoadData(ObjectContracts.ElectricalEntityCapacitorStandard data)
        {
            // LockObject serializes loads on this instance. IsLoaded is false for the whole
            // critical section.
            lock (LockObject)
            {      // Critical Section
                // data is dereferenced here before any other check, so a null data throws
                // NullReferenceException before IsLoaded is touched.
                Logger.DoLog("Loading ElectricalEntityCapacitorStandard with OID: {0}", data.OID);

                // do some return check (e.g. for resource handling)
                if (IsLoaded && IsResourceObject)
                {
                    // A resource object that is already loaded is never overwritten. Reload and
                    // LoadDataFromBase have no effect on it, and IsLoaded stays true.
                    return;
                }

                // prevent other threads from calling something
                this.IsLoaded = false;

                // synchronize the OID
                if (data.OID < 0)
                {
                    // A negative OID marks an object created on the client. If the session has
                    // already learned its server OID, that value replaces it. For example, with
                    // MapOids holding -5 to 1234, the object takes OID 1234. If there is no entry,
                    // the negative OID is kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // its a new object.. do some synchronization
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before base.LoadData and before the cache registration below, so
                // both see the mapped OID and not the temporary one.
                SetOid(data.OID);

                // 1. load base data
                base.LoadData(data);

                // add this OID to the nonserver  dictionary - to enable synchronization for new objects
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // import the generic data (e.g. stored in cache or so..)
                #region KeepDataGeneric

                // 2. synchronize object registry
                // 2.1. Store m_spCapacity
                if (data.Capacity != null)
                {
                    // The existing child is reused only when its OID and type both match the
                    // incoming data. This keeps references held by callers pointing at the live
                    // instance. Any mismatch makes GetOrCreateNonserver supply the instance under
                    // the Capacity association.
                    if (_fieldCapacity != null && _fieldCapacity.OID == data.Capacity.OID && (int)_fieldCapacity.ObjectType == data.Capacity.ObjectType_Int)
                    {
                        _fieldCapacity.LoadData(data.Capacity);
                    }
                    else
                    {
                        // add to fast access dictionary and to the logical tree
                        _fieldCapacity = ObjectInstanceHelper.GetOrCreateNonserver<ObjectContracts.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.Capacity, this, AssociationId.ElectricalEntityCapacitorStandard_m_spCapacity, false);
                    }
                }
                else
                {
                    // If the server sends no capacity, the child is dropped. The Capacity property
                    // then returns null.
                    _fieldCapacity = null;
                }

                // add it to the static non server objects
                if (IsResourceObject)
                {
                    // Resource objects go into the static cache here. Together with the early
                    // return above, they are loaded only once per session.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                #endregion KeepDataGeneric

                // The type is set before OnLoadDataComplete, so the hook sees the final type.
                // IsLoaded turns true only after the hook has returned.
                this.UpdateObjectType(ObjectType.ElectricalEntityCapacitorStandard);

                OnLoadDataComplete(data);

                // 5. Call the load complete with overload
                this.IsLoaded = true;
            } // End Critical Section
        }

        /// <summary>
        /// Class Reload (0)
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard.Reload()");

            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {   // Each Call is allowed to call init one time
                        // Little bit tricky because each service-call can test for wcfsession.issessionalive
                        // and try reinit first
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // The server identifies the object by OID, parent id and server object id
                        // together.
                        ObjectContracts.ElectricalEntityCapacitorStandard data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #region Cached Roles (1)

        /// <summary>
        /// RangeValue is attribute metadata only. Nothing in this class checks the capacity against
        /// it.
        /// </summary>
        [Model(true),
        Documentation("Capacity"),
        RangeValue(1E-13, 10.0),
 PropertyStereoType(PropertyType.Composite),
 TypeConverter(typeof(ExpandableObjectConverter))]
        public ScaledValueWithTolerances Capacity
        {
            // This is null when the server supplied no capacity or a delete notification removed
            // it.
            get { return _fieldCapacity; }
        }
        #endregion

        #region Class Methods (2)

        /// <summary>
        /// Class Non-Server Method OnUpdatedAssociation (3)
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard.OnUpdatedAssociation()");

            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {   // Each Call is allowed to call init one time
                        // Little bit tricky because each service-call can test for wcfsession.issessionalive
                        // and try reinit first
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // The association id is sent as its int value.
                        this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)this._aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Internal helper opens a connection to the WCF service for the interface
        /// </summary>
        /// <returns>Interface to service methods</returns>
        private ServiceContracts.IElectricalEntityCapacitorStandard GetChannel()
        {
            // Each service call fetches its channel here. No channel is stored on the object.
            return SessionManager.GetChannel<ServiceContracts.IElectricalEntityCapacitorStandard>("IElectricalEntityCapacitorStandard", SessionInstance);
        }
        #endregion

        #region IProxy Members

        /// <summary>
        /// This hands out the raw service channel without the retry handling used elsewhere in this
        /// class.
        /// </summary>
        object IProxy.GetProxy()
        {
            // Delivers the service facade used WCF based Clients
            return GetChannel();
        }

        #endregion

        /// <summary>
        /// Class ProcessCreateNotification (7)
        /// </summary> 
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // AID_Int is cast without validation. An unknown value falls through to the custom
            // hook.
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                case (AssociationId.ElectricalEntityCapacitorStandard_m_spCapacity):
                    // Here m_spCapacity has been created ... update Address
                    if (_fieldCapacity == null || _fieldCapacity.OID == 0)
                    {
                        // A child is created only when there is none, or when it has no OID yet. A
                        // child that already has a real OID is kept, so a repeated create
                        // notification does not replace it.
                        _fieldCapacity = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Class ProcessDeleteSubObjectNotification (8)
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldCapacity != null)
            {
                // Only a delete aimed at the capacity child is handled here. Other OIDs go to the
                // custom hook, whose result decides the return value.
                if (((IObject)_fieldCapacity).OID == nDeleteSubObjectOid)
                {
                    // Step 1. decrease the reference counting
                    if (ServerParentNamed != null)
                    {
                        // The child is removed from the named server parent before the field is
                        // cleared. Without a server parent, only the field is cleared.
                        ServerParentNamed.RemoveSubObject(_fieldCapacity);
                    }
                    _fieldCapacity = null;
                    return true;
                }
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// ProcessUpdateNotification - holt die Werte aus der Notification
        /// und setzt diese für aktuelle Objekt. 
        /// </summary>
        /// <param name="notificationUpdate">NotificationContract-Objekt</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // some synchronisation stuff
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version goes to SetVersionAndUpdate together with the value.
                int nVersion = packet.Version;
                PropertyId propertyId = (PropertyId)packet.PropertyId_Int;
                switch (propertyId)
                {
                    case (PropertyId.ElectricalEntityCapacitorStandard_Capacity):
                        // The cast throws InvalidCastException if NewValue is of another type. A
                        // null NewValue passes the cast.
                        SetVersionAndUpdate<ScaledValueWithTolerances>(PropertyId.ElectricalEntityCapacitorStandard_Capacity, nVersion, ref _fieldCapacity, (ScaledValueWithTolerances)packet.NewValue);
                        break;
                    default:
                        // Properties this class does not know are passed to the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Try to find the object with the specified OID.
        /// Currently only objects, that are subobjects are searched, so arbitrary objects cannot be currently found.
        /// </summary>
        /// <returns>Object if it found it, otherwise null.</returns>
        public override IObject FindObject(int nOid)
        {
            IObject Item = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:FindObject({0})", nOid, this.OID);

            try
            {
                // If the search throws, Item is still null, so the finally block logs "did not
                // find Object" before the exception propagates.
                Item = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (Item != null)
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].FindObject({0}) found object type: {1}", nOid, Item.GetType().Name, this.OID);
                else
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{1}].FindObject({0}) did not find Object", nOid, this.OID);
            }

            return Item;
        }

        /// <summary>
        /// Try to find the object with the specified OID.
        /// Currently only objects, that are subobjects are searched, so arbitrary objects cannot be currently found.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject Item = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:FindObjectDeep({0})", nOid, this.OID);

            try
            {
                Item = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (Item != null)
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].FindObjectDeep({0}) found object type: {1}", nOid, Item.GetType().Name, this.OID);
                else
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
            }
            return Item;
        }

        /// <summary>
        /// Collect all ServerObject within the current hierarchy - begins at this
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel">
        /// How deep in the object hierarchy are you? parent calls child's child objects with [level+1]
        /// </param>        
        /// <param name="dictServerObjects"></param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded
            , int nHierarchyLevel
            , Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try, so the finally block can read dictServerObjects.Count
            // without a null dereference.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is the dictionary total, including entries that were there before this
                // call.
                Logger.DoLog("ElectricalEntityCapacitorStandard[{2}]:GetChildServerObjects({0},{1}) returning {3} objects."
                    , bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }	   // End GetChildServerObjects()

        /// <summary>
        /// GetChildSubObjects
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }	 // End GetChildSubObjects()

        #region Find specific objects (6)

        /// <summary>
        /// Class FindServerObject (23)
        /// Search for a server object with a specific OID.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject Item = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:FindServerObject({0})", nServerObjectId, this.OID);

            try
            {
                Item = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (Item != null)
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, Item.GetType().Name, this.OID);
                else
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
            }
            return Item;
        }

        /// <summary>
        /// Class IsReferencedInHierarchy (29)
        /// Determine whether the specified OID is contained somewhere in the current hierarchy
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool blExists = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);

            try
            {
                blExists = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blExists, this.OID);
            }
            return blExists;
        }
        #endregion

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone.
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            object value = property.Value;

            // This class has no properties of its own to undo, so every id goes to OnCustomUndo.
            // The value it returns is written back to the operation.
            switch (propertyId)
            {
                default:
                    value = OnCustomUndo(propertyId, value);
                    break;
            }

            // set value in undo operation as processed value may have been modified
            property.Value = value;
        }

        #endregion

        #region Internal Methods with base-class support (7)

        /// <summary>
        /// InternalFindObject - Finds identified server object in dictionary
        /// </summary>
        /// <param name="nOid">OID of parent item</param>
        /// <returns>Server object</returns>       
        override public IObject InternalFindObject(int nOid)
        {
            try
            {
                // look in own Oid
                if (OID == nOid)
                {
                    return this;
                }

                // iterate through log tree to find object
                IObject Child_Item = null;
                // The child is searched before its own OID is compared, and both are checked
                // before the base hook.
                if (null != _fieldCapacity)
                {
                    // find child object
                    Child_Item = _fieldCapacity.InternalFindObject(nOid);
                    if (Child_Item != null)
                    {
                        return Child_Item;
                    }


                    // is it the child? child does not have subitems.. no need for InternalFindObject then
                    if (_fieldCapacity.OID == nOid)
                    {
                        return _fieldCapacity;
                    }

                }

                // look in base object
                Child_Item = OnInternalFindObject(nOid);
                return Child_Item;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// InternalFindObjectDeep - Old Recursive method that finds identified object in a logical tree.  
        /// CURRENT implementation finds ANY sub object - not only a server method
        /// </summary>
        /// <param name="nOid">OID of server object</param>
        /// <returns>Server object</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject Child_Item = null;
                // Look in own OID
                if (OID == nOid)
                {
                    return this;		// Found
                }

                // Same order as InternalFindObject: this object, the child's subtree, the child
                // itself, then the base hook.
                if (null != _fieldCapacity)
                {
                    // find child object
                    Child_Item = _fieldCapacity.InternalFindObjectDeep(nOid);
                    if (Child_Item != null)
                    {
                        return Child_Item;
                    }

                    // Couldn't find any further sub objects
                    // is it the child? child does not have subitems.. no need for InternalFindObjectDeep then
                    if (_fieldCapacity.OID == nOid)
                    {
                        return _fieldCapacity;
                    }
                }

                // look in base object
                Child_Item = OnInternalFindObjectDeep(nOid);
                return Child_Item;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// InternalFindServerObject - Finds identified object in a logical tree
        /// New recursive method that searches only for server objects
        /// </summary>
        /// <param name="nServerObjectId">OID of server object</param>
        /// <returns>Server object</returns>
        override public IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // test the ServerObject not this
                IObject Child_Item = null;

                // This object is not compared with the id, because only server objects are looked
                // for. Only the child and the base hook are searched.
                if (null != _fieldCapacity)
                {
                    // find child object
                    Child_Item = _fieldCapacity.InternalFindServerObject(nServerObjectId);
                    if (Child_Item != null)
                    {
                        return Child_Item;
                    }
                }

                // look in base object
                Child_Item = OnInternalFindServerObject(nServerObjectId);
                return Child_Item;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// InternalGetChildServerObjects - internally used method to collect all server-objects
        /// </summary>
        override public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is incremented on the parameter copy, so the child and the base hook
                // both receive the caller's level plus one. Sibling calls at the same depth get
                // the same value.
                nHierarchyLevel++;  // do not use global variable !!! (see recursion)

                // iterate through log tree to find object
                if (null != _fieldCapacity && !_fieldCapacity.IsResourceObject)
                {
                    _fieldCapacity.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }            
        }  // End InternalGetChildServerObjects()

        /// <summary>
        /// InternalGetChildSubObjects
        /// </summary>
        override public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its child, so parents come before children in the
                // list. Duplicates are not checked.
                childObjects.Add(this);
                if (null != _fieldCapacity)
                {
                    // Resource and named children are not descended into. Only plain owned
                    // sub-objects are listed.
                    if (!_fieldCapacity.IsResourceObject && !_fieldCapacity.IsNamedObject)
                    {
                        _fieldCapacity.InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }  // End InternalGetChildSubObjects()

        /// <summary>
        /// InternalIsReferencedInHierarchy - identifies is the server object with the specified
        ///  OID exists in this logical tree
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        override public bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // 1. See if this is the identified server object
                if (OID == nOid)
                {
                    return true;
                }

                // 2. Look for child objects.
                if (null != _fieldCapacity)
                {
                    // find child object
                    if (_fieldCapacity.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // is it the child?
                    if (_fieldCapacity.OID == nOid)
                    {
                        return true;
                    }
                }

                // 3. Look to see if the object is contained somewwhere else in another hierarchy
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // End InternalIsReferencedInHierarchy()

        #endregion Internal Methods with base-class support (7)
    }
}
