/*
 * Keeps a client-side copy of a named list of ClusterRecipe references in step with a server
 * object reached through the IClusterRecipeList channel of the object's session. Constructors and
 * Reload fetch data from the server and pass it to LoadData, which fills Name and a ListProxy of
 * recipes. Adds, removes and clears on that proxy raise events that the handlers here forward to
 * the server. Incoming notifications update Name and the list, the Name setter pushes changes out
 * and records the old value for IUndo, and the Find and GetChild members walk this object, its
 * list and the base-class hooks. Most server calls share one retry loop run under LockObject.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.Sockets;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Serializable. The IDeserializationCallback implementation binds a deserialized instance to a
    /// session again, re-registers it in the cache and restores its parent links.
    /// </summary>
    [Serializable()]
    public sealed class ClusterRecipeList : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo {
        
        /// <summary>
        /// Holds the referenced ClusterRecipe objects. It stays null until LoadData or one of the
        /// internal constructors creates it and subscribes the add, remove and clear handlers,
        /// which is why the search and traversal members check it for null first.
        /// </summary>
        private ListProxy<ClusterRecipe> _fieldClusterRecipes;

        /// <summary>
        /// Local copy of the server's Name. It starts as an empty string so the setter's Equals
        /// call has something to compare against before the first load.
        /// </summary>
        private string _fieldName = "";

        /// <summary>
        /// Asks the server to create a new list with the given name, using the session picked by
        /// the base default constructor. A null name is not copied, so the data object keeps
        /// whatever Name it starts with.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipeList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterRecipeList(string strName)  {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList(strName)");
            }
            // The scope is committed after the lock is released and the loop ends. That includes a
            // loop that stopped because the retries ran out with no successful call. An exception
            // rethrown from inside the loop leaves the scope without Commit.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nNumberOfRetries = 0;
                lock (this.LockObject) {
                    // Retry loop used throughout this class. While the counter is below
                    // MaxNumberOfRetryAttempts, a dead service outside initialization triggers
                    // ForceCheckAlive; otherwise the real call runs, marks the service alive and
                    // breaks. Both helpers take the counter by reference, so they decide how fast
                    // it advances and when the loop gives up. A loop that gives up ends without
                    // throwing.
                    while ((nNumberOfRetries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNumberOfRetries);
                            }
                            else {
                                // A fresh contract object carries the initial values to the
                                // server; Name is the only value set here.
                                Contracts.Data.Business.Objects.ClusterRecipeList data = new Contracts.Data.Business.Objects.ClusterRecipeList();
                                if ((strName != null)) {
                                    data.Name = strName;
                                }
                                // CreateWithInitialData returns the server's view of the new
                                // object, and LoadData copies its OID, Name and recipes into this
                                // instance.
                                this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                // Reaching this line means the call succeeded, so the shared
                                // session flag is set back to alive for later callers.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exc_0) {
                            // Communication and socket failures go to the retry helper, and the
                            // loop tries again while the counter is below the limit.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_0, this.SessionInstance);
                        }
                        catch (SocketException exc_2) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_2, this.SessionInstance);
                        }
                        catch (System.Exception exc_3) {
                            // Any other exception is logged and rethrown unchanged, which ends
                            // construction.
                            Logger.DoLog("ClusterRecipeList(string strName): Got exception!", Logger.LogLevel.Error, exc_3);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        
        /// <summary>
        /// Same as the obsolete name constructor, but binds the object to the given session, which
        /// also decides which channel GetChannel returns.
        /// </summary>
        public ClusterRecipeList(string strName, Architecture.Objects.Session session) : 
                base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList(strName)");
            }
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nNumberOfRetries = 0;
                lock (this.LockObject) {
                    while ((nNumberOfRetries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNumberOfRetries);
                            }
                            else {
                                Contracts.Data.Business.Objects.ClusterRecipeList data = new Contracts.Data.Business.Objects.ClusterRecipeList();
                                if ((strName != null)) {
                                    data.Name = strName;
                                }
                                this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exc_0) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_0, this.SessionInstance);
                        }
                        catch (SocketException exc_2) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_2, this.SessionInstance);
                        }
                        catch (System.Exception exc_3) {
                            Logger.DoLog("ClusterRecipeList(string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc_3);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        
        /// <summary>
        /// Runs once the serializer has rebuilt the object graph. The instance is bound to the
        /// session used for deserialization and is added to that session's static non-server cache
        /// when it is a resource object. Its parent links are then restored. The null check on
        /// _session covers the case where no session was set.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (((this._session != null) 
                        && this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Asks the server to create a list with no initial data through Create and loads the
        /// result. Unlike the named constructors, it opens no TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipeList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterRecipeList()  {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList()");
            }
            int nNumberOfRetries = 0;
            lock (this.LockObject) {
                while ((nNumberOfRetries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNumberOfRetries);
                        }
                        else {
                            // Create's result is loaded exactly as in the named constructors,
                            // filling OID, Name and recipes.
                            this.LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc_0) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_0, this.SessionInstance);
                    }
                    catch (SocketException exc_2) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_2, this.SessionInstance);
                    }
                    catch (System.Exception exc_3) {
                        Logger.DoLog("ClusterRecipeList(): Got exception!", Logger.LogLevel.Error, exc_3);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Session-bound form of the parameterless constructor. It runs the same retry loop against
        /// the given session's channel.
        /// </summary>
        public ClusterRecipeList(Architecture.Objects.Session session) : 
                base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList()");
            }
            int nNumberOfRetries = 0;
            lock (this.LockObject) {
                while ((nNumberOfRetries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNumberOfRetries);
                        }
                        else {
                            this.LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc_0) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_0, this.SessionInstance);
                    }
                    catch (SocketException exc_2) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_2, this.SessionInstance);
                    }
                    catch (System.Exception exc_3) {
                        Logger.DoLog("ClusterRecipeList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc_3);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data already received from the server, with no server call. The parent is attached
        /// before LoadData runs, and the object then joins the sub-object cache of its server
        /// object.
        /// </summary>
        internal ClusterRecipeList(Contracts.Data.Business.Objects.ClusterRecipeList data, IObject parent, Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Like the previous constructor, but passes false as SetParent's second flag and stores
        /// the association id that OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal ClusterRecipeList(Contracts.Data.Business.Objects.ClusterRecipeList data, IObject parent, AssociationId aid, Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the object from a server create notification. Any update carried with it is
        /// applied first; that only touches Name or the custom hook, so the list can be created
        /// afterwards. The new list is empty, has its handlers wired, and the object is marked
        /// loaded without a server round trip.
        /// </summary>
        internal ClusterRecipeList(IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.ClusterRecipeList);
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            this._fieldClusterRecipes = new ListProxy<ClusterRecipe>(this.SessionInstance, this, AssociationId.ClusterRecipeList_m_spClusterRecipes, true, true);
            this._fieldClusterRecipes.ListAdding += new ListChangeEvent(this.OnClusterRecipesAdding);
            this._fieldClusterRecipes.ListRemoving += new ListChangeEvent(this.OnClusterRecipesRemoving);
            this._fieldClusterRecipes.ListClearing += new ListChangeEvent(this.OnClusterRecipesClearing);
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty, loaded object for the given association without contacting the server.
        /// Name stays empty and the list starts with no recipes.
        /// </summary>
        internal ClusterRecipeList(IObject parent, AssociationId aid, Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.ClusterRecipeList);
            this._fieldClusterRecipes = new ListProxy<ClusterRecipe>(this.SessionInstance, this, AssociationId.ClusterRecipeList_m_spClusterRecipes, true, true);
            this._fieldClusterRecipes.ListAdding += new ListChangeEvent(this.OnClusterRecipesAdding);
            this._fieldClusterRecipes.ListRemoving += new ListChangeEvent(this.OnClusterRecipesRemoving);
            this._fieldClusterRecipes.ListClearing += new ListChangeEvent(this.OnClusterRecipesClearing);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point for base-class code holding untyped data. A null or differently typed object
        /// is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Contracts.Data.Business.Objects.ClusterRecipeList typedData = (data as Contracts.Data.Business.Objects.ClusterRecipeList);
            if (typedData != null) {
                this.LoadData(typedData);
            }
        }
        
        /// <summary>
        /// Copies server data into this instance under LockObject. IsLoaded is false during the
        /// copy and true at the end. A resource object that is already loaded returns at once, so
        /// Reload does not change such an object.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.ClusterRecipeList data) {
            lock(this.LockObject) {
                if ((this.IsLoaded == true) 
                            && (this.IsResourceObject == true)) {
                    return;
                }
                Logger.DoLog("Loading {0} with OID: {1}", "ClusterRecipeList", data.OID_Long);
                this.IsLoaded = false;
                // A negative OID found in the session's MapOids is replaced on the data object by
                // its mapped value before SetOid. For example, if MapOids maps -3 to 812, data
                // with OID -3 loads as 812. Negative OIDs with no entry are kept as they are.
                if (((data.OID_Long < 0) 
                            && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered only after the OID is settled, so the cache key is the mapped value.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                this._fieldName = data.Name;
                // First load: the proxy is created, its handlers are wired, and every incoming
                // recipe is resolved through GetOrCreateNonserverReference and appended with
                // AddInternal. A null recipe collection leaves the new list empty.
                if ((this._fieldClusterRecipes == null)) {
                    this._fieldClusterRecipes = new ListProxy<ClusterRecipe>(this.SessionInstance, this, AssociationId.ClusterRecipeList_m_spClusterRecipes, true, true);
                    this._fieldClusterRecipes.ListAdding += new ListChangeEvent(this.OnClusterRecipesAdding);
                    this._fieldClusterRecipes.ListRemoving += new ListChangeEvent(this.OnClusterRecipesRemoving);
                    this._fieldClusterRecipes.ListClearing += new ListChangeEvent(this.OnClusterRecipesClearing);
                    if ((data.ClusterRecipes != null)) {
                        foreach (Contracts.Data.Business.Objects.ClusterRecipe objectBase in data.ClusterRecipes) {
                            ClusterRecipe obj = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.ClusterRecipe, ClusterRecipe>(this.SessionInstance, objectBase, this._fieldClusterRecipes, this.ServerParentNamed);
                            this._fieldClusterRecipes.AddInternal(obj, -1L);
                        }
                    }
                }
                else {
                    // Later loads merge into the existing list and keep existing ClusterRecipe
                    // instances. The removal set is taken before anything is added, missing
                    // incoming recipes are appended, and then the removal set is removed. If the
                    // helper returns A for a list {A, B} with incoming {B, C}, the list ends as
                    // {B, C}.
                    if ((data.ClusterRecipes != null)) {
                        // The field is passed by reference, so the helper is able to replace the
                        // proxy instance as well as read it.
                        IList<ClusterRecipe> itemsToBeRemoved = CollectionHelper.GetListItemsToBeRemoved<Contracts.Data.Business.Objects.ClusterRecipe, ClusterRecipe>(ref this._fieldClusterRecipes, data.ClusterRecipes);
                        foreach (Contracts.Data.Business.Objects.ClusterRecipe objectBase in data.ClusterRecipes) {
                            ClusterRecipe obj = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.ClusterRecipe, ClusterRecipe>(this.SessionInstance, objectBase, this._fieldClusterRecipes, this.ServerParentNamed);
                            if ((this._fieldClusterRecipes.Contains(obj) == false)) {
                                this._fieldClusterRecipes.AddInternal(obj, -1L);
                            }
                        }
                        foreach (ClusterRecipe obj in itemsToBeRemoved) {
                            this._fieldClusterRecipes.RemoveInternal(obj);
                        }
                    }
                    else {
                        // Unlike the first load, a null incoming collection here empties a list
                        // that already exists.
                        this._fieldClusterRecipes.ClearInternal();
                    }
                }
                // Resource objects are also kept in the static non-server cache, the same cache
                // used on deserialization.
                if (this.IsResourceObject) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                this.UpdateObjectType(ObjectType.ClusterRecipeList);
                // The completion hook runs while IsLoaded is still false, so it sees the object as
                // loading.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches current data for this OID, parent and server object through Reload_Long and
        /// merges it with LoadData inside the retry loop. No TransactionScope is opened.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList.Reload()");
            }
            int nNumberOfRetries = 0;
            lock (this.LockObject) {
                while ((nNumberOfRetries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNumberOfRetries);
                        }
                        else {
                            Contracts.Data.Business.Objects.ClusterRecipeList data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            this.LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc_0) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_0, this.SessionInstance);
                    }
                    catch (SocketException exc_2) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_2, this.SessionInstance);
                    }
                    catch (System.Exception exc_3) {
                        Logger.DoLog("ClusterRecipeList.Reload(): Got exception!", Logger.LogLevel.Error, exc_3);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribed to ListAdding. The item goes through ValidateObjectSessionInstances and is
        /// cast to ClusterRecipe, which throws for any other type. The server is then told to add
        /// its reference by server object id and OID inside a committed TransactionScope. It always
        /// returns -1. A server exception leaves the handler without retry or commit.
        /// </summary>
        private long OnClusterRecipesAdding(object sender, ListChangeArgs args) {
            long nRollbackOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                this.ValidateObjectSessionInstances(args.Item);
                ClusterRecipe obj = ((ClusterRecipe)(args.Item));
                lock(this.LockObject) {
                    this.GetChannel().ClusterRecipesAdd_Long(this.OID_Long, this.ParentId_Long, obj.ServerObjectId, obj.OID_Long);
                }
                ts.Commit();
            }
            return nRollbackOid;
        }
        
        /// <summary>
        /// Subscribed to ListRemoving. It sends the item's server object id and OID to
        /// ClusterRecipesRemove_Long and returns -1. Unlike adding, the item's session is not
        /// validated first.
        /// </summary>
        private long OnClusterRecipesRemoving(object sender, ListChangeArgs args) {
            long nRollbackOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                ClusterRecipe obj = ((ClusterRecipe)(args.Item));
                lock(this.LockObject) {
                    this.GetChannel().ClusterRecipesRemove_Long(this.OID_Long, this.ParentId_Long, obj.ServerObjectId, obj.OID_Long);
                }
                ts.Commit();
            }
            return nRollbackOid;
        }
        
        /// <summary>
        /// Subscribed to ListClearing. One ClusterRecipesClear_Long call covers the whole list,
        /// identified by this object's OID, parent and server object id, so no item is read from
        /// args.
        /// </summary>
        private long OnClusterRecipesClearing(object sender, ListChangeArgs args) {
            long nRollbackOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                lock(this.LockObject) {
                    this.GetChannel().ClusterRecipesClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                }
                ts.Commit();
            }
            return nRollbackOid;
        }
        
        /// <summary>
        /// Returns the live proxy. Adding, removing or clearing through it fires the handlers above
        /// and so reaches the server. It is null until the object has been loaded or built by an
        /// internal constructor.
        /// </summary>
        [DocumentationAttribute("A collection of Cluster Recipe references")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ModelAttribute(true)]
        [CollectionTypeAttribute("ClusterRecipe", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ReferenceNonServerObject, PropertyId.ClusterRecipeRefCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ClusterRecipe> ClusterRecipes {
            get {
                return this._fieldClusterRecipes;
            }
        }
        
        [RangeValueAttribute(125)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute("Name of ClusterRecipeList")]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Name {
            get {
                return this._fieldName;
            }
            set {
                // Assigning the current value again returns early, so no server call or rollback
                // entry is made.
                if (this._fieldName.Equals(value)) {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                    int nNumberOfRetries = 0;
                    lock (this.LockObject) {
                        while ((nNumberOfRetries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if ((this.SessionInstance.IsServiceAlive == false) 
                                            && (this.SessionInstance.IsInitializing == false)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNumberOfRetries);
                                }
                                else {
                                    // The server is updated first. Only after that succeeds is the
                                    // old value recorded with RollbackManager and the field
                                    // replaced, so a failed call leaves both the field and the
                                    // rollback state as they were.
                                    this.GetChannel().set_Name_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldName, PropertyId.ClusterRecipeList_Name, this);
                                    this._fieldName = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exc_0) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_0, this.SessionInstance);
                            }
                            catch (SocketException exc_2) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_2, this.SessionInstance);
                            }
                            catch (System.Exception exc_3) {
                                Logger.DoLog("ClusterRecipeList:string Name: Got exception!", Logger.LogLevel.Error, exc_3);
                                throw;
                            }
                        }
                    }
                    // Commit runs after the loop even when the retries ran out and the new value
                    // was never sent or stored.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Base-class hook for a changed association. It reports the stored association id, cast to
        /// int, through AssociationChanged_Int_Long inside the retry loop. _aid is set only by the
        /// two constructors that take an AssociationId.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList.OnUpdatedAssociation()");
            }
            int nNumberOfRetries = 0;
            lock (this.LockObject) {
                while ((nNumberOfRetries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNumberOfRetries);
                        }
                        else {
                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, ((int)(this._aid)));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc_0) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_0, this.SessionInstance);
                    }
                    catch (SocketException exc_2) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, exc_2, this.SessionInstance);
                    }
                    catch (System.Exception exc_3) {
                        Logger.DoLog("ClusterRecipeList.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc_3);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Looked up from SessionManager by interface name on every call, so each request goes to
        /// the channel of the session this object is bound to.
        /// </summary>
        private IClusterRecipeList GetChannel() {
            return Architecture.Objects.SessionManager.GetChannel<IClusterRecipeList>("IClusterRecipeList", this.SessionInstance);
        }
        
        /// <summary>
        /// IProxy callers receive the same channel object that the members of this class use.
        /// </summary>
        object IProxy.GetProxy() {
            return this.GetChannel();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            // Only association id 56 is handled here, by passing the notification to the recipe
            // list proxy. Every other id goes to OnCustomProcessCreateNotification.
            switch (notificationCreate.AID_Int) {
                case 56:
                    this._fieldClusterRecipes.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // The recipe list handles the deletion first; the custom hook is asked only when the
            // list returns false.
            if (this._fieldClusterRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            // Packets are applied in order, each with its own version. Property id 155 updates
            // Name through SetVersionAndUpdate, and any other id goes to the custom hook. This
            // path makes no server call of its own.
            foreach (NotificationUpdatePacket itemUpdate in notificationUpdate.Packets) {
                int nVersion = itemUpdate.Version;
                switch (itemUpdate.PropertyId_Int) {
                    case 155:
                        this.SetVersionAndUpdate(PropertyId.ClusterRecipeList_Name, nVersion, ref this._fieldName, ((string)(itemUpdate.NewValue)));
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(itemUpdate);
                        break;
                }
            }
        }
        
        /// <summary>
        /// The int overloads here and below widen the id to long and call the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObject that reports the result in finally. If the
        /// inner call throws, foundObject is still null, so the not-found message is logged before
        /// the exception is rethrown.
        /// </summary>
        public override IObject FindObject(long nOid) {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try {
                foundObject = this.InternalFindObject(nOid);
            }
            catch (System.Exception exc_0) {
                Logger.DoLog("ClusterRecipeList.FindObject(): Got exception!", Logger.LogLevel.Error, exc_0);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    Logger.DoLog("ClusterRecipeList[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                }
                else {
                    Logger.DoLog("ClusterRecipeList[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return foundObject;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same logging wrapper, around InternalFindObjectDeep, with the same not-found log when
        /// the inner call throws.
        /// </summary>
        public override IObject FindObjectDeep(long nOid) {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try {
                foundObject = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exc_0) {
                Logger.DoLog("ClusterRecipeList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc_0);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    Logger.DoLog("ClusterRecipeList[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                }
                else {
                    Logger.DoLog("ClusterRecipeList[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return foundObject;
        }
        
        /// <summary>
        /// A null dictionary is rejected before any logging. The final log line reports the
        /// dictionary's total count, which also includes any entries the caller added before this
        /// call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc_0) {
                Logger.DoLog("ClusterRecipeList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc_0);
                throw;
            }
            finally {
                Logger.DoLog("ClusterRecipeList[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Wrapper around InternalGetChildSubObjects. A null list is rejected, and only failures
        /// are logged.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc_0) {
                Logger.DoLog("ClusterRecipeList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc_0);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Logging wrapper for InternalFindServerObject that follows the pattern of FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try {
                foundObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exc_0) {
                Logger.DoLog("ClusterRecipeList.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc_0);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    Logger.DoLog("ClusterRecipeList[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
                }
                else {
                    Logger.DoLog("ClusterRecipeList[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return foundObject;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Logging wrapper for InternalIsReferencedInHierarchy. The result is logged in finally, as
        /// false if the inner call throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool bFound = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ClusterRecipeList[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try {
                bFound = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc_0) {
                Logger.DoLog("ClusterRecipeList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc_0);
                throw;
            }
            finally {
                Logger.DoLog("ClusterRecipeList[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, this.OID_Long);
            }
            return bFound;
        }
        
        /// <summary>
        /// Only the first UndoProperty of the operation is read. For Name, both values are logged
        /// and the field is set back to the recorded value without a server call. Any other
        /// property id goes to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;
            switch (id) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipeList_Name:
                    Logger.DoLog(("Object [" 
                                    + (this.ObjectTypeName + ("] OID [" 
                                    + (this.OID_Long + ("] PropertyId [" 
                                    + (id + ("] Value ] [" 
                                    + (this._fieldName + ("] Orig Value = [" 
                                    + (value + "].")))))))))), "Undo");
                    string Name_Value = this._fieldName;
                    this._fieldName = ((string)(value));
                    value = Name_Value;
                    break;
                default:
                    value = this.OnCustomUndo(id, value);
                    break;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return this.InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Search order is this object, then the list proxy by its own OID, then the list's
        /// contents, then OnInternalFindObject; the first match wins. An OID equal to the proxy's
        /// own OID returns the proxy rather than any recipe.
        /// </summary>
        public override IObject InternalFindObject(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                IObject foundObject = null;
                if ((this._fieldClusterRecipes != null)) {
                    if ((this._fieldClusterRecipes.OID_Long == nOid)) {
                        return this._fieldClusterRecipes;
                    }
                    foundObject = ((InternalIObject)(this._fieldClusterRecipes)).InternalFindObject(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                foundObject = this.OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception exc_2) {
                Logger.DoLog("ClusterRecipeList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc_2);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same order as InternalFindObject, but the list is searched with InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                IObject foundObject = null;
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                if ((this._fieldClusterRecipes != null)) {
                    if ((this._fieldClusterRecipes.OID_Long == nOid)) {
                        return this._fieldClusterRecipes;
                    }
                    foundObject = ((InternalIObject)(this._fieldClusterRecipes)).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                foundObject = this.OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception exc_2) {
                Logger.DoLog("ClusterRecipeList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc_2);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// This object's own ids are not compared here. Only the list and then the custom hook are
        /// searched for the server object id.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject foundObject = null;
                if ((this._fieldClusterRecipes != null)) {
                    foundObject = ((InternalIObject)(this._fieldClusterRecipes)).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                foundObject = this.OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception exc_1) {
                Logger.DoLog("ClusterRecipeList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc_1);
                throw;
            }
        }
        
        /// <summary>
        /// The level is raised by one before descending, so children are recorded one level below
        /// the caller's value; called with 0, the list and the hook receive 1. A list that is a
        /// resource object is skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel = (nHierarchyLevel + 1);
                if (((this._fieldClusterRecipes != null) 
                            && (this._fieldClusterRecipes.IsResourceObject == false))) {
                    ((InternalIObject)(this._fieldClusterRecipes)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc_2) {
                Logger.DoLog("ClusterRecipeList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc_2);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object first, then the list's sub-objects unless the list is a resource or
        /// named object, then whatever the hook adds. The caller's list is only appended to.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                childObjects.Add(this);
                if (((this._fieldClusterRecipes != null) 
                            && ((this._fieldClusterRecipes.IsResourceObject == false) 
                            && (this._fieldClusterRecipes.IsNamedObject == false)))) {
                    ((InternalIObject)(this._fieldClusterRecipes)).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc_2) {
                Logger.DoLog("ClusterRecipeList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc_2);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// True when the OID is this object, the list proxy, or anything the list reports.
        /// Otherwise the answer comes from OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                if ((this._fieldClusterRecipes != null)) {
                    if ((this._fieldClusterRecipes.OID_Long == nOid)) {
                        return true;
                    }
                    if (((InternalIObject)(this._fieldClusterRecipes)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc_1) {
                Logger.DoLog("ClusterRecipeList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc_1);
                throw;
            }
        }
    }
}
