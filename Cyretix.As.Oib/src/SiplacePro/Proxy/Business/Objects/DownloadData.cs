/*
 * Keeps a client-side proxy for a server object that owns up to three optional children: two
 * LastDownloadRecipeData and one LastDownloadSetupData, held in the private fields at the end. The
 * public constructors, Reload, the three setters and OnUpdatedAssociation reach the server through
 * GetChannel in one shared pattern: take LockObject, retry while the session's fault count allows,
 * then mark the service alive. Server replies and change notifications go through LoadData or the
 * Process*Notification methods, which reuse or replace child proxies and update the session caches
 * and parent links. Setters record the old child with RollbackManager for IUndo.Undo, and the find
 * and traversal methods visit this object, then the three slots in fixed order, then an On* hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    [System.SerializableAttribute()]
    public sealed partial class DownloadData : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
		/// <summary>
		/// Creates the object on the server with up to three children given only by reference. Each
		/// non-null argument contributes just its OID_Long to a fresh contract child, and a null
		/// argument leaves that child unset in the request. The server's reply, not the arguments,
		/// then fills this proxy through LoadData.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DownloadData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DownloadData(LastDownloadRecipeData objLastDownloadRecipeData1, LastDownloadRecipeData objLastDownloadRecipeData2, LastDownloadSetupData objLastDownloadSetupData) {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData(objLastDownloadRecipeData1==null?0:objLastDownloadRecipeData1.OID,objLastDownloadRecipeData2==null?0:objLastDownloadRecipeData2.OID,objLastDownloadSetupData==null?0:objLastDownloadSetupData.OID)");
            }
            // The transaction scope wraps the whole retry loop. Commit is reached whenever the
            // loop ends without an exception, either by break or by the fault count reaching the
            // limit. An exception leaving the loop disposes the scope through using without
            // Commit.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                // nFaultCount is changed here only through the ref calls to ForceCheckAlive and
                // HandleCommunicationError, so those helpers decide when the loop reaches
                // SessionInstance.MaxNumberOfRetryAttempts; with a limit of zero the body never
                // runs.
                int nFaultCount = 0;
                // LockObject stays held for the whole loop, including every server call and retry,
                // so other members of this proxy that take the same lock wait until the create has
                // finished.
                lock (LockObject) {
                    while ((nFaultCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            // A dead service is only probed when the session is not initializing;
                            // while initializing, the call goes straight to the server even if
                            // IsServiceAlive is false.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                // Probes the connection instead of calling the server; the loop
                                // then re-tests the condition, so a later pass reaches the server
                                // call only once IsServiceAlive or IsInitializing has become true.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFaultCount);
                            }
                            else {
                                // The request object carries nothing but the child references set
                                // below; every other field of the new contract object keeps its
                                // default value.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData();
                                // For example, passing null for the first recipe leaves
                                // LastDownloadRecipeData1 null in the request while the other two
                                // references are still sent.
                                if ((objLastDownloadRecipeData1 != null)) {
                                    objData.LastDownloadRecipeData1 = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData();
                                    objData.LastDownloadRecipeData1.OID_Long = objLastDownloadRecipeData1.OID_Long;
                                }
                                if ((objLastDownloadRecipeData2 != null)) {
                                    objData.LastDownloadRecipeData2 = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData();
                                    objData.LastDownloadRecipeData2.OID_Long = objLastDownloadRecipeData2.OID_Long;
                                }
                                if ((objLastDownloadSetupData != null)) {
                                    objData.LastDownloadSetupData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData();
                                    objData.LastDownloadSetupData.OID_Long = objLastDownloadSetupData.OID_Long;
                                }
                                // CreateWithInitialData returns the created object's contract
                                // data; LoadData copies it into this proxy, sets the OID,
                                // registers the proxy in the session cache and builds the child
                                // proxies.
                                LoadData(GetChannel().CreateWithInitialData(objData));
                                // Reaching this line means the server answered, so the session is
                                // flagged alive for later calls before break leaves the loop.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException csfEx) {
                            // Communication and socket failures are not rethrown here;
                            // HandleCommunicationError gets the fault count by ref, and the loop
                            // tries again while the count stays below the limit.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, csfEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ssEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, ssEx, SessionInstance);
                        }catch (System.Exception ex) {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // leaving the lock and the using block, so the transaction is not
                            // committed.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData(ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData1,ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData2,ProxyBiz.LastDownloadSetupData objLastDownloadSetupData): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit runs only when the loop ended without an exception.
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Same creation flow as the constructor above, but the session is handed to the base class
        /// first, so SessionInstance, the channel lookup and the caches all use this session.
        /// </summary>
        public DownloadData(LastDownloadRecipeData objLastDownloadRecipeData1, LastDownloadRecipeData objLastDownloadRecipeData2, LastDownloadSetupData objLastDownloadSetupData, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData(objLastDownloadRecipeData1==null?0:objLastDownloadRecipeData1.OID,objLastDownloadRecipeData2==null?0:objLastDownloadRecipeData2.OID,objLastDownloadSetupData==null?0:objLastDownloadSetupData.OID)");
            }
            // Same scope rule as above: the create and load are committed together only if no
            // exception leaves the loop.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                int nFaultCount = 0;
                lock (LockObject) {
                    while ((nFaultCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFaultCount);
                            }
                            else {
                                // Each child reference is added only when its argument is
                                // non-null, exactly as in the other constructor with child
                                // arguments.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData();
                                if ((objLastDownloadRecipeData1 != null)) {
                                    objData.LastDownloadRecipeData1 = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData();
                                    objData.LastDownloadRecipeData1.OID_Long = objLastDownloadRecipeData1.OID_Long;
                                }
                                if ((objLastDownloadRecipeData2 != null)) {
                                    objData.LastDownloadRecipeData2 = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData();
                                    objData.LastDownloadRecipeData2.OID_Long = objLastDownloadRecipeData2.OID_Long;
                                }
                                if ((objLastDownloadSetupData != null)) {
                                    objData.LastDownloadSetupData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData();
                                    objData.LastDownloadSetupData.OID_Long = objLastDownloadSetupData.OID_Long;
                                }
                                // LoadData takes LockObject again while this thread already holds
                                // it; C# lock is re-entrant for the same thread, so this does not
                                // block.
                                LoadData(GetChannel().CreateWithInitialData(objData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException csfEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, csfEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ssEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, ssEx, SessionInstance);
                        }catch (System.Exception ex) {
                            // The rethrow keeps the original exception and stack; the message only
                            // tags which constructor logged it.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData(ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData1,ProxyBiz.LastDownloadRecipeData objLastDownloadRecipeData2,ProxyBiz.LastDownloadSetupData objLastDownloadSetupData, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Runs after the serializer has rebuilt the whole object graph. The restored proxy is
        /// first bound to the session kept for deserialization, then registered in the static cache
        /// if it is a resource object, and finally its child proxies get their parent links back.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // The session must be set before the cache test below, because _session is read right
            // after this call.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are entered in the static cache here; a non-resource proxy is
            // restored without any cache entry from this method.
            if (((_session != null) 
                        && (this.IsResourceObject == true))) {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Parent links are restored last, after the session and cache steps.
            this.SetParentsAfterDeserialization();
        }
        
		/// <summary>
		/// Asks the server for a new object through Create and loads the reply. Unlike the
		/// constructors with child arguments, no transaction scope is opened.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DownloadData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DownloadData() {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData()");
            }
            // Same retry rules as above; success leaves the constructor through return rather than
            // break, since nothing follows the loop.
            int nFaultCount = 0;
            lock (LockObject) {
                while ((nFaultCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFaultCount);
                        }
                        else {
                            // Create takes no arguments, so the reply alone decides the initial
                            // children; a null child in the reply leaves the matching field null.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException csfEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, csfEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ssEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, ssEx, SessionInstance);
                    }catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Session-bound form of the plain create: the base constructor stores the session before
        /// the lock, the channel lookup and the retry loop use it.
        /// </summary>
        public DownloadData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData()");
            }
            int nFaultCount = 0;
            lock (LockObject) {
                while ((nFaultCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFaultCount);
                        }
                        else {
                            // The channel is fetched for this proxy's session on each pass of the
                            // loop.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException csfEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, csfEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ssEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, ssEx, SessionInstance);
                    }catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps contract data that already came from the server; no server call is made. The order
        /// is parent link, then LoadData, which sets the OID and children, then the entry in the
        /// parent's sub-object cache. This is the only constructor here that passes true as
        /// SetParent's second argument.
        /// </summary>
        internal DownloadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, true, true);
            LoadData(data);
            // Registration happens after LoadData, so the proxy already carries its loaded OID
            // when it is added for the parent.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the constructor above, except that the parent link uses false as the second
        /// argument and the association id is stored.
        /// </summary>
        internal DownloadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so any code that runs inside LoadData still sees
            // the field's previous value, the enum default for a new instance.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a create notification instead of contract data. The base class
        /// receives the notification; this constructor fixes the object type, applies an update
        /// notification if one came with the create, and marks the object loaded without asking the
        /// server.
        /// </summary>
        internal DownloadData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            // The type is set here because LoadData, which would normally set it, does not run in
            // this constructor.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DownloadData);
            // When no update came along, all three child fields keep their initial null.
            if ((notificationCreate.NotificationUpdate != null)) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is raised even though LoadData never ran; a later LoadData on a resource
            // object would therefore return without applying anything.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty proxy for a given association: no contract data, all three children
        /// null, loaded flag set, and registered with the parent like the other internal
        /// constructors.
        /// </summary>
        internal DownloadData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DownloadData);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point for base-class code that only knows ObjectBase. Data of any other contract
        /// type makes the as-cast yield null and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData;
            if ((objData != null)) {
                this.LoadData(objData);
            }
        }
        
        /// <summary>
        /// Copies contract data into this proxy under LockObject. A resource object that is already
        /// loaded is left untouched. For each slot the existing child is kept and refreshed when
        /// OID and object type both match the incoming data; otherwise the helper supplies a proxy,
        /// and an absent child empties the slot. Cache registration and OnLoadDataComplete come
        /// last, and IsLoaded becomes true only on the final line, so an exception part way through
        /// leaves it false.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData data) {
            lock (LockObject) {
                // Resource objects are loaded only once; Reload on such an object fetches data
                // from the server but this check stops it from being applied.
                if (((this.IsLoaded == true) 
                            && (this.IsResourceObject == true))) {
                    return;
                }
                // This log line is written on every load, not only when debug logging is enabled.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading DownloadData with OID: {0}", data.OID_Long);
                // IsLoaded is lowered for the duration of the load and raised again at the end.
                this.IsLoaded = false;
                // We are being notified that the object is a new one.
                // Therefore, we replace the Oid stored in the system.
                if (((0 > data.OID_Long) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    // Replace new data Oid with the stored one.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // A negative OID listed in SessionInstance.MapOids has been swapped for the stored
                // value above; for example, -7 mapped to 1520 makes both the data object and this
                // proxy use 1520. The swap is written into the caller's data object itself, and a
                // negative OID without an entry is kept.
                this.SetOid(data.OID_Long);
                // The base class loads its own part of the data only after the OID is set.
                base.LoadData(data);
                // Registers the proxy under its final OID as a newly created non-server object
                // before the children are processed.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                // Incoming data decides the slot: present means reuse or replace, absent means
                // empty.
                if ((data.LastDownloadRecipeData1 != null)) {
                    // Reuse needs both the same OID and the same object type. For example, a slot
                    // holding OID 40 of the recipe type is refreshed in place for incoming OID 40
                    // of that type, while incoming OID 41 gets its proxy from the helper instead.
                    if (((_fieldLastDownloadRecipeData1 != null) 
                                && ((_fieldLastDownloadRecipeData1.OID_Long == data.LastDownloadRecipeData1.OID_Long) 
                                && ((int)(_fieldLastDownloadRecipeData1.ObjectType) == data.LastDownloadRecipeData1.ObjectType_Int)))) {
                        _fieldLastDownloadRecipeData1.LoadData(data.LastDownloadRecipeData1);
                    }
                    else {
                        // The helper is given the session, the child data, this object as parent
                        // and the association id of the first recipe slot.
                        _fieldLastDownloadRecipeData1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData, LastDownloadRecipeData>(SessionInstance, data.LastDownloadRecipeData1, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.DownloadData_m_spLastDownloadRecipeData1);
                    }
                }
                else {
                    // A null child in the incoming data empties the slot.
                    _fieldLastDownloadRecipeData1 = null;
                }
                // Second recipe slot, handled exactly like the first but with its own association
                // id.
                if ((data.LastDownloadRecipeData2 != null)) {
                    if (((_fieldLastDownloadRecipeData2 != null) 
                                && ((_fieldLastDownloadRecipeData2.OID_Long == data.LastDownloadRecipeData2.OID_Long) 
                                && ((int)(_fieldLastDownloadRecipeData2.ObjectType) == data.LastDownloadRecipeData2.ObjectType_Int)))) {
                        _fieldLastDownloadRecipeData2.LoadData(data.LastDownloadRecipeData2);
                    }
                    else {
                        _fieldLastDownloadRecipeData2 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData, LastDownloadRecipeData>(SessionInstance, data.LastDownloadRecipeData2, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.DownloadData_m_spLastDownloadRecipeData2);
                    }
                }
                else {
                    _fieldLastDownloadRecipeData2 = null;
                }
                // Setup slot, same reuse rule with the setup type and association id.
                if ((data.LastDownloadSetupData != null)) {
                    if (((_fieldLastDownloadSetupData != null) 
                                && ((_fieldLastDownloadSetupData.OID_Long == data.LastDownloadSetupData.OID_Long) 
                                && ((int)(_fieldLastDownloadSetupData.ObjectType) == data.LastDownloadSetupData.ObjectType_Int)))) {
                        _fieldLastDownloadSetupData.LoadData(data.LastDownloadSetupData);
                    }
                    else {
                        _fieldLastDownloadSetupData = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData, LastDownloadSetupData>(SessionInstance, data.LastDownloadSetupData, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.DownloadData_m_spLastDownloadSetupData);
                    }
                }
                else {
                    _fieldLastDownloadSetupData = null;
                }
                // Resource objects are also entered in the static cache, the same cache that
                // OnDeserialization fills.
                if ((this.IsResourceObject == true)) {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DownloadData);
                // The completion hook sees the data after all three slots are settled but while
                // IsLoaded is still false.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches this object's current data by OID, parent id and server object id and applies it
        /// through LoadData, using the same lock and retry loop as the constructors but without a
        /// transaction scope.
        /// </summary>
        public override void Reload() {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData.Reload()");
            }
            int nFaultCount = 0;
            lock (LockObject) {
                while ((nFaultCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFaultCount);
                        }
                        else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            // The reply fully decides the three slots, so a child absent from the
                            // reply becomes null here.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException csfEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, csfEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ssEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, ssEx, SessionInstance);
                    }catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Reading returns the cached child without a server call. Writing sends the new child's
        /// OID, or an empty value, to the server, records the old child for undo, and then attaches
        /// the new child locally, all inside one transaction scope.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Holds Recipe Data for conveyor 1")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public LastDownloadRecipeData LastDownloadRecipeData1 {
            get {
                return _fieldLastDownloadRecipeData1;
            }
            set {
                // Returns early when the current child Equals the new value. When the current
                // child is null the setter always continues, so assigning null to an empty slot
                // still sends an empty value to the server.
                if (((_fieldLastDownloadRecipeData1 != null) 
                            && _fieldLastDownloadRecipeData1.Equals(value))) {
                    return;
                }
                // The new value is checked against this object's session before any lock or server
                // call is made.
                base.ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int nFaultCount = 0;
                    lock (LockObject) {
                        while ((nFaultCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFaultCount);
                                }
                                else {
                                    // This test compares references, unlike the Equals test above,
                                    // and the old child is detached before the server call below.
                                    if (((_fieldLastDownloadRecipeData1 != null) 
                                                && ((object)(_fieldLastDownloadRecipeData1) != (object)(value)))) {
                                        _fieldLastDownloadRecipeData1.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if ((value != null)) {
                                        // The server call comes first; the field changes only
                                        // after it returns, so a communication failure leaves the
                                        // field on the old child for the next pass of the loop.
                                        GetChannel().set_LastDownloadRecipeData1_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, new System.Nullable<long>(value.OID_Long));
                                        // RollbackManager receives the previous child before the
                                        // field is overwritten; IUndo.Undo later gets this value
                                        // back and restores it.
                                        RollbackManager.Set(_fieldLastDownloadRecipeData1, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData1, this);
                                        _fieldLastDownloadRecipeData1 = value;
                                        // The new child is linked to this object and added to its
                                        // sub-object cache, the same two steps Undo performs when
                                        // it restores a child.
                                        _fieldLastDownloadRecipeData1.SetParent(this, false, true);
                                        _fieldLastDownloadRecipeData1.AddToServerObjectSubObjectCache(this);
                                    }
                                    else {
                                        // Clearing sends an empty nullable, and the old child is
                                        // still recorded for undo before the slot is set to null.
                                        GetChannel().set_LastDownloadRecipeData1_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(System.Nullable<long>));
                                        RollbackManager.Set(_fieldLastDownloadRecipeData1, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData1, this);
                                        _fieldLastDownloadRecipeData1 = null;
                                    }
                                    // Flagged alive only after the server call and the local
                                    // update have both completed.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException csfEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, csfEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ssEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, ssEx, SessionInstance);
                            }catch (System.Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData:ProxyBiz.LastDownloadRecipeData LastDownloadRecipeData1: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The scope commits only after a pass of the loop exits without an exception.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Same rules as LastDownloadRecipeData1, for the second recipe slot with its own server
        /// setter and PropertyId.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Holds Recipe Data for conveyor 2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public LastDownloadRecipeData LastDownloadRecipeData2 {
            get {
                return _fieldLastDownloadRecipeData2;
            }
            set {
                // Equality short-cut as in the first recipe setter: no server call when the
                // current child Equals the value.
                if (((_fieldLastDownloadRecipeData2 != null) 
                            && _fieldLastDownloadRecipeData2.Equals(value))) {
                    return;
                }
                base.ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int nFaultCount = 0;
                    lock (LockObject) {
                        while ((nFaultCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFaultCount);
                                }
                                else {
                                    if (((_fieldLastDownloadRecipeData2 != null) 
                                                && ((object)(_fieldLastDownloadRecipeData2) != (object)(value)))) {
                                        _fieldLastDownloadRecipeData2.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if ((value != null)) {
                                        // Server update for the second recipe slot; the local
                                        // field still holds the old child until the lines after
                                        // RollbackManager.Set.
                                        GetChannel().set_LastDownloadRecipeData2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, new System.Nullable<long>(value.OID_Long));
                                        RollbackManager.Set(_fieldLastDownloadRecipeData2, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData2, this);
                                        _fieldLastDownloadRecipeData2 = value;
                                        _fieldLastDownloadRecipeData2.SetParent(this, false, true);
                                        _fieldLastDownloadRecipeData2.AddToServerObjectSubObjectCache(this);
                                    }
                                    else {
                                        GetChannel().set_LastDownloadRecipeData2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(System.Nullable<long>));
                                        RollbackManager.Set(_fieldLastDownloadRecipeData2, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData2, this);
                                        _fieldLastDownloadRecipeData2 = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException csfEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, csfEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ssEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, ssEx, SessionInstance);
                            }catch (System.Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData:ProxyBiz.LastDownloadRecipeData LastDownloadRecipeData2: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Setup slot with the same set, record and reattach order as the two recipe properties.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Holds Setup Data.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public LastDownloadSetupData LastDownloadSetupData {
            get {
                return _fieldLastDownloadSetupData;
            }
            set {
                // A null current child means the setter always proceeds, even when the value is
                // also null.
                if (((_fieldLastDownloadSetupData != null) 
                            && _fieldLastDownloadSetupData.Equals(value))) {
                    return;
                }
                base.ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int nFaultCount = 0;
                    lock (LockObject) {
                        while ((nFaultCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFaultCount);
                                }
                                else {
                                    if (((_fieldLastDownloadSetupData != null) 
                                                && ((object)(_fieldLastDownloadSetupData) != (object)(value)))) {
                                        _fieldLastDownloadSetupData.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if ((value != null)) {
                                        // The setup child's OID is sent wrapped in a nullable;
                                        // null uses the branch below with an empty value.
                                        GetChannel().set_LastDownloadSetupData_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, new System.Nullable<long>(value.OID_Long));
                                        RollbackManager.Set(_fieldLastDownloadSetupData, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadSetupData, this);
                                        _fieldLastDownloadSetupData = value;
                                        _fieldLastDownloadSetupData.SetParent(this, false, true);
                                        _fieldLastDownloadSetupData.AddToServerObjectSubObjectCache(this);
                                    }
                                    else {
                                        GetChannel().set_LastDownloadSetupData_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(System.Nullable<long>));
                                        RollbackManager.Set(_fieldLastDownloadSetupData, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadSetupData, this);
                                        _fieldLastDownloadSetupData = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException csfEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, csfEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ssEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, ssEx, SessionInstance);
                            }catch (System.Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData:ProxyBiz.LastDownloadSetupData LastDownloadSetupData: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Sends this object's stored association id, cast to int, to the server through
        /// AssociationChanged_Int_Long, using the same lock and retry loop as Reload.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData.OnUpdatedAssociation()");
            }
            int nFaultCount = 0;
            lock (LockObject) {
                while ((nFaultCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFaultCount);
                        }
                        else {
                            // The internal constructors that take an AssociationId are the places
                            // in this class that assign _aid.
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, ((int)(_aid)));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException csfEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, csfEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ssEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nFaultCount, ssEx, SessionInstance);
                    }catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Every server call in this class goes through this lookup, which asks SessionManager for
        /// the IDownloadData channel of this proxy's session by contract name each time it is
        /// called.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDownloadData GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDownloadData>("IDownloadData", SessionInstance);
        }

        /// <summary>
        /// Returns the service channel for this proxy's session to code that works through IProxy.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        
        /// <summary>
        /// Handles the server's notice that a child was created under one of this object's
        /// associations. A known association fills its slot only when the slot is empty or holds an
        /// object with OID 0, then returns; a slot holding a real OID leaves the notice unapplied.
        /// Any other association id goes to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int))) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.DownloadData_m_spLastDownloadRecipeData1:
                    // For example, a child with OID 0 is replaced by the helper's proxy for the
                    // notified object, while a child with OID 812 stays and the case breaks out.
                    if (((_fieldLastDownloadRecipeData1 == null) 
                                || (_fieldLastDownloadRecipeData1.OID_Long == 0))) {
                        _fieldLastDownloadRecipeData1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LastDownloadRecipeData>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    // Reaching break means the slot was already filled; the custom hook is not
                    // consulted for a known association.
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.DownloadData_m_spLastDownloadRecipeData2:
                    if (((_fieldLastDownloadRecipeData2 == null) 
                                || (_fieldLastDownloadRecipeData2.OID_Long == 0))) {
                        _fieldLastDownloadRecipeData2 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LastDownloadRecipeData>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.DownloadData_m_spLastDownloadSetupData:
                    if (((_fieldLastDownloadSetupData == null) 
                                || (_fieldLastDownloadSetupData.OID_Long == 0))) {
                        _fieldLastDownloadSetupData = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LastDownloadSetupData>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                // Association ids not listed above are left to the custom hook.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Empties the slot whose child has the deleted OID and returns true. Slots are tested in
        /// the order recipe 1, recipe 2, setup, and only the first match is handled. The child is
        /// removed from the named server parent when there is one.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            if (((_fieldLastDownloadRecipeData1 != null) 
                        && (_fieldLastDownloadRecipeData1.OID_Long == nDeleteSubObjectOid))) {
                // Without a named server parent only the local slot is cleared.
                if ((ServerParentNamed != null)) {
                    ServerParentNamed.RemoveSubObject(_fieldLastDownloadRecipeData1);
                }
                _fieldLastDownloadRecipeData1 = null;
                return true;
            }
            if (((_fieldLastDownloadRecipeData2 != null) 
                        && (_fieldLastDownloadRecipeData2.OID_Long == nDeleteSubObjectOid))) {
                if ((ServerParentNamed != null)) {
                    ServerParentNamed.RemoveSubObject(_fieldLastDownloadRecipeData2);
                }
                _fieldLastDownloadRecipeData2 = null;
                return true;
            }
            if (((_fieldLastDownloadSetupData != null) 
                        && (_fieldLastDownloadSetupData.OID_Long == nDeleteSubObjectOid))) {
                if ((ServerParentNamed != null)) {
                    ServerParentNamed.RemoveSubObject(_fieldLastDownloadSetupData);
                }
                _fieldLastDownloadSetupData = null;
                return true;
            }
            // No slot held the OID, so the hook's answer says whether the notice was handled.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each update packet in order. Known property ids update the matching field and
        /// its version through SetVersionAndUpdate; the cast of NewValue throws
        /// InvalidCastException for a value of another type, while null passes through. Any other
        /// property id goes to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                // The packet's version travels with the value; the field is passed by ref so the
                // helper can replace it.
                int newVersion = packet.Version;
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int))) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData1:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData1, newVersion, ref _fieldLastDownloadRecipeData1, ((LastDownloadRecipeData)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData2:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData2, newVersion, ref _fieldLastDownloadRecipeData2, ((LastDownloadRecipeData)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadSetupData:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadSetupData, newVersion, ref _fieldLastDownloadSetupData, ((LastDownloadSetupData)(packet.NewValue)));
                        break;
                    // Property ids not handled by this class go to the custom hook one packet at a
                    // time.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
		/// <summary>
		/// The int overloads widen the id to long and forward, so they return the same result as
		/// the long version.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Logs, delegates to InternalFindObject and logs the outcome in finally. On an exception
        /// objFindObject is still null, so finally adds a not-found line after the error line.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFindObject = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try {
                objFindObject = InternalFindObject(nOid);
                return objFindObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // The result lines are written on every call, not only when debug logging is
                // enabled.
                if ((objFindObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData[{2}].FindObject({0}) found object type: {1}", nOid, objFindObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFindObject = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try {
                objFindObject = InternalFindObjectDeep(nOid);
                return objFindObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((objFindObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFindObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        
        /// <summary>
        /// The null check comes before logging and the try block, so a null dictionary throws
        /// ArgumentNullException with no error log line. The final log reports the dictionary's
        /// total count, including entries the caller had added beforehand.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Validates the list and delegates; unlike the other wrappers it writes no start or result
        /// log.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Wrapper around InternalFindServerObject with the same logging pattern as FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFind = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try {
                objFind = InternalFindServerObject(nServerObjectId);
                return objFind;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((objFind != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFind.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }
        
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy; bResult starts false, so a thrown
        /// exception is logged in finally as returning False.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool bResult = false;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DownloadData[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try {
                bResult = InternalIsReferencedInHierarchy(nOid);
                return bResult;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID_Long);
            }
        }

		/// <summary>
		/// Reverts one recorded property change; only the first UndoProperty of the operation is
		/// read. For each known slot the current child is detached if it is a different instance,
		/// the recorded value is put back, and a restored non-null child is reattached to this
		/// object and its sub-object cache. Only the local proxy changes, since no GetChannel call
		/// is made here. Other property ids go to OnCustomUndo.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only index 0 is used, so any further entries in the operation are not applied by
            // this method.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyToUndo = property.Id;
            object originalObjectValue = property.Value;
            switch (propertyToUndo) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData1:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (this.ObjectTypeName 
                                    + ("] OID [" 
                                    + (this.OID_Long.ToString() 
                                    + ("] PropertyId [" 
                                    + (propertyToUndo.ToString() 
                                    + ("] Value ] [" 
                                    + (_fieldLastDownloadRecipeData1 + ("] Orig Value = [" 
                                    + (originalObjectValue + "].")))))))))), "Undo");
                    // The cast throws InvalidCastException if the recorded value is not a
                    // LastDownloadRecipeData; a recorded null is allowed and empties the slot.
                    if (((_fieldLastDownloadRecipeData1 != null) 
                                && ((object)(_fieldLastDownloadRecipeData1) != (object)(((LastDownloadRecipeData)(originalObjectValue)))))) {
                        _fieldLastDownloadRecipeData1.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    // Example: after the setter moved the slot from child A to child B, the
                    // recorded value is A; here B is detached, A is put back and reattached to
                    // this object.
                    LastDownloadRecipeData propLastDownloadRecipeData1 = _fieldLastDownloadRecipeData1;
                    _fieldLastDownloadRecipeData1 = ((LastDownloadRecipeData)(originalObjectValue));
                    // A restored null leaves the slot empty with nothing to reattach.
                    if ((_fieldLastDownloadRecipeData1 != null)) {
                        _fieldLastDownloadRecipeData1.SetParent(this, false, true);
                        _fieldLastDownloadRecipeData1.AddToServerObjectSubObjectCache(this);
                    }
                    originalObjectValue = propLastDownloadRecipeData1;
                    break;
                // Second recipe slot, reverted by the same detach, restore and reattach steps.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadRecipeData2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (this.ObjectTypeName 
                                    + ("] OID [" 
                                    + (this.OID_Long.ToString() 
                                    + ("] PropertyId [" 
                                    + (propertyToUndo.ToString() 
                                    + ("] Value ] [" 
                                    + (_fieldLastDownloadRecipeData2 + ("] Orig Value = [" 
                                    + (originalObjectValue + "].")))))))))), "Undo");
                    if (((_fieldLastDownloadRecipeData2 != null) 
                                && ((object)(_fieldLastDownloadRecipeData2) != (object)(((LastDownloadRecipeData)(originalObjectValue)))))) {
                        _fieldLastDownloadRecipeData2.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    LastDownloadRecipeData propLastDownloadRecipeData2 = _fieldLastDownloadRecipeData2;
                    _fieldLastDownloadRecipeData2 = ((LastDownloadRecipeData)(originalObjectValue));
                    if ((_fieldLastDownloadRecipeData2 != null)) {
                        _fieldLastDownloadRecipeData2.SetParent(this, false, true);
                        _fieldLastDownloadRecipeData2.AddToServerObjectSubObjectCache(this);
                    }
                    originalObjectValue = propLastDownloadRecipeData2;
                    break;
                // Setup slot, same steps with the setup type; the cast fails for a recorded value
                // of another type.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DownloadData_LastDownloadSetupData:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (this.ObjectTypeName 
                                    + ("] OID [" 
                                    + (this.OID_Long.ToString() 
                                    + ("] PropertyId [" 
                                    + (propertyToUndo.ToString() 
                                    + ("] Value ] [" 
                                    + (_fieldLastDownloadSetupData + ("] Orig Value = [" 
                                    + (originalObjectValue + "].")))))))))), "Undo");
                    if (((_fieldLastDownloadSetupData != null) 
                                && ((object)(_fieldLastDownloadSetupData) != (object)(((LastDownloadSetupData)(originalObjectValue)))))) {
                        _fieldLastDownloadSetupData.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    LastDownloadSetupData propLastDownloadSetupData = _fieldLastDownloadSetupData;
                    _fieldLastDownloadSetupData = ((LastDownloadSetupData)(originalObjectValue));
                    if ((_fieldLastDownloadSetupData != null)) {
                        _fieldLastDownloadSetupData.SetParent(this, false, true);
                        _fieldLastDownloadSetupData.AddToServerObjectSubObjectCache(this);
                    }
                    originalObjectValue = propLastDownloadSetupData;
                    break;
                // Property ids this class does not know are reverted by the custom hook.
                default:
                    originalObjectValue = OnCustomUndo(propertyToUndo, originalObjectValue);
                    break;
            }
        }
        
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Search order: this object, then recipe 1, recipe 2 and setup, checking each child's own
        /// OID before its subtree, then OnInternalFindObject. The first hit wins, so an OID found
        /// under recipe 1 is returned even if the same OID also appears under recipe 2.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFindObject = null;
                // An id equal to this object's own OID returns this object before any child is
                // examined.
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                if ((_fieldLastDownloadRecipeData1 != null)) {
                    if ((_fieldLastDownloadRecipeData1.OID_Long == nOid)) {
                        return _fieldLastDownloadRecipeData1;
                    }
                    // A child's whole subtree is searched before the next slot is checked.
                    objFindObject = _fieldLastDownloadRecipeData1.InternalFindObject(nOid);
                    if ((objFindObject != null)) {
                        return objFindObject;
                    }
                }
                if ((_fieldLastDownloadRecipeData2 != null)) {
                    if ((_fieldLastDownloadRecipeData2.OID_Long == nOid)) {
                        return _fieldLastDownloadRecipeData2;
                    }
                    objFindObject = _fieldLastDownloadRecipeData2.InternalFindObject(nOid);
                    if ((objFindObject != null)) {
                        return objFindObject;
                    }
                }
                if ((_fieldLastDownloadSetupData != null)) {
                    if ((_fieldLastDownloadSetupData.OID_Long == nOid)) {
                        return _fieldLastDownloadSetupData;
                    }
                    objFindObject = _fieldLastDownloadSetupData.InternalFindObject(nOid);
                    if ((objFindObject != null)) {
                        return objFindObject;
                    }
                }
                // Only when no slot matched does the hook get a turn; its result, possibly null,
                // is returned.
                objFindObject = OnInternalFindObject(nOid);
                return objFindObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same order as InternalFindObject, but each child is searched with its own
        /// InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFindObject = null;
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                if ((_fieldLastDownloadRecipeData1 != null)) {
                    if ((_fieldLastDownloadRecipeData1.OID_Long == nOid)) {
                        return _fieldLastDownloadRecipeData1;
                    }
                    objFindObject = _fieldLastDownloadRecipeData1.InternalFindObjectDeep(nOid);
                    if ((objFindObject != null)) {
                        return objFindObject;
                    }
                }
                if ((_fieldLastDownloadRecipeData2 != null)) {
                    if ((_fieldLastDownloadRecipeData2.OID_Long == nOid)) {
                        return _fieldLastDownloadRecipeData2;
                    }
                    objFindObject = _fieldLastDownloadRecipeData2.InternalFindObjectDeep(nOid);
                    if ((objFindObject != null)) {
                        return objFindObject;
                    }
                }
                if ((_fieldLastDownloadSetupData != null)) {
                    if ((_fieldLastDownloadSetupData.OID_Long == nOid)) {
                        return _fieldLastDownloadSetupData;
                    }
                    objFindObject = _fieldLastDownloadSetupData.InternalFindObjectDeep(nOid);
                    if ((objFindObject != null)) {
                        return objFindObject;
                    }
                }
                objFindObject = OnInternalFindObjectDeep(nOid);
                return objFindObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Searches by server object id instead of OID. This object's own id is not compared; only
        /// the three children's subtrees are searched, in slot order, followed by
        /// OnInternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFindObject = null;
                if ((_fieldLastDownloadRecipeData1 != null)) {
                    objFindObject = _fieldLastDownloadRecipeData1.InternalFindServerObject(nServerObjectId);
                    if ((objFindObject != null)) {
                        return objFindObject;
                    }
                }
                if ((_fieldLastDownloadRecipeData2 != null)) {
                    objFindObject = _fieldLastDownloadRecipeData2.InternalFindServerObject(nServerObjectId);
                    if ((objFindObject != null)) {
                        return objFindObject;
                    }
                }
                if ((_fieldLastDownloadSetupData != null)) {
                    objFindObject = _fieldLastDownloadSetupData.InternalFindServerObject(nServerObjectId);
                    if ((objFindObject != null)) {
                        return objFindObject;
                    }
                }
                objFindObject = OnInternalFindServerObject(nServerObjectId);
                return objFindObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects below this one without adding this object itself. The level is
        /// raised by one before descending, so a call with level 2 passes 3 to the children and to
        /// the hook. Resource children are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel = (nHierarchyLevel + 1);
                if (((_fieldLastDownloadRecipeData1 != null) 
                            && (_fieldLastDownloadRecipeData1.IsResourceObject == false))) {
                    _fieldLastDownloadRecipeData1.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldLastDownloadRecipeData2 != null) 
                            && (_fieldLastDownloadRecipeData2.IsResourceObject == false))) {
                    _fieldLastDownloadRecipeData2.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldLastDownloadSetupData != null) 
                            && (_fieldLastDownloadSetupData.IsResourceObject == false))) {
                    _fieldLastDownloadSetupData.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then descends into children that are neither resource nor named
        /// objects, in slot order, and ends with OnInternalGetChildSubObjects; the list therefore
        /// starts with this object followed by its subtrees depth first.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                childObjects.Add(this);
                // Named and resource children are not walked here, so nothing below them is added
                // through this path.
                if (((_fieldLastDownloadRecipeData1 != null) 
                            && ((_fieldLastDownloadRecipeData1.IsResourceObject == false) 
                            && (_fieldLastDownloadRecipeData1.IsNamedObject == false)))) {
                    _fieldLastDownloadRecipeData1.InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldLastDownloadRecipeData2 != null) 
                            && ((_fieldLastDownloadRecipeData2.IsResourceObject == false) 
                            && (_fieldLastDownloadRecipeData2.IsNamedObject == false)))) {
                    _fieldLastDownloadRecipeData2.InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldLastDownloadSetupData != null) 
                            && ((_fieldLastDownloadSetupData.IsResourceObject == false) 
                            && (_fieldLastDownloadSetupData.IsNamedObject == false)))) {
                    _fieldLastDownloadSetupData.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true as soon as this object, a child, or anything in a child's subtree has the
        /// OID, checked in slot order; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                if ((_fieldLastDownloadRecipeData1 != null)) {
                    if ((_fieldLastDownloadRecipeData1.OID_Long == nOid)) {
                        return true;
                    }
                    if ((_fieldLastDownloadRecipeData1.InternalIsReferencedInHierarchy(nOid) == true)) {
                        return true;
                    }
                }
                if ((_fieldLastDownloadRecipeData2 != null)) {
                    if ((_fieldLastDownloadRecipeData2.OID_Long == nOid)) {
                        return true;
                    }
                    if ((_fieldLastDownloadRecipeData2.InternalIsReferencedInHierarchy(nOid) == true)) {
                        return true;
                    }
                }
                if ((_fieldLastDownloadSetupData != null)) {
                    if ((_fieldLastDownloadSetupData.OID_Long == nOid)) {
                        return true;
                    }
                    if ((_fieldLastDownloadSetupData.InternalIsReferencedInHierarchy(nOid) == true)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DownloadData.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// First recipe slot, null when empty. LoadData and the setter change it under LockObject;
        /// the notification handlers and Undo in this class change it without taking the lock.
        /// </summary>
        private LastDownloadRecipeData _fieldLastDownloadRecipeData1;

        /// <summary>
        /// Second recipe slot, updated by the same members as the first.
        /// </summary>
        private LastDownloadRecipeData _fieldLastDownloadRecipeData2;

        /// <summary>
        /// Setup slot, updated by the same members as the recipe slots.
        /// </summary>
        private LastDownloadSetupData _fieldLastDownloadSetupData;

    }
}
