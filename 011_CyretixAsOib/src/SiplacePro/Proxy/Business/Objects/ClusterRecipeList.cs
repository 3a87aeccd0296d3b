/*
 * Wraps a server-side cluster recipe list as a client proxy that holds a name and a collection of
 * cluster recipe references, and keeps both in step with the server through a channel fetched from
 * the session on each call. Public constructors create a new object on the server and load the
 * data it returns. Internal constructors build the proxy from data, a notification or an
 * association supplied by parent proxy code. LoadData merges incoming server data into the cached
 * name and collection under a lock, while the collection's adding, removing and clearing events
 * and the Name setter push local changes to the server. Server changes arrive through the
 * Process*Notification methods. Most server calls run in a retry loop that re-checks liveness,
 * passes communication and socket errors to ReliableChannelHelper, and logs and rethrows anything
 * else.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Reflection.Emit;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enum;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Calibration.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ClusterRecipeListBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList;
using ClusterRecipeBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, so a deserialized copy has no live session until OnDeserialization binds one.
    /// As a non-server object it is addressed on the server by its own OID together with ParentId
    /// and ServerObjectId.
    /// </summary>
    [Serializable]
    public sealed class ClusterRecipeList : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Collection of ClusterRecipe references. It stays null until LoadData or one of the
        /// notification or association constructors creates it with its three change handlers
        /// wired. The Find and GetChild methods therefore check it for null.
        /// </summary>
        private ListProxy<ClusterRecipe> _fieldClusterRecipes;
        /// <summary>
        /// Cached name; starts empty so the Name getter never returns null before the first load.
        /// </summary>
        private string _fieldName = "";

        #region Constructor
        /// <summary>
        /// Uses the session from the parameterless base constructor, which is why it is marked
        /// obsolete. Creates the object on the server with the given name as initial data, then
        /// loads the server's reply into this proxy.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipeList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterRecipeList(string strName)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList(strName)");
            }
            // The transaction scope groups the create call so that it is committed as one unit
            // after the retry loop ends.
            using (TransactionScope transId = new TransactionScope(SessionInstance))
            {
                int nRetryCount = 0;
                // The loop ends when the call succeeds, or when HandleCommunicationError or
                // ForceCheckAlive has raised nRetryCount to MaxNumberOfRetryAttempts, since both
                // take the counter by ref.
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is marked dead and not initializing, liveness is
                        // checked again instead of calling the channel. continue re-tests the loop
                        // bound, so repeated dead checks can also end the loop.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        ClusterRecipeListBase serverObject = new ClusterRecipeListBase();
                        // A null name leaves the new server object's Name at whatever
                        // ClusterRecipeListBase defaults to.
                        if (strName != null)
                        {
                            serverObject.Name = strName;
                        }
                        // The server answers with the created object, which LoadData takes its
                        // OID, name and collection from.
                        LoadData(GetChannel().CreateWithInitialData(serverObject));
                        // A successful call proves the service reachable, so the session flag is
                        // set for later calls.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication failures count as retryable: the helper advances the
                        // counter and the loop tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is not retried; it is logged and rethrown, so the
                        // transaction scope is disposed without reaching Commit.
                        Logger.DoLog("ClusterRecipeList(string strName): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transId.Commit();
            }
        }

        /// <summary>
        /// Same create-with-name flow as the obsolete overload, but bound to the given session.
        /// This is the form to use with more than one adapter.
        /// </summary>
        public ClusterRecipeList(string strName, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList(strName)");
            }
            using (TransactionScope transId = new TransactionScope(SessionInstance))
            {
                int nRetryCount = 0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        ClusterRecipeListBase serverObject = new ClusterRecipeListBase();
                        if (strName != null)
                        {
                            serverObject.Name = strName;
                        }
                        LoadData(GetChannel().CreateWithInitialData(serverObject));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ClusterRecipeList(string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transId.Commit();
            }
        }
        #endregion Constructor

        /// <summary>
        /// Runs after binary deserialization. It attaches the initializing session, re-registers
        /// resource objects in the session's static object cache under their OID, and lets the base
        /// class restore parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            base.SetParentsAfterDeserialization();
        }

        #region Constructor
        /// <summary>
        /// Obsolete for the same reason as the named overload. It creates an empty object on the
        /// server with no transaction scope, and returns directly on success instead of breaking
        /// out to a commit.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipeList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterRecipeList()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList()");
            }
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        continue;
                    }
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterRecipeList(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-bound form of the parameterless create. The flow is the same, with the retries
        /// and error handling described above.
        /// </summary>
        public ClusterRecipeList(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList()");
            }
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        continue;
                    }
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterRecipeList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a proxy from server data already fetched by a parent. It differs from the next
        /// overload only in the second argument to SetParent. The object is then registered in the
        /// sub-object cache reached through the parent.
        /// </summary>
        internal ClusterRecipeList(ClusterRecipeListBase data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but it records the association id under which the parent
        /// holds this object. OnUpdatedAssociation later sends that id to the server.
        /// </summary>
        internal ClusterRecipeList(ClusterRecipeListBase data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification without a fresh fetch. Any update
        /// packets bundled with the notification are applied first, then an empty collection is
        /// created, and the object is marked loaded.
        /// </summary>
        internal ClusterRecipeList(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ClusterRecipeList);
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The three handlers forward collection changes to the server. A proxy built here only
            // reflects later changes through notifications or LoadData.
            this._fieldClusterRecipes = new ListProxy<ClusterRecipe>(SessionInstance, this, AssociationId.ClusterRecipeList_m_spClusterRecipes, true, true);
            this._fieldClusterRecipes.ListAdding += new ListChangeEvent(OnClusterRecipesAdding);
            this._fieldClusterRecipes.ListRemoving += new ListChangeEvent(OnClusterRecipesRemoving);
            this._fieldClusterRecipes.ListClearing += new ListChangeEvent(OnClusterRecipesClearing);
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an empty, loaded proxy for an association slot, with no server data and no name
        /// beyond the empty default.
        /// </summary>
        internal ClusterRecipeList(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ClusterRecipeList);
            this._fieldClusterRecipes = new ListProxy<ClusterRecipe>(SessionInstance, this, AssociationId.ClusterRecipeList_m_spClusterRecipes, true, true);
            this._fieldClusterRecipes.ListAdding += new ListChangeEvent(OnClusterRecipesAdding);
            this._fieldClusterRecipes.ListRemoving += new ListChangeEvent(OnClusterRecipesRemoving);
            this._fieldClusterRecipes.ListClearing += new ListChangeEvent(OnClusterRecipesClearing);
            this._aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructor

        #region Load
        /// <summary>
        /// Entry point for generic loading. Data of any other type is ignored silently rather than
        /// rejected.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            ClusterRecipeListBase serverObject = data as ClusterRecipeListBase;
            if (serverObject != null)
            {
                this.LoadData(serverObject);
            }
        }

        /// <summary>
        /// Merges server data into this proxy. The lock serializes concurrent loads, for example a
        /// Reload racing a constructor.
        /// </summary>
        internal void LoadData(ClusterRecipeListBase data)
        {
            lock (LockObject)
            {
                // Resource objects load only once. Later loads of an already loaded resource are
                // ignored, so their cached state is not overwritten.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading ClusterRecipeList with OID: {0}", data.OID);
                // IsLoaded stays false during the merge and is set true only at the end. If any
                // step throws, the object is left marked not loaded.
                this.IsLoaded = false;
                // Negative OIDs are temporary ids. If the session has mapped one to a real id, the
                // data is rewritten first; for example, data with OID -3 and a map entry -3 to
                // 1207 is stored and cached as 1207.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);
                base.LoadData(data);
                // Registers the object as newly created in the session cache under the possibly
                // remapped OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                _fieldName = data.Name;
                // First load: the collection is created, wired to its server handlers, and filled
                // from the data in server order.
                if (_fieldClusterRecipes == null)
                {
                    _fieldClusterRecipes = new ListProxy<ClusterRecipe>(SessionInstance, this, AssociationId.ClusterRecipeList_m_spClusterRecipes, true, true);
                    _fieldClusterRecipes.ListAdding += new ListChangeEvent(OnClusterRecipesAdding);
                    _fieldClusterRecipes.ListRemoving += new ListChangeEvent(OnClusterRecipesRemoving);
                    _fieldClusterRecipes.ListClearing += new ListChangeEvent(OnClusterRecipesClearing);
                    if (data.ClusterRecipes != null)
                    {
                        foreach (ClusterRecipeBase list_clusterRecipesObjData in data.ClusterRecipes)
                        {
                            // Used to create new reference non server object instance.
                            ClusterRecipe list_clusterRecipesObjInstance = ObjectInstanceHelper.GetOrCreateNonserverReference<ClusterRecipeBase, ClusterRecipe>(SessionInstance, list_clusterRecipesObjData, _fieldClusterRecipes, ServerParentNamed);
                            // Each entry is resolved through GetOrCreateNonserverReference. An
                            // instance already known to the session is reused, otherwise a new
                            // reference is created, and it is appended with AddInternal.
                            _fieldClusterRecipes.AddInternal(list_clusterRecipesObjInstance, -1);
                        }
                    }
                }
                else
                {
                    // Remove items no longer in the collection.
                    if (data.ClusterRecipes != null)
                    {
                        // The items to drop are worked out against the incoming list before any
                        // additions. A fresh reference added in the next loop can then never be
                        // marked for removal.
                        List<ClusterRecipe> itemsToBeRemoved = CollectionHelper.GetListItemsToBeRemoved(ref _fieldClusterRecipes, data.ClusterRecipes);
                        // Load new items.
                        foreach (ClusterRecipeBase list_clusterRecipesObjData in data.ClusterRecipes)
                        {
                            // Used to create new reference non server object instance.
                            ClusterRecipe list_clusterRecipesObjInstance = ObjectInstanceHelper.GetOrCreateNonserverReference<ClusterRecipeBase, ClusterRecipe>(SessionInstance, list_clusterRecipesObjData, _fieldClusterRecipes, ServerParentNamed);
                            // The Contains check keeps references that are already present from
                            // being added twice. With existing {A, B} and incoming {B, C}, only C
                            // is added and A is later removed, giving {B, C}.
                            if (!_fieldClusterRecipes.Contains(list_clusterRecipesObjInstance))
                            {
                                _fieldClusterRecipes.AddInternal(list_clusterRecipesObjInstance, -1);
                            }
                        }
                        // Removal comes after addition, so references present in both old and new
                        // data stay in the list throughout.
                        foreach (ClusterRecipe item in itemsToBeRemoved)
                        {
                            _fieldClusterRecipes.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // A null incoming collection means the server holds none, so the local
                        // list is emptied.
                        _fieldClusterRecipes.ClearInternal();
                    }
                }
                // Resource objects are also placed in the static non-server cache, which
                // OnDeserialization uses as well.
                if (this.IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ObjectType.ClusterRecipeList);
                // OnLoadDataComplete runs before IsLoaded turns true, so a hook there still sees
                // the object as loading.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current server state by OID, parent id and server object id, and merges it
        /// through LoadData. The IsLoaded guard in LoadData means a loaded resource object keeps
        /// its cached state.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList.Reload()");
            }
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        continue;
                    }
                    ClusterRecipeListBase serverObject = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(serverObject);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterRecipeList.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// ListAdding handler. It checks that the added recipe belongs to this session, then
        /// registers it on the server in its own transaction. The return value is always -1, and a
        /// server error propagates to the caller of the add.
        /// </summary>
        private int OnClusterRecipesAdding(object sender, ListChangeArgs args)
        {
            int ret = -1;
            using (TransactionScope transId = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                ClusterRecipe toAdd = (ClusterRecipe)args.Item;
                GetChannel().ClusterRecipesAdd(OID, ParentId, toAdd.ServerObjectId, toAdd.OID);
                transId.Commit();
            }
            return ret;
        }

        /// <summary>
        /// ListRemoving handler. It removes the recipe reference on the server, identified by the
        /// recipe's server object id and OID, with no retry loop.
        /// </summary>
        private int OnClusterRecipesRemoving(object sender, ListChangeArgs args)
        {
            int ret = -1;
            using (TransactionScope transId = new TransactionScope(SessionInstance))
            {
                ClusterRecipe toRemove = (ClusterRecipe)args.Item;
                GetChannel().ClusterRecipesRemove(OID, ParentId, toRemove.ServerObjectId, toRemove.OID);
                transId.Commit();
            }
            return ret;
        }

        /// <summary>
        /// ListClearing handler. It clears the whole association on the server in a single call.
        /// </summary>
        private int OnClusterRecipesClearing(object sender, ListChangeArgs args)
        {
            int ret = -1;
            using (TransactionScope transId = new TransactionScope(SessionInstance))
            {
                GetChannel().ClusterRecipesClear(OID, ParentId, ServerObjectId);
                transId.Commit();
            }
            return ret;
        }
        #endregion Load

        #region Properties
        /// <summary>
        /// Read-only collection property. Callers change its contents, and the change handlers
        /// carry those changes to the server.
        /// </summary>
        [Model(true)]
        [Documentation("A collection of Cluster Recipe references")]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("ClusterRecipe", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ReferenceNonServerObject)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<ClusterRecipe> ClusterRecipes
        {
            get { return _fieldClusterRecipes; }
        }

        /// <summary>
        /// RangeValue 125 is metadata only: the setter below does not check the length, so any
        /// limit is applied elsewhere.
        /// </summary>
        [Model(true)]
        [Documentation("Name of ClusterRecipeList")]
        [DefaultValue("")]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(125)]
        public string Name
        {
            get { return _fieldName; }
            set
            {
                // Assigning the current value makes no server call and records no rollback entry.
                if (_fieldName == value)
                {
                    return;
                }
                using (TransactionScope transId = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }
                            // The server is updated first. If it throws, the local value and
                            // rollback state are unchanged.
                            GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
                            // The old name is recorded for rollback before it is overwritten.
                            // IUndo.Undo uses the recorded value to restore it.
                            RollbackManager.Set(_fieldName, PropertyId.ClusterRecipeList_Name, this);
                            _fieldName = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ClusterRecipeList:string Name: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transId.Commit();
                }
            }
        }
        #endregion Properties

        #region Checking Stereotype Request
        /// <summary>
        /// Tells the server that the association holding this object changed, passing the
        /// association id stored by the association constructors. It uses the same retry pattern
        /// but no transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList.OnUpdatedAssociation()");
            }
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        continue;
                    }
                    GetChannel().AssociationChanged_Int(this.ServerObjectId, ParentId, ServerObjectId, (int)this._aid);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterRecipeList.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Resolves the typed channel from the session on each call, so calls follow whatever
        /// channel the session currently holds.
        /// </summary>
        private IClusterRecipeList GetChannel()
        {
            return (IClusterRecipeList)SessionManager.GetChannel<IClusterRecipeList>("IClusterRecipeList", SessionInstance);
        }
        #endregion Checking Stereotype Request

        #region IProxy implementation
        /// <summary>
        /// Exposes the raw service channel for this object's session.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Routes a server create notification by association id. Only the recipe collection is
        /// handled here; other ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId associationId = (AssociationId)notificationCreate.AID_Int;
            switch (associationId)
            {
                case AssociationId.ClusterRecipeList_m_spClusterRecipes:
                    _fieldClusterRecipes.ProcessCreateNotification(notificationCreate);
                    return;
                default:
                    // No association found.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Offers a deleted sub-object OID to the recipe collection first. The custom hook is
        /// consulted only when the collection did not handle it, and the return value reports
        /// whether anything did.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldClusterRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order. Packets for properties other than Name go to the custom
        /// hook one at a time.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int newVersion = packet.Version;
                PropertyId propertyId = (PropertyId)packet.PropertyId_Int;
                PropertyId propId = propertyId;
                switch (propId)
                {
                    case PropertyId.ClusterRecipeList_Name:
                        // SetVersionAndUpdate receives the packet version along with the new name.
                        // Whether an out-of-date packet is applied is decided there.
                        SetVersionAndUpdate(PropertyId.ClusterRecipeList_Name, newVersion, ref _fieldName, (string)packet.NewValue);
                        break;
                    default:
                        // No property found.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion IProxy implementation

        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs the outcome even when
        /// the search throws, in which case it reports not found before the exception propagates.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("ClusterRecipeList[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ClusterRecipeList[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Logging wrapper around the deep search. It has the same finally-logging behaviour as
        /// FindObject.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("ClusterRecipeList[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ClusterRecipeList[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Collects server objects below this list into dictServerObjects, with their hierarchy
        /// levels as values. Null is rejected before any logging, and the final count is logged
        /// even on failure.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ClusterRecipeList[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Appends this object and its non-resource, non-named sub-objects to childObjects. Null is
        /// rejected up front.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper that searches for a server object by its server object id rather than by
        /// OID.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("ClusterRecipeList[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ClusterRecipeList[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Reports whether the OID is this object, the collection, something reached through the
        /// collection, or something found by the custom hook. The result is logged whatever it is,
        /// and false is logged if the search throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bRetVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ClusterRecipeList[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bRetVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ClusterRecipeList[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID);
            }
            return bRetVal;
        }

        #region IUndo implementation
        /// <summary>
        /// Undo uses only the first property in the operation. For Name it writes the recorded
        /// value straight into the field, without a server call and without a new rollback entry.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            object propVal = property.Value;
            switch (propertyId)
            {
                case PropertyId.ClusterRecipeList_Name:
                    // Logs the current and recorded values under the "Undo" category so each
                    // restore can be traced.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldName + "] Orig Value = [" + propVal + "].", "Undo");
                    object oldValue = _fieldName;
                    _fieldName = (string)propVal;
                    propVal = oldValue;
                    break;
                default:
                    // Other property ids are passed to the custom undo hook.
                    propVal = OnCustomUndo(propertyId, propVal);
                    break;
            }
        }
        #endregion IUndo implementation

        /// <summary>
        /// Search order is this object, then matches inside the collection, then the collection
        /// itself, then OnInternalFindObject. The first hit wins.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // If this object is the one we're looking for, just return it.
                if (this.OID == nOid)
                {
                    return (IObject)this;
                }
                /////////////////
                // Normal objects
                /////////////////
                IObject foundObject = null;
                // Check in list ClusterRecipes
                if (_fieldClusterRecipes != null)
                {
                    foundObject = ((InternalIObject)_fieldClusterRecipes).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    else if (((IObject)_fieldClusterRecipes).OID == nOid)
                    {
                        return _fieldClusterRecipes;
                    }
                }
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, but it asks the collection for a deep search of the
        /// references it holds.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;
                // If this object is the one we're looking for, just return it.
                if (this.OID == nOid)
                {
                    return (IObject)this;
                }
                /////////////////
                // Normal objects
                /////////////////
                // Check in list ClusterRecipes
                if (_fieldClusterRecipes != null)
                {
                    foundObject = ((InternalIObject)_fieldClusterRecipes).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    else if (((IObject)_fieldClusterRecipes).OID == nOid)
                    {
                        return _fieldClusterRecipes;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Skips comparing against this object, which has no server object id of its own, and
        /// searches only the collection and the custom hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                /////////////////
                // Normal objects
                /////////////////
                // Check in list ClusterRecipes
                if (_fieldClusterRecipes != null)
                {
                    foundObject = ((InternalIObject)_fieldClusterRecipes).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The level is raised before descending. A call made with level 2 passes 3 to the
        /// collection and the hook. A collection flagged as a resource object is not descended
        /// into.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (_fieldClusterRecipes != null && !((IObject)_fieldClusterRecipes).IsResourceObject)
                {
                    ((InternalIObject)_fieldClusterRecipes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This object is always added first. The collection's items are added only when the
        /// collection is neither a resource nor a named object, and the hook can add more
        /// afterwards.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add((IObject)this);
                if (_fieldClusterRecipes != null && !((IObject)_fieldClusterRecipes).IsResourceObject && !((IObject)_fieldClusterRecipes).IsNamedObject)
                {
                    ((InternalIObject)_fieldClusterRecipes).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same checks as InternalFindObject, returning a flag instead of the object. The
        /// collection's contents are checked before the collection's own OID.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                /////////////////
                // Normal objects
                /////////////////
                // Check in list ClusterRecipes
                if (_fieldClusterRecipes != null)
                {
                    if (((InternalIObject)_fieldClusterRecipes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldClusterRecipes).OID == nOid)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterRecipeList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
