/*
 * Mirrors one dip plate object whose only modelled member is a dictionary from int keys to
 * DipAreaFixDepth children, and keeps that dictionary in step with a service channel taken from
 * the session. Public constructors ask the service to create the object and load the returned
 * contract data. Internal constructors build it from contract data, from a create notification or
 * from an association id. LoadData fills or merges the dictionary, whose add, remove and clear
 * events forward user edits to the service inside a TransactionScope. Tree navigation and
 * notification routing look at the object itself, then the dictionary, then the custom hooks, with
 * LockObject serializing channel calls and loading.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.Common.Proxy.Logging;

    /// <summary>
    /// Marked serializable so the object graph can be stored and restored; the
    /// IDeserializationCallback handler below then rebinds the restored instance to a session.
    /// </summary>
    [Serializable()]
    public sealed class MultipleFixedDepthDipPlate : NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {              
        /// <summary>
        /// Null until LoadData or one of the notification or association constructors creates it.
        /// Every navigation method checks it for null first. On the non-resource paths its Adding,
        /// Removing and Clearing events are wired to the handlers below so that edits reach the
        /// service.
        /// </summary>
        private DictionaryProxy<int, DipAreaFixDepth> _fieldDipAreas = null;
    
        /// <summary>
        /// Runs after the whole graph has been deserialized, so every referenced object exists
        /// before the session, cache and parent links are restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {            
            // A restored instance holds no live session, so it is attached to the session the
            // framework marks as the one used for deserialization.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are entered in the static non-server cache; other instances
            // are reached through their parents.
            if (_session != null && this.IsResourceObject == true)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }            
            // Parent links are restored last, once the session is attached and the cache entry
            // exists.
            SetParentsAfterDeserialization();
        }

        #region Constructors

        /// <summary>Default .ctor.</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultipleFixedDepthDipPlate(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultipleFixedDepthDipPlate()
        {
            // The debug check skips building the log message when debug logging is off.
            if(Logger.IsDebugEnabled )
                Logger.DoLog("Starting MultipleFixedDepthDipPlate()");
            // Retry counter shared with the helpers by ref. The for statement has no increment
            // clause, so only ForceCheckAlive and HandleCommunicationError can move it toward
            // MaxNumberOfRetryAttempts.
            int nNumberOfTries = 0;
            // The whole create-and-load sequence runs under the object's lock, so no other locked
            // member of this instance sees a half-loaded state.
            lock(LockObject)
            {  
                // The loop ends in one of three ways: by return after a successful create, by
                // rethrowing an unexpected exception, or when the counter reaches the limit. In
                // the last case this constructor never reaches LoadData.
                for(; nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // While the service is not known to be alive and the session is not
                        // initializing, this pass only checks liveness and does not create
                        // anything. The next pass tries the create again.
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                        else
                        {
                            // The service creates the object and returns its contract data, which
                            // LoadData turns into OID, base state and the dip-area dictionary.
                            this.LoadData( GetChannel().Create());
                            // Marks the service alive only after the call and the load both
                            // succeed.
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException x)
                    {
                        // WCF communication failures are handed to the helper, which receives the
                        // counter by ref so it can count the attempt.
                        ReliableChannelHelper.HandleCommunicationError (ref nNumberOfTries, x, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException x)
                    {
                        // Socket failures take the same retry route as communication failures.
                        ReliableChannelHelper.HandleCommunicationError (ref nNumberOfTries, x, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        // Any other exception is logged and rethrown unchanged, so it ends the
                        // retry loop at once.
                        Logger.DoLog("MultipleFixedDepthDipPlate(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>.ctor with non server session.</summary>
        public MultipleFixedDepthDipPlate(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same create-with-retry sequence as the parameterless constructor, but
            // SessionInstance is the session passed to the base, so it works when more than one
            // adapter session exists.
            if(Logger.IsDebugEnabled )
                Logger.DoLog("Starting MultipleFixedDepthDipPlate(ProxyArch.Session session)");
            int nNumberOfTries = 0;
            lock(LockObject)
            {  
                // Bounded only by retry attempts that the helpers count. A successful Create
                // returns from the constructor straight from inside the loop.
                for(; nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                        else
                        {
                            // LoadData runs inside the lock taken above, and takes the same lock
                            // again.
                            this.LoadData( GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException x)
                    {
                        ReliableChannelHelper.HandleCommunicationError (ref nNumberOfTries, x, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException x)
                    {
                        ReliableChannelHelper.HandleCommunicationError (ref nNumberOfTries, x, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("MultipleFixedDepthDipPlate(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the proxy from contract data that has already arrived from the service. The
        /// parent is set first, then the data is loaded, and only then is the object registered in
        /// the parent's sub-object cache.
        /// </summary>
        internal MultipleFixedDepthDipPlate(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // The parent link is in place before LoadData runs and before the cache registration
            // that receives the same parent.
            SetParent(parent, false, true);

            LoadData(data);
            // Registration comes last, so the cache only ever sees a loaded instance.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor above, but also records the association id, which
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal MultipleFixedDepthDipPlate(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            // _aid is assigned after LoadData; LoadData as shown does not read it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification without calling the service. Property
        /// packets carried in the notification are applied, and an empty, event-wired dip-area
        /// dictionary is created.
        /// </summary>
        internal MultipleFixedDepthDipPlate(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // Fixes the object type directly, because this path never goes through LoadData, which
            // also sets it.
            UpdateObjectType(ObjectType.MultipleFixedDepthDipPlate);

            // Initialize properties with notification data
            if(notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // A list with one false flag, passed as-is to the dictionary proxy.
            List<bool> lstMemberCachingFlags = new List<bool>() {false};
            // The dictionary carries the dip-area association id, so events and notifications can
            // be tied to this member.
            this._fieldDipAreas = new DictionaryProxy<int, DipAreaFixDepth>(SessionInstance, this, AssociationId.MultipleFixedDepthDipPlate_m_spDipAreas, false, lstMemberCachingFlags);
            // Wiring the three events makes later user edits on the dictionary call the service
            // through the handlers below.
            this._fieldDipAreas.DictionaryAdding += new DictionaryChangeEvent(OnDipAreasAdding);
            this._fieldDipAreas.DictionaryRemoving += new DictionaryChangeEvent(OnDipAreasRemoving);
            this._fieldDipAreas.DictionaryClearing += new DictionaryChangeEvent(OnDipAreasClearing);

            // Marked loaded even though no contract data was applied, so the notification data
            // counts as the object's state.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, event-wired proxy for a given association id, with no service call and
        /// no contract data.
        /// </summary>
        internal MultipleFixedDepthDipPlate(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.MultipleFixedDepthDipPlate);

            List<bool> lstMemberCachingFlags = new List<bool>() {false};
            this._fieldDipAreas = new DictionaryProxy<int, DipAreaFixDepth>(SessionInstance, this, AssociationId.MultipleFixedDepthDipPlate_m_spDipAreas, false, lstMemberCachingFlags);
            this._fieldDipAreas.DictionaryAdding += new DictionaryChangeEvent(OnDipAreasAdding);
            this._fieldDipAreas.DictionaryRemoving += new DictionaryChangeEvent(OnDipAreasRemoving);
            this._fieldDipAreas.DictionaryClearing += new DictionaryChangeEvent(OnDipAreasClearing);
            
            // The association id is stored before the object is marked loaded and registered with
            // the parent.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion  
    #region Methods

        /// <summary>
        /// Accepts base-typed contract data and loads it only when it is really this plate's
        /// contract type. Data of any other type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate;
            if (derivedData != null)
                this.LoadData(derivedData);
        }

        /// <summary>
        /// Copies contract data into this proxy. On the first load it builds the dictionary. Later
        /// loads merge the incoming entries into the existing dictionary, keeping or replacing the
        /// child proxies.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading MultipleFixedDepthDipPlate with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never reloaded, so Reload and
                // repeated loads leave it unchanged.
                if (this.IsLoaded && this.IsResourceObject)
                    return;
                // Cleared for the duration of the load and set again at the end, after the
                // load-complete event.
                this.IsLoaded = false;

                // A negative OID that appears as a key in the session's MapOids is replaced by its
                // mapped value, and the contract object is changed as well. For example, if
                // MapOids maps -3 to 1200, the proxy takes OID 1200 and data.OID_Long becomes
                // 1200.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID is set before base.LoadData and the cache entry, so both use the final,
                // possibly remapped, value.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // First load: the dictionary does not exist yet, so it is created and filled from
                // the contract dictionary.
                if (this._fieldDipAreas == null)
                {
                    List<bool> lstMemberCachingFlags = new List<bool>() {false};
                    //If this is Resource Object then must not initialize _aid.
                    if (this.IsResourceObject)
                    {
                        this._fieldDipAreas = new DictionaryProxy<int, DipAreaFixDepth>(SessionInstance, this, false, lstMemberCachingFlags);
                    }
                    else
                    {
                        this._fieldDipAreas = new DictionaryProxy<int, DipAreaFixDepth>(SessionInstance, this, AssociationId.MultipleFixedDepthDipPlate_m_spDipAreas, false, lstMemberCachingFlags);
                        this._fieldDipAreas.DictionaryAdding += new DictionaryChangeEvent(OnDipAreasAdding);
                        this._fieldDipAreas.DictionaryRemoving += new DictionaryChangeEvent(OnDipAreasRemoving);
                        this._fieldDipAreas.DictionaryClearing += new DictionaryChangeEvent(OnDipAreasClearing);
                    }
                        
                    // If the contract has no dip areas, the new dictionary stays empty.
                    if (data.DipAreas != null)
                    {
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth> kvp in data.DipAreas)
                        {
                            int keyDipAreas = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth elemDipAreas = kvp.Value;
                            // Each contract child is turned into a proxy through the helper, which
                            // receives this dictionary and the dip-area association id for that
                            // child.
                            DipAreaFixDepth valueDipAreas = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth, DipAreaFixDepth>(SessionInstance, elemDipAreas, this._fieldDipAreas, AssociationId.MultipleFixedDepthDipPlate_m_spDipAreas, false);
                            
                            // Entries are added with AddInternal and the argument -1L. The Adding
                            // handler is never called directly by this method.
                            this._fieldDipAreas.AddInternal(keyDipAreas, valueDipAreas, -1L);
                        }
                    }    
                }
                else
                {                    
                    // Later loads merge instead of rebuilding, so existing child proxies stay in
                    // place where their keys remain.
                    if(data.DipAreas != null)
                    {
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth> dicNewItems;
                        // Returns a dictionary stored as dicToBeAdded and fills dicNewItems
                        // through the out parameter. The code below removes every key in
                        // dicToBeAdded, and replaces an existing key only when that key is in
                        // dicNewItems.
                        Dictionary<int, DipAreaFixDepth> dicToBeAdded = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType< int, DipAreaFixDepth, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth >(this._fieldDipAreas, data.DipAreas, out dicNewItems);
                        
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth> kvp in data.DipAreas)
                        {
                            int keyDipAreas = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth elemDipAreas = kvp.Value;
                            // A proxy is obtained for every incoming entry, even one whose key
                            // already exists and will be left untouched.
                            DipAreaFixDepth valueDipAreas = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth, DipAreaFixDepth>(SessionInstance, elemDipAreas, this._fieldDipAreas, AssociationId.MultipleFixedDepthDipPlate_m_spDipAreas, false);

                            // Keys not yet in the dictionary are added.
                            if( !this._fieldDipAreas.ContainsKey(keyDipAreas) )
                            {
                                this._fieldDipAreas.AddInternal(keyDipAreas, valueDipAreas, -1L);    
                            }
                            else if (dicNewItems.ContainsKey(keyDipAreas))
                            {
                                //If inner object has change reference clear the inner dictionary and then add again.
                                this._fieldDipAreas.RemoveInternal(keyDipAreas);
                                // Remove then add swaps in the new child proxy under the same key.
                                this._fieldDipAreas.AddInternal(keyDipAreas, valueDipAreas, -1L);      
                            }
                        }

                        // Each key returned in dicToBeAdded is removed. For example, with current
                        // keys 1, 2 and 3, if the helper returns key 3, only 1 and 2 remain after
                        // this loop, plus any keys added above.
                        foreach (KeyValuePair<int, DipAreaFixDepth> kvp in dicToBeAdded)
                        {
                              this._fieldDipAreas.RemoveInternal(kvp.Key);
                        }

                        //Add after internal remove
                        foreach (KeyValuePair<int, DipAreaFixDepth> kvp in dicToBeAdded)
                        {
                            if (kvp.Value != null)
                            {
                                kvp.Value.SetParent(this._fieldDipAreas , false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(this._fieldDipAreas);
                            }
                        }

                    }
                    else
                    {
                        // A null incoming dictionary empties the existing one. On the first load,
                        // a null dictionary only leaves the new dictionary empty.
                        this._fieldDipAreas.ClearInternal();                        
                    }
                        
                }

                // Resource objects are also kept in the static cache, matching the deserialization
                // path.
                if(this.IsResourceObject == true)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

             // Sets the object type on every load path that gets this far.
             UpdateObjectType(ObjectType.MultipleFixedDepthDipPlate);
            
             //Throw Loaded Event
             OnLoadDataComplete(data);
        
             IsLoaded = true;
            }
        }

        /// <summary>Implements inherited member Reload() from NonServerObjectBase.</summary>	
        public override void Reload()
        {
            // Fetches current data for this object by its OID, parent id and server object id,
            // with the same retry loop as the constructors.
            if(Logger.IsDebugEnabled )
                Logger.DoLog("Starting MultipleFixedDepthDipPlate.Reload()");

            int nNumberOfTries = 0;
            lock(LockObject)
            {                
                for(; nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                        else
                        {                    
                            // The reload key is the triple OID_Long, ParentId_Long and
                            // ServerObjectId, so all three must already be set, normally by an
                            // earlier load.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate data = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);  
                            // Goes through the usual merge path. For an already loaded resource
                            // object, LoadData returns without changing anything.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException x)
                    {
                        ReliableChannelHelper.HandleCommunicationError (ref nNumberOfTries, x, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException x)
                    {
                        ReliableChannelHelper.HandleCommunicationError (ref nNumberOfTries, x, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("MultipleFixedDepthDipPlate.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the dip-area dictionary raises its Adding event. It tells the service the key
        /// and the OID of the value being added, and the transaction is committed only when that
        /// call returns normally.
        /// </summary>
        private Int64 OnDipAreasAdding(object sender, DictionaryChangeArgs args)
        {
            // Every path that completes returns -1.
            Int64 nError = -1;
            
            // Disposing the scope without Commit, for example when the channel call throws, leaves
            // the transaction uncommitted.
            using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _t = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance ))
                {
        
                    // The value must belong to a valid session for this object before anything is
                    // sent.
                    ValidateObjectSessionInstances(args.Value);

                    lock(LockObject)
                    {
                        // The key is cast to int and the value to DipAreaFixDepth. A value of
                        // another type throws here, before Commit, and the exception propagates
                        // out of the handler.
                        GetChannel().DipAreasAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key,((DipAreaFixDepth)args.Value).OID_Long);                
                    }
                    _t.Commit();
                }

            return nError;
        }

        /// <summary>
        /// Runs on the dictionary's Removing event. Only the key is sent to the service, and the
        /// value is not validated.
        /// </summary>
        private Int64 OnDipAreasRemoving(object sender, DictionaryChangeArgs args)
        {
            Int64 nError = -1;
            
            using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _t = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance ))
            {
                
                lock(LockObject)
                {
                    // Identifies the plate by the same OID, parent id and server object id triple
                    // used by Reload.
                    GetChannel().DipAreasRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);                
                }
                _t.Commit();
            }

            return nError;
        }
        
        /// <summary>
        /// Runs on the dictionary's Clearing event and asks the service to clear all dip areas of
        /// this plate in one call.
        /// </summary>
        private Int64 OnDipAreasClearing(object sender, DictionaryChangeArgs args)
        {
            Int64 nError = -1;
            
            using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _t = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance ))
            {
                               
                lock(LockObject)
                {                    
                    GetChannel().DipAreasClear_Long(OID_Long, ParentId_Long, ServerObjectId);                                    
                }
                _t.Commit();
            }

            return nError;
        }

        #endregion
		#region Properties

        /// <summary>Implements the property DipAreas from the interface NamespaceDipPlatePackage.IDipPlate.</summary>
        [Documentation("Map of Area IDs to DipAreaFixDepth")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
 [CollectionType (@"int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.DipAreaFixDepthCollection_Token1)]
        [CollectionType (@"DipAreaFixDepth", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.DipAreaFixDepthCollection_Token2)] 
	[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]public DictionaryProxy<int, DipAreaFixDepth> DipAreas
            {
            // Returns the live dictionary instance and not a copy, so edits made through it raise
            // the handlers wired above. It is null before the dictionary has been created.
            get{return this._fieldDipAreas;}
            }

		#endregion
		#region Event Handler		
	   
        /// <summary>
        /// Tells the service that the association of this object changed. The call uses the same
        /// retry loop as the constructors and sends _aid as an int.
        /// </summary>
        protected override void OnUpdatedAssociation()
	    {    
            if(Logger.IsDebugEnabled)
                Logger.DoLog("Starting MultipleFixedDepthDipPlate.OnUpdatedAssociation()");
            int nNumberOfTries = 0;
            lock (LockObject)
            {
                for (; nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                        else
                        {
                            // Arguments are ServerObjectId, ParentId_Long, ServerObjectId again,
                            // and the association id.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException x)
                    {
                        ReliableChannelHelper.HandleCommunicationError (ref nNumberOfTries, x, SessionInstance);
                    }                                        
                    catch(System.Net.Sockets.SocketException x)
                    {
                        ReliableChannelHelper.HandleCommunicationError (ref nNumberOfTries, x, SessionInstance);
                    }    
                    catch (Exception ex)
                    {
                        Logger.DoLog("MultipleFixedDepthDipPlate.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
		
        #region IProxyService

        /// <summary>
        /// Every service call in this class goes through this lookup, which asks SessionManager for
        /// the contract channel by its interface name and the current session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMultipleFixedDepthDipPlate GetChannel()
        {
            return  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMultipleFixedDepthDipPlate>("IMultipleFixedDepthDipPlate", SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel through the IProxy interface.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #endregion
		#region Notifications
        /// <summary>
        /// Create notifications whose AID_Int equals 867 are passed to the dip-area dictionary; any
        /// other value goes to the custom hook. That branch needs _fieldDipAreas to exist already.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == 867)
            {
                this._fieldDipAreas.ProcessCreateNotification(notificationCreate);
            }
            else
                OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// The dictionary gets the first chance to handle a deleted sub-object. The custom hook is
        /// asked only when the dictionary reports false, and the result says whether anything
        /// handled it.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (this._fieldDipAreas.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
                    
            // This class handles no property ids itself, so every packet goes to the custom update
            // hook in its original order.
            foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int updVersion = packet.Version;
                int updPropertyId = packet.PropertyId_Int;

                    OnCustomProcessUpdateNotification(packet);
            }
        }

        #endregion
		
		#region Tree navigation

        /// <summary>Implements the abstract method FindObject(System.Int32) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>
  	[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Obsolete int overload that widens the id to long and delegates to the long version.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
        /// outcome, and after an exception it reports "did not find", because result is still null.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {

            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting MultipleFixedDepthDipPlate[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("MultipleFixedDepthDipPlate[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                else
                    Logger.DoLog("MultipleFixedDepthDipPlate[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            return result;
        }

        /// <summary>Implements the abstract method FindObjectDeep(System.Int32) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Obsolete int overload that delegates to the long version.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same exception and finally
        /// behaviour as FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {

            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting MultipleFixedDepthDipPlate[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("MultipleFixedDepthDipPlate[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                else
                    Logger.DoLog("MultipleFixedDepthDipPlate[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
            return result;
        }

	/// <summary>Implements the abstract method GetChildServerObjects(System.Boolean, System.Int32, System.Collections.Generic.Dictionary&lt;Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,System.Int32&gt;) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>		
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, 
            int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try, because the finally block reads
            // dictServerObjects.Count and would fail on null.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }


            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting MultipleFixedDepthDipPlate[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                // Fills the caller's dictionary in place; nothing is returned.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, including entries the caller
                // added before this call.
                Logger.DoLog("MultipleFixedDepthDipPlate[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>Implements the abstract method GetChildSubObjects(System.Collections.Generic.List&lt;Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject&gt;) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>		
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Rejects null before the internal call, which appends to the list.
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
                Logger.DoLog("MultipleFixedDepthDipPlate.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Implements the abstract method FindServerObject(System.Int32) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Obsolete int overload that delegates to the long version.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject. It looks up by server object id, not by
        /// OID.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {

            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting MultipleFixedDepthDipPlate[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("MultipleFixedDepthDipPlate[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                else
                    Logger.DoLog("MultipleFixedDepthDipPlate[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            return result;
        }

	/// <summary>Implements the abstract method IsReferencedInHierarchy(System.Int32) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Obsolete int overload that delegates to the long version.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. If the internal call throws, the
        /// finally block still logs false before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {

            bool result = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting MultipleFixedDepthDipPlate[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("MultipleFixedDepthDipPlate[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
            return result;
        }
		#endregion
		#region Undo

        /// <summary>
        /// Undo uses only the first property of the operation. Its value goes through OnCustomUndo,
        /// and the returned value is written back into that same property.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo( UndoOperation operation)
        {
            UndoProperty property = operation[0];
            
            PropertyId PropID = property.Id;
            object oVal = property.Value;

             oVal = OnCustomUndo( PropID, oVal);


            // The hook's return value replaces the stored value, so the hook decides what the
            // operation carries afterwards.
            property.Value =  oVal;          
        }

		#endregion
		#region Internal tree navigation

     /// <summary>Implements the abstract method InternalFindObject(System.Int32) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Obsolete int overload that delegates to the long version.
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Search order is this object, then the dip-area dictionary itself, then anything below
        /// the dictionary, then the custom hook. The first match wins; the result is null if
        /// nothing matches.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if(this.OID_Long == nOid)
                {
                    return this;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject fieldRef = null;

                if (this._fieldDipAreas != null)
                {
                    if (this._fieldDipAreas.OID_Long == nOid)
                    {
                        return this._fieldDipAreas;
                    }
                    // Searches inside the dictionary through the InternalIObject interface, so the
                    // dictionary's own logging wrappers are not called.
                    fieldRef = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldDipAreas).InternalFindObject(nOid);
                    if(fieldRef != null)
                        return fieldRef;
                }
        
                // Reached only when neither this object nor the dictionary branch matched.
                fieldRef = OnInternalFindObject(nOid);                                

                return fieldRef;                
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Implements the abstract method InternalFindObjectDeep(System.Int32) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Obsolete int overload that delegates to the long version.
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same order as InternalFindObject, but the dictionary is searched with its deep variant.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject fieldRef = null;

                if(this.OID_Long == nOid)
                {
                    return this;
                }

                if (this._fieldDipAreas != null)
                {
                    if (this._fieldDipAreas.OID_Long == nOid)
                    {
                        return this._fieldDipAreas;
                    }
                    fieldRef = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldDipAreas).InternalFindObjectDeep(nOid);
                    if(fieldRef != null)
                        return fieldRef;
                }

                // The custom deep-search hook is the last resort before null.
                fieldRef = OnInternalFindObjectDeep(nOid);
              
                return fieldRef;

            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

       /// <summary>Implements the abstract method InternalFindServerObject(System.Int32) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Obsolete int overload that delegates to the long version.
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike the OID searches, this one does not compare against the object itself. It starts
        /// at the dictionary, then tries the custom hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject fieldRef = null;

                if (this._fieldDipAreas != null)
                {
                    fieldRef = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldDipAreas).InternalFindServerObject(nServerObjectId);
                    if(fieldRef != null)
                        return fieldRef;
                }

                fieldRef = OnInternalFindServerObject(nServerObjectId);
               
                return fieldRef;

            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

	/// <summary>Implements the abstract method InternalGetChildServerObjects(System.Boolean, System.Int32, System.Collections.Generic.Dictionary&lt;Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,System.Int32&gt;) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>		
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, 
            int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are reported one level deeper than this object. For example, a call
                // with level 0 passes level 1 to both the dictionary and the custom hook.
                nHierarchyLevel++;
                // A dictionary marked as a resource object is not walked for server objects.
                if (this._fieldDipAreas != null && !this._fieldDipAreas.IsResourceObject)
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldDipAreas).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook runs after the dictionary, with the level already incremented.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Implements the abstract method InternalGetChildSubObjects(System.Collections.Generic.List&lt;Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject&gt;) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>		
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added to the list before its children, so the list is in
                // parent-first order.
                childObjects.Add((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this);
                // The dictionary's children are skipped when the dictionary is a resource or named
                // object.
                if (this._fieldDipAreas != null && !this._fieldDipAreas.IsResourceObject && !this._fieldDipAreas.IsNamedObject)
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldDipAreas).InternalGetChildSubObjects(childObjects);
                // The custom hook appends last, after the dictionary branch.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Implements the abstract method InternalIsReferencedInHierarchy(System.Int32) from the class IObject in the assembly NamespaceDipPlatePackage.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Obsolete int overload that delegates to the long version.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true when the OID is this object, the dictionary, anything below the dictionary,
        /// or whatever the custom hook reports; the checks run in that order and stop at the first
        /// true.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if(this.OID_Long == nOid) return true;

                if (this._fieldDipAreas != null)
                {
                    // The dictionary's own OID counts as part of the hierarchy, not only its
                    // entries.
                    if (this._fieldDipAreas.OID_Long == nOid) return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldDipAreas).InternalIsReferencedInHierarchy(nOid)) return true;
                }

                // Reached only when no earlier check matched, so the hook decides the final
                // answer.
                return OnInternalIsReferencedInHierarchy(nOid);                                 

            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MultipleFixedDepthDipPlate.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal tree navigation
    }
}
