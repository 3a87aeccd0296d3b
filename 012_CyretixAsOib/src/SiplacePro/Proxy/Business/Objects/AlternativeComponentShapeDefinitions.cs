/*
 * Keeps a client-side proxy of one alternative component shape definition object. It holds a
 * selection-mode enum, a use-alternatives flag and a dictionary that maps component shapes to
 * alternative shape descriptions, all kept in step with a remote service reached through
 * GetChannel. Constructors either create the object on the service and load the returned data
 * contract, or build it from data or a create notification that a parent supplies; LoadData is the
 * one place where a contract is copied into the fields and the dictionary is built or merged.
 * Setters and the Add/Remove operations send each change to the service inside a TransactionScope,
 * using the same retry loop, and record old values with the RollbackManager so IUndo.Undo can swap
 * them back. Service notifications update fields by property id or are handed to the dictionary,
 * and the Find and GetChild methods search this object first, then the dictionary, then the On...
 * hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Collections.Generic;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using IProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy;
    using ProxyObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyUtils = Cyretix.As.Oib.SiplacePro.Proxy.Utils;
    using DataContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using DataContractServices = Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using DataContractArchNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications; 
    using DataContractArchBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Utils;
    using System.Net.Sockets;
    
    /// <summary>
    /// Class Source Generator: NonServerObjectCommon 
    /// 
    /// 
    /// The type serves as a class that holds the data that is transfered to the SIPLACE SPS community (i)... 
    /// </summary>
    [Serializable]
    public 
    sealed class AlternativeComponentShapeDefinitions : NonServerObjectBase,
                            IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Map from component shape to its alternative description. It stays null until LoadData or
        /// one of the association constructors creates it, which is why the Find and GetChild
        /// methods test it for null first. Only dictionaries built for non-resource objects get the
        /// Adding, Removing and Clearing handlers, so only those forward edits to the service.
        /// </summary>
        private DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription> _fieldAlternativeComponentShapes;

                /// <summary>
                /// Handles the deserialization of the object
                /// </summary>
                /// <param name="sender">Sender.</param> 
                /// <exception cref="Declare#Exception">Catches General Exception.</exception>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialization runs outside any normal constructor, so the object is first attached
            // to the session marked for deserialization; the null check on _session below depends
            // on this assignment.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put in the static non-server cache here, which mirrors the
            // registration at the end of LoadData for objects that were loaded normally.
            if (this._session != null && this.IsResourceObject)
            {                    
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            
            // Parent links are rebuilt last, after the session and cache entry are in place.
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// 
        /// m_eAlternativeSelectionMode: 
        /// 
        /// 
        /// Defines how an alternative component shape is selected for this component shape. 
        /// </summary>
        private DataContractBizTypes.AlternativeComponentShapeSelector _fieldAlternativeSelectionMode = DataContractBizTypes.AlternativeComponentShapeSelector.VisionSystem;

        /// <summary>
        /// AlternativeComponentShapeDefinitions Constructor.
        /// This should only be used when you have just one session instance hence the "default" literal in the constructor call is correct and good.
        /// This constructor is for FusionHost to use when connecting asynchronously to CorA 
        /// (I set the method context and session context from the constructor after calling it).
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                  "Please use AlternativeComponentShapeDefinitions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponentShapeDefinitions() :
            base()
        {
            // The start message is written only when debug logging is on; the error path below
            // logs regardless of level.
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions()");
            }

            // The loop header has no increment: retry changes only through the ref argument passed
            // to ForceCheckAlive or HandleCommunicationError, and a successful call leaves through
            // break. If those helpers let retry reach MaxNumberOfRetryAttempts without a
            // successful call, the loop ends and LoadData never runs, so the object stays
            // unloaded.
            for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
            {
                try
                {
                    // The service is called when it is marked alive, or while the session is still
                    // initializing even if it is not marked alive; otherwise a liveness probe is
                    // made first and that probe may advance retry.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                    }
                    else
                    {   
                        // Create returns the new object's data contract, and LoadData copies it
                        // into this instance, giving it its OID and building the dictionary.
                        this.LoadData(this.GetChannel().Create());
                        // A successful call marks the whole session alive again, so later
                        // operations on any object skip the liveness probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    
                }
                catch(CommunicationException commException)
                {
                    // WCF and socket failures are both handed to the shared helper, which may
                    // advance retry and lets the loop try again.
                    ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                }
                catch (SocketException commException)
                {
                    ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception is logged at Error level and rethrown unchanged, ending
                    // the retry loop at once.
                    Logger.DoLog(
                        "AlternativeComponentShapeDefinitions(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
            }    

        }

        /// <summary>
        /// AlternativeComponentShapeDefinitions Constructor <see cref="ProxyArch.Session"/>
        /// This constructor is for WPF or WinForms
        /// </summary>
        public AlternativeComponentShapeDefinitions(ProxyObjects.Session session) :
            base(session)
        {
            // This overload follows the same steps as the parameterless constructor, but it binds
            // to the session passed in rather than the one the base class picks.
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions()");
            }

            // Same retry pattern as the parameterless constructor: the counter only moves through
            // the ref calls, and break leaves the loop on success.
            for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                    }
                    else
                    {    
                        // The create call and the load happen inside the try, so a communication
                        // failure in either one is retried.
                        this.LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    
                }
                catch(CommunicationException commException)
                {
                    ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                }
                catch (SocketException commException)
                {
                    ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                }
                catch (Exception ex)
                {
                    // The message names the session overload so the log entry can be told apart
                    // from the parameterless constructor's.
                    Logger.DoLog(
                        "AlternativeComponentShapeDefinitions(ProxyArch.Session session): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
            }    
        }
        
        /// <summary>
        /// AlternativeComponentShapeDefinitions Constructor
        /// </summary>
        internal AlternativeComponentShapeDefinitions(DataContractBizObjects.AlternativeComponentShapeDefinitions data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData so that the parent link already exists during
            // loading.
            this.SetParent(parent, true, true); // We do not want to inc parent reference count nor do we to make the callback.
            
            // No service call is made here: the parent already holds this object's contract, so
            // only the local copy is built.
            this.LoadData(data);
            
            // Registration happens after LoadData, so the OID that LoadData set is already in
            // place when the object is added to the parent's sub-object cache.
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// AlternativeComponentShapeDefinitions Constructor
        /// </summary>
        internal AlternativeComponentShapeDefinitions(DataContractBizObjects.AlternativeComponentShapeDefinitions data, IObject parent, ProxyTypes.AssociationId aid, Session session)
            : base(session)
        {
            // Unlike the two-argument form, the second flag is false here, and the association id
            // is stored right after loading.
            this.SetParent(parent, false, true); // no cast since aid is already checked at higher level
            
            this.LoadData(data);
            // _aid is the association this object belongs to in its parent; OnUpdatedAssociation
            // later sends it to the service as an int.
            this._aid = aid;

            // As in the other internal constructors, the cache entry is added only after the data
            // is loaded.
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// AlternativeComponentShapeDefinitions Constructor - Used to create Created Notifications
        /// </summary>
        internal AlternativeComponentShapeDefinitions(
            IObject parent, 
            DataContractArchNotifications::NotificationCreateSubObject notificationCreate,
            Session session)
            : base(session, notificationCreate)
        {
            // The notification path does not call LoadData; the base constructor receives the
            // notification, and the remaining state is set up by hand below.
            this.SetParent(parent, false, true);
            // Because LoadData is skipped, the object type has to be set explicitly here.
            this.UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponentShapeDefinitions);
            
            // A create notification can carry property updates; they are applied before the
            // dictionary exists, which works because ProcessUpdateNotification touches only the
            // two primitive fields or passes the packet to the custom hook.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // One-element list containing false, the same argument that LoadData passes when it
            // builds the dictionary.
            List<bool> _collparent = new List<bool>();
            _collparent.Add(false);
            // The dictionary starts empty, with the association id and non-resource wiring that
            // LoadData uses for non-resource objects.
            this._fieldAlternativeComponentShapes = new DictionaryProxy<ComponentShape,AlternativeComponentShapeDescription>(
                SessionInstance,
                this,
                ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes,
                false,
                _collparent);
            // With these subscriptions, later edits to the dictionary are forwarded to the service
            // through the three handlers below.
            this._fieldAlternativeComponentShapes.DictionaryAdding += this.OnAlternativeComponentShapesAdding;
            this._fieldAlternativeComponentShapes.DictionaryRemoving += this.OnAlternativeComponentShapesRemoving;
            this._fieldAlternativeComponentShapes.DictionaryClearing += this.OnAlternativeComponentShapesClearing;

            // The object is marked loaded without any contract having been read, so a later
            // LoadData call still runs unless the object is a resource object.
            this.IsLoaded = true;

            // Registered with the parent last, once the dictionary and loaded flag are set.
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// AlternativeComponentShapeDefinitions Constructor
        /// </summary>
        internal AlternativeComponentShapeDefinitions(IObject parent, ProxyTypes.AssociationId aid, Session session)
            : base(session)
        {
            // Builds an empty, loaded sub-object with no data contract and no service call; the
            // dictionary setup matches the notification constructor.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponentShapeDefinitions);
            
            // Same one-element list argument as in the other places that build the dictionary.
            List<bool> _collparent = new List<bool>();
            _collparent.Add(false);
            this._fieldAlternativeComponentShapes = new DictionaryProxy<ComponentShape,AlternativeComponentShapeDescription>(
                SessionInstance,
                this,
                ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes,
                false,
                _collparent);
            this._fieldAlternativeComponentShapes.DictionaryAdding += this.OnAlternativeComponentShapesAdding;
            this._fieldAlternativeComponentShapes.DictionaryRemoving += this.OnAlternativeComponentShapesRemoving;
            this._fieldAlternativeComponentShapes.DictionaryClearing += this.OnAlternativeComponentShapesClearing;
            this._aid = aid; // no check on the parent needed here since aid is already checked at the higher level
            // Setting IsLoaded here means the first LoadData on a resource object would return
            // early; for other objects a later LoadData merges into this empty dictionary.
            this.IsLoaded = true;

            // The parent cache entry is added after the association id is stored.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// LoadDataFromBase
        /// </summary>
        /// <param name="data">Base Data Object</param>
        internal override void LoadDataFromBase(DataContractArchBaseClasses::ObjectBase data)
        {
            // The base-class hook receives a general ObjectBase; the as-cast yields null for any
            // other contract type.
            DataContractBizObjects.AlternativeComponentShapeDefinitions derivedData =
                data as DataContractBizObjects.AlternativeComponentShapeDefinitions;
            // Contracts of another type are ignored silently instead of raising an error.
            if (derivedData != null)
            {
                this.LoadData(derivedData);
            }
        }
        
        /// <summary>
        /// LoadData
        /// </summary>
        /// <param name="data">Data to load.</param>
        internal void LoadData(DataContractBizObjects.AlternativeComponentShapeDefinitions data)
        {
            // The whole load runs under LockObject, so concurrent loads of the same instance, such
            // as a Reload racing a notification-driven load, are serialized.
            lock (this.LockObject)
            {  
                // A resource object that is already loaded is never reloaded, so Reload and the
                // Business-rule reloads leave its fields and dictionary as they are.
                if (this.IsLoaded && this.IsResourceObject) 
                { 
                    return; // no need to load data again
                }
                
                // This message is written on every load, whatever the debug setting.
                Logger.DoLog("Loading AlternativeComponentShapeDefinitions with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the fields are changing and is set back to true only
                // at the very end, so an exception partway through leaves the object marked
                // unloaded.
                this.IsLoaded = false;
                
                // A negative OID is a temporary id; if the session has a mapping for it, the
                // contract is rewritten in place. For example, with MapOids[-5] = 1200, a contract
                // with OID -5 becomes 1200 and this object takes OID 1200. A negative id with no
                // mapping is kept as is.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before the cache insert below, both of
                // which come after it.
                this.SetOid(data.OID_Long);
                
                base.LoadData(data);
                // Every load, including a reload, adds the object to the cache of newly created
                // non-server objects under its current OID.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                
                // The contract carries the mode as an int, and the cast is not range-checked, so
                // any int value is stored as is.
                this._fieldAlternativeSelectionMode = (DataContractBizTypes.AlternativeComponentShapeSelector)data.AlternativeSelectionMode_Int;
                // The flag is copied as is; unlike the setter, loading records nothing with the
                // RollbackManager.
                this._fieldUseAlternatives = data.UseAlternatives;
                
                // First load builds the dictionary from the contract; later loads take the else
                // branch and merge into the existing instance, so references that callers already
                // hold stay valid.
                if (this._fieldAlternativeComponentShapes == null)
                {
                    List<bool> collparent = new List<bool>();
                    collparent.Add(false);
                    
                    // A resource object's dictionary is built without an association id and
                    // without event handlers, so edits to it are not forwarded to the service by
                    // this class.
                    if (this.IsResourceObject)
                    {
                        this._fieldAlternativeComponentShapes = new DictionaryProxy
                            <ComponentShape,AlternativeComponentShapeDescription>(
                                                this.SessionInstance,
                                                this,
                                                false, 
                                                collparent);
                    }
                    else
                    {
                        // A non-resource object's dictionary carries the association id that
                        // ProcessCreateNotification matches against.
                        this._fieldAlternativeComponentShapes = new DictionaryProxy
                            <ComponentShape,AlternativeComponentShapeDescription>(
                                                this.SessionInstance,
                                                this,
                                                ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes,
                                                false, 
                                                collparent);
                                                
                        // The handlers are attached before the entries are added below; those
                        // entries go in through AddInternal rather than an ordinary add.
                        this._fieldAlternativeComponentShapes.DictionaryAdding += this.OnAlternativeComponentShapesAdding;
                        this._fieldAlternativeComponentShapes.DictionaryRemoving += this.OnAlternativeComponentShapesRemoving;
                        this._fieldAlternativeComponentShapes.DictionaryClearing += this.OnAlternativeComponentShapesClearing;
                    }
                    
                    // A null contract dictionary leaves the new local dictionary empty.
                    if (data.AlternativeComponentShapes != null)
                    {
                        foreach (KeyValuePair<DataContractBizObjects.ComponentShape,DataContractBizObjects.AlternativeComponentShapeDescription> item in data.AlternativeComponentShapes)
                        {
                            DataContractBizObjects.ComponentShape key = item.Key;
                            // Keys are server objects, resolved through the session so that a
                            // shape already known to the session is reused rather than duplicated.
                            ComponentShape objKey = ObjectInstanceHelper.GetOrCreateServer<DataContractBizObjects.ComponentShape, ComponentShape>(
                                                                this.SessionInstance, key);
                                          
                            DataContractBizObjects.AlternativeComponentShapeDescription value = item.Value;
                            // Values are non-server objects created or found with this dictionary
                            // as their owner and with the same association id.
                            AlternativeComponentShapeDescription objValue = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.AlternativeComponentShapeDescription, AlternativeComponentShapeDescription>(
                                                                this.SessionInstance, value,this._fieldAlternativeComponentShapes,
                                                                ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false);
                                                                                                              
                            // Entries are inserted in the order the contract dictionary enumerates
                            // them.
                            this._fieldAlternativeComponentShapes.AddInternal(objKey, objValue);
                        }
                    }
                }
                else
                { 
                    // When the contract has no dictionary at all, every local entry is cleared in
                    // the else branch below.
                    if (data.AlternativeComponentShapes != null)
                    {
                        // The removal list is taken before anything is added, from the current
                        // local contents compared with the incoming contract; its keys are removed
                        // only after the additions.
                        List<ComponentShape> idict = CollectionHelper.GetItemsToBeRemoved<DataContractBizObjects.ComponentShape,DataContractBizObjects.AlternativeComponentShapeDescription, ComponentShape,AlternativeComponentShapeDescription>(
                                                                        ref this._fieldAlternativeComponentShapes, data.AlternativeComponentShapes);
                        // Each incoming pair is resolved to proxy objects just as on first load,
                        // even for keys that are already present.
                        foreach (KeyValuePair<DataContractBizObjects.ComponentShape,DataContractBizObjects.AlternativeComponentShapeDescription> item in data.AlternativeComponentShapes)
                        {
                            DataContractBizObjects.ComponentShape key = item.Key;
                            ComponentShape objKey = ObjectInstanceHelper.GetOrCreateServer<DataContractBizObjects.ComponentShape, ComponentShape>(
                                                                this.SessionInstance, key);
                                          
                            DataContractBizObjects.AlternativeComponentShapeDescription value = item.Value;
                            AlternativeComponentShapeDescription objValue = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.AlternativeComponentShapeDescription, AlternativeComponentShapeDescription>(
                                                                this.SessionInstance, value,this._fieldAlternativeComponentShapes, 
                                                                ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false);                             
                                                                
                            // Only new keys are added. If local has shapes A and B and the
                            // contract has B and C, C is added, and B keeps its existing value
                            // object even if the contract's description for B differs.
                            if (!this._fieldAlternativeComponentShapes.ContainsKey(objKey))
                            {
                                this._fieldAlternativeComponentShapes.AddInternal(objKey, objValue);
                            }
                        }
                        // The removals run last, so a key that is both in the removal list and
                        // incoming, if any, ends up absent.
                        foreach (ComponentShape id in idict)
                        {
                            this._fieldAlternativeComponentShapes.RemoveInternal(id);
                        }
                    }
                    else
                    {
                        // A null contract collection empties the local dictionary rather than
                        // leaving it unchanged.
                        this._fieldAlternativeComponentShapes.ClearInternal();
                    }
                }
                
                // Resource objects are also placed in the static non-server cache, the same cache
                // that OnDeserialization fills.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                
                // The object type is set on every load, after the data is in place.
                this.UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponentShapeDefinitions);
                // The completion hook receives the contract after all fields and the dictionary
                // are updated, and before IsLoaded is set.
                this.OnLoadDataComplete(data);
                // Marks the object loaded only after every earlier step has succeeded.
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Reload
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions.Reload()");
            }

            // Same retry scheme as the constructors: only the ref helpers advance the counter, and
            // a successful reload breaks out.
            for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
            {
                try
                {
                    // While the session is initializing, the reload is attempted even if the
                    // service is not marked alive.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                    }
                    else
                    {    
                        // The object is identified to the service by its own OID, its parent's OID
                        // and the server object id together.
                        DataContractBizObjects.AlternativeComponentShapeDefinitions data = 
                          this.GetChannel().Reload_Long(
                                        this.OID_Long,
                                        this.ParentId_Long,
                                        this.ServerObjectId);
                        // The fresh contract goes through LoadData, so it is merged into the
                        // existing dictionary, and a loaded resource object returns early without
                        // changing.
                        this.LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    
                }
                catch(CommunicationException commException)
                {
                    ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                }
                catch (SocketException commException)
                {
                    ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(
                        "AlternativeComponentShapeDefinitions.Reload(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
            }   //For
        }

        /// <summary>
        /// OnAlternativeComponentShapesAdding
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Event Args.</param>
        private
        long 
        OnAlternativeComponentShapesAdding(
            Object sender, 
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Handler result is always -1; nothing in this method changes it.
            long result = -1;
            // The add call runs in its own transaction scope; if the call throws, Commit is
            // skipped and the exception propagates to the code that edited the dictionary, since
            // this handler has no retry loop.
            using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
            {
                // Both the key and the value are checked against this object's session before
                // their OIDs are sent.
                this.ValidateObjectSessionInstances(args.Key);
                this.ValidateObjectSessionInstances(args.Value);
                // Key and value are cast to their concrete types to read their OIDs; an argument
                // of any other type causes an InvalidCastException here.
                GetChannel().AlternativeComponentShapesAdd_Long(
                                            this.OID_Long, 
                                            this.ParentId_Long,
                                            this.ServerObjectId, 
                                            ((ComponentShape)args.Key).OID_Long,
                                            ((AlternativeComponentShapeDescription)args.Value).OID_Long);
                // Commit runs only after the service call has returned without an exception.
                txScope.Commit();
            }
            // Returns the constant -1.
            return result;
        }
        
        /// <summary>
        /// OnAlternativeComponentShapesRemoving
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Event Args.</param>
        private
        long 
        OnAlternativeComponentShapesRemoving(
            Object sender, 
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            long result = -1;
            // Removal sends only the key's OID; no session check is made here, unlike in the
            // adding handler.
            using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
            {
                // The key is cast to ComponentShape to get its OID, so a key of another type
                // causes an InvalidCastException.
                GetChannel().AlternativeComponentShapesRemove_Long(
                                        this.OID_Long,
                                        this.ParentId_Long,
                                        this.ServerObjectId, 
                                        ((ComponentShape)args.Key).OID_Long);
                txScope.Commit();
            }
            return result;
        }
        
        /// <summary>
        /// OnAlternativeComponentShapesClearing
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Event Args.</param>
        private
        long 
        OnAlternativeComponentShapesClearing(
            Object sender, 
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            long result = -1;
            using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
            {
                // Clearing sends only this object's identifiers; the args are not read.
                GetChannel().AlternativeComponentShapesClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                txScope.Commit();
            }    
            return result;
        }

        /// <summary>
        /// property AlternativeSelectionMode
        /// </summary>
        [DefaultValue(DataContractBizTypes.AlternativeComponentShapeSelector.VisionSystem)]
        [Documentation("Defines how an alternative component shape is selected for this component shape.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public DataContractBizTypes.AlternativeComponentShapeSelector AlternativeSelectionMode
        {
            get
            {
                // Returns the local copy without contacting the service; LoadData, notifications
                // and Undo can all change it.
                return this._fieldAlternativeSelectionMode;
            }
            set
            {
                // Setting the current value returns at once, with no service call and no rollback
                // entry.
                if (this._fieldAlternativeSelectionMode.Equals(value))
                {
                    return;
                }
                
                // The whole change, including every retry, runs in one transaction scope that is
                // committed after the loop.
                using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
                {
                    // Retries follow the shared pattern; the counter moves only through the ref
                    // helpers.
                    for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {   
                                // The enum goes to the service as its int value. The service is
                                // called before anything changes locally, so a failed call leaves
                                // the field and the rollback log as they were.
                                GetChannel().set_AlternativeSelectionMode_Int_Long(
                                            this.OID_Long, 
                                            this.ParentId_Long,
                                            this.ServerObjectId, 
                                            (int)value);

                                // The old value is recorded under this property id before it is
                                // overwritten; IUndo.Undo later receives it back to restore it.
                                this.RollbackManager.Set(this._fieldAlternativeSelectionMode, ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode, this);
                                // The local field is updated only after the service accepted the
                                // value.
                                this._fieldAlternativeSelectionMode = value;
                                // A successful set also marks the session alive for every later
                                // call.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch(CommunicationException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                        catch (SocketException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Exceptions other than communication errors are logged and rethrown,
                            // so Commit below is skipped and the field keeps its old value.
                            Logger.DoLog(
                                "AlternativeComponentShapeDefinitions:" +
                                "ProxyBizTypes.AlternativeComponentShapeSelector AlternativeSelectionMode: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }    

                    // Commit is reached after a successful break, and also if the loop runs out of
                    // retries without one, in which case the field is unchanged.
                    txScope.Commit();
                }    
            }   
        }
        
        /// <summary>
        /// 
        /// m_spAlternativeComponentShapes: 
        /// 
        /// Contains all alternative component shapes. 
        /// </summary>
        [Documentation("Contains all alternative component shapes.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ComponentShape", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.ServerObject, ProxyTypes.PropertyId.AlternativeComponentShapeCollection_Token1)]
        [CollectionType("AlternativeComponentShapeDescription", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.AlternativeComponentShapeCollection_Token2)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public 
        DictionaryProxy<ComponentShape,AlternativeComponentShapeDescription> 
        AlternativeComponentShapes
        {
            get
            {
                // Exposes the live dictionary instance rather than a copy; edits made through it
                // go to the service through the handlers when it has them, and the property has no
                // setter.
                return this._fieldAlternativeComponentShapes;
            }
        }
        
        /// <summary>
        /// 
        /// m_bUseAlternatives: 
        /// 
        /// 
        /// Enables/Disables the usage of alternative component shapes for the component. 
        /// </summary>
        private System.Boolean _fieldUseAlternatives;

        /// <summary>
        /// property UseAlternatives
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Enables/Disables the usage of alternative component shapes for the component.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Boolean UseAlternatives
        {
            get
            {
                // Returns the cached flag without contacting the service.
                return this._fieldUseAlternatives;
            }
            set
            {
                // Setting the same value again does nothing, so no service call and no rollback
                // record are made.
                if (this._fieldUseAlternatives.Equals(value))
                {
                    return;
                }
                
                // One transaction scope covers all attempts, and it is committed after the loop.
                using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
                {
                    for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {   
                                // Server first, then the rollback record and the field, in the
                                // same order as the AlternativeSelectionMode setter, so a failure
                                // leaves the local state unchanged.
                                GetChannel().set_UseAlternatives_Long(
                                            this.OID_Long, 
                                            this.ParentId_Long,
                                            this.ServerObjectId, 
                                            value);

                                // Saves the previous flag for IUndo.Undo before it is replaced.
                                this.RollbackManager.Set(this._fieldUseAlternatives, ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives, this);
                                this._fieldUseAlternatives = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch(CommunicationException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                        catch (SocketException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "AlternativeComponentShapeDefinitions:bool UseAlternatives: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }    

                    // Commit runs after the loop whether the value was sent or the retries ran
                    // out.
                    txScope.Commit();
                }    
            }   
        }

        /// <summary>
        /// AddAlternative
        /// </summary>
        public bool AddAlternative(ComponentShape shapeToAdd) 
        {
            try 
            {
                // A null shape is sent as a null OID, not rejected on the client side.
                long? shapeToAddTempoid = shapeToAdd== null ? null : (long?)shapeToAdd.OID_Long;
                
                // Result defaults to false, which is also what is returned if the loop ends
                // without a successful call.
                bool result = false;
                bool local_result=false;
                
                // The transaction scope covers only the service call; the business-rule reload
                // below runs after it is committed.
                using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
                {
                    for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {  
                                
                                // The service decides whether the shape was added and returns a
                                // bool; no local state changes here.
                                local_result = GetChannel().AddAlternative_Long(
                                        this.OID_Long, 
                                        this.ParentId_Long, 
                                        this.ServerObjectId,
                                        shapeToAddTempoid
                                        );
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch(CommunicationException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                        catch (SocketException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                    }    

                    // The service result is copied out before Commit and is not changed by it.
                    result =local_result;
                    txScope.Commit();
                }    

                // The business-rule check calls BusinessRuleReload and then returns the service's
                // result unchanged, so the returned bool still comes from the service.
                result = OnAddAlternativeBusinessRuleCheck(result, shapeToAdd);
                return result;
            }
            catch (Exception ex)
            {
               // Non-communication errors from the call, or from the reload after it, reach this
               // outer catch, are logged and are rethrown to the caller.
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.AddAlternative(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }
    
        
        /// <summary>
        /// AddAlternative2_Int
        /// </summary>
        public bool AddAlternative(
                        ComponentShape shapeToAdd, 
                        DataContractBizTypes.AlternativeSelectionKeyTag tag, 
                        String value) 
        {
            try 
            {
                // Same null-to-null mapping as the single-argument overload; the tag is sent as
                // its int value and the string is passed through without checks.
                long? shapeToAddTempoid = shapeToAdd== null ? null : (long?)shapeToAdd.OID_Long;
                // Enum-to-int cast for the wire format, with no range check.
                int tagTempoid = (int)tag;
                String valueTempoid = value;
                
                bool result = false;
                bool local_result=false;
                
                using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
                {
                    for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {  
                                
                                // This overload sends the tag and value along with the shape, and
                                // the server's bool answer is kept.
                                local_result = GetChannel().AddAlternative2_Int_Long(
                                        this.OID_Long, 
                                        this.ParentId_Long, 
                                        this.ServerObjectId,
                                        shapeToAddTempoid,
                                        tagTempoid,
                                        valueTempoid
                                        );
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch(CommunicationException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                        catch (SocketException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                    }    

                    result =local_result;
                    txScope.Commit();
                }    

                // As with the single-argument overload, the data is reloaded after the committed
                // call and the server's bool is returned unchanged.
                result = OnAddAlternative2_IntBusinessRuleCheck(result, shapeToAdd, tag, value);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.AddAlternative2_Int(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }
    
        
        /// <summary>
        /// RemoveAlternative
        /// </summary>
        public bool RemoveAlternative(ComponentShape shapeToRemove) 
        {
            try 
            {
                // A null shape is forwarded as a null OID, and the service decides how to treat
                // it.
                long? shapeToRemoveTempoid = shapeToRemove== null ? null : (long?)shapeToRemove.OID_Long;
                
                bool result = false;
                bool local_result=false;
                
                using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
                {
                    for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {  
                                
                                // Removal is done by the service; the local dictionary is only
                                // updated later, by the reload in the business-rule check.
                                local_result = GetChannel().RemoveAlternative_Long(
                                        this.OID_Long, 
                                        this.ParentId_Long, 
                                        this.ServerObjectId,
                                        shapeToRemoveTempoid
                                        );
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch(CommunicationException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                        catch (SocketException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                    }    

                    result =local_result;
                    txScope.Commit();
                }    

                // Forces BusinessRuleReload after commit, so the local dictionary reflects the
                // removal when the service made it.
                result = OnRemoveAlternativeBusinessRuleCheck(result, shapeToRemove);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.RemoveAlternative(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }
    
        
        /// <summary>
        /// AddSelectionRule_Int
        /// </summary>
        public AlternativeComponentShapeSelectionRule AddSelectionRule(
                        ComponentShape shapeTarget, 
                        DataContractBizTypes.AlternativeSelectionKeyTag tag, 
                        String value) 
        {
            try 
            {
                // The target shape, tag and value are converted in the same way as in the
                // AddAlternative overload that takes a tag.
                long? shapeTargetTempoid = shapeTarget== null ? null : (long?)shapeTarget.OID_Long;
                int tagTempoid = (int)tag;
                String valueTempoid = value;
                
                // Stays null when the service returns no rule, and the caller then receives null.
                AlternativeComponentShapeSelectionRule result = null;
                DataContractBizObjects.AlternativeComponentShapeSelectionRule local_result=null;
                
                using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
                {
                    for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {  
                                
                                // The service returns the new rule as a data contract, not as a
                                // proxy.
                                local_result = GetChannel().AddSelectionRule_Int_Long(
                                        this.OID_Long, 
                                        this.ParentId_Long, 
                                        this.ServerObjectId,
                                        shapeTargetTempoid,
                                        tagTempoid,
                                        valueTempoid
                                        );
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch(CommunicationException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                        catch (SocketException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                    }    

                    // Unlike the other operations, the reload happens inside the transaction
                    // scope, right after the call and before the returned rule is wrapped.
                    this.Reload();
                    
                    // A null contract skips wrapping, so the method returns null.
                    if (local_result != null)
                    {
                        // The rule contract is turned into a non-server proxy with this object as
                        // parent, reusing an existing instance when one is found.
                        result = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(
                                            SessionInstance,
                                            local_result, 
                                            this, 
                                            true);
                    }
                    txScope.Commit();
                }    

                // This business-rule check returns the rule unchanged and makes no further reload,
                // since Reload already ran above.
                result = OnAddSelectionRule_IntBusinessRuleCheck(result, shapeTarget, tag, value);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.AddSelectionRule_Int(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }
    
        
        /// <summary>
        /// RemoveSelectionRule_Int
        /// </summary>
        public bool RemoveSelectionRule(ComponentShape shape, DataContractBizTypes.AlternativeSelectionKeyTag tag) 
        {
            try 
            {
                long? shapeTempoid = shape== null ? null : (long?)shape.OID_Long;
                int tagTempoid = (int)tag;
                
                bool result = false;
                bool local_result=false;
                
                using (ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
                {
                    for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {  
                                
                                local_result = GetChannel().RemoveSelectionRule_Int_Long(
                                        this.OID_Long, 
                                        this.ParentId_Long, 
                                        this.ServerObjectId,
                                        shapeTempoid,
                                        tagTempoid
                                        );
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch(CommunicationException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                        catch (SocketException commException)
                        {
                            ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                        }
                    }    

                    result =local_result;
                    txScope.Commit();
                }    

                result = OnRemoveSelectionRule_IntBusinessRuleCheck(result, shape, tag);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.RemoveSelectionRule_Int(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }
    
        
        /// <summary>
        /// CheckIfNewSelectionRuleIsUnique_Int
        /// </summary>
        public bool CheckIfNewSelectionRuleIsUnique(
                        DataContractBizTypes.AlternativeSelectionKeyTag tag, 
                        String value, 
                        out ComponentShape compShape) 
        {
            try 
            {
                
                // Only the tag and value are sent; this query needs no shape argument.
                int tagTempoid = (int)tag;
                String valueTempoid = value;
                
                // The service fills this through its out parameter when the call succeeds.
                DataContractBizObjects.ComponentShape local_compShape = null;
                // The out parameter is assigned before any service call, as C# requires it to be
                // assigned on every normal return.
                compShape = null;
                
                bool local_result = false;
                
                // A read-only query, so no transaction scope is opened, but it uses the same retry
                // pattern.
                for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {  
                            
                            // The service returns whether the tag and value pair is unique and,
                            // through the out parameter, a component shape contract.
                            local_result = GetChannel().CheckIfNewSelectionRuleIsUnique_Int_Long(
                                        this.OID_Long, 
                                        this.ParentId_Long, 
                                        this.ServerObjectId,
                                        tagTempoid,
                                        valueTempoid,
                                        out local_compShape
                                        );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch(CommunicationException commException)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                    }
                    catch (SocketException commException)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                    }
                }    
                // The returned shape contract is resolved to a session-shared server proxy; this
                // happens even when the retries ran out, in which case local_compShape is still
                // null.
                compShape = ObjectInstanceHelper.GetOrCreateServer<DataContractBizObjects.ComponentShape, ComponentShape>(
                                                                this.SessionInstance, local_compShape);

                // The uniqueness answer comes straight from the service, or false if no call
                // succeeded.
                return local_result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.CheckIfNewSelectionRuleIsUnique_Int(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }
    
        
        /// <summary>
        /// OnUpdatedAssociation
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions.OnUpdatedAssociation()");
            }

            for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                    }
                    else
                    {   
                        // Reports this object's association id to the service as an int, using the
                        // same retry loop as Reload.
                        this.GetChannel().AssociationChanged_Int_Long(
                                this.ServerObjectId, 
                                this.ParentId_Long,
                                this.ServerObjectId, 
                                (int)this._aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    
                }
                catch(CommunicationException commException)
                {
                    ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                }
                catch (SocketException commException)
                {
                    ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(
                        "AlternativeComponentShapeDefinitions.OnUpdatedAssociation(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
            }   //For
        }

        /// <summary>
        /// GetChannel
        /// </summary>
        private DataContractServices::Business.Objects.IAlternativeComponentShapeDefinitions GetChannel()
        {
            // A channel is looked up by interface name and session on every call instead of being
            // stored in a field, so each operation uses whatever channel the SessionManager
            // currently holds for that session.
            return SessionManager.GetChannel<DataContractServices::Business.Objects.IAlternativeComponentShapeDefinitions>(
                                                            "IAlternativeComponentShapeDefinitions",
                                                            SessionInstance);
        }

        #region IProxy Members
        /// <summary>
        /// IProxy.GetProxy
        /// </summary>
        object IProxy.GetProxy()
        {
            // Returns the typed channel as object, giving IProxy users the same channel this class
            // calls.
            return this.GetChannel();
        }
        #endregion IProxy Members

        /// <summary>
        /// ProcessCreateNotification
        /// </summary>
        /// <param name="notificationCreate">Create Notification Contract Object</param>
        internal override void ProcessCreateNotification(DataContractArchNotifications::NotificationCreateSubObject notificationCreate)
        {
            // The int id from the notification is cast once and compared against the dictionary's
            // association.
            ProxyTypes.AssociationId aid = 
                (ProxyTypes.AssociationId)notificationCreate.AID_Int; // cast this one here and send the cast representation

            // Only the shape dictionary is handled here; notifications for any other association
            // go to the custom hook.
            if (aid == ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes)
            {
                {
                    // The dictionary processes its own create notification and nothing else runs
                    // for it.
                    this._fieldAlternativeComponentShapes.ProcessCreateNotification(notificationCreate);
                    return;
                }
                
            }
            // Unmatched create notifications are handed to OnCustomProcessCreateNotification.
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// ProcessDeleteSubObjectNotification
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Oid of deleted sub object.</param>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance to remove the deleted sub-object; true means it
            // handled the removal.
            if (this._fieldAlternativeComponentShapes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            
            // The custom hook is asked only when the dictionary did not handle the OID, and its
            // answer is returned.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// ProcessUpdateNotification
        /// </summary>
        /// <param name="notificationUpdate">Update Notification Contract Object</param>
        internal override void ProcessUpdateNotification(DataContractArchNotifications::NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, and each is matched on its property id.
            foreach (DataContractArchNotifications::NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // The version travels with each packet and is handed to SetVersionAndUpdate
                // together with the new value.
                int version = notificationUpdatePacket.Version;
                // Only the two primitive properties are handled here; the dictionary is not
                // updated by packets.
                switch((ProxyTypes.PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                   case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode:
                        // Updates the field through a ref argument, so this path writes the field
                        // directly, without the server call or rollback record that the setter
                        // makes.
                        this.SetVersionAndUpdate<DataContractBizTypes.AlternativeComponentShapeSelector>(ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode, version, ref this._fieldAlternativeSelectionMode, (DataContractBizTypes.AlternativeComponentShapeSelector)notificationUpdatePacket.NewValue);
                        break;
                   case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives:
                        this.SetVersionAndUpdate<System.Boolean>(ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives, version, ref this._fieldUseAlternatives, (System.Boolean)notificationUpdatePacket.NewValue);
                        break;
                    default:
                        // Packets for any other property id are passed to the custom hook instead
                        // of being dropped.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        
        /// <summary>
        /// FindObject
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <returns>Null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // The Int32 overload widens to Int64 and delegates, so both overloads behave the same.
            return this.FindObject((Int64)nOid);
        }

        /// <summary>
        /// FindObject
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <returns>Null if not found.</returns>
        public override IObject FindObject(Int64 nOid)
        {
            // Result starts as null so that the finally block can report not found when the search
            // throws or finds nothing.
            IObject result = null;
            
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindObject({0})",nOid, this.OID_Long);
            }

            try
            {
                // The search itself is in InternalFindObject; this wrapper only adds logging.
                result = this.InternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                             "AlternativeComponentShapeDefinitions.FindObject(): Got exception!",
                             Logger.LogLevel.Error,
                             ex);
               throw;
            }
            
            finally
            {
                // The finally block logs at default level on every call, even when an exception is
                // being rethrown, and then reports a miss because result is still null.
                if (result != null)
                {
                    Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);                                
                }
            }
        }

        /// <summary>
        /// FindObjectDeep
        /// </summary>
        /// <param name="nOid">OID</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return this.FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// FindObject
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <returns>Null if not found.</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            // Same wrapper pattern as FindObject, around InternalFindObjectDeep.
            IObject result = null;
            
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }

            try 
            {
                // Delegates to InternalFindObjectDeep, which also checks the dictionary's own OID
                // before searching inside it.
                result = this.InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                             "AlternativeComponentShapeDefinitions.FindObjectDeep(): Got exception!",
                             Logger.LogLevel.Error,
                             ex);
               throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);                                
                }
            }
        }

        /// <summary>
        /// GetChildServerObjects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Should we Include Loaded or Not.</param>
        /// <param name="nHierarchyLevel">Heirarchy Level.</param>
        /// <param name="dictServerObjects">Dictionary of Child Server Objects to add to.</param>
        public override void GetChildServerObjects
        (
            Boolean bOnlyIncludeLoaded,
            Int32 nHierarchyLevel,
            Dictionary<ServerObjectBase, Int32> dictServerObjects
        )
        {
            // The null check is outside the try, so the finally block that reads
            // dictServerObjects.Count never runs with a null dictionary.
            if (dictServerObjects == null) { throw new ArgumentNullException("dictServerObjects"); }
            
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog(
                    "Starting AlternativeComponentShapeDefinitions[{2}]:GetChildServerObjects({0},{1})",
                    bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }

            try 
            {
                // Entries are added to the caller's dictionary; this method returns nothing of its
                // own.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.GetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
            finally
            {
                // The logged count covers every entry in the dictionary, including any that were
                // there before the call, not only those this call added.
                Logger.DoLog(
                    "AlternativeComponentShapeDefinitions[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// GetChildSubObjects
        /// </summary>
        /// <param name="childObjects">List of Child Objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before delegating, because InternalGetChildSubObjects adds
            // to it without checking.
            if (childObjects == null) { throw new ArgumentNullException("childObjects"); }
                          
            try 
            {
                // This object and its eligible children are appended to the caller's list.
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }

        /// <summary>
        /// FindServerObject
        /// </summary>
        /// <param name="nServerObjectId">Server Object OID.</param>
        /// <returns>Null if not found.</returns>
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId) 
        {
            // Widening overload; it delegates to the Int64 version.
            return this.FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// FindServerObject
        /// </summary>
        /// <param name="nServerObjectId">Server Object OID.</param>
        /// <returns>Null if not found.</returns>
        public override IObject FindServerObject(Int64 nServerObjectId) 
        {
            IObject result = null;
            
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                // This object is itself a non-server object, so the search looks only in the
                // dictionary and the hook.
                result = this.InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                             "AlternativeComponentShapeDefinitions.FindServerObject(): Got exception!",
                             Logger.LogLevel.Error,
                             ex);
               throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);                                
                }
            }
        }

        /// <summary>
        /// IsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <returns>True if referenced.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return this.IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// IsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <returns>True if referenced.</returns>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            // False is both the default result and what the finally block logs if an exception is
            // thrown.
            Boolean result = false;

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }

            try
            {
                result = this.InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                             "AlternativeComponentShapeDefinitions.IsReferencedInHierarchy(): Got exception!",
                             Logger.LogLevel.Error,
                             ex);
               throw;
            }
            finally
            {
                // The answer is logged on every call at default level.
                Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);                                
            }
        }

        /// <summary>
        /// IUndo.Undo
        /// </summary>
        /// <param name="operation">Undo Operation.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property entry of the operation is read.
            UndoProperty undoProperty = operation[0];
            
            ProxyTypes.PropertyId id = undoProperty.Id;
            // The stored value is the old value that the setter handed to the RollbackManager
            // before overwriting the field.
            object value = undoProperty.Value;

            switch(id)
            {
                case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode:
                    Logger.DoLog("Object [" 
                                + this.ObjectTypeName 
                                + "] OID ["
                                + this.OID_Long 
                                + "] PropertyId ["
                                + id 
                                + "] Value ] ["
                                +  this._fieldAlternativeSelectionMode 
                                + "] Orig Value = [" 
                                + value 
                                + "].","Undo");
                    // Swaps the stored old value back into the field; the current value is kept in
                    // a temporary before it is overwritten.
                    object tempValue1 = this._fieldAlternativeSelectionMode;
                    this._fieldAlternativeSelectionMode  = (DataContractBizTypes.AlternativeComponentShapeSelector)value;
                    value = tempValue1;
                    return;
                    
                case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives:
                    Logger.DoLog("Object [" 
                                + this.ObjectTypeName 
                                + "] OID ["
                                + this.OID_Long 
                                + "] PropertyId ["
                                + id 
                                + "] Value ] ["
                                +  this._fieldUseAlternatives.ToString() 
                                + "] Orig Value = [" 
                                + value 
                                + "].","Undo");
                    // Same swap for the flag; the boxed value is unboxed to bool, so a stored
                    // value of another type throws an InvalidCastException.
                    object tempValue2 = this._fieldUseAlternatives;
                    this._fieldUseAlternatives  = (System.Boolean)value;
                    value = tempValue2;
                    return;
                    
                default:
                    // Property ids other than these two are passed to OnCustomUndo.
                    value = OnCustomUndo(id, value);
                    return;
            }
        }
        
        /// <summary>
        /// InternalFindObject
        /// </summary>
        /// <param name="nOid">Object Id.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            // Widening overload; it delegates to the Int64 search.
            return this.InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// InternalFindObject
        /// </summary>
        /// <param name="nOid">Object Id.</param>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try 
            {
                // The search order is this object, then the dictionary itself, then objects inside
                // the dictionary, then the hook; the first match wins.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
               
                IObject result = null;

                // With no dictionary yet, the search goes straight to the hook.
                if (this._fieldAlternativeComponentShapes != null)
                {
                    // The dictionary has an OID of its own and can be returned as the found
                    // object.
                    if (this._fieldAlternativeComponentShapes.OID_Long == nOid)
                    {
                        return this._fieldAlternativeComponentShapes;
                    }
        
                    // The dictionary is searched through its InternalIObject interface, which
                    // keeps the nested search on the internal methods rather than the public
                    // logging wrappers.
                    result = ((InternalIObject)this._fieldAlternativeComponentShapes).InternalFindObject(nOid);

                    if (result != null)
                    {
                        return result;   
                    }                            
                }
                // The hook is reached only on a miss, and its result, possibly null, is returned.
                result = this.OnInternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.InternalFindObject(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }

        /// <summary>
        /// InternalFindObjectDeep
        /// </summary>
        /// <param name="nOid">Object Id.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return this.InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// InternalFindObjectDeep
        /// </summary>
        /// <param name="nOid">Object Id.</param>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try 
            {
                IObject result = null;

                // Same order as InternalFindObject; the only difference is that the dictionary is
                // asked for a deep search.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                if (this._fieldAlternativeComponentShapes != null)
                {
                    if (this._fieldAlternativeComponentShapes.OID_Long == nOid)
                    {
                        return this._fieldAlternativeComponentShapes;
                    }
                    // A deep search inside the dictionary, which can reach further into nested
                    // objects than the shallow search.
                    result = ((InternalIObject)this._fieldAlternativeComponentShapes).InternalFindObjectDeep(nOid);
        
                    if (result != null)
                    {
                        return result;
                    }
                }
                
                result = this.OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.InternalFindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }
        
        /// <summary>
        /// InternalFindServerObject
        /// </summary>
        /// <param name="nServerObjectId">Object Id.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return this.InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// InternalFindServerObject
        /// </summary>
        /// <param name="nServerObjectId">Object Id.</param>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try 
            {
                IObject result = null;
                
                // Server objects are looked for only inside the dictionary, and the hook is asked
                // after that.
                if (this._fieldAlternativeComponentShapes != null)
                {
                    // A hit inside the dictionary is returned at once, and the hook is skipped.
                    result = ((InternalIObject)this._fieldAlternativeComponentShapes).InternalFindServerObject(nServerObjectId);
        
                    if (result != null)
                    {
                        return result;
                    }
                }
                
                result = this.OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.InternalFindServerObject(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }

        /// <summary>
        /// InternalGetChildServerObjects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Should we Include Loaded or Not.</param>
        /// <param name="nHierarchyLevel">Heirarchy Level.</param>
        /// <param name="dictServerObjects">Dictionary of Child Server Objects to add to.</param>
        public override void InternalGetChildServerObjects
        (
            Boolean bOnlyIncludeLoaded,
            Int32 nHierarchyLevel,
            Dictionary<ServerObjectBase, Int32> dictServerObjects
        )
        {
            try 
            {
                // The level is raised before descending, so children record one level deeper. A
                // caller at level 2 causes both the dictionary and the hook to receive 3.
                nHierarchyLevel++;
                // A dictionary that is a resource object is not walked for server objects.
                if (this._fieldAlternativeComponentShapes != null && !this._fieldAlternativeComponentShapes.IsResourceObject){((InternalIObject)this._fieldAlternativeComponentShapes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);}
                // The hook runs after the dictionary, with the raised level.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }

        /// <summary>
        /// InternalGetChildSubObjects
        /// </summary>
        /// <param name="childObjects">List of Child Objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try 
            {
                // This object always adds itself first, so the list starts with the parent and
                // then its descendants.
                childObjects.Add(this);
                // The dictionary's sub-objects are added only when the dictionary exists and is
                // neither a resource object nor a named object.
                if (this._fieldAlternativeComponentShapes != null && !this._fieldAlternativeComponentShapes.IsResourceObject && !this._fieldAlternativeComponentShapes.IsNamedObject){((InternalIObject)this._fieldAlternativeComponentShapes).InternalGetChildSubObjects(childObjects);}
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.InternalGetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }

        /// <summary>
        /// InternalIsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid">Object ID.</param>
        /// /// <returns>True if referenced.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return this.InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// InternalIsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid">Object ID.</param>
        /// /// <returns>True if referenced.</returns>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try 
            {
                // Returns true for this object's OID, the dictionary's OID or any OID found inside
                // the dictionary; otherwise the hook decides.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (this._fieldAlternativeComponentShapes != null)
                {
                    if (this._fieldAlternativeComponentShapes.OID_Long == nOid)
                    {
                        return true; 
                    }
                    // Delegates into the dictionary through the internal interface, as the Find
                    // methods do.
                    if (((InternalIObject)this._fieldAlternativeComponentShapes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true; 
                    }
                }

                // The hook gives the final answer when nothing local matched.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
               Logger.DoLog(
                    "AlternativeComponentShapeDefinitions.InternalIsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error,
                    ex);
                    throw;
            }
        }

        /// <summary>
        /// AlternativeComponentShapeDefinitions Constructor
        /// </summary>
        /// <param name="objAlternativeSelectionMode">Initial data for member "AlternativeSelectionMode".</param>
        /// <param name="bUseAlternatives">Initial data for member "UseAlternatives".</param>
        /// <exception cref="ProxyUtils::ServerException">Thrown if the service encounters an exception related to electronic ID assignments.</exception>
        /// <exception cref="ProxyUtils::RetryableCommunicationServerException">Thrown if SiplacePro Comm Djin is busy/loaded.</exception>
        /// <exception cref="ProxyUtils::RetryableCommunicationException">Thrown if there is a communication (WCF) error that should return true on retrying.</exception>
        /// <exception cref="ProxyUtils::CommunicationException">Thrown if there is a communication (WCF) error.</exception>
        /// <exception cref="ProxyUtils::FaultException">Thrown if there is some other kind of unspecified fault in the WCF stack.</exception>
        /// <exception cref="ProxyUtils::ProxyLogicException">Thrown if there is some logical error in the proxy itself.</exception>
        /// <exception cref="Declare#Exception">Catches General Exception.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                  "Please use AlternativeComponentShapeDefinitions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponentShapeDefinitions(
             DataContractBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode, 
             System.Boolean? bUseAlternatives
            ) : 
            base()
        {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions((DataContractBizTypes.AlternativeComponentShapeSelector)(int)objAlternativeSelectionMode,bUseAlternatives)");
            }
            // Unlike the parameterless constructor, the create call here runs inside a transaction
            // scope that is committed after the retry loop.
            using(ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
            {                
                for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {   
                            // The contract is rebuilt on every attempt, so a retry sends fresh
                            // initial data.
                            DataContractBizObjects.AlternativeComponentShapeDefinitions _data = 
                                new DataContractBizObjects.AlternativeComponentShapeDefinitions();
                                
                            // A null argument leaves that field at the contract's default, so the
                            // service decides its starting value.
                            if (objAlternativeSelectionMode.HasValue)
                            {
                                _data.AlternativeSelectionMode_Int = (int)objAlternativeSelectionMode.Value;
                            }                               
                            // Same rule for the flag: only a supplied value is copied into the
                            // contract.
                            if (bUseAlternatives.HasValue)
                            {
                                _data.UseAlternatives = bUseAlternatives.Value;
                            }
                                                        
                            // The service creates the object from the initial data, and the
                            // contract it returns is loaded locally.
                            this.LoadData(this.GetChannel().CreateWithInitialData(_data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch(CommunicationException commException)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                    }
                    catch (SocketException commException)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode,bool? bUseAlternatives): Got exception!",
                            Logger.LogLevel.Error,
                            ex);
                        throw;
                    }
                }    
                
                // Commit runs after the loop, including when the retries ran out and the object
                // was never loaded.
                txScope.Commit();
            }
        }  
        /// <summary>
        /// AlternativeComponentShapeDefinitions Constructor
        /// </summary>
        /// <param name="objAlternativeSelectionMode">Initial data for member "AlternativeSelectionMode".</param>
        /// <param name="bUseAlternatives">Initial data for member "UseAlternatives".</param>
        /// <param name="session">Session Instance.</param>
        /// <exception cref="ProxyUtils::ServerException">Thrown if the service encounters an exception related to electronic ID assignments.</exception>
        /// <exception cref="ProxyUtils::RetryableCommunicationServerException">Thrown if SiplacePro Comm Djin is busy/loaded.</exception>
        /// <exception cref="ProxyUtils::RetryableCommunicationException">Thrown if there is a communication (WCF) error that should return true on retrying.</exception>
        /// <exception cref="ProxyUtils::CommunicationException">Thrown if there is a communication (WCF) error.</exception>
        /// <exception cref="ProxyUtils::FaultException">Thrown if there is some other kind of unspecified fault in the WCF stack.</exception>
        /// <exception cref="ProxyUtils::ProxyLogicException">Thrown if there is some logical error in the proxy itself.</exception>
        /// <exception cref="Declare#Exception">Catches General Exception.</exception>
        public AlternativeComponentShapeDefinitions(
             DataContractBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode, 
             System.Boolean? bUseAlternatives, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
            ) : 
            base(session)
        {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting AlternativeComponentShapeDefinitions((DataContractBizTypes.AlternativeComponentShapeSelector)(int)objAlternativeSelectionMode,bUseAlternatives)");
            }
            // The session overload does the same thing as the constructor above, inside a scope
            // tied to the given session.
            using(ProxyObjects.TransactionScope txScope = new ProxyObjects.TransactionScope(SessionInstance))
            {                
                for (int retry = 0; retry < SessionInstance.MaxNumberOfRetryAttempts; ) // optimistic reconnection logic
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {   
                            DataContractBizObjects.AlternativeComponentShapeDefinitions _data = 
                                new DataContractBizObjects.AlternativeComponentShapeDefinitions();
                                
                            if (objAlternativeSelectionMode.HasValue)
                            {
                                _data.AlternativeSelectionMode_Int = (int)objAlternativeSelectionMode.Value;
                            }                               
                            if (bUseAlternatives.HasValue)
                            {
                                _data.UseAlternatives = bUseAlternatives.Value;
                            }
                                                        
                            // The object returned by the service, not the partly filled request
                            // contract, is what gets loaded.
                            this.LoadData(this.GetChannel().CreateWithInitialData(_data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        
                    }
                    catch(CommunicationException commException)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                    }
                    catch (SocketException commException)
                    {
                        ProxyObjects.ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(
                            "AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode,bool? bUseAlternatives," +
                            " ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error,
                            ex);
                        throw;
                    }
                }    
                
                txScope.Commit();
            }
        }  

        /// <summary>
        /// AddAlternative : Business rule check if column definition has changed.
        /// </summary>
        private bool OnAddAlternativeBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToAdd)
        {
            // Force reload to get updated data
            this.BusinessRuleReload();
            
            // Returns the service's answer unchanged after the forced reload above it.
            return proxyReturn;
        }
    
        /// <summary>
        /// AddAlternative2_Int : Business rule check if column definition has changed.
        /// </summary>
        private bool OnAddAlternative2_IntBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToAdd, DataContractBizTypes.AlternativeSelectionKeyTag tag, String value)
        {
            // Force reload to get updated data
            this.BusinessRuleReload();
            
            // Same reload-then-pass-through as the single-argument add check.
            return proxyReturn;
        }
    
        /// <summary>
        /// RemoveAlternative : Business rule check if column definition has changed.
        /// </summary>
        private bool OnRemoveAlternativeBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToRemove)
        {
            // Force reload to get updated data
            this.BusinessRuleReload();
            
            return proxyReturn;
        }
    
        /// <summary>
        /// AddSelectionRule_Int : Business rule check if column definition has changed.
        /// </summary>
        private AlternativeComponentShapeSelectionRule OnAddSelectionRule_IntBusinessRuleCheck(AlternativeComponentShapeSelectionRule proxyReturn, ComponentShape shapeTarget, DataContractBizTypes.AlternativeSelectionKeyTag tag, String value)
        {
            // No reload here, because AddSelectionRule already reloaded inside its transaction
            // scope; the rule is passed through unchanged.
            return proxyReturn;
        }
    
        /// <summary>
        /// RemoveSelectionRule_Int : Business rule check if column definition has changed.
        /// </summary>
        private bool OnRemoveSelectionRule_IntBusinessRuleCheck(bool proxyReturn, ComponentShape shape, DataContractBizTypes.AlternativeSelectionKeyTag tag)
        {
            // Force reload to get updated data
            this.BusinessRuleReload();
            
            // After the forced reload, the service's bool is returned unchanged.
            return proxyReturn;
        }
     } 
}
