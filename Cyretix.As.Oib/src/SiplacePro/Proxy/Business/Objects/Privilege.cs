/*
 * Client-side proxy for a privilege record held by a remote service. It caches a type name, a
 * privilege type and a map from user groups to integer access values, and sends each change to the
 * service over a channel fetched on every call. Public constructors ask the service to create the
 * record, server-side constructors and LoadData fill it from a data contract, and notifications
 * and Undo update the cached fields without a round trip. Setters and the dictionary change
 * handlers call the service first and only then touch local state, under LockObject and in a
 * TransactionScope. The Find, IsReferenced and GetChild methods check this object and its Security
 * dictionary, then defer to the On... hook methods.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    ///The Privilege business object, inheriting from <see cref="NonServerObjectBase"/>.</summary>
    [global::System.SerializableAttribute()]
    public sealed partial class Privilege : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Maps each user group to its integer access value for this privilege. It stays null until
        /// LoadData or one of the server-side constructors builds it. The path taken decides
        /// whether its change events are wired to the service.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup, int> _fieldSecurity;
        
        /// <summary>
        /// Starts as an empty string so that the TypeName setter's Equals call has a non-null
        /// receiver before any data is loaded. LoadData then overwrites it with whatever the
        /// contract carries.
        /// </summary>
        private string _fieldTypeName = "";
        
        /// <summary>
        /// Holds default(PrivilegeType) until LoadData casts the contract's Type_Int into it, or
        /// until an update notification or Undo replaces it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrivilegeType _fieldType;

        /// <summary>
        ///Constructs the Privilege business object with default values.</summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
            "Privilege(ProxyArch.Session session) if you are connecting to more than one adap" +
            "ter.")]
        public Privilege() {
            // No session is passed here, so SessionInstance is whatever the base parameterless
            // constructor sets up. The create-and-load retry loop below is the same as in the
            // session overload.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege()");
            }
            // loopCounter is changed only by ForceCheckAlive and HandleCommunicationError, which
            // take it by ref, so those helpers decide how many attempts are spent. The loop ends
            // through break on success, through a rethrow of any other exception, or when the
            // counter reaches MaxNumberOfRetryAttempts.
            int loopCounter = 0;
            lock (LockObject) { //NOTE: The new operator is the only reason we need the lock
                while ((loopCounter < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // When the service is marked dead and the session is not initializing, a
                        // liveness check is forced and the iteration restarts without calling the
                        // service. While the session is initializing, the call is attempted even
                        // if IsServiceAlive is false.
                        if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
                            continue;
                        }
                        // Create returns a fresh data contract for a new privilege, and LoadData
                        // copies it into this proxy's fields. The service is flagged alive again
                        // only after both succeed.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (global::System.ServiceModel.CommunicationException ACE1) {
                        // Communication and socket failures both go to the same helper, together
                        // with loopCounter by ref and the session, and are not rethrown here, so
                        // the loop can try again.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException ACE1) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        // Any other exception is logged at Error level and rethrown unchanged,
                        // which ends both the loop and the construction.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        ///Constructs the Privilege business object with default values.</summary>
        ///<param name="session">The associated object session.</param>
        public Privilege(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Same create-and-load sequence as the parameterless constructor, but SessionInstance
            // comes from the session handed to the base constructor, so the object is bound to
            // that explicit session.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege()");
            }
            int loopCounter = 0;
            lock (LockObject) { //NOTE: The new operator is the only reason we need the lock
                while ((loopCounter < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
                            continue;
                        }
                        // The returned contract is loaded while LockObject is still held, so no
                        // other locked member of this object sees a half-filled state.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (global::System.ServiceModel.CommunicationException ACE1) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException ACE1) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///Constructs the Privilege business object with initial settings.</summary>
        ///<param name="strTypeName">Sets the initial value for property TypeName.</param>
        ///<param name="objType">Sets the initial value for property Type.</param>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
            "Privilege(ProxyArch.Session session) if you are connecting to more than one adap" +
            "ter.")]
        public Privilege(string strTypeName, global::System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrivilegeType> objType) {
            // Unlike the parameterless overloads, this one wraps the create call in a
            // TransactionScope on SessionInstance and commits only after the retry loop has
            // finished.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege(strTypeName,(DataContractBizTypes.PrivilegeType)(int)objType)");
            }
            // If an exception escapes the loop, the Commit below is never reached and the using
            // block only disposes the scope.
            using (Architecture.Objects.TransactionScope transactionScopeObject = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int loopCounter = 0;
                lock (LockObject) { //NOTE: The new operator is the only reason we need the lock
                    while ((loopCounter < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
                                continue;
                            }
                            // Builds a contract carrying only the initial values supplied. A null
                            // name or a missing type leaves that contract member at whatever
                            // default the contract type gives it.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege();
                            if ((strTypeName != null)) {
                                data.TypeName = strTypeName;
                            }
                            if (objType.HasValue == true) {
                                // The enum is sent as its underlying int. For example, a
                                // PrivilegeType member whose value is 3 sets Type_Int to 3.
                                data.Type_Int = ((int)(objType.Value));
                            }
                            // CreateWithInitialData returns the stored record and LoadData copies
                            // it back. TypeName and Type therefore end up as the returned contract
                            // holds them, not as the arguments were given.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (global::System.ServiceModel.CommunicationException ACE1) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ACE1) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege(string strTypeName,ProxyBizTypes.PrivilegeType? objType): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit also runs when the loop ends because attempts ran out without a
                // successful create, because that path leaves the loop normally.
                transactionScopeObject.Commit();
            }
        }
        
        /// <summary>
        ///Constructs the Privilege business object with initial settings.</summary>
        ///<param name="strTypeName">Sets the initial value for property TypeName.</param>
        ///<param name="objType">Sets the initial value for property Type.</param>
        ///<param name="session">The associated object session.</param>
        public Privilege(string strTypeName, global::System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrivilegeType> objType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Same transactional create as the overload above, bound to the supplied session
            // through the base constructor.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege(strTypeName,(DataContractBizTypes.PrivilegeType)(int)objType)");
            }
            using (Architecture.Objects.TransactionScope transactionScopeObject = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int loopCounter = 0;
                lock (LockObject) { //NOTE: The new operator is the only reason we need the lock
                    while ((loopCounter < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
                                continue;
                            }
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege();
                            if ((strTypeName != null)) {
                                data.TypeName = strTypeName;
                            }
                            if (objType.HasValue == true) {
                                data.Type_Int = ((int)(objType.Value));
                            }
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (global::System.ServiceModel.CommunicationException ACE1) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ACE1) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege(string strTypeName,ProxyBizTypes.PrivilegeType? objType, ProxyArch.Session sess" +
                                    "ion): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // The transaction is committed only after the lock is released and the loop has
                // ended.
                transactionScopeObject.Commit();
            }
        }
        
        /// <summary>
        /// Each read builds a new Dictionary from the current Security entries and wraps every int
        /// access value in a SecurityAccesRightHelper. Edits to the returned dictionary never reach
        /// Security or the service, and later changes to Security do not show up in an earlier
        /// result.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Required to grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Co" +
            "mponent objects, Optimization, import/export wizards, folders, etc.) based on SI" +
            "PLACEPro user groups (no access is available to individual users of a group).")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        public global::System.Collections.Generic.IDictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SecurityAccesRightHelper> SecurityAccessRightsReadOnly {
            get {
                global::System.Collections.Generic.Dictionary<UserGroup, SecurityAccesRightHelper> dict = new global::System.Collections.Generic.Dictionary<UserGroup, SecurityAccesRightHelper>();
                foreach (global::System.Collections.Generic.KeyValuePair<UserGroup, int> entry in Security) {
                    dict.Add(entry.Key, new SecurityAccesRightHelper(entry.Value));
                }
                return dict;
            }
        }
        
        /// <summary>
        /// The runtime serializer calls this once the object graph is deserialized. The session is
        /// set from Session.InitializingSessionForDeserialization first, because the cache
        /// registration below reads _session.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the session's static non-server cache, keyed by
            // OID_Long. A null _session skips the registration, and parents are restored in either
            // case.
            if (((this._session != null) 
                        && this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }
        
        ///<summary>Constructor called by the server.</summary>
        ///<param name="data">The initial data object to load the created instance with.</param>
        ///<param name="parent">The parent ServerObject.</param>
        ///<param name="session">The associated session.</param>
        internal Privilege(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Used when the service supplies a full data contract and a parent. The parent is set
            // first, the data is loaded next, and the object is added to the parent's sub-object
            // cache last. SetParent receives true, true here, while the association overloads pass
            // false, true.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        ///<summary>Constructor called by the server.</summary>
        ///<param name="data">The initial data object where the created instance is being loaded with.</param>
        ///<param name="parent">The parent ServerObject.</param>
        ///<param name="aid">Association.</param>
        ///<param name="session">The associated session.</param>
        internal Privilege(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Same steps as the previous constructor, but SetParent gets false as its second flag
            // and the association id is stored in _aid after loading.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        ///<summary>Constructor called by the server.</summary>
        ///<param name="parent">The parent ServerObject.</param>
        ///<param name="session">The associated session.</param>
        ///<param name="notificationCreate">The create notification that constructs this object.</param>
        internal Privilege(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            // Builds the object from a create notification instead of a data contract. Update
            // packets, if any, are applied before _fieldSecurity exists. This works because the
            // TypeName and Type cases write their fields directly, and any other packet goes to
            // OnCustomProcessUpdateNotification.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Privilege);
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The one-element list holding true is the collection context for the DictionaryProxy.
            // Every place in this class that builds the Security proxy passes the same list.
            System.Collections.Generic.List<bool> collectionContext = new System.Collections.Generic.List<bool>();
            collectionContext.Add(true);
            // This proxy is bound to the Privilege_m_spSecurity association and has its Adding,
            // Removing and Clearing events wired, so user edits to Security reach the service
            // through the OnSecurity handlers.
            this._fieldSecurity = new Architecture.Collections.DictionaryProxy<Objects.UserGroup, int>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Privilege_m_spSecurity, false, collectionContext);
            this._fieldSecurity.DictionaryAdding += OnSecurityAdding;
            this._fieldSecurity.DictionaryRemoving += OnSecurityRemoving;
            this._fieldSecurity.DictionaryClearing += OnSecurityClearing;
            // The object is marked loaded without a LoadData call. If it is a resource object, a
            // later LoadData returns at its first check.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        ///<summary>Constructor called by the server.</summary>
        ///<param name="parent">The parent ServerObject.</param>
        ///<param name="aid">Association.</param>
        ///<param name="session">The associated session.</param>
        internal Privilege(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Creates an empty object for an association slot. No data or notification is applied,
            // so TypeName stays empty and Type stays at its default until a later load or update
            // notification.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Privilege);
            System.Collections.Generic.List<bool> collectionContext = new System.Collections.Generic.List<bool>();
            collectionContext.Add(true);
            this._fieldSecurity = new Architecture.Collections.DictionaryProxy<Objects.UserGroup, int>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Privilege_m_spSecurity, false, collectionContext);
            this._fieldSecurity.DictionaryAdding += OnSecurityAdding;
            this._fieldSecurity.DictionaryRemoving += OnSecurityRemoving;
            this._fieldSecurity.DictionaryClearing += OnSecurityClearing;
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point for callers that hold only the base contract type. Anything that is not a
        /// Privilege contract, including null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege dataObject = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege);
            if ((dataObject != null)) {
                this.LoadData(dataObject);
            }
        }
        
        /// <summary>
        /// Copies a Privilege contract into this proxy under LockObject. The constructors, Reload
        /// and LoadDataFromBase all go through this method. IsLoaded is cleared at the start and
        /// set again only as the last step, so it stays false if any step throws.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege data) {
            lock (LockObject) {
                // An already loaded resource object is never loaded again: the call returns before
                // logging. This also means Reload leaves such an object's fields unchanged.
                if ((this.IsLoaded == true && this.IsResourceObject)) {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Privilege with OID: {0}", data.OID_Long);
                this.IsLoaded = false;
                // A negative OID that the session has mapped is replaced by its mapped value, and
                // the contract is rewritten too. For example, -7 mapped to 1042 makes both this
                // proxy and data carry 1042. A negative OID missing from MapOids is used as it is.
                if (((data.OID_Long < 0) 
                            && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);
                // The base part of the contract is loaded after SetOid. The object is then put
                // into the newly-created cache under the OID just set.
                base.LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase)(data)));
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                this._fieldTypeName = data.TypeName;
                this._fieldType = ((Types.PrivilegeType)(data.Type_Int));
                // On the first load the Security proxy is built here. A resource object gets a
                // proxy with no association id and no change handlers, so this class forwards none
                // of its edits. Any other object gets a proxy bound to Privilege_m_spSecurity and
                // wired to the OnSecurity handlers.
                if ((this._fieldSecurity == null)) {
                    System.Collections.Generic.List<bool> collectionContext = new System.Collections.Generic.List<bool>();
                    collectionContext.Add(true);
                    if (this.IsResourceObject) {
                        this._fieldSecurity = new Architecture.Collections.DictionaryProxy<Objects.UserGroup, int>(this.SessionInstance, this, false, collectionContext);
                    }
                    else {
                        this._fieldSecurity = new Architecture.Collections.DictionaryProxy<Objects.UserGroup, int>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Privilege_m_spSecurity, false, collectionContext);
                        this._fieldSecurity.DictionaryAdding += OnSecurityAdding;
                        this._fieldSecurity.DictionaryRemoving += OnSecurityRemoving;
                        this._fieldSecurity.DictionaryClearing += OnSecurityClearing;
                    }
                    // Each contract entry maps a UserGroup contract to a pair. The pair's Key is a
                    // long passed to AddInternal as cr, and its Value is the int access value.
                    // GetOrCreateNonserverReference turns the contract key into a UserGroup proxy
                    // for this session. A null Security_CR_Long leaves the new dictionary empty.
                    if ((data.Security_CR_Long != null)) {
                        foreach (global::System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup, global::System.Collections.Generic.KeyValuePair<long, int>> kvp in data.Security_CR_Long) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup key = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.UserGroup, UserGroup>(this.SessionInstance, kvp.Key, this._fieldSecurity, SessionInstance.SecurityManagerNoLoad);
                            int value = kvp.Value.Value;
                            long cr = kvp.Value.Key;
                            this._fieldSecurity.AddInternal(key, value, cr);
                        }
                    }
                }
                else {
                    // Later loads reconcile the existing dictionary with the contract instead of
                    // rebuilding it. This keeps the same DictionaryProxy instance, with its event
                    // wiring, that the Security property returns.
                    if ((data.Security_CR_Long != null)) {
                        // The helper receives _fieldSecurity by ref and returns the keys to drop.
                        // Keys that the loop below re-adds are struck from this list so they are
                        // not removed a second time.
                        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup> itemsToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup, int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup>(ref this._fieldSecurity, data.Security_CR_Long);
                        foreach (global::System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup, global::System.Collections.Generic.KeyValuePair<long, int>> kvp in data.Security_CR_Long) {
                            Contracts.Data.Business.Objects.UserGroup keyCandidate = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup key = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.UserGroup, UserGroup>(this.SessionInstance, keyCandidate, this._fieldSecurity, SessionInstance.SecurityManagerNoLoad);
                            int value = kvp.Value.Value;
                            long cr = kvp.Value.Key;
                            int candidate = value;
                            // An entry is changed only when the dictionary lacks this exact key
                            // and cr pair. Incoming A with cr 10, when A already has cr 10, is
                            // skipped. Incoming A with cr 11 removes A, strikes A from
                            // itemsToBeRemoved, then adds A with the new value and cr 11. A new
                            // key C is simply added.
                            if ((this._fieldSecurity.ContainsCollectionRecord(key, cr) == false)) {
                                if (this._fieldSecurity.ContainsKey(key)) {
                                    this._fieldSecurity.RemoveInternal(key);
                                    itemsToBeRemoved.Remove(key);
                                }
                                this._fieldSecurity.AddInternal(key, candidate, cr);
                            }
                        }
                        // Whatever is still in the list after the loop is dropped through
                        // RemoveInternal, like the other internal edits in this method.
                        foreach (UserGroup itemToBeRemoved  in itemsToBeRemoved)
                            this._fieldSecurity.RemoveInternal(itemToBeRemoved);
                    }
                    else {
                        // A contract without Security_CR_Long empties the existing dictionary
                        // instead of keeping the old entries.
                        this._fieldSecurity.ClearInternal();
                    }
                }
                // A resource object is registered in the static non-server cache on every load
                // that gets this far, keyed by the OID after any remapping.
                if (this.IsResourceObject) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // The object type is set and OnLoadDataComplete is called before IsLoaded turns
                // true, so the hook runs while the object still reads as not loaded.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Privilege);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        ///Reloads the Privilege business object members from the server.</summary>
        public override void Reload() {
            // Fetches the current record by OID, parent id and server object id and feeds it
            // through LoadData, using the same retry loop as the constructors. Because LoadData
            // returns early for a loaded resource object, such an object keeps its fields.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege.Reload()");
            }
            int loopCounter = 0;
            lock (LockObject) { //NOTE: We must not make this a transaction, since there are
                                //      different security contexts involved.
                while ((loopCounter < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
                            continue;
                        }
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        this.LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (global::System.ServiceModel.CommunicationException ACE1) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException ACE1) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs when an item is added to a wired Security proxy. It calls
        /// ValidateObjectSessionInstances on the key, casts the key to UserGroup and the value to
        /// int, and sends the add in its own transaction. The long the service returns goes back to
        /// the dictionary proxy. If the call throws, Commit is skipped and the exception reaches
        /// the proxy.
        /// </summary>
        private long OnSecurityAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            long cr = -1;
            using (Architecture.Objects.TransactionScope transactionScopeObject = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                ValidateObjectSessionInstances(args.Key);
                lock (LockObject) {
                    cr = this.GetChannel().SecurityAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, ((Objects.UserGroup)(args.Key)).OID_Long, ((int)(args.Value)));
                }
                transactionScopeObject.Commit();
            }
            return cr;
        }
        
        /// <summary>
        /// Sends the removal of the key's OID in its own transaction and returns -1 whatever the
        /// service answers. There is no session check on the key and no retry loop.
        /// </summary>
        private long OnSecurityRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            long cr = -1;
            using (Architecture.Objects.TransactionScope transactionScopeObject = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                lock (LockObject) {
                    this.GetChannel().SecurityRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((Objects.UserGroup)(args.Key)).OID_Long);
                }
                transactionScopeObject.Commit();
            }
            return cr;
        }

        /// <summary>
        /// Clears every entry on the service side with a single call and returns -1. As with the
        /// other two handlers, a communication failure is not retried here and passes straight to
        /// the dictionary proxy.
        /// </summary>
        private long OnSecurityClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            long cr = -1;
            using (Architecture.Objects.TransactionScope transactionScopeObject = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                lock (LockObject) {
                    this.GetChannel().SecurityClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                transactionScopeObject.Commit();
            }
            return cr;
        }

        /// <summary>
        /// Returns the live DictionaryProxy, not a copy. Edits through it go to the service when
        /// its handlers are wired. It is null until LoadData or a server-side constructor creates
        /// it.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Required to grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Co" +
            "mponent objects, Optimization, import/export wizards, folders, etc.) based on SI" +
            "PLACEPro user groups (no access is available to individual users of a group).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("UserGroup", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ReferenceNonServerObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SecurityCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SecurityCollection_Token2)]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        public Architecture.Collections.DictionaryProxy<UserGroup, int> Security {
            get {
                return this._fieldSecurity;
            }
        }
        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool IsObjectTypePrivilege {
            // The result is not cached: every read asks the service through the retry loop. With
            // no SessionInstance it returns false without any call. It also returns false if the
            // loop ends because attempts ran out.
            get {
                bool returnValue = default(bool);
                int loopCounter = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        while ((loopCounter < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
                                    continue;
                                }
                                returnValue = this.GetChannel().get_IsObjectTypePrivilege_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (global::System.ServiceModel.CommunicationException ACE1) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException ACE1) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                            }
                            catch (global::System.Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege:bool IsObjectTypePrivilege: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
            }
        }
        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Name of Privilege (as listed in SIPLACE Pro database).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [global::System.ComponentModel.DefaultValue("")]
        public string TypeName {
            // The getter returns only the cached value and never calls the service.
            get {
                return this._fieldTypeName;
            }
            set {
                // An unchanged value returns before any transaction or service call starts. String
                // Equals is ordinal, so a value that differs only in letter case still goes to the
                // service.
                if ((this._fieldTypeName.Equals(value) == true)) {
                    return;
                }
                using (Architecture.Objects.TransactionScope transactionScopeObject = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int loopCounter = 0;
                    lock (LockObject) {
                        while ((loopCounter < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
                                    continue;
                                }
                                // The order matters: the service is updated first, then the old
                                // value is given to RollbackManager, then the field is
                                // overwritten. A failing service call therefore leaves both the
                                // field and the rollback record untouched. The rollback entry
                                // always holds the value from before this set.
                                this.GetChannel().set_TypeName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(this._fieldTypeName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Privilege_TypeName, this);
                                this._fieldTypeName = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (global::System.ServiceModel.CommunicationException ACE1) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException ACE1) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                            }
                            catch (global::System.Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege:string TypeName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Committed only when the loop ended without an exception, after the lock is
                    // released.
                    transactionScopeObject.Commit();
                }
            }
        }
        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Lists objects/actions available upon which privileges can be applied.")]
        [global::System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrivilegeType.Undefined)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrivilegeType Type {
            get {
                // The getter returns only the cached enum value and never calls the service.
                return this._fieldType;
            }
            set {
                // The enum Equals call compares type and underlying value, so setting the current
                // value skips the transaction and the service.
                if ((this._fieldType.Equals(value) == true)) {
                    return;
                }
                using (Architecture.Objects.TransactionScope transactionScopeObject = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int loopCounter = 0;
                    lock (LockObject) {
                        while ((loopCounter < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
                                    continue;
                                }
                                // Sent as the enum's int value, in the same order as TypeName:
                                // service first, rollback record second, field last.
                                this.GetChannel().set_Type_Int_Long(OID_Long, ParentId_Long, ServerObjectId, ((int)(value)));
                                RollbackManager.Set(this._fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Privilege_Type, this);
                                this._fieldType = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (global::System.ServiceModel.CommunicationException ACE1) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException ACE1) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                            }
                            catch (global::System.Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege:ProxyBizTypes.PrivilegeType Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        ///Notifies the server that the AssociationId of this object has changed.</summary>
        protected override void OnUpdatedAssociation() {
            // Called after the association id changes. It reports _aid, as an int, to the service
            // through the usual retry loop, and changes no local field.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege.OnUpdatedAssociation()");
            }
            int loopCounter = 0;
            lock (LockObject) {
                while ((loopCounter < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCounter);
                            continue;
                        }
                        this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, ((int)(this._aid)));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (global::System.ServiceModel.CommunicationException ACE1) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException ACE1) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCounter, ACE1, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the contract name and
        /// SessionInstance, and is never stored on the object. Every service call in this class
        /// goes through it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrivilege GetChannel() {
            return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrivilege>("IPrivilege", this.SessionInstance);
        }
        
        /// <summary>
        /// Exposes that same per-call channel through the IProxy interface.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }
        
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // Create notifications for the Privilege_m_spSecurity association are passed to the
            // Security dictionary. Any other association id goes to
            // OnCustomProcessCreateNotification.
            if (notificationCreate.AID_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Privilege_m_spSecurity) {
                this._fieldSecurity.ProcessCreateNotification(notificationCreate);
                return;
            }
            this.OnCustomProcessCreateNotification(notificationCreate);
        }
        
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // The Security dictionary gets the first chance to handle a deleted sub-object OID.
            // The custom hook is asked only when the dictionary reports false, and its answer
            // becomes the result.
            if (_fieldSecurity.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Each packet names one property and carries a version. For TypeName and Type,
            // SetVersionAndUpdate gets the field by ref, so the cached value changes with no
            // service call and no rollback record. NewValue is cast directly to the property's
            // type, and unknown property ids go to the custom hook.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int version = updatePacket.Version;
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(updatePacket.PropertyId_Int))) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Privilege_TypeName:
                        this.SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Privilege_TypeName, version, ref _fieldTypeName, (string)(updatePacket.NewValue));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Privilege_Type:
                        this.SetVersionAndUpdate<Types.PrivilegeType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Privilege_Type, version, ref _fieldType, (Types.PrivilegeType)(updatePacket.NewValue));
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }
        
        /// <summary>
        ///Searches in the Privilege business object tree for the business object with the specified OID. Returns the
        ///business object.</summary>
        ///<param name="nOid">OID of the business object.</param>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid) {
            // The int overload widens to long, which never loses a value, and then uses the long
            // version. The other int overloads below work the same way.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the business object with the specified OID. Returns the
        ///business object.</summary>
        ///<param name="nOid">OID of the business object.</param>
        public override Architecture.Interfaces.IObject FindObject(long nOid) {
            // Logs around InternalFindObject. The finally block logs even when the search throws.
            // returnValue is still null then, so the log reports that nothing was found before the
            // exception propagates.
            Architecture.Interfaces.IObject returnValue = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try {
                returnValue = this.InternalFindObject(nOid);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((returnValue != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnValue;
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the business object with the specified OID. Returns the
        ///business object.</summary>
        ///<param name="nOid">OID of the business object.</param>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            // Widens the int OID to long and delegates to the long overload.
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the business object with the specified OID. Returns the
        ///business object.</summary>
        ///<param name="nOid">OID of the business object.</param>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            // Same logging wrapper as FindObject, around InternalFindObjectDeep, with the same
            // not-found log when the search throws.
            Architecture.Interfaces.IObject returnValue = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try {
                returnValue = this.InternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((returnValue != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnValue;
        }

        /// <summary>
        ///Collects the business objects of type ServerObjectBase in the Privilege business object tree.</summary>
        ///<param name="bOnlyIncludeLoaded">True to include loaded business objects only.</param>
        ///<param name="nHierarchyLevel">Indicates the length of the path to this business object.</param>
        ///<param name="dictServerObjects">Dictionary for collecting the business objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // A null dictionary is rejected before any logging or search. The final log reports
            // dictServerObjects.Count, which includes any entries the caller added before this
            // call.
            if ((dictServerObjects == null)) {
                throw new global::System.ArgumentNullException("dictServerObjects");
            }
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        ///Collects the business objects of type SubObjectBase in the Privilege business object tree.</summary>
        ///<param name="childObjects">List for collecting the business objects.</param>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects) {
            // A null list is rejected up front. Unlike the other wrappers, this one logs only on
            // failure.
            if ((childObjects == null)) {
                throw new global::System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the ServerObject with the specified ServerObjectId.</summary>
        ///<param name="nServerObjectId">ServerObjectId of the business object.</param>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            // Widens the int id to long and delegates to the long overload.
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the ServerObject with the specified ServerObjectId.</summary>
        ///<param name="nServerObjectId">ServerObjectId of the business object.</param>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            // Same logging wrapper as FindObject, around InternalFindServerObject.
            Architecture.Interfaces.IObject returnValue = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try {
                returnValue = this.InternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((returnValue != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return returnValue;
        }

        /// <summary>
        ///Returns whether the specified OID is referenced in the Privilege business object tree.</summary>
        ///<param name="nOid">OID of the business object.</param>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            // Widens the int OID to long and delegates to the long overload.
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        ///Returns whether the specified OID is referenced in the Privilege business object tree.</summary>
        ///<param name="nOid">OID of the business object.</param>
        public override bool IsReferencedInHierarchy(long nOid) {
            // If the inner call throws, the finally log prints false, because returnValue keeps
            // its starting value.
            bool returnValue = false;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Privilege[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try {
                returnValue = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
            }
            return returnValue;
        }

        /// <summary>
        ///This method is used internally to support undo operations on the .NET business objects.</summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation) {
            //Undo properties.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            // Only the first UndoProperty of the operation is read. For TypeName and Type, the
            // stored old value is written straight into the field, with no service call and no new
            // rollback record. Other property ids go to OnCustomUndo.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            
            switch (propertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Privilege_TypeName:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + 
                            propertyId.ToString() + "] Value ] [" + this._fieldTypeName + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                    string prevValueTypeName = this._fieldTypeName;
                    // The cast requires value to be a string or null.
                    this._fieldTypeName = ((string)(value));
                    value = prevValueTypeName;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Privilege_Type:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + 
                            propertyId.ToString() + "] Value ] [" + this._fieldType.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                    object prevValueType = this._fieldType;
                    // This is an unboxing cast, so value must be a boxed PrivilegeType or its
                    // underlying type and must not be null, or the cast throws.
                    this._fieldType = ((Types.PrivilegeType)(value));
                    value = prevValueType;
                    break;
                default:
                    value = this.OnCustomUndo(propertyId, value);
                    break;
            }
        }
        
        /// <summary>
        ///Searches in the Privilege business object tree for the business object with the specified OID. Returns the
        ///business object.</summary>
        ///<param name="nOid">OID of the business object.</param>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            // Widens the int OID to long and delegates to the long overload.
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the business object with the specified OID. Returns the
        ///business object.</summary>
        ///<param name="nOid">OID of the business object.</param>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            // Search order: this object, then the Security dictionary itself, then anything under
            // Security, and last the OnInternalFindObject hook. The first match wins. With
            // OID_Long 5 and Security's OID 6, a search for 6 returns the dictionary without
            // looking inside it.
            try {
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                Architecture.Interfaces.IObject internalFindObject = null;
                if ((this._fieldSecurity != null)) {
                    if ((this._fieldSecurity.OID_Long == nOid)) {
                        return this._fieldSecurity;
                    }
                    internalFindObject = ((Architecture.Interfaces.InternalIObject)(this._fieldSecurity)).InternalFindObject(nOid);
                    if ((internalFindObject != null)) {
                        return internalFindObject;
                    }
                }
                return this.OnInternalFindObject(nOid);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the business object with the specified OID. Returns the
        ///business object.</summary>
        ///<param name="nOid">OID of the business object.</param>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            // Widens the int OID to long and delegates to the long overload.
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the business object with the specified OID. Returns the
        ///business object.</summary>
        ///<param name="nOid">OID of the business object.</param>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            // Same order as InternalFindObject, but the dictionary and the hook are asked for a
            // deep search.
            try {
                Architecture.Interfaces.IObject returnValue = null;
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                if ((this._fieldSecurity != null)) {
                    if ((this._fieldSecurity.OID_Long == nOid)) {
                        return this._fieldSecurity;
                    }
                    returnValue = ((Architecture.Interfaces.InternalIObject)(this._fieldSecurity)).InternalFindObjectDeep(nOid);
                    if ((returnValue != null)) {
                        return returnValue;
                    }
                }
                returnValue = this.OnInternalFindObjectDeep(nOid);
                return returnValue;
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the ServerObject with the specified ServerObjectId.</summary>
        ///<param name="nServerObjectId">ServerObjectId of the business object.</param>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            // Widens the int id to long and delegates to the long overload.
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        ///Searches in the Privilege business object tree for the ServerObject with the specified ServerObjectId.</summary>
        ///<param name="nServerObjectId">ServerObjectId of the business object.</param>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            // This object's own id is never compared. Only the Security dictionary and then the
            // OnInternalFindServerObject hook are searched.
            try {
                Architecture.Interfaces.IObject returnValue = null;
                if ((this._fieldSecurity != null)) {
                    returnValue = ((Architecture.Interfaces.InternalIObject)(this._fieldSecurity)).InternalFindServerObject(nServerObjectId);
                    if ((returnValue != null)) {
                        return returnValue;
                    }
                }
                
                returnValue = this.OnInternalFindServerObject(nServerObjectId);
                return returnValue;
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        ///Collects the business objects of type ServerObjectBase in the Privilege business object tree.</summary>
        ///<param name="bOnlyIncludeLoaded">True to include loaded business objects only.</param>
        ///<param name="nHierarchyLevel">Indicates the length of the path to this business object.</param>
        ///<param name="dictServerObjects">Dictionary for collecting the business objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level goes up by one before descending, so a call with nHierarchyLevel 2
                // passes 3 to Security and to the hook. A resource-object Security dictionary is
                // skipped, but the hook still runs.
                nHierarchyLevel = (nHierarchyLevel + 1);
                if (this._fieldSecurity != null
                            && this._fieldSecurity.IsResourceObject == false) {
                    ((Architecture.Interfaces.InternalIObject)(this._fieldSecurity)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        ///Collects the business objects of type SubObjectBase in the Privilege business object tree.</summary>
        ///<param name="childObjects">List for collecting the business objects.</param>
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects) {
            try {
                // This object is always added first. Security is walked only when it exists and is
                // neither a resource object nor a named object, and the hook runs either way.
                childObjects.Add(this);
                if (_fieldSecurity != null
                            && this._fieldSecurity.IsResourceObject == false
                            && this._fieldSecurity.IsNamedObject == false) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldSecurity)).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        ///Returns whether the specified OID is referenced in the Privilege business object tree.</summary>
        ///<param name="nOid">OID of the business object.</param>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            // Widens the int OID to long and delegates to the long overload.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        ///Returns whether the specified OID is referenced in the Privilege business object tree.</summary>
        ///<param name="nOid">OID of the business object.</param>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                // Returns true as soon as the OID matches this object, the Security dictionary, or
                // anything referenced under Security. Otherwise the
                // OnInternalIsReferencedInHierarchy hook decides.
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                if ((this._fieldSecurity != null)) {
                    if ((this._fieldSecurity.OID_Long == nOid)) {
                        return true;
                    }
                    if ((((Architecture.Interfaces.InternalIObject)(this._fieldSecurity)).InternalIsReferencedInHierarchy(nOid) == true)) {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Privilege.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
#pragma warning restore 1591
