/*
 * Client-side proxy for a line section that holds a name, a description and an ordered list of
 * line slots, and mirrors changes to a service channel looked up per call from SessionManager.
 * Public constructors ask the service to create the object and pass the returned data to LoadData;
 * internal constructors build the proxy from data, notifications or an association id received
 * through a parent, without a server call. Setters and the slot list's change events call the
 * channel first and only then change local state, and the setters record old values with
 * RollbackManager so IUndo.Undo can restore them. Most server calls share one retry loop under
 * LockObject: probe liveness when the session is marked down, retry on communication or socket
 * errors, rethrow anything else. Incoming notifications go to the slot list, the two string fields
 * or overridable hooks, and the search methods walk this object, then the slot list, then hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable; after deserialization, IDeserializationCallback.OnDeserialization below sets
    /// the session, cache entry and parents again.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class LineSection : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Slot list proxy; it stays null until LoadData or one of the notification or association
        /// constructors builds it, so every search and traversal method below checks it for null.
        /// Which ListProxy constructor is used decides whether its change events are wired to the
        /// OnLineSlots handlers.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineSlot> _fieldLineSlots = null;
        
        /// <summary>
        /// Starts as an empty string rather than null so the Name setter's Equals check can run
        /// before any data is loaded; LoadData overwrites it with whatever the contract object
        /// carries.
        /// </summary>
        string _fieldName = "";
        
        /// <summary>
        /// Same role as _fieldName, for Description; starts empty and is replaced by LoadData,
        /// notifications, the setter or Undo.
        /// </summary>
        string _fieldDescription = "";
        
        /// <summary>
        /// Asks the service to create a line section with an initial name and description, inside a
        /// transaction, and loads what the service returns. No session argument is given to the
        /// base constructor here, unlike the overload that takes one.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineSection(string strName, string strDescription)
        {
            // The start message is written only when debug logging is on; the error log in the
            // catch below is unconditional.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection(strName,strDescription)", new object[0]);
            }
            // The transaction wraps the whole retry loop. Commit is reached after the lock is
            // released, whether the loop ended by break or by the counter reaching the limit; an
            // exception that escapes leaves the using block without Commit.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Counter passed by reference to ForceCheckAlive and HandleCommunicationError, so
                // those helpers decide how many passes the loop makes. Example: with
                // MaxNumberOfRetryAttempts 3 the body can run while the counter is 0, 1 or 2.
                int retryAttempts = 0;
                // LockObject serialises this object's server calls together with the LoadData they
                // trigger; LoadData takes the same lock again, which a C# lock allows on the
                // thread that already holds it.
                lock (LockObject)
                {
                    while ((retryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            // When the session is marked not alive and is not initializing, this
                            // pass probes the service instead of calling it; continue re-tests the
                            // loop condition with whatever count the probe left.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false)))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // Contract object sent to the service; a null argument is skipped so
                            // that property keeps the contract object's own initial value.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection c = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection();
                            if ((strName != null))
                            {
                                c.Name = strName;
                            }
                            if ((strDescription != null))
                            {
                                c.Description = strDescription;
                            }
                            // The created data comes back from the service and LoadData turns it
                            // into this proxy's OID, fields and slot list, so the local state
                            // reflects the service's answer rather than the arguments directly.
                            this.LoadData(this.GetChannel().CreateWithInitialData(c));
                            // Reaching this line means the call succeeded, so the session is
                            // marked alive again before the loop is left.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Communication and socket errors are treated as retryable: the helper
                            // gets the counter and the exception, and the loop tries again while
                            // the counter is below the limit.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // which also leaves the transaction uncommitted.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection(string strName,string strDescription): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Same flow as the session-less overload, but the given session goes to the base
        /// constructor, so SessionInstance, LockObject use and the channel lookup all work against
        /// that session.
        /// </summary>
        public LineSection(string strName, string strDescription, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection(strName,strDescription)", new object[0]);
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while ((retryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            // Liveness probe path, identical to the first constructor: no create
                            // call is made on a pass that probes.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false)))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection c = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection();
                            if ((strName != null))
                            {
                                c.Name = strName;
                            }
                            if ((strDescription != null))
                            {
                                c.Description = strDescription;
                            }
                            // Creation and loading happen inside the lock, so no other locked call
                            // on this object can observe a half-loaded proxy.
                            this.LoadData(this.GetChannel().CreateWithInitialData(c));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // The logged text names the session overload, which is how the two
                            // constructors are told apart in the log.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection(string strName,string strDescription, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
                }
                // Committed only when nothing was rethrown; the transaction is disposed either way
                // by the using block.
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Runs after the whole object graph is deserialized. The session is set to
        /// Session.InitializingSessionForDeserialization, a resource object is then put into the
        /// session's static non-server cache under its OID, and parent links are rebuilt last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Caching needs a non-null _session and a resource object; otherwise the object is
            // only re-parented.
            if (((_session != null) 
                        && this.IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Creates an empty line section on the service. Unlike the overloads that take a name and
        /// description, there is no TransactionScope here, so nothing is committed after a
        /// successful Create.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineSection()
        {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection()", new object[0]);
            }
            int retryAttempts = 0;
            lock (LockObject)
            {
                // Same retry rules as the constructors above: probe when the session is down,
                // retry on communication or socket errors, rethrow everything else.
                while ((retryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                {
                    try
                    {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false)))
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        // Create takes no initial data; the name, description and slots all come
                        // from what the service returns.
                        this.LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Logged and rethrown; with no transaction in this constructor there is
                        // nothing to roll back here.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Session-aware form of the empty create; its debug start message has the same text as the
        /// parameterless constructor's.
        /// </summary>
        public LineSection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection()", new object[0]);
            }
            int retryAttempts = 0;
            lock (LockObject)
            {
                while ((retryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                {
                    try
                    {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false)))
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        // The returned contract object is loaded exactly as in the other
                        // constructors, including the negative-OID mapping in LoadData.
                        this.LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds a proxy for data already received as part of a parent, with no server call and no
        /// retry loop. The order is parent first, then data, then registration in the parent's
        /// sub-object cache.
        /// </summary>
        internal LineSection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            // SetParent gets true as its second argument here, while the association-id overloads
            // below pass false.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Like the previous constructor, but it also records the association id in _aid, which
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal LineSection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is assigned after LoadData, so it is set regardless of whether LoadData
            // returned early for an already-loaded resource object.
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds a proxy from a create notification without calling LoadData. An embedded update
        /// notification is applied before _fieldLineSlots exists, so only the string fields or
        /// OnCustomProcessUpdateNotification can act on it; the slot list then starts empty with
        /// all five handlers wired and the object is marked loaded.
        /// </summary>
        internal LineSection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which normally sets it, is not
            // called on this path.
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LineSection);
            if ((notificationCreate.NotificationUpdate != null))
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // This list takes the slot association id and its five events are hooked to the
            // handlers below, so later edits through it are forwarded to the service.
            _fieldLineSlots = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineSlot>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineSection_m_spLineSlots, false, false);
            _fieldLineSlots.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsAdding);
            _fieldLineSlots.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsRemoving);
            _fieldLineSlots.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsClearing);
            _fieldLineSlots.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsSwapping);
            _fieldLineSlots.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsMoving);
            // Marked loaded here because no LoadData call will do it on this path.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds an empty, loaded proxy for a known association id without contacting the service;
        /// the slot list is created with all handlers wired and _aid is recorded for
        /// OnUpdatedAssociation.
        /// </summary>
        internal LineSection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LineSection);
            _fieldLineSlots = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineSlot>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineSection_m_spLineSlots, false, false);
            _fieldLineSlots.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsAdding);
            _fieldLineSlots.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsRemoving);
            _fieldLineSlots.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsClearing);
            _fieldLineSlots.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsSwapping);
            _fieldLineSlots.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsMoving);
            _aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Type-checked entry for base-class code: data that is not a line section contract object
        /// is ignored and nothing is changed.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection subData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection;
            if ((subData != null))
            {
                this.LoadData(subData);
            }
        }
        
        /// <summary>
        /// Copies a contract object into this proxy and reconciles the slot list. A resource object
        /// loads only once; every later call returns immediately. IsLoaded is false while loading
        /// and true only when the end is reached, so an exception part way through leaves it false.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection data)
        {
            lock (LockObject)
            {
                if ((IsLoaded && 
                            this.IsResourceObject))
                {
                    return;
                }
                // Written on every load, regardless of the debug setting.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading LineSection with OID: {0}", new object[] {
                            data.OID_Long});
                this.IsLoaded = false;
                // A negative OID that the session has a mapping for is replaced before use.
                // Example: data arrives with OID -7 and MapOids maps -7 to 1200, so the contract
                // object itself is changed to 1200 and SetOid receives 1200. A negative OID with
                // no mapping is kept as it is.
                if (((data.OID_Long < 0) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before the cache registration, so both
                // see the final value.
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered under the final OID on every load, including reloads of an existing
                // proxy.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                // Values are copied as they come, null included; the setters' null handling does
                // not apply to this path.
                _fieldName = data.Name;
                _fieldDescription = data.Description;
                // First load: the list does not exist yet, so it is built and filled in the
                // incoming order.
                if ((_fieldLineSlots == null))
                {
                    if (this.IsResourceObject)
                    {
                        // A resource object's list gets no association id and no event handlers,
                        // so edits to it do not reach the OnLineSlots handlers.
                        _fieldLineSlots = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineSlot>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldLineSlots = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineSlot>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineSection_m_spLineSlots, false, false);
                        _fieldLineSlots.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsAdding);
                        _fieldLineSlots.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsRemoving);
                        _fieldLineSlots.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsClearing);
                        _fieldLineSlots.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsSwapping);
                        _fieldLineSlots.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSlotsMoving);
                    }
                    // A null LineSlots on first load leaves an empty list rather than a null
                    // field.
                    if ((data.LineSlots != null))
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot o in data.LineSlots)
                        {
                            // Each incoming slot is resolved to a proxy by GetOrCreateNonserver,
                            // with this list as owner and the slot association id, then added with
                            // AddInternal at position -1.
                            LineSlot obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot, LineSlot>(SessionInstance, o, _fieldLineSlots, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineSection_m_spLineSlots, false);
                            _fieldLineSlots.AddInternal(obj, -1);
                        }
                    }
                }
                else
                {
                    // Later loads: a null LineSlots in the data empties the list, while a non-null
                    // one, even an empty one, rebuilds it in the incoming order.
                    if ((data.LineSlots != null))
                    {
                        // Maps incoming positions to proxies already in the list; the keys are
                        // positions in data.LineSlots stored as long, and the int counter below
                        // converts to long on lookup.
                        System.Collections.Generic.Dictionary<long, LineSlot> dictIndexOfNewObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot, LineSlot>(_fieldLineSlots, data.LineSlots);
                        System.Collections.Generic.List<LineSlot> objs = new System.Collections.Generic.List<LineSlot>(data.LineSlots.Count);
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot o in data.LineSlots)
                        {
                            LineSlot obj = null;
                            // Positions found in the map reuse the existing proxy and refresh it
                            // with its LoadData; others get a proxy from GetOrCreateNonserver.
                            // Example: three incoming slots with map keys 0 and 2 give objs =
                            // [reused, resolved, reused] in that order.
                            if (dictIndexOfNewObjects.ContainsKey(i))
                            {
                                obj = dictIndexOfNewObjects[i];
                                obj.LoadData(o);
                            }
                            else
                            {
                                obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot, LineSlot>(SessionInstance, o, _fieldLineSlots, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineSection_m_spLineSlots, false);
                            }
                            objs.Add(obj);
                            i = (i + 1);
                        }
                        // SyncInternal receives the complete desired list in one call, so adding,
                        // removing and reordering items is left to the list itself.
                        _fieldLineSlots.SyncInternal(objs);
                    }
                    else
                    {
                        _fieldLineSlots.ClearInternal();
                    }
                }
                // Resource objects are also put into the session's static non-server cache, the
                // same registration OnDeserialization performs.
                if (this.IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // The object type, the completion hook and IsLoaded come last, so
                // OnLoadDataComplete sees fully populated fields and slot list.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LineSection);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches fresh data for this OID, parent and server object from the service and passes it
        /// to LoadData, using the same retry rules as the constructors but no transaction. A
        /// resource object that is already loaded ignores the fetched data, because LoadData
        /// returns early for it.
        /// </summary>
        public override void Reload()
        {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection.Reload()", new object[0]);
            }
            int retryAttempts = 0;
            lock (LockObject)
            {
                while ((retryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                {
                    try
                    {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false)))
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // Loading happens inside the retry try block, so a communication error
                        // raised while loading is retried like one from the fetch itself.
                        this.LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Any other failure is logged and rethrown, leaving the proxy as LoadData
                        // left it.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Handler for ListAdding on a list built with the slot association id. It passes the item
        /// to ValidateObjectSessionInstances before anything is sent, then sends the slot's OID
        /// inside its own transaction. There is no retry loop, so a communication error goes
        /// straight back to the list. It returns -1 on every path that returns.
        /// </summary>
        long OnLineSlotsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long outOrRefParamLessOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // args.Item is cast to LineSlot; the service is told the slot by OID, not by
                    // position.
                    this.GetChannel().LineSlotsAdd_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, ((LineSlot)(args.Item)).OID_Long);
                }
                transaction.Commit();
            }
            return outOrRefParamLessOid;
        }
        
        /// <summary>
        /// Removal is sent as a position: the index of the item in LineSlots at the time this
        /// handler runs. Like the other handlers it has no retry loop and returns -1.
        /// </summary>
        long OnLineSlotsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long outOrRefParamLessOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().LineSlotsRemove_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, this.LineSlots.IndexOf(((LineSlot)(args.Item))));
                }
                transaction.Commit();
            }
            return outOrRefParamLessOid;
        }
        
        /// <summary>
        /// Clearing sends only this object's identifiers; no item data is needed.
        /// </summary>
        long OnLineSlotsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long outOrRefParamLessOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().LineSlotsClear_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);
                }
                transaction.Commit();
            }
            return outOrRefParamLessOid;
        }
        
        /// <summary>
        /// args.Value1 and args.Value2 are forwarded unchanged; their meaning is set by the list
        /// that raises the event. The service call runs under LockObject, and the transaction is
        /// committed after the lock is released.
        /// </summary>
        long OnLineSlotsSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long outOrRefParamLessOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().LineSlotsSwap_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                transaction.Commit();
            }
            return outOrRefParamLessOid;
        }
        
        /// <summary>
        /// Same shape as the swap handler, calling the move operation with the two values from the
        /// event arguments.
        /// </summary>
        long OnLineSlotsMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long outOrRefParamLessOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().LineSlotsMove_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                transaction.Commit();
            }
            return outOrRefParamLessOid;
        }
        
        /// <summary>
        /// Name is cached locally; the getter returns the field and never calls the service.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(125)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Name of the section")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string Name
        {
            get
            {
                return _fieldName;
            }
            // Setting an equal value does nothing. Otherwise the service is updated first, and
            // only after it succeeds is the old value recorded with RollbackManager and the field
            // changed, so a failed call leaves both the field and the undo record unchanged.
            // Example: Name "A" set to "B" sends "B", records "A" under LineSection_Name, then
            // stores "B".
            set
            {
                // string.Equals compares ordinally and case-sensitively; a null value is never
                // equal here and goes on to the server call.
                if (_fieldName.Equals(value))
                    return;
                // The transaction covers the server call and the rollback record together and is
                // committed only if no exception escapes.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while ((retryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                if (((SessionInstance.IsServiceAlive == false) 
                                            && (SessionInstance.IsInitializing == false)))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                this.GetChannel().set_Name_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                // The previous value is what gets recorded, so IUndo.Undo can put
                                // it back later.
                                RollbackManager.Set(_fieldName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Name, this);
                                _fieldName = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                                // Rethrown after logging; the field still holds its old value
                                // because it is assigned only after the server call.
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Description follows the same flow as Name, with LineSection_Description as the rollback
        /// and notification key.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(256)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Description of the section")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string Description
        {
            get
            {
                return _fieldDescription;
            }
            set
            {
                // An equal value returns before any transaction or server call is started.
                if (_fieldDescription.Equals(value))
                    return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while ((retryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                if (((SessionInstance.IsServiceAlive == false) 
                                            && (SessionInstance.IsInitializing == false)))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                this.GetChannel().set_Description_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                // Recorded after the server call succeeded and before the field
                                // changes, matching the order in the Name setter.
                                RollbackManager.Set(_fieldDescription, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Description, this);
                                _fieldDescription = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection:string Description: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Returns the live list object, not a copy; it is null until the list has been built, and
        /// edits through it reach the service only if the handlers were wired.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("A list of all LineSlots")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("LineSlot", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSlotCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineSlot> LineSlots
        {
            get
            {
                return _fieldLineSlots;
            }
        }
        
        /// <summary>
        /// Tells the service about a change of the association recorded in _aid, sent as an int,
        /// using the same retry loop as the constructors but no transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection.OnUpdatedAssociation()", new object[0]);
            }
            int retryAttempts = 0;
            lock (LockObject)
            {
                while ((retryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                {
                    try
                    {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false)))
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        // _aid is whatever the association-id constructors stored; the other
                        // constructors shown here do not assign it.
                        this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, this.ParentId_Long, ServerObjectId, ((int)(_aid)));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// A channel is looked up for every call from SessionManager by the contract name and this
        /// object's session, so each server call uses the channel the session provides at that
        /// moment.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSection GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSection>("ILineSection", SessionInstance);
        }
        
        /// <summary>
        /// IProxy exposes the same channel GetChannel returns.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Create notifications whose association id is 687 are handed to the slot list; any other
        /// id goes to the OnCustomProcessCreateNotification hook. The first case dereferences
        /// _fieldLineSlots without a null check, so the list must exist by then.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if ((notificationCreate.AID_Int == 687))
            {
                _fieldLineSlots.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        
        /// <summary>
        /// The slot list is asked first; only if it reports that it did not handle the OID does the
        /// custom hook get a chance, and the hook's answer is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldLineSlots.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet in order. Description and Name are updated through
        /// SetVersionAndUpdate, which receives the field by reference together with the packet's
        /// version; any other property id goes to OnCustomProcessUpdateNotification. These paths do
        /// not go through the Name and Description setters above.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                // The int property id is cast straight to PropertyId; an id with no matching case
                // falls through to default.
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)))
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Description:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Description, version, ref _fieldDescription, ((string)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Name:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Name, version, ref _fieldName, ((string)(packet.NewValue)));
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// The int overloads widen the id to long and call the long version, so both give the same
        /// result for any int value.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Wraps InternalFindObject with logging. The start line is written only under debug, but
        /// the found or not-found line in finally is always written, also when InternalFindObject
        /// throws; then result is still null, so "did not find" is logged before the exception
        /// propagates.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection[{1}]:FindObject({0})", new object[] {
                            nOid,
                            this.OID_Long});
            }
            try
            {
                result = this.InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
            finally
            {
                if ((result != null))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection[{2}].FindObject({0}) found object type: {1}", new object[] {
                                nOid,
                                result.GetType().Name,
                                this.OID_Long});
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection[{1}].FindObject({0}) did not find Object", new object[] {
                                nOid,
                                this.OID_Long});
                }
            }
            return result;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection[{1}]:FindObjectDeep({0})", new object[] {
                            nOid,
                            this.OID_Long});
            }
            try
            {
                result = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
            finally
            {
                if ((result != null))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection[{2}].FindObjectDeep({0}) found object type: {1}", new object[] {
                                nOid,
                                result.GetType().Name,
                                this.OID_Long});
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection[{1}].FindObjectDeep({0}) did not find Object", new object[] {
                                nOid,
                                this.OID_Long});
                }
            }
            return result;
        }
        
        /// <summary>
        /// The argument check comes before any logging, so a null dictionary throws
        /// ArgumentNullException with no log entry. The finally log reports
        /// dictServerObjects.Count, which includes entries the caller had already put in before the
        /// call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if ((dictServerObjects == null))
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection[{2}]:GetChildServerObjects({0},{1})", new object[] {
                            bOnlyIncludeLoaded,
                            nHierarchyLevel,
                            this.OID_Long});
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] {
                            bOnlyIncludeLoaded,
                            nHierarchyLevel,
                            this.OID_Long,
                            dictServerObjects.Count});
            }
        }
        
        /// <summary>
        /// Checks for null and delegates; unlike the other wrappers there is no start or result
        /// logging, only an error log on failure.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if ((childObjects == null))
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection[{1}]:FindServerObject({0})", new object[] {
                            nServerObjectId,
                            this.OID_Long});
            }
            try
            {
                result = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
            finally
            {
                if ((result != null))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection[{2}].FindServerObject({0}) found object type: {1}", new object[] {
                                nServerObjectId,
                                result.GetType().Name,
                                this.OID_Long});
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection[{1}].FindServerObject({0}) did not find Object", new object[] {
                                nServerObjectId,
                                this.OID_Long});
                }
            }
            return result;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// result starts false, so if InternalIsReferencedInHierarchy throws, the finally block
        /// logs false before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true))
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineSection[{1}]:IsReferencedInHierarchy({0})", new object[] {
                            nOid,
                            this.OID_Long});
            }
            try
            {
                result = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] {
                            nOid,
                            result,
                            this.OID_Long});
            }
            return result;
        }
        
        /// <summary>
        /// Undoes one recorded property change; only operation[0] is read. For Description and Name
        /// the current and stored values are logged and the stored value is written straight into
        /// the field, with no server call; other ids go to OnCustomUndo. Example: after Name went
        /// from "A" to "B", undo logs "B" and "A" and sets _fieldName to "A".
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty currentUndoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId currentPropertyId = currentUndoProperty.Id;
            object value = currentUndoProperty.Value;
            switch (currentPropertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Description:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + this.ObjectTypeName + "] OID [" 
                                    + this.OID_Long.ToString() + "] PropertyId [" 
                                    + currentPropertyId.ToString() + "] Value ] [" 
                                    + _fieldDescription + "] Orig Value = [" 
                                    + value + "]."), new object[] {
                                "Undo"});
                    string description = _fieldDescription;
                    _fieldDescription = ((string)(value));
                    value = description;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Name:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + this.ObjectTypeName + "] OID [" 
                                    + this.OID_Long.ToString() + "] PropertyId [" 
                                    + currentPropertyId.ToString() + "] Value ] [" 
                                    + _fieldName + "] Orig Value = [" 
                                    + value + "]."), new object[] {
                                "Undo"});
                    string nameTmp = _fieldName;
                    _fieldName = ((string)(value));
                    value = nameTmp;
                    break;
                default:
                    // Ids not handled here go to the OnCustomUndo hook.
                    value = this.OnCustomUndo(currentPropertyId, value);
                    break;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Search order: this object, the slot list itself, then whatever the list finds among its
        /// items, then the OnInternalFindObject hook; the first match wins and null means nothing
        /// matched.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if ((this.OID_Long == nOid))
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                if ((_fieldLineSlots != null))
                {
                    if ((_fieldLineSlots.OID_Long == nOid))
                    {
                        return _fieldLineSlots;
                    }
                    result = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSlots)).InternalFindObject(nOid);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                result = this.OnInternalFindObject(nOid);
                return result;
            }
            catch (System.Exception ex)
            {
                // Errors are logged under this method's name and rethrown, so the public wrapper
                // logs them a second time.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same order as InternalFindObject, but the list is asked through InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                if ((this.OID_Long == nOid))
                {
                    return this;
                }
                if ((_fieldLineSlots != null))
                {
                    if ((_fieldLineSlots.OID_Long == nOid))
                    {
                        return _fieldLineSlots;
                    }
                    result = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSlots)).InternalFindObjectDeep(nOid);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                result = this.OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Unlike the other searches, this one never compares this object's or the list's own ids;
        /// it asks the slot list and then the OnInternalFindServerObject hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                if ((_fieldLineSlots != null))
                {
                    result = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSlots)).InternalFindServerObject(nServerObjectId);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                result = this.OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// The level is raised by one before descending, so the slot list and the hook both see the
        /// caller's level plus one. Example: called with 0, the list receives 1. A list that is a
        /// resource object is not descended into, but the hook always runs.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel = (nHierarchyLevel + 1);
                if (((_fieldLineSlots != null) 
                            && _fieldLineSlots.IsResourceObject != true))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSlots)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object first, then the slot list's sub-objects unless the list is a resource
        /// or named object, then whatever the hook adds, so this object comes before the slots it
        /// contributes.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                if (((_fieldLineSlots != null) 
                            && (_fieldLineSlots.IsResourceObject != true) 
                            && (_fieldLineSlots.IsNamedObject != true)))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSlots)).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Returns true when nOid is this object, the slot list, anything the list reports as
        /// referenced, or what the hook reports; checking stops at the first hit and false means
        /// none matched.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if ((this.OID_Long == nOid))
                {
                    return true;
                }
                if ((_fieldLineSlots != null))
                {
                    if ((_fieldLineSlots.OID_Long == nOid))
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSlots)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this.OnInternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSection.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
    }
}
