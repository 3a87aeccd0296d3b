/*
 * Client-side proxy for a line topology object whose state lives in a remote service reached
 * through a per-session channel. Data comes in two ways. LoadData takes a data contract and builds
 * or resyncs the LineSections list proxy. Create, update and delete notifications are routed into
 * that list or into custom hooks. Local edits to LineSections raise list events, and the handlers
 * forward each change to the service inside a TransactionScope. Remote calls share one retry
 * pattern driven by the session's alive flag and attempt limit. The Find, GetChild and
 * IsReferenced methods check this object first, then the list, then a custom hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    
    using Cyretix.As.Oib.Common.Proxy.Logging;
    
                    using ProxyCollArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
            
    
    using System.Messaging;
    
    
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// Serializable, and brought back into its session after deserialization through
    /// IDeserializationCallback. As IProxy it exposes its service channel, and as IUndo it takes
    /// part in rollback of property changes.
    /// </summary>
    [Serializable()]
    public sealed class LineTopology : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region private fields

        /// <summary>
        /// Holds the line sections. It stays null until LoadData runs or the notification or
        /// association constructor creates it, so the lookup and traversal methods test it for null
        /// before use.
        /// </summary>
        private ProxyArch.Collections.ListProxy<LineSection> _fieldLineSections;

        #endregion //private fields

           

        #region Serialization / Deserialization

        /// <summary>
        /// Runs after the serializer has rebuilt the object graph, before the object is used again.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Binds the object to the deserialization session first, because the cache step and
            // SetParentsAfterDeserialization both work through the session.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go back into the static cache, keyed by OID, as LoadData also
            // does for them; other objects are not re-registered here.
            if ((null != _session) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parents are restored last, once the session binding is in place.
            SetParentsAfterDeserialization();
        }           
        #endregion Serialization / Deserialization


#region Constructors

        /// <summary>
        /// Constructor for LineTopology
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineTopology(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineTopology()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineTopology()");
            }

            // The loop header never increments attempt. It changes only through the ref argument
            // passed to the ReliableChannelHelper calls, so the number of tries depends on those
            // helpers and on MaxNumberOfRetryAttempts. If the attempts run out, the constructor
            // returns without having loaded any data.
            for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    // While the session is marked dead and not initializing, no service call is
                    // made. ForceCheckAlive probes the service and the loop starts over.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        continue;
                    }

                    // Create asks the service for a new object. Its data contract is then loaded,
                    // which sets the OID and builds LineSections.
                    LoadData(GetChannel().Create());
                    // A successful call marks the service alive, so later calls on this session
                    // skip the probe.
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch(CommunicationException communicationException)
                {
                    // Communication and socket failures go to the helper, which may update attempt
                    // and the session state; then the loop tries again.
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                } 
                catch(Exception exception)
                {
                    // Any other exception is logged and rethrown unchanged, which ends the retries
                    // at once.
                    Logger.DoLog("LineTopology(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor for LineTopology
        /// </summary>
        /// <param name="session">The session instace to use for the object</param>
        public LineTopology(ProxyArch.Objects.Session session) 
            : base (session)
        {

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineTopology(ProxyArch.Session session)");
            }

            // Same retry scheme as the parameterless constructor, but it runs against the session
            // passed in and stored by the base constructor.
            for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        continue;
                    }

                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch(CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                } 
                catch(Exception exception)
                {
                    Logger.DoLog("LineTopology(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }

        }

        /// <summary>
        /// Internal constructor
        /// </summary>
        internal LineTopology(DataContract.LineTopology data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session) 
        {
            // The parent is set before LoadData. The object is added to the parent's sub-object
            // cache only after loading, once SetOid has given it its OID.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Internal constructor
        /// </summary>
        internal LineTopology(DataContract.LineTopology data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after loading. OnUpdatedAssociation later sends it to
            // the service as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Internal constructor
        /// </summary>
        internal LineTopology(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Builds the object from a create notification instead of a data contract, so no
            // LoadData call happens on this path.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LineTopology);

            // An update notification embedded in the create notification is applied at once.
            // ProcessUpdateNotification has no property cases, so its packets reach only the
            // custom hook.
            if(notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list gets the LineSections association id and all five change handlers, so edits
            // made after creation are forwarded to the service.
            _fieldLineSections = new ProxyArch.Collections.ListProxy<LineSection>(SessionInstance, this, AssociationId.LineTopology_m_spLineSections, false, false);

            _fieldLineSections.ListAdding += new ListChangeEvent(OnLineSectionsAdding);
            _fieldLineSections.ListRemoving += new ListChangeEvent(OnLineSectionsRemoving);
            _fieldLineSections.ListClearing += new ListChangeEvent(OnLineSectionsClearing);
            _fieldLineSections.ListSwapping += new ListChangeEvent(OnLineSectionsSwapping);
            _fieldLineSections.ListMoving += new ListChangeEvent(OnLineSectionsMoving);
            // IsLoaded is set directly because LoadData, which normally sets it, is not called
            // here.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Internal constructor
        /// </summary>
        internal LineTopology(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Creates the object for the given parent association without contacting the service.
            // The list is built and wired as in the notification constructor, and the association
            // id is kept for OnUpdatedAssociation.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LineTopology);

            _fieldLineSections = new ProxyArch.Collections.ListProxy<LineSection>(SessionInstance, this, AssociationId.LineTopology_m_spLineSections, false, false);

            _fieldLineSections.ListAdding += new ListChangeEvent(OnLineSectionsAdding);
            _fieldLineSections.ListRemoving += new ListChangeEvent(OnLineSectionsRemoving);
            _fieldLineSections.ListClearing += new ListChangeEvent(OnLineSectionsClearing);
            _fieldLineSections.ListSwapping += new ListChangeEvent(OnLineSectionsSwapping);
            _fieldLineSections.ListMoving += new ListChangeEvent(OnLineSectionsMoving);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

#endregion // Constructors

#region IObject
        /// <summary>
        /// Entry point for generic loading code. A data object of any type other than LineTopology
        /// is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var castData = data as DataContract.LineTopology;
            if (castData != null)
            {
                LoadData(castData);
            }
        }

        internal void LoadData(DataContract.LineTopology data)
        {
            // The whole load runs under LockObject, so two LoadData calls on the same proxy cannot
            // interleave.
            lock(LockObject)
            {
                Logger.DoLog("Loading LineTopology with OID: {0}", data.OID);

                // A resource object that is already loaded is never reloaded. As a result, Reload
                // leaves its local state untouched.
                if(IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false while loading. If an exception escapes the load, it remains
                // false.
                IsLoaded = false;

                // A negative OID found in the session's MapOids table is replaced before it is
                // stored. For example, with MapOids[-5] = 1234, both the data contract and the
                // proxy end up with OID 1234. An unmapped negative OID is kept as is, and the
                // caller's contract object is changed in place.
                if(data.OID < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);

                base.LoadData(data);
                // Registered in the cache of newly created non-server objects under the OID just
                // set, which may be the remapped one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // The first load creates the list. Later loads reuse the existing list, so
                // LineSection proxies already handed out stay in it.
                if (null == _fieldLineSections)
                {
                    // For resource objects the list has no association id and no change handlers,
                    // so edits to it are not forwarded to the service.
                    if(IsResourceObject)
                    {
                        _fieldLineSections = new ProxyArch.Collections.ListProxy<LineSection>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldLineSections = new ProxyArch.Collections.ListProxy<LineSection>(SessionInstance, this, AssociationId.LineTopology_m_spLineSections, false, false);
                        _fieldLineSections.ListAdding += new ListChangeEvent(OnLineSectionsAdding);
                       _fieldLineSections.ListRemoving += new ListChangeEvent(OnLineSectionsRemoving);
                       _fieldLineSections.ListClearing += new ListChangeEvent(OnLineSectionsClearing);
                       _fieldLineSections.ListSwapping += new ListChangeEvent(OnLineSectionsSwapping);
                       _fieldLineSections.ListMoving += new ListChangeEvent(OnLineSectionsMoving);
                    }

                    // A null collection in the contract leaves the new list empty.
                    if (null != data.LineSections)
                    {
                        foreach (DataContract.LineSection itemdata in data.LineSections)
                        {
                            // GetOrCreateNonserver returns a proxy for each item's data, whether
                            // found or newly made. Items are appended in contract order.
                            LineSection item = ObjectInstanceHelper.GetOrCreateNonserver<DataContract.LineSection, LineSection>(SessionInstance, itemdata, _fieldLineSections, AssociationId.LineTopology_m_spLineSections);
                            _fieldLineSections.AddInternal(item);
                        }
                    }
                }
                else //The type is available from a previous loading of this object
                {
                    //Process all collections
                    if(null != data.LineSections)
                    {
                        // The dictionary maps positions in the incoming list to proxies the list
                        // already holds. For example, incoming [a, b, c] with dict {0: A, 2: C}
                        // works like this: A is reloaded from a, a proxy for b comes from
                        // GetOrCreateNonserver, C is reloaded from c, and [A, B, C] is synced.
                        Dictionary<int, LineSection> dict = CollectionHelper.GetNewIndexesAndObjects<DataContract.LineSection, LineSection>(_fieldLineSections, data.LineSections);
                        List<LineSection> list = new List<LineSection>(data.LineSections.Count);

                        int i = 0;
                        foreach (DataContract.LineSection itemdata in data.LineSections)
                        {
                            LineSection item = null;
                            if (dict.ContainsKey(i))
                            {
                                item = dict[i];
                                item.LoadData(itemdata);
                            }
                            else
                            {
                                item = ObjectInstanceHelper.GetOrCreateNonserver<DataContract.LineSection, LineSection>(SessionInstance, itemdata, _fieldLineSections, AssociationId.LineTopology_m_spLineSections);
                            }
                            list.Add(item);
                            i++;
                        }
                        // SyncInternal brings the list contents in line with the rebuilt list,
                        // keeping the order the service sent.
                        _fieldLineSections.SyncInternal(list);
                    }
                    else
                    {
                        // On a later load, a null collection clears the existing sections rather
                        // than keeping them.
                        _fieldLineSections.ClearInternal();
                    }

                }

                //Add static non server objects to the cache
                if(IsResourceObject)
                {
                    // Resource objects also go into the static cache, the same one
                    // OnDeserialization fills.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // The type is set and the completion hook receives the raw contract before
                // IsLoaded turns true.
                UpdateObjectType(ObjectType.LineTopology);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }

        }

        /// <summary>
        /// Fetches fresh state by OID, ParentId and ServerObjectId and passes it through LoadData,
        /// using the same retry scheme as the constructors. When the attempts run out, local state
        /// is left as it was.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineTopology.Reload()");
            }

            for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        continue;
                    }

                    DataContract.LineTopology data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch(CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                } 
                catch(Exception exception)
                {
                    Logger.DoLog("LineTopology.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Raised when an item is added to LineSections. The item's session is validated inside the
        /// transaction scope before the service call, and the service identifies the item by its
        /// OID.
        /// </summary>
        private int OnLineSectionsAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int rc = -1;
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
				ValidateObjectSessionInstances(args.Item);							
                {
                GetChannel().LineSectionsAdd(OID, ParentId, ServerObjectId, ((LineSection)args.Item).OID);
                }
                // Commit is reached only if the service call returns. If the call throws, the
                // using block disposes the scope without committing and the exception goes to the
                // code that raised the list event.
                scope.Commit();
            }
            return rc;
        }

        /// <summary>
        /// The removal is sent as a position, found with IndexOf in LineSections when the event
        /// fires, not as an OID.
        /// </summary>
        private int OnLineSectionsRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int rc = -1;
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                {
                GetChannel().LineSectionsRemove(OID, ParentId, ServerObjectId, LineSections.IndexOf((LineSection)args.Item));
                }
                scope.Commit();
            }
            return rc;
        }

        /// <summary>
        /// Clearing sends a single clear request with no per-item data.
        /// </summary>
        private int OnLineSectionsClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int rc = -1;
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                {
                GetChannel().LineSectionsClear(OID, ParentId, ServerObjectId);
                }
                scope.Commit();
            }
            return rc;
        }

        /// <summary>
        /// The swap passes the two positions from Value1 and Value2 of the event args unchanged.
        /// </summary>
        private int OnLineSectionsSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
             int rc = -1;
             using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
             {
                {
                 GetChannel().LineSectionsSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                }
                scope.Commit();
             }
             return rc;
        }

        /// <summary>
        /// The move passes Value1 and Value2 as given, in the same way as swapping.
        /// </summary>
        private int OnLineSectionsMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
             int rc = -1;
             using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
             {
                {
                 GetChannel().LineSectionsMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                }
                scope.Commit();
             }
             return rc;
        }

#endregion // IObject

#region Properties

        /// <summary>
        /// Sections of a production line, which can be used for grouping line devices into a logical of physical section.
        /// </summary>
        [Documentation("Sections of a production line, which can be used for grouping line devices into a logical of physical section.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("LineSection", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<LineSection> LineSections
        {
            // Returns the held list without a service call. It is null until a load or one of the
            // list-building constructors has run.
            get
            {
                return _fieldLineSections;
            }
        }
		
		[Model(false)]
        public LineSection FirstProductionLineSection
        {
            // Not cached: each read calls the service through the retry loop.
            get
            {
                LineSection rc = null;
                DataContract.LineSection proxiedRc = null;
                for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            continue;
                        }

                        proxiedRc = GetChannel().get_FirstProductionLineSectionNi(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        // Break rather than return, so the reply can be wrapped below the loop.
                        break;
                    }
                    catch(CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                    } 
                    catch(Exception exception)
                    {
                        Logger.DoLog("LineTopology:ProxyBiz.LineSection FirstProductionLineSection: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // A null reply, or running out of attempts, yields null. Otherwise the contract
                // becomes a LineSection proxy through GetOrCreateNonserver, with this topology
                // passed as the owner.
                if(null != proxiedRc)
                {
                    rc = ObjectInstanceHelper.GetOrCreateNonserver<DataContract.LineSection, LineSection>(SessionInstance, proxiedRc, this, true);
                }
                return rc;
            }
        }

        /// <summary>
        /// Devices on the line (including P&amp;P machines, Feeder Assemblies, and MARstations)
        /// </summary>
        [Model(false)]
        public int DeviceCount
        {
            // Each read asks the service. If the attempts run out without a reply, the getter
            // returns 0.
            get
            {
                int rc = 0;
                for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            continue;
                        }

                        rc = GetChannel().get_DeviceCount(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                    } 
                    catch(Exception exception)
                    {
                        Logger.DoLog("LineTopology:int DeviceCount: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return rc;
            }
        }

#endregion // Properties

#region Method

#region Associations
        /// <summary>
        /// Tells the service that the association stored at construction has changed, passing it as
        /// its int value. It uses the same retry loop as the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {           
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineTopology.OnUpdatedAssociation()");
            }

            for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        continue;
                    }

                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch(CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, communicationException, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, socketException, SessionInstance);
                } 
                catch(Exception exception)
                {
                    Logger.DoLog("LineTopology.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
#endregion // Associations

        /// <summary>
        /// Get the channel for public, generated calls to operational methoeds.
        /// </summary>
        /// <returns>The channel on which communication is made.</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineTopology GetChannel()
        {
            // Resolved through SessionManager on every call, keyed by the contract name and
            // SessionInstance, so the channel follows whichever session this object is bound to.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineTopology>("ILineTopology", SessionInstance);
        }
#region IProxy Members

        /// <summary>
        /// Exposes the same channel this proxy uses for its own calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
#endregion

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Notifications are routed by association id. The LineSections id is handled by the
            // list and the method returns; any other id falls through to
            // OnCustomProcessCreateNotification.
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                
                case AssociationId.LineTopology_m_spLineSections:
                {
                    _fieldLineSections.ProcessCreateNotification(notificationCreate);
                    return;
                }
                default:
                    {
                        break;
                    }
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The list gets the first chance at the deleted OID. The custom hook runs only if the
            // list does not report it as handled, and the hook's answer becomes the result.
            if (_fieldLineSections.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))    return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are handled in order. The switch has no property cases, so each packet goes
            // straight to OnCustomProcessUpdateNotification.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int packetVersion = packet.Version;
                PropertyId propertyId = (PropertyId)packet.PropertyId_Int;
                switch (propertyId)
                    {
                    default:
                        {
                            break;
                        }
                    }
                OnCustomProcessUpdateNotification(packet);
            }
        }

#region Rollback

        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
            PropertyId propertyId = prop.Id;
            Object tmpObject = prop.Value;

            switch (propertyId)
            {
                default:
                    {
                        break;
                    }
            }
            // The stored value passes through OnCustomUndo, and whatever it returns is written
            // back into the same property entry.
            tmpObject = OnCustomUndo(propertyId, tmpObject);
            prop.Value = tmpObject;
        }

#endregion Rollback

#region FindObject
        /// <summary>
        /// Public wrapper that delegates to InternalFindObject. The finally block logs a hit or a
        /// miss even when an exception occurs; in that case rc is still null, so a miss is logged
        /// before the rethrow.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject rc = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineTopology[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                rc = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (rc != null)
                {
                    Logger.DoLog("LineTopology[{2}].FindObject({0}) found object type: {1}", nOid, rc.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LineTopology[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return rc;
        }

        /// <summary>
        /// Same wrapper pattern around InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject rc = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineTopology[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                rc = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (rc != null)
                {
                    Logger.DoLog("LineTopology[{2}].FindObjectDeep({0}) found object type: {1}", nOid, rc.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LineTopology[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return rc;
        }
#endregion FindObject

#region GetChildServerObjects
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before anything else because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineTopology[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total, including any entries it held before
                // this call.
                Logger.DoLog("LineTopology[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
#endregion GetChildServerObjects

#region GetChildSubObjects
        /// <summary>
        /// Unlike the other wrappers, this one logs only exceptions, not start or result.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
            InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
#endregion GetChildSubObjects

#region FindServerObject
        /// <summary>
        /// Same wrapper pattern around InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject rc = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineTopology[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                rc = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (rc != null)
                {
                    Logger.DoLog("LineTopology[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, rc.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LineTopology[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return rc;
        }
#endregion FindServerObject

#region IsReferencedInHierarchy
        /// <summary>
        /// If an exception occurs, the finally log reports false before the rethrow.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool isReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineTopology[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
            isReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("LineTopology[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID);
            }
            return isReferenced;
        }
#endregion IsReferencedInHierarchy

#region Internal methods

#region InternalFindObject
        /// <summary>
        /// Search order is this object's OID, then the items inside the list, then the list proxy's
        /// own OID, then OnInternalFindObject; the first hit wins. For example, a section's OID
        /// returns that section without consulting the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {

                if (OID == nOid)
                {
                    return this;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject rc = null;

                if (_fieldLineSections != null) 
                {
                    rc = _fieldLineSections.InternalFindObject(nOid);
                    if(rc != null)
                    {
                        return rc;
                    }
                    if(_fieldLineSections.OID == nOid)
                    {
                        return _fieldLineSections;
                    }
                }

                rc = OnInternalFindObject(nOid);
                return rc;
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
#endregion InternalFindObject

        /// <summary>
        /// Same order as InternalFindObject, but it searches the list with InternalFindObjectDeep
        /// and falls back to OnInternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject rc = null;

                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldLineSections != null) 
                {
                    rc = _fieldLineSections.InternalFindObjectDeep(nOid);
                    if(rc != null)
                    {
                        return rc;
                    }
                    if(_fieldLineSections.OID == nOid)
                    {
                        return _fieldLineSections;
                    }
                }


            rc = OnInternalFindObjectDeep(nOid);
            return rc;
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

#region InternalFindServerObject
        /// <summary>
        /// This object's own ids are never compared here. Only the list and then the hook are
        /// asked.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject rc = null;

                if (_fieldLineSections != null) 
                {
                    rc = _fieldLineSections.InternalFindServerObject(nServerObjectId);
                    if(rc != null)
                    {
                        return rc;
                    }
                }



            rc = OnInternalFindServerObject(nServerObjectId);
            return rc;
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
#endregion InternalFindServerObject

#region InternalGetChildServerObjects

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending. A call made with nHierarchyLevel 0
                // therefore passes 1 to both the list and the hook.
                nHierarchyLevel++;
                // A resource list is not walked, but the hook below still runs.
                if (_fieldLineSections != null && !_fieldLineSections.IsResourceObject) 
                {
                    _fieldLineSections.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }


                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
#endregion InternalGetChildServerObjects

#region InternalGetChildSubObjects

        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This topology is added first, so it comes before its sections in childObjects.
                childObjects.Add(this);
                // A resource or named list is skipped, yet OnInternalGetChildSubObjects is still
                // called.
                if (_fieldLineSections != null && !_fieldLineSections.IsResourceObject && !_fieldLineSections.IsNamedObject) 
                {
                    _fieldLineSections.InternalGetChildSubObjects(childObjects);
                }


                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
#endregion InternalGetChildSubObjects

#region IsReferencedInHierarchy
        /// <summary>
        /// Returns true for this object's own OID, for anything the list reports, or for the list's
        /// own OID. Otherwise OnInternalIsReferencedInHierarchy decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {

                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldLineSections != null) 
                {
                    if (_fieldLineSections.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if(_fieldLineSections.OID == nOid)
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineTopology.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
#endregion IsReferencedInHierarchy

#endregion // Internal methods

#endregion // Method
    }
}
