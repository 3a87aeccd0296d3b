namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using ServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    
    /// <summary>
    /// Serializable together with IDeserializationCallback, so that once the formatter has rebuilt
    /// an instance, OnDeserialization can reattach it to a session, its cache and its parents;
    /// IProxy and IUndo are implemented explicitly further down.
    /// </summary>
    [Serializable]
    public sealed class GridPackageMap : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {


        /// <summary>
        /// Runs after the formatter has rebuilt the whole object graph; the order matters, since
        /// the cache registration below tests the _session field that SetSessionInstance has just
        /// set, and parents are linked only at the end.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {			
            // need to set session after deserializing so that can continue to access data objects
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            
            // If no initializing session is available, _session stays null and the object is not
            // cached, but its parents are still set; only resource objects are put into the static
            // cache.
            if(_session != null && IsResourceObject)
            {
                // The restored instance is registered under its OID, so later lookups through the
                // cache return this object rather than another copy.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            
            // Set the parent objects after deserializing.
            // Needed since the parents (by definition) have already been serialized 
            // and thus we cannot add this deserialized object to their collection of subobjects (in SetParent)
            SetParentsAfterDeserialization();
        }	        

        //-----------------
        // Factory Methods
        //-----------------
        
#region Constructors
        
        #region Constructors Create New Business Objects
        
        #region Constructors Version 1.0:
        
        /// <summary>
        /// Constructor "default constructor" for GridPackageMap.<para/>
        /// [This method is OBSOLETE]
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageMap(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPackageMap()
        {        
            // Without a session argument, this constructor uses whatever SessionInstance the
            // parameterless base constructor leaves; it asks the service to create a new map and
            // loads the data contract that comes back.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageMap()");
            }
            
            // The retry counter is shared with ReliableChannelHelper by ref; this loop never
            // increments it itself, so it ends only on success, on a rethrown exception, or once
            // the helpers have raised nRetry to MaxNumberOfRetryAttempts.
            int nRetry = 0;
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A remote call is attempted when the service is marked alive, and also while
                    // the session is still initializing even if the alive flag is false; in every
                    // other case a liveness check is forced instead of a call.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Service might be down, retry
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    }
                    else
                    {                        
                        // Create returns the data contract of the new server-side object, which
                        // LoadData applies under the lock and uses to register this instance in
                        // the object cache.
                        LoadData(GetChannel().Create());
                        // A successful call sets the alive flag again, so later calls through this
                        // session skip the forced liveness check.
                        SessionInstance.IsServiceAlive = true;
                        // Return leaves the constructor; if the retry budget runs out first, the
                        // loop just ends and the object is left with no data loaded and no
                        // exception raised.
                        return;
                    }					                    
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    // The helper receives the exception and the counter by ref and decides how far
                    // the count moves and whether another attempt follows.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                }
                catch (Exception e)
                {
                    // Any exception other than a communication or socket error is logged at error
                    // level and rethrown unchanged, which ends construction without a retry.
                    Logger.DoLog("GridPackageMap(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        #endregion		
        
        #region Constructors Version 1.0 *AND NEW in Sdk4.0:
        /// <summary>
        /// Constructor creating a new object through the passed session.
        /// </summary>
        public GridPackageMap(ProxyArch.Objects.Session session) : base(session)
        {
            // Same create-and-load sequence as the parameterless constructor, but bound to the
            // given session, so a client connected to several adapters creates the map on the
            // intended one.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageMap(ProxyArch.Session session)");
            }
                        
            // Example: with MaxNumberOfRetryAttempts of 3, attempts go on until a Create succeeds
            // or the helpers have raised nRetry to 3; with a value of 0 the loop body never runs
            // and nothing is created.
            int nRetry = 0;
            while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Service might be down, retry
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    }
                    else
                    {
                    	// Create and load happen in the same attempt; if LoadData throws something
                    	// other than a communication or socket error, the general catch logs and
                    	// rethrows it and no retry follows.
                    	LoadData(GetChannel().Create());
		                SessionInstance.IsServiceAlive = true;
                        return;
                    }					                    
                }
                catch(System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                }
                catch(Exception e)
                {
                    Logger.DoLog("GridPackageMap(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion
        #endregion

        #region Constructors Load Business Objects
        // LoadData constructor with parent	
        internal GridPackageMap(DataContracts.Business.Objects.GridPackageMap data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
        {
            // Builds a proxy from data the parent has already fetched. The parent is set before
            // LoadData, and the sub-object cache registration comes last, after LoadData has
            // settled the OID.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        // LoadData constructor with parent & AssociationId	
        internal GridPackageMap(DataContracts.Business.Objects.GridPackageMap data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so it is not yet in place while loading and during
            // OnLoadDataComplete; OnUpdatedAssociation later sends it to the service.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }	
        
        // CreateNewSubObject Constructor used when proxies are NOT full replications of the server side class model		
        internal GridPackageMap(ProxyArch.Interfaces.IObject parent, DataArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {	
            // Built from a create notification instead of a data contract. No LoadData runs here,
            // so the newly-created cache entry is not made and the object type has to be set
            // explicitly.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GridPackageMap);
            
            // A create notification may carry initial property updates; when present, they go
            // through the same handler as later update notifications, before the object is marked
            // loaded.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // Set directly because there is no data contract to load.
            IsLoaded = true;            
    
            AddToServerObjectSubObjectCache(parent);
        }
    
    
        // CreateNewNonServerObject Constructor used when proxies are NOT full replications of the server side class model		
        internal GridPackageMap(ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {	
            // Creates a local object for one of the parent's associations without contacting the
            // service and without LoadData, so no OID is set or mapped here.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GridPackageMap);
        
            _aid = aid;
            
            IsLoaded = true;		
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Accepts any base data contract; the as cast gives null both for other contract types and
        /// for null input, and in either case nothing is loaded and no error is raised.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            DataContracts.Business.Objects.GridPackageMap gridpackagemap = data as DataContracts.Business.Objects.GridPackageMap;
            if(gridpackagemap != null)
            {
                LoadData(gridpackagemap);
            }
        }
    
        // LoadData()		
        internal void LoadData(DataContracts.Business.Objects.GridPackageMap data)
        {
            // All loading runs under LockObject, so two loads of the same instance cannot
            // interleave their OID, cache and IsLoaded changes.
            lock(LockObject)
            {
                // This message is logged at the default level on every load, not only when debug
                // is on; data must not be null, because data.OID is read here before any check.
                Logger.DoLog("Loading GridPackageMap with OID: {0}", data.OID);
                
                // A resource object that is already loaded is never reloaded, and the new data is
                // ignored; for such an object, Reload therefore makes the remote call but changes
                // nothing locally.
                if(IsLoaded && IsResourceObject)
                    return;
                
                // IsLoaded stays false until the last step and also remains false if any step
                // below throws.
                IsLoaded = false;
                
                // convert OID if we have a new oid mapping 
                // i.e. if the oid passed from client points to a new (negative oid mapping) 
                if(data.OID < 0)
                {
                    // When the session holds a mapping for a negative OID, the contract itself is
                    // rewritten. Example: MapOids maps -7 to 4512, so data.OID becomes 4512 and
                    // SetOid receives 4512; a negative OID with no entry is kept as it is.
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }                 
                
                SetOid(data.OID);	// if oid updated due to server generated oid (created in transaction) then need to update our cache of objects
                                    // Note! this setting of oid overrides any relationship updates done by the server so I need to set relationships again here !
                base.LoadData(data);
                
                // Add this instance to the cache of objects created in a transaction so that we can do a callback for client notification at a later state            
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                
                // Every load registers the instance as newly created, and resource objects are
                // also added to the static non-server cache; both entries use the OID after the
                // mapping above.
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                
                
                
                // The type is set after base.LoadData, so OnLoadDataComplete runs only once type,
                // OID and cache entries are all in place.
                UpdateObjectType(ObjectType.GridPackageMap);
                OnLoadDataComplete(data);
                
                IsLoaded = true;
            }
        }
        #endregion
        
#endregion
        
        //-----------------------------------------
        // Reload
        //-----------------------------------------		
#region Public Non-Server Methods
        
#region void Reload()
        public override void Reload()
        {
            // Fetches the current server data for this object by OID, parent id and server object
            // id, then passes it through LoadData inside the same retry loop used for creation.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageMap.Reload()");
            }
            
            int nRetry = 0;
            while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Service might be down, retry
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    }
                    else
                    {
                        // If this is a resource object that is already loaded, LoadData returns
                        // early and the fetched data is discarded.
                        DataContracts.Business.Objects.GridPackageMap data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);                        
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }					
                }
                catch(System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                }
                catch(Exception e)
                {
                    Logger.DoLog("GridPackageMap.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
#endregion


#endregion
#region Properties

        /// <summary>
        /// ColumnCount is not stored locally; every read is a remote call, and if the retry budget
        /// runs out without success the getter returns 0 instead of throwing.
        /// </summary>
        [Model(false)]
        public int ColumnCount
        {
            get
            {
                // A result of 0 after failed attempts cannot be told apart from a real count of 0.
                int res = 0;
                int nRetry = 0;
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Service might be down, retry
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // Like Reload and the operations below, the read names this object to
                            // the service by the triple OID, ParentId and ServerObjectId.
                            res = GetChannel().get_ColumnCount(OID, ParentId, ServerObjectId);                            
                            SessionInstance.IsServiceAlive = true;                            
                            // break rather than return, so the value leaves the getter after the
                            // loop through res.
                            break;
                        }						                    
                    }
                    catch(System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                    }
                    catch(Exception e)
                    {
                        Logger.DoLog("GridPackageMap:int ColumnCount: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Read from the service on each access, like ColumnCount. A grid of 3 rows by 4 columns
        /// needs two separate round trips to get both numbers, and either one can come back as 0
        /// after exhausted retries.
        /// </summary>
        [Model(false)]
        public int RowCount
        {
            get
            {
                int res = 0;
                int nRetry = 0;
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Service might be down, retry
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            res = GetChannel().get_RowCount(OID, ParentId, ServerObjectId);                            
                            SessionInstance.IsServiceAlive = true;                            
                            break;
                        }						                    
                    }
                    catch(System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                    }
                    catch(Exception e)
                    {
                        Logger.DoLog("GridPackageMap:int RowCount: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Taken directly from the service on each read; nothing here works it out from RowCount
        /// and ColumnCount.
        /// </summary>
        [Model(false)]
        public int CountTotalSpots
        {
            get
            {
                int res = 0;
                int nRetry = 0;
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Service might be down, retry
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            res = GetChannel().get_CountTotalSpots(OID, ParentId, ServerObjectId);                            
                            SessionInstance.IsServiceAlive = true;                            
                            break;
                        }						                    
                    }
                    catch(System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                    }
                    catch(Exception e)
                    {
                        Logger.DoLog("GridPackageMap:int CountTotalSpots: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Read remotely like the other counters, with 0 as the fallback after exhausted retries.
        /// </summary>
        [Model(false)]
        public int CountTotalFilledSpots
        {
            get
            {
                int res = 0;
                int nRetry = 0;
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Service might be down, retry
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            res = GetChannel().get_CountTotalFilledSpots(OID, ParentId, ServerObjectId);                            
                            SessionInstance.IsServiceAlive = true;                            
                            break;
                        }						                    
                    }
                    catch(System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                    }
                    catch(Exception e)
                    {
                        Logger.DoLog("GridPackageMap:int CountTotalFilledSpots: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Starts as null, so exhausted retries give null rather than an empty list, and callers
        /// have to check for it.
        /// </summary>
        [Model(false)]
        public List<char> ListUsedPackageTypesDesignators
        {
            get
            {
                List<char> res = null;
                int nRetry = 0;
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Service might be down, retry
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // The property has no setter; in this class the grid changes only
                            // through ResetMap, SetPackageTypeDesignator,
                            // FillPackageTypeDesignator and SetMap.
                            res = GetChannel().get_ListUsedPackageTypesDesignators(OID, ParentId, ServerObjectId);                            
                            SessionInstance.IsServiceAlive = true;                            
                            break;
                        }						                    
                    }
                    catch(System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                    }
                    catch(Exception e)
                    {
                        Logger.DoLog("GridPackageMap:System.Collections.Generic.List<char> ListUsedPackageTypesDesignators: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// The string comes straight from the service, and null is the result after exhausted
        /// retries.
        /// </summary>
        [Model(false)]
        public string UsedPackages
        {
            get
            {
                string res = null;
                int nRetry = 0;
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Service might be down, retry
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            res = GetChannel().get_UsedPackages(OID, ParentId, ServerObjectId);                            
                            SessionInstance.IsServiceAlive = true;                            
                            break;
                        }						                    
                    }
                    catch(System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                    }
                    catch(Exception e)
                    {
                        Logger.DoLog("GridPackageMap:string UsedPackages: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return res;
            }
        }

         
#endregion 
 
        
        
        //-----------------------------------------
        // Operations
        //-----------------------------------------

        public void ResetMap(int lNewRowCount, int lNewColumnCount, bool bPreserveContent)
        {
            // Resizes the map on the service to the given rows and columns, and bPreserveContent
            // is passed to the server unchanged. The outer try only logs and rethrows, so every
            // failure still reaches the caller.
            try
            {
                int localNewRowCount = lNewRowCount;
                int localNewColumnCount = lNewColumnCount;
                bool localPreserveContent = bPreserveContent;
               
                // use a transaction scope object - it begins the transaction and commits it once the call has completed
                using (TransactionScope Transaction = new TransactionScope(SessionInstance))
                {
                    // try/catch block for automatic recovery in case server was restarted
                    int nRetry = 0;
                    // The retry loop runs inside the transaction scope, so all attempts belong to
                    // one transaction.
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Only communication and socket errors are caught here; any other
                        // exception leaves the using block before Commit and is then logged and
                        // rethrown by the outer catch.
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Service might be down, retry
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                
                                // After a successful call the loop breaks and Commit runs; Commit
                                // also runs when the helpers use up the retry budget, so the scope
                                // is committed even if the reset never reached the server.
                                GetChannel().ResetMap(OID, ParentId, ServerObjectId, localNewRowCount, localNewColumnCount, localPreserveContent);
                            	SessionInstance.IsServiceAlive = true;
                                break;
                            }					                    
                        }
                        catch(System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                    }

                    // tell the object cache that any pending object creation have been successfully comitted to the database
                    Transaction.Commit();
                }
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.ResetMap(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }	
        }

        /// <summary>
        /// Reads one cell from the service inside a transaction scope, the same way the writing
        /// operations do; row and column are forwarded with no range check here.
        /// </summary>
        public char GetPackageTypeDesignator(int lRow, int lColumn)
        {
            try
            {
                int localRow = lRow;
                int localColumn = lColumn;
                // Starts as '\0', the same value as NullReferenceDesignator, so exhausted retries
                // return a value that looks like an empty cell.
                char lRes = '\0';
               
                // use a transaction scope object - it begins the transaction and commits it once the call has completed
                using (TransactionScope Transaction = new TransactionScope(SessionInstance))
                {
                    // try/catch block for automatic recovery in case server was restarted
                    int nRetry = 0;
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Service might be down, retry
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                
                                lRes = GetChannel().GetPackageTypeDesignator(OID, ParentId, ServerObjectId, localRow, localColumn);
                            	SessionInstance.IsServiceAlive = true;
                                break;
                            }					                    
                        }
                        catch(System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                    }

                    // tell the object cache that any pending object creation have been successfully comitted to the database
                    Transaction.Commit();
                }
                // Returned only after Commit, outside the using block.
                return lRes;
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.GetPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }	
        }

        /// <summary>
        /// Writes a single cell on the service, forwarding the coordinates and the designator
        /// character as given.
        /// </summary>
        public void SetPackageTypeDesignator(int lRow, int lColumn, char cDesignator)
        {
            try
            {
                int localRow = lRow;
                int localColumn = lColumn;
                char localDesignator = cDesignator;
               
                // use a transaction scope object - it begins the transaction and commits it once the call has completed
                using (TransactionScope Transaction = new TransactionScope(SessionInstance))
                {
                    // try/catch block for automatic recovery in case server was restarted
                    int nRetry = 0;
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Service might be down, retry
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                
                                // Example: SetPackageTypeDesignator(2, 5, 'A') sends OID,
                                // ParentId, ServerObjectId, 2, 5 and 'A' in one call; no local
                                // grid is touched.
                                GetChannel().SetPackageTypeDesignator(OID, ParentId, ServerObjectId, localRow, localColumn, localDesignator);
                            	SessionInstance.IsServiceAlive = true;
                                break;
                            }					                    
                        }
                        catch(System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                    }

                    // tell the object cache that any pending object creation have been successfully comitted to the database
                    Transaction.Commit();
                }
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.SetPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }	
        }

        /// <summary>
        /// Fills a rectangle given by start and end corners with one designator in a single remote
        /// call. Example: (0, 0, 1, 2, 'B') sends all four bounds and 'B' together; whether the end
        /// row and column are included, and how reversed corners are handled, is left to the
        /// server.
        /// </summary>
        public void FillPackageTypeDesignator(int lStartRow, int lStartColumn, int lEndRow, int lEndColumn, char cDesignator)
        {
            try
            {
                int localStartRow = lStartRow;
                int localStartColumn = lStartColumn;
                int localEndRow = lEndRow;
                int localEndColumn = lEndColumn;
                char localDesignator = cDesignator;
               
                // use a transaction scope object - it begins the transaction and commits it once the call has completed
                using (TransactionScope Transaction = new TransactionScope(SessionInstance))
                {
                    // try/catch block for automatic recovery in case server was restarted
                    int nRetry = 0;
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Service might be down, retry
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                
                                GetChannel().FillPackageTypeDesignator(OID, ParentId, ServerObjectId, localStartRow, localStartColumn, localEndRow, localEndColumn, localDesignator);
                            	SessionInstance.IsServiceAlive = true;
                                break;
                            }					                    
                        }
                        catch(System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                    }

                    // tell the object cache that any pending object creation have been successfully comitted to the database
                    Transaction.Commit();
                }
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.FillPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }	
        }

        /// <summary>
        /// Replaces the whole map in one call. localNewMap refers to the caller's own jagged array
        /// rather than a copy, and nothing here checks for null or for rows of different lengths.
        /// </summary>
        public void SetMap(char[][] aNewMap)
        {
            try
            {
                char[][] localNewMap = aNewMap;
               
                // use a transaction scope object - it begins the transaction and commits it once the call has completed
                using (TransactionScope Transaction = new TransactionScope(SessionInstance))
                {
                    // try/catch block for automatic recovery in case server was restarted
                    int nRetry = 0;
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Service might be down, retry
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                
                                GetChannel().SetMap(OID, ParentId, ServerObjectId, localNewMap);
                            	SessionInstance.IsServiceAlive = true;
                                break;
                            }					                    
                        }
                        catch(System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                    }

                    // tell the object cache that any pending object creation have been successfully comitted to the database
                    Transaction.Commit();
                }
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.SetMap(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }	
        }

        /// <summary>
        /// Fetches the whole map as a jagged array; result and lRes both stay null until a call
        /// succeeds, so exhausted retries return null.
        /// </summary>
        public char[][] GetMap()
        {
            try
            {
                char[][] result = null;
                char[][] lRes = null;
               
                // use a transaction scope object - it begins the transaction and commits it once the call has completed
                using (TransactionScope Transaction = new TransactionScope(SessionInstance))
                {
                    // try/catch block for automatic recovery in case server was restarted
                    int nRetry = 0;
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Service might be down, retry
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                
                                lRes = GetChannel().GetMap(OID, ParentId, ServerObjectId);
                            	SessionInstance.IsServiceAlive = true;
                                break;
                            }					                    
                        }
                        catch(System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                    }
                    // Taken after the loop whether or not a call succeeded, and before Commit.
                    result = lRes;

                    // tell the object cache that any pending object creation have been successfully comitted to the database
                    Transaction.Commit();
                }
                return result;
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.GetMap(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }	
        }

#region Public Non-Server Methods					
        
        // Override OnUpdatedAssociation
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that this object's association changed, sending _aid as an int
            // along with the ids, and returns on the first successful call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageMap.OnUpdatedAssociation()");
            }
            int nRetry = 0;
            while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Service might be down, retry
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    }
                    else
                    {
                        // Among the constructors here, only those that take an AssociationId
                        // assign _aid.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }					                    
                }
                catch(System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                }
                catch(Exception e)
                {
                    Logger.DoLog("GridPackageMap.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

#endregion
   
       
        /// <summary>
        /// Looks up the channel for the IGridPackageMap contract on this object's session each time
        /// it is called; every remote call above calls it inside its attempt rather than holding on
        /// to a channel, so each retry asks the session manager again.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPackageMap GetChannel()
        {
            return SessionManager.GetChannel<ServiceContracts.Business.Objects.IGridPackageMap>("IGridPackageMap", SessionInstance);
        }
        
        #region IProxy implementation
        /// <summary>
        /// Exposes the same channel through IProxy, so each GetProxy call also looks it up again.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {  return GetChannel();  }
        #endregion
        
        
#region Notification Handling
        /// <summary>
        /// Create notifications for sub-objects are passed whole to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(DataContracts.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {                           
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// Returns the hook's answer unchanged, so whether a delete was handled is decided entirely
        /// by OnCustomProcessDeleteSubObjectNotification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are handed to OnCustomProcessUpdateNotification one by one, in the order they
        /// arrive; notificationUpdate must not be null, because Packets is read without a check.
        /// </summary>
        internal override void ProcessUpdateNotification(DataContracts.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            
            // loop through update notification packets
            foreach (DataContracts.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {                
                int version = packet.Version;

                PropertyId propertyId = (PropertyId)(packet.PropertyId_Int);
                switch (propertyId)
                {
                }
                OnCustomProcessUpdateNotification(packet);
            }
            
        }
#endregion
        
#region Public Methods


        /// <summary>
        /// Public wrapper over InternalFindObject that adds logging. The finally block logs the
        /// outcome at the default level even when debug is off, and also after an exception, when
        /// res is still null, so "did not find" is logged before the rethrow.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            ProxyArch.Interfaces.IObject res = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageMap[{1}]:FindObject({0})",nOid,OID);
            }
            try
            {
                res = InternalFindObject(nOid);                
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(res != null)
                {
                    Logger.DoLog("GridPackageMap[{2}].FindObject({0}) found object type: {1}", nOid,res.GetType().Name,OID);
                }
                else
                {
                    Logger.DoLog("GridPackageMap[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return res;
        }

        /// <summary>
        /// Same logging wrapper, around InternalFindObjectDeep.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            ProxyArch.Interfaces.IObject res = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageMap[{1}]:FindObjectDeep({0})",nOid,OID);
            }

            try
            {
                res = InternalFindObjectDeep(nOid);				
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(res != null)
                {
                    Logger.DoLog("GridPackageMap[{2}].FindObjectDeep({0}) found object type: {1}", nOid,res.GetType().Name,OID);
                }
                else
                {
                    Logger.DoLog("GridPackageMap[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return res;
        }

        /// <summary>
        /// The null check comes first, so a null dictionary throws ArgumentNullException with no
        /// logging; otherwise the final message reports dictServerObjects.Count, which also counts
        /// entries the caller had already put in.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            if(dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageMap[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("GridPackageMap[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID,dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Null is rejected before delegating, and the list is then filled by
        /// InternalGetChildSubObjects, starting with this object.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            if(childObjects == null) throw new ArgumentNullException("childObjects");
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper over InternalFindServerObject; the lookup key is a server object id, not
        /// an OID.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            ProxyArch.Interfaces.IObject res = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageMap[{1}]:FindServerObject({0})",nServerObjectId, OID);
            }
            
            try
            {
                res = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(res != null)
                {
                    Logger.DoLog("GridPackageMap[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId,res.GetType().Name,OID);
                }
                else
                {
                    Logger.DoLog("GridPackageMap[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return res;
        }

        /// <summary>
        /// The flag is logged in finally; after an exception the logged value is false, because
        /// result keeps its initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GridPackageMap[{1}]:IsReferencedInHierarchy({0})",nOid,OID);
            }
            
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("GridPackageMap[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid,result, OID);
            }
            return result;
        }

#endregion

        /// <summary>
        /// Only the first property of the undo operation is used. Its stored old value goes through
        /// OnCustomUndo, and whatever the hook returns is written back into the same UndoProperty,
        /// so afterwards the operation holds the hook's value.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty undoProp = operation[0];
            Types.PropertyId propertyId = undoProp.Id;
            object oldValue = undoProp.Value;
            Types.PropertyId localPropertyId = propertyId;
            
            switch (localPropertyId)
            {
            }
            oldValue = OnCustomUndo(propertyId, oldValue);
            undoProp.Value = oldValue;
        }

#region ProxyPattern Search
        
        /// <summary>
        /// Checks this object's own OID first and asks OnInternalFindObject only when it differs; a
        /// null from the hook means not found.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {	
                if (OID == nOid)
                {
                    return this;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                
                foundObject = OnInternalFindObject(nOid);
                
                return foundObject;
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        
        /// <summary>
        /// Same self-check as InternalFindObject, followed by the deep variant of the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (OID == nOid)
                {
                    return this;
                }
                
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Unlike the OID searches, this one does not compare against this object's own id; the
        /// result comes only from OnInternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// nHierarchyLevel is a value parameter, so only the hook sees the increment; a call with
        /// level 0 reaches the hook with level 1, and the caller's variable stays 0.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
       
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its descendants, so the list is in parent-first
                // order; nothing prevents duplicates if the same list is filled twice.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns true when the OID is this object's own, and otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if(OID == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("GridPackageMap.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
#endregion
						
		/// <summary>
		/// The '\0' designator; GetPackageTypeDesignator also returns this value when no remote
		/// attempt succeeds.
		/// </summary>
		public static readonly char NullReferenceDesignator = '\0';
	}

}
