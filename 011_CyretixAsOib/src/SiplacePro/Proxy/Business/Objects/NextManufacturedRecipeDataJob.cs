/*
 * Keeps a local copy of one remote next-manufactured recipe data job: three scalar values (two
 * display paths and a reason value) and two lists of NextManufacturedBoardArrayData. Its setters
 * and list events push changes to the remote service through a channel that GetChannel obtains
 * from SessionManager. The public constructors ask the service to create the object, retrying on
 * communication and socket errors. The internal constructors build it from data, a create
 * notification or an association id received elsewhere. Most paths go through LoadData, which maps
 * negative OIDs, fills the fields and creates or syncs both lists under LockObject. Setters record
 * old values with RollbackManager so that IUndo.Undo can restore them, while notification handlers
 * and the hierarchy search methods route work to the fields, the two lists and then the On...
 * hooks.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.PropertyValues;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Net.Sockets;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// A non-server object that implements IDeserializationCallback so that session and cache
/// registration can be rebuilt after binary deserialization, IProxy so that callers can reach its
/// service channel, and IUndo so that rollback can write recorded values back into its fields.
/// </summary>
[Serializable]
public sealed class NextManufacturedRecipeDataJob : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
{    

    #region Constructors/Destructors


    /// <summary>
    /// Creates the object on the service with initial values, using the SessionInstance chosen by
    /// the parameterless base constructor. The whole create runs inside one TransactionScope.
    /// Commit is reached only when the retry loop exits without an exception escaping, so a
    /// rethrown error leaves the scope through Dispose without committing.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedRecipeDataJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public NextManufacturedRecipeDataJob
    ( 
       string strRecipeDisplayPath, 
       int? nReasonForRecipeSelection, 
       string strSetupDisplayPath 
    )
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob(strRecipeDisplayPath,nReasonForRecipeSelection,strSetupDisplayPath)");
        }
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            // tries changes only inside ReliableChannelHelper, which receives it by ref. The loop
            // therefore ends either on a successful create or when the helper has pushed tries up
            // to MaxNumberOfRetryAttempts.
            int tries = 0;
            while (tries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The channel is not called while the service is marked not alive, unless the
                    // session is still initializing. The alive check runs instead and the loop
                    // restarts, so the create is attempted again only after another pass through
                    // this test.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                        continue;
                    }

                    // Only arguments that are not null are copied into the contract object. A null
                    // argument leaves whatever value the contract object holds after construction,
                    // so passing null for nReasonForRecipeSelection sends no reason at all rather
                    // than 0.
                    Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob datacreate = new Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob();
                    if(strRecipeDisplayPath != null)
                    {
                        datacreate.RecipeDisplayPath = strRecipeDisplayPath;
                    }
                    if(nReasonForRecipeSelection != null)
                    {
                        datacreate.ReasonForRecipeSelection = nReasonForRecipeSelection.Value;
                    }
                    if(strSetupDisplayPath != null)
                    {
                        datacreate.SetupDisplayPath = strSetupDisplayPath;
                    }

                    // The service returns the data of the object it created, and LoadData copies
                    // it into the fields and builds both lists. Marking the service alive happens
                    // only after the call succeeds, which lets the next operation skip the alive
                    // check.
                    LoadData(GetChannel().CreateWithInitialData(datacreate));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException comEx)
                {
                    // A CommunicationException is treated as transient. The helper records it and
                    // may advance tries, and the loop then retries the create from the alive
                    // check.
                    ReliableChannelHelper.HandleCommunicationError(ref tries, comEx, SessionInstance);
                    continue;
                }
                catch (SocketException sockEx)
                {
                    // A SocketException gets the same retry treatment as a CommunicationException.
                    ReliableChannelHelper.HandleCommunicationError(ref tries, sockEx, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    // Any other failure is logged with this constructor's signature and rethrown
                    // without a retry, so the object stays uncreated and the transaction is not
                    // committed.
                    Logger.DoLog("NextManufacturedRecipeDataJob(string strRecipeDisplayPath,int? nReasonForRecipeSelection,string strSetupDisplayPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            tran.Commit();
        }
    }


    /// <summary>
    /// Runs after deserialization has filled the fields. The session is reattached first, because
    /// the cache registration and parent restoration below both depend on it. Resource objects are
    /// added back to the session's static non-server cache under their OID.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
        SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
        if (_session != null && IsResourceObject)
        {
            _session.ObjectCache.AddStaticNonServer(OID, this);
        }
        SetParentsAfterDeserialization();
    }

    
    /// <summary>
    /// Creates an empty object on the service through Create() with the default session. Unlike the
    /// constructor with initial data, it opens no TransactionScope around the call.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedRecipeDataJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public NextManufacturedRecipeDataJob()
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob()");
        }
        int tries = 0;
        while (tries < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                    continue;
                }

                // The data returned by Create() goes through LoadData, so both lists exist once
                // the create has succeeded.
                LoadData(GetChannel().Create());
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (CommunicationException comEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref tries, comEx, SessionInstance);
                continue;
            }
            catch (SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref tries, sockEx, SessionInstance);
                continue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataJob(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
        
    
    /// <summary>
    /// Same empty create as the parameterless constructor, but bound to the session passed to the
    /// base. This is the form to use when several sessions are connected, since SessionInstance
    /// then refers to that session for every later call.
    /// </summary>
    public NextManufacturedRecipeDataJob(ProxyArch.Session session)
        : base(session)
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob()");
        }
        int tries = 0;
        while (tries < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                    continue;
                }

                LoadData(GetChannel().Create());
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (CommunicationException comEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref tries, comEx, SessionInstance);
                continue;
            }
            catch (SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref tries, sockEx, SessionInstance);
                continue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataJob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
    
    /// <summary>
    /// Session-bound form of the create with initial data. The optional values are applied as in
    /// the obsolete overload: null arguments are not sent, the create and retries run in one
    /// TransactionScope, and it commits only if no exception escapes.
    /// </summary>
    public NextManufacturedRecipeDataJob
    ( 
       string strRecipeDisplayPath, 
       int? nReasonForRecipeSelection, 
       string strSetupDisplayPath, 
       ProxyArch.Session session )
     : base(session)
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob(strRecipeDisplayPath,nReasonForRecipeSelection,strSetupDisplayPath)");
        }
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            int tries = 0;
            while (tries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                        continue;
                    }

                    // The contract object is rebuilt on every retry pass, so a failed attempt
                    // leaves nothing behind that could leak into the next one.
                    Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob datacreate = new Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob();
                    if(strRecipeDisplayPath != null)
                    {
                        datacreate.RecipeDisplayPath = strRecipeDisplayPath;
                    }
                    if(nReasonForRecipeSelection != null)
                    {
                        datacreate.ReasonForRecipeSelection = nReasonForRecipeSelection.Value;
                    }
                    if(strSetupDisplayPath != null)
                    {
                        datacreate.SetupDisplayPath = strSetupDisplayPath;
                    }

                    LoadData(GetChannel().CreateWithInitialData(datacreate));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tries, comEx, SessionInstance);
                    continue;
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tries, sockEx, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NextManufacturedRecipeDataJob(string strRecipeDisplayPath,int? nReasonForRecipeSelection,string strSetupDisplayPath, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            tran.Commit();
        }
    }

    /// <summary>
    /// Wraps data already received from the service for a parent object. The parent is set before
    /// LoadData so that the load can see it. The object is then registered in the parent's
    /// server-object sub-object cache, after its OID has been set by LoadData.
    /// </summary>
    internal NextManufacturedRecipeDataJob(Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob data, IObject parent, ProxyArch.Session session)
        : base(session)
    {
        SetParent(parent, true, true);
        LoadData(data);
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Same as the data constructor, but it records the association id under which the object hangs
    /// from its parent. OnUpdatedAssociation later sends that id to the service.
    /// </summary>
    internal NextManufacturedRecipeDataJob(Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob data, IObject parent, AssociationId aid, ProxyArch.Session session)
        : base(session)
    {
        SetParent(parent, false, true);
        LoadData(data);
        _aid = aid;
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds the object from a create notification, which supplies the base state. Any update
    /// carried inside the notification is applied to the scalar fields before the lists are
    /// created. Both lists are created empty with their association ids and handlers, because this
    /// path does not call LoadData.
    /// </summary>
    internal NextManufacturedRecipeDataJob(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
        : base(session, notificationCreate)
    {
        SetParent(parent, false, true);
        UpdateObjectType(ObjectType.NextManufacturedRecipeDataJob);
        if(notificationCreate.NotificationUpdate != null)
        {
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
        }
        // Each ListProxy event is wired to a handler that forwards the same change to the service.
        // Without these subscriptions, list edits would change only the local copy.
        _fieldBoardArray = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false, false);
        _fieldBoardArray.ListAdding += OnBoardArrayAdding;
        _fieldBoardArray.ListRemoving += OnBoardArrayRemoving;
        _fieldBoardArray.ListClearing += OnBoardArrayClearing;
        _fieldBoardArray.ListSwapping += OnBoardArraySwapping;
        _fieldBoardArray.ListMoving += OnBoardArrayMoving;
        _fieldBoard2Array = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false, false);
        _fieldBoard2Array.ListAdding += OnBoard2ArrayAdding;
        _fieldBoard2Array.ListRemoving += OnBoard2ArrayRemoving;
        _fieldBoard2Array.ListClearing += OnBoard2ArrayClearing;
        _fieldBoard2Array.ListSwapping += OnBoard2ArraySwapping;
        _fieldBoard2Array.ListMoving += OnBoard2ArrayMoving;
        IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Creates an empty sub-object for a given association without contacting the service. The
    /// lists start empty and wired, and IsLoaded is set directly because no data load takes place.
    /// </summary>
    internal NextManufacturedRecipeDataJob(IObject parent, AssociationId aid, ProxyArch.Session session)
        : base(session)
    {
        SetParent(parent, false, true);
        UpdateObjectType(ObjectType.NextManufacturedRecipeDataJob);
        _fieldBoardArray = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false, false);
        _fieldBoardArray.ListAdding += OnBoardArrayAdding;
        _fieldBoardArray.ListRemoving += OnBoardArrayRemoving;
        _fieldBoardArray.ListClearing += OnBoardArrayClearing;
        _fieldBoardArray.ListSwapping += OnBoardArraySwapping;
        _fieldBoardArray.ListMoving += OnBoardArrayMoving;
        _fieldBoard2Array = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false, false);
        _fieldBoard2Array.ListAdding += OnBoard2ArrayAdding;
        _fieldBoard2Array.ListRemoving += OnBoard2ArrayRemoving;
        _fieldBoard2Array.ListClearing += OnBoard2ArrayClearing;
        _fieldBoard2Array.ListSwapping += OnBoard2ArraySwapping;
        _fieldBoard2Array.ListMoving += OnBoard2ArrayMoving;
        _aid = aid;
        IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);
    }

#endregion

#region Methods

    /// <summary>
    /// Entry point used by base-class code that holds only the general contract type. Data of any
    /// other type gives null from the as cast and is ignored without an error.
    /// </summary>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {        
        Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob theData = data as Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob;
        if (theData != null)
        {
            LoadData(theData);
        }
    }

    /// <summary>
    /// Copies service data into this proxy under LockObject, so that concurrent loads and
    /// notifications do not interleave. A resource object that is already loaded returns at once.
    /// IsLoaded is false while the load runs and is set true only as the last step, so a load that
    /// throws leaves the object marked not loaded.
    /// </summary>
    internal void LoadData(Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob data)
    {
        lock(LockObject)
        {
            if (IsLoaded && IsResourceObject)
                return;

            Logger.DoLog("Loading NextManufacturedRecipeDataJob with OID: {0}", data.OID);

            IsLoaded = false;
            // Negative OIDs are looked up in SessionInstance.MapOids and replaced when a mapping
            // exists, before SetOid. For example, data.OID -5 with MapOids[-5] = 1234 makes both
            // data.OID and this object's OID 1234. A negative id with no mapping is kept as it is.
            if (data.OID < 0)
            {
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {    
                    data.OID = SessionInstance.MapOids[data.OID];
                }
            }
            SetOid(data.OID);

            // The base state is loaded before the object is added to the newly-created cache under
            // the OID just set.
            base.LoadData(data);
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

            _fieldRecipeDisplayPath = data.RecipeDisplayPath;
            _fieldReasonForRecipeSelection = data.ReasonForRecipeSelection;
            _fieldSetupDisplayPath = data.SetupDisplayPath;
            // First load: the list does not exist yet. A resource object gets a list with no
            // association id and no handlers, so its edits are not forwarded to the service by
            // this class. Any other object gets the wired list. Every incoming item is then turned
            // into a proxy, reused or created by ObjectInstanceHelper, and added with index -1.
            if(_fieldBoardArray == null)
            {
                if(IsResourceObject)
                {
                    _fieldBoardArray = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, false, false);
                }
                else
                {
                    _fieldBoardArray = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false, false);
                    _fieldBoardArray.ListAdding += OnBoardArrayAdding;
                    _fieldBoardArray.ListRemoving += OnBoardArrayRemoving;
                    _fieldBoardArray.ListClearing += OnBoardArrayClearing;
                    _fieldBoardArray.ListSwapping += OnBoardArraySwapping;
                    _fieldBoardArray.ListMoving += OnBoardArrayMoving;
                }
                if(data.BoardArray != null)
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData item in data.BoardArray)
                    {
                        NextManufacturedBoardArrayData proxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>(SessionInstance, item, _fieldBoardArray, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false);

                        _fieldBoardArray.AddInternal(proxy, -1);
                    }
                }
            }
            else
            {
                // Later loads sync the existing list instead of rebuilding it. The helper result
                // is keyed by position in the incoming data. Positions with an existing proxy
                // reuse it and reload it in place; the others get one from ObjectInstanceHelper.
                // For example, with 3 incoming items and keys 0 and 2, items 0 and 2 reuse their
                // proxies, item 1 gets a new or cached one, and SyncInternal receives all 3 in
                // incoming order.
                if(data.BoardArray != null)
                {
                    Dictionary<int, NextManufacturedBoardArrayData> dictForSync = CollectionHelper.GetNewIndexesAndObjects(_fieldBoardArray, data.BoardArray);
                    List<NextManufacturedBoardArrayData> updatedList = new List<NextManufacturedBoardArrayData>(data.BoardArray.Count);
                    // Despite its name, nullCounter is just the running position of the current
                    // item in data.BoardArray, matched against the helper's keys.
                    int nullCounter = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData item in data.BoardArray)
                    {
                        NextManufacturedBoardArrayData proxy = null;
                        if(dictForSync.ContainsKey(nullCounter))
                        {
                            proxy = dictForSync[nullCounter];
                            proxy.LoadData(item);
                        }
                        else
                        {
                            proxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>(SessionInstance, item, _fieldBoardArray, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false);
                        }
                        updatedList.Add(proxy);
                        nullCounter++;
                    }
                    _fieldBoardArray.SyncInternal(updatedList);
                }
                else
                {
                    // A null incoming list on a later load empties the local list through
                    // ClearInternal rather than leaving the old items in place.
                    _fieldBoardArray.ClearInternal();
                }

            }
            // Board2Array follows exactly the same create-or-sync rules as BoardArray, using its
            // own association id and handlers.
            if(_fieldBoard2Array == null)
            {
                if(IsResourceObject)
                {
                    _fieldBoard2Array = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, false, false);
                }
                else
                {
                    _fieldBoard2Array = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false, false);
                    _fieldBoard2Array.ListAdding += OnBoard2ArrayAdding;
                    _fieldBoard2Array.ListRemoving += OnBoard2ArrayRemoving;
                    _fieldBoard2Array.ListClearing += OnBoard2ArrayClearing;
                    _fieldBoard2Array.ListSwapping += OnBoard2ArraySwapping;
                    _fieldBoard2Array.ListMoving += OnBoard2ArrayMoving;
                }
                if(data.Board2Array != null)
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData item in data.Board2Array)
                    {
                        NextManufacturedBoardArrayData proxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>(SessionInstance, item, _fieldBoard2Array, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false);

                        _fieldBoard2Array.AddInternal(proxy, -1);
                    }
                }
            }
            else
            {
                if(data.Board2Array != null)
                {
                    Dictionary<int, NextManufacturedBoardArrayData> dictForSync = CollectionHelper.GetNewIndexesAndObjects(_fieldBoard2Array, data.Board2Array);
                    List<NextManufacturedBoardArrayData> updatedList = new List<NextManufacturedBoardArrayData>(data.Board2Array.Count);
                    int nullCounter = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData item in data.Board2Array)
                    {
                        NextManufacturedBoardArrayData proxy = null;
                        if(dictForSync.ContainsKey(nullCounter))
                        {
                            proxy = dictForSync[nullCounter];
                            proxy.LoadData(item);
                        }
                        else
                        {
                            proxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>(SessionInstance, item, _fieldBoard2Array, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false);
                        }
                        updatedList.Add(proxy);
                        nullCounter++;
                    }
                    _fieldBoard2Array.SyncInternal(updatedList);
                }
                else
                {
                    _fieldBoard2Array.ClearInternal();
                }

            }

            // Resource objects are also put in the static non-server cache, after both lists
            // exist. Setting the object type and running the completion hook come before IsLoaded
            // becomes true, so the early return at the top of LoadData applies only after a
            // complete load.
            if(IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
            }

            UpdateObjectType(ObjectType.NextManufacturedRecipeDataJob);
            OnLoadDataComplete(data);
            IsLoaded = true;
        }

    }

    /// <summary>
    /// Fetches fresh data for this OID, parent and server object, then reloads through LoadData
    /// with the same retry pattern as the constructors. For a resource object that is already
    /// loaded, LoadData returns at once, so Reload leaves its fields unchanged.
    /// </summary>
    public override void Reload()
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob.Reload()");
        }
        int tries = 0;
        while (tries < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                    continue;
                }

                // The object is identified by OID, ParentId and ServerObjectId, and the same three
                // ids are passed to every channel call in this class.
                Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob newData =
                    GetChannel().Reload(
                                    OID,
                                    ParentId,
                                    ServerObjectId);
                LoadData(newData);
                SessionInstance.IsServiceAlive = true;
                break;


            }
            catch (CommunicationException comEx)
            {
                 ReliableChannelHelper.HandleCommunicationError(ref tries, comEx, SessionInstance);
                continue;
            }
            catch (SocketException sockEx)
            { 
                 ReliableChannelHelper.HandleCommunicationError(ref tries, sockEx, SessionInstance);
                continue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataJob.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }


    #region List handling
    /// <summary>
    /// Forwards an add on BoardArray to the service by the item's OID. The item's session is
    /// validated before the call, so an item from another session fails before anything is sent.
    /// Like all list handlers, it makes no retry and always returns -1. If the channel throws, the
    /// exception propagates and the transaction is not committed.
    /// </summary>
    private int OnBoardArrayAdding(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            ValidateObjectSessionInstances(args.Item);
            GetChannel().BoardArrayAdd(OID, ParentId, ServerObjectId, ((NextManufacturedBoardArrayData)args.Item).OID);
            tran.Commit();
        }
        return result;
    }

    /// <summary>
    /// Sends the position of the item, taken from the local BoardArray at the time the event is
    /// raised. The index therefore reflects the list before the local removal, assuming ListProxy
    /// raises this event first.
    /// </summary>
    private int OnBoardArrayRemoving(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            GetChannel().BoardArrayRemove(OID, ParentId, ServerObjectId, BoardArray.IndexOf((NextManufacturedBoardArrayData)args.Item));
            tran.Commit();
        }
        return result;
    }

    /// <summary>
    /// Forwards a clear of BoardArray to the service in its own TransactionScope.
    /// </summary>
    private int OnBoardArrayClearing(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            GetChannel().BoardArrayClear(OID, ParentId, ServerObjectId);
            tran.Commit();
        }
        return result;
    }

    /// <summary>
    /// Value1 and Value2 from the event args are passed through unchanged as the two positions to
    /// swap.
    /// </summary>
    private int OnBoardArraySwapping(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            GetChannel().BoardArraySwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
            tran.Commit();
        }
        return result;
    }

    /// <summary>
    /// Value1 and Value2 are passed through as the move's source and target values, interpreted by
    /// the service.
    /// </summary>
    private int OnBoardArrayMoving(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            GetChannel().BoardArrayMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
            tran.Commit();
        }
        return result;
    }

    /// <summary>
    /// Board2Array counterpart of the add handler. It validates the item's session and sends its
    /// OID to Board2ArrayAdd.
    /// </summary>
    private int OnBoard2ArrayAdding(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            ValidateObjectSessionInstances(args.Item);
            GetChannel().Board2ArrayAdd(OID, ParentId, ServerObjectId, ((NextManufacturedBoardArrayData)args.Item).OID);
            tran.Commit();
        }
        return result;
    }

    /// <summary>
    /// The index is looked up in Board2Array, not BoardArray, so a removal is reported against the
    /// list that raised it.
    /// </summary>
    private int OnBoard2ArrayRemoving(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            GetChannel().Board2ArrayRemove(OID, ParentId, ServerObjectId, Board2Array.IndexOf((NextManufacturedBoardArrayData)args.Item));
            tran.Commit();
        }
        return result;
    }

    /// <summary>
    /// Forwards a clear of Board2Array to the service.
    /// </summary>
    private int OnBoard2ArrayClearing(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            GetChannel().Board2ArrayClear(OID, ParentId, ServerObjectId);
            tran.Commit();
        }
        return result;
    }

    /// <summary>
    /// Forwards a swap within Board2Array, passing Value1 and Value2 through unchanged.
    /// </summary>
    private int OnBoard2ArraySwapping(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            GetChannel().Board2ArraySwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
            tran.Commit();
        }
        return result;
    }

    /// <summary>
    /// Forwards a move within Board2Array, passing Value1 and Value2 through unchanged.
    /// </summary>
    private int OnBoard2ArrayMoving(object sender, ListChangeArgs args)
    {
        int result = -1;

        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
            GetChannel().Board2ArrayMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
            tran.Commit();
        }
        return result;
    }

    #endregion

#endregion

#region Properties

        /// <summary>
        /// The getter returns the cached field without a service call. The setter does nothing when
        /// the value is equal to the current one. Otherwise it sends the value first, then records
        /// the old value with RollbackManager, then updates the field. For example, going from "A"
        /// to "B" sends "B", records "A", and leaves the field at "B". A failed send leaves both
        /// the field and the rollback record untouched.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Display Path of the recipe to produced next.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(200)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [DefaultValue("")]
        public string RecipeDisplayPath
        {
            get
            {
                return _fieldRecipeDisplayPath;
            }
            set
            {
                if (_fieldRecipeDisplayPath.Equals(value))
                {
                    return;
                }

                // The write is wrapped in a TransactionScope so that the service call and the
                // rollback record belong to one transaction. Commit runs after the retry loop,
                // even when the loop ended because the retries ran out.
                using(TransactionScope tran = new TransactionScope(SessionInstance))
                {
                    int tries = 0;
                    while (tries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                continue;
                            }
                            GetChannel().set_RecipeDisplayPath(OID,ParentId,ServerObjectId, value);
                            RollbackManager.Set(_fieldRecipeDisplayPath, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedRecipeDataJob_RecipeDisplayPath, this);
                            _fieldRecipeDisplayPath = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comEx)
                        {
                             ReliableChannelHelper.HandleCommunicationError(ref tries, comEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException sockEx)
                        { 
                             ReliableChannelHelper.HandleCommunicationError(ref tries, sockEx, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedRecipeDataJob:string RecipeDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// The RangeValue(0, 7) attribute describes the allowed range, but the setter itself does
        /// not check it; any int is sent as it is. Because int.Equals compares values, setting the
        /// same number twice results in only one service call.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Bitset of reasons for the recipe selection.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 7)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(0)]
        public int ReasonForRecipeSelection
        {
            get
            {
                return _fieldReasonForRecipeSelection;
            }
            set
            {
                if (_fieldReasonForRecipeSelection.Equals(value))
                {
                    return;
                }

                using(TransactionScope tran = new TransactionScope(SessionInstance))
                {
                    int tries = 0;
                    while (tries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                continue;
                            }
                            // The order is the same as for the string properties: service call,
                            // then rollback record of the previous int, then the local field.
                            // IUndo.Undo can then restore the recorded value.
                            GetChannel().set_ReasonForRecipeSelection(OID,ParentId,ServerObjectId, value);
                            RollbackManager.Set(_fieldReasonForRecipeSelection, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedRecipeDataJob_ReasonForRecipeSelection, this);
                            _fieldReasonForRecipeSelection = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comEx)
                        {
                             ReliableChannelHelper.HandleCommunicationError(ref tries, comEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException sockEx)
                        { 
                             ReliableChannelHelper.HandleCommunicationError(ref tries, sockEx, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedRecipeDataJob:int ReasonForRecipeSelection: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Same pattern as RecipeDisplayPath, with its own channel setter and property id. The
        /// getter is served from the cached field.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Display Path of the setup to be produced next.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(200)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [DefaultValue("")]
        public string SetupDisplayPath
        {
            get
            {
                return _fieldSetupDisplayPath;
            }
            set
            {
                if (_fieldSetupDisplayPath.Equals(value))
                {
                    return;
                }

                using(TransactionScope tran = new TransactionScope(SessionInstance))
                {
                    int tries = 0;
                    while (tries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                                continue;
                            }
                            GetChannel().set_SetupDisplayPath(OID,ParentId,ServerObjectId, value);
                            RollbackManager.Set(_fieldSetupDisplayPath, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedRecipeDataJob_SetupDisplayPath, this);
                            _fieldSetupDisplayPath = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comEx)
                        {
                             ReliableChannelHelper.HandleCommunicationError(ref tries, comEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException sockEx)
                        { 
                             ReliableChannelHelper.HandleCommunicationError(ref tries, sockEx, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedRecipeDataJob:string SetupDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only access to the list proxy. The list itself is replaced only by the constructors
        /// or the first LoadData; later loads sync its contents in place. On non-resource objects,
        /// edits made through the proxy raise the OnBoardArray handlers, which forward them to the
        /// service.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Board Array that is planed to be produced.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("NextManufacturedBoardArrayData", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        public ListProxy<NextManufacturedBoardArrayData> BoardArray
        {
            get
            {
                return _fieldBoardArray;
            }
        }

        /// <summary>
        /// Second board array list, with the same rules as BoardArray but its own association id
        /// and service calls.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Board Array that is planed to be produced in synchronous dual conveyor.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("NextManufacturedBoardArrayData", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        public ListProxy<NextManufacturedBoardArrayData> Board2Array
        {
            get
            {
                return _fieldBoard2Array;
            }
        }


#endregion

#region Association Handling

    /// <summary>
    /// Tells the service that this object's association has changed, sending the association id
    /// stored by the aid constructors as an int. It uses the usual alive check and retry loop but
    /// opens no TransactionScope.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob.OnUpdatedAssociation()");
        }
        int tries = 0;
        while (tries < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
                    continue;
                }
                GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                SessionInstance.IsServiceAlive = true;
                break;

            }
            catch (CommunicationException comEx)
            {
                 ReliableChannelHelper.HandleCommunicationError(ref tries, comEx, SessionInstance);
                continue;
            }
            catch (SocketException sockEx)
            { 
                 ReliableChannelHelper.HandleCommunicationError(ref tries, sockEx, SessionInstance);
                continue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataJob.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
    #endregion

#region Channel Methods

    /// <summary>
    /// Resolves the channel for the INextManufacturedRecipeDataJob contract in the current session
    /// on every call. Nothing is cached here, so a channel that the session replaces after an error
    /// is picked up on the next call.
    /// </summary>
    private Contracts.Service.Business.Objects.INextManufacturedRecipeDataJob GetChannel()
    {
        return SessionManager.GetChannel<Contracts.Service.Business.Objects.INextManufacturedRecipeDataJob>("INextManufacturedRecipeDataJob", SessionInstance);
    }

    /// <summary>
    /// Gives generic code access to the same service channel that this proxy uses internally.
    /// </summary>
    object IProxy.GetProxy()
    {
        return GetChannel();
    }

#endregion

#region Notifications

    /// <summary>
    /// Routes a create notification to the list whose association id it names. Notifications for
    /// any other association go to the custom hook, so extensions can handle associations this
    /// class does not know.
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
        switch ((AssociationId)notificationCreate.AID_Int)
        {
            case AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray:
                _fieldBoardArray.ProcessCreateNotification(notificationCreate);
                break;
            case AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array:
                _fieldBoard2Array.ProcessCreateNotification(notificationCreate);
                break;
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                break;
        }
    }

    /// <summary>
    /// Offers a deleted OID to BoardArray first and then to Board2Array, stopping at the first list
    /// that reports it handled the delete. Only when neither does is the custom hook asked.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
    {
        if (_fieldBoardArray.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        if (_fieldBoard2Array.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }

        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    
    /// <summary>
    /// Applies every packet in order. Each known property is passed with its version and a
    /// reference to its field to SetVersionAndUpdate, which decides whether the stored value
    /// changes. NewValue is cast directly, so a boxed value of another type throws
    /// InvalidCastException. Unknown property ids go to the custom hook.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
        foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket update in notificationUpdate.Packets)
        {
            int version = update.Version;
            switch ((PropertyId)update.PropertyId_Int)
            {
                case PropertyId.NextManufacturedRecipeDataJob_RecipeDisplayPath:
                    SetVersionAndUpdate<string>(PropertyId.NextManufacturedRecipeDataJob_RecipeDisplayPath, version, ref _fieldRecipeDisplayPath, (string)update.NewValue);
                    break;
                case PropertyId.NextManufacturedRecipeDataJob_ReasonForRecipeSelection:
                    SetVersionAndUpdate<int>(PropertyId.NextManufacturedRecipeDataJob_ReasonForRecipeSelection, version, ref _fieldReasonForRecipeSelection, (int)update.NewValue);
                    break;
                case PropertyId.NextManufacturedRecipeDataJob_SetupDisplayPath:
                    SetVersionAndUpdate<string>(PropertyId.NextManufacturedRecipeDataJob_SetupDisplayPath, version, ref _fieldSetupDisplayPath, (string)update.NewValue);
                    break;
                default:
                    OnCustomProcessUpdateNotification(update);
                    break;
            }
        }
    }
#endregion


#region IObject Implementation

    /// <summary>
    /// Logging wrapper around InternalFindObject. The start message depends on IsDebugEnabled, but
    /// the result message in finally is written on every call. When the search throws, the finally
    /// block still runs and logs not found before the exception propagates.
    /// </summary>
    public override IObject FindObject(int nOid)
    {
        IObject foundObject = null;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob[{1}]:FindObject({0})", nOid, OID);
        }
        try
        {
            foundObject = InternalFindObject(nOid);
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.FindObject(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
        finally
        {
            if (foundObject != null)
            {
                Logger.DoLog(
                    "NextManufacturedRecipeDataJob[{2}].FindObject({0}) found object type: {1}",
                    nOid, foundObject.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog("NextManufacturedRecipeDataJob[{1}].FindObject({0}) did not find Object", nOid, OID);
            }
        }

        return foundObject;
    }

    /// <summary>
    /// Same wrapper as FindObject, but around InternalFindObjectDeep, which asks the lists for a
    /// deep search.
    /// </summary>
    public override IObject FindObjectDeep(int nOid)
    {
        IObject foundObject = null;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob[{1}]:FindObjectDeep({0})", nOid, OID);
        }
        try
        {
            foundObject = InternalFindObjectDeep(nOid);
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.FindObjectDeep(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
        finally
        {
            if (foundObject != null)
            {
                Logger.DoLog(
                    "NextManufacturedRecipeDataJob[{2}].FindObjectDeep({0}) found object type: {1}",
                    nOid, foundObject.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog("NextManufacturedRecipeDataJob[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }
        }


        return foundObject;
    }

    /// <summary>
    /// A null dictionary is rejected before anything is logged or traversed. The finally block logs
    /// how many entries the dictionary holds afterwards, including entries that were already there
    /// before the call.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
        if (dictServerObjects == null)
            throw new ArgumentNullException("dictServerObjects");

        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
        }

        try
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.GetChildServerObjects(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
        finally
        {
            Logger.DoLog("NextManufacturedRecipeDataJob[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
        }

    }

    /// <summary>
    /// Null check, then a direct call to the internal collector. Failures are logged and rethrown,
    /// with no start or result logging.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
        if (childObjects == null)
            throw new ArgumentNullException("childObjects");


        try
        {
            InternalGetChildSubObjects(childObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.GetChildSubObjects(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }

    }

    /// <summary>
    /// Logging wrapper around InternalFindServerObject, with the same result logging as FindObject.
    /// </summary>
    public override IObject FindServerObject(int nServerObjectId)
    {
        IObject foundObject = null;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob[{1}]:FindServerObject({0})", nServerObjectId, OID);
        }

        try
        {
            foundObject = InternalFindServerObject(nServerObjectId);
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.FindServerObject(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
        finally
        {
            if (foundObject != null)
            {
                Logger.DoLog(
                    "NextManufacturedRecipeDataJob[{2}].FindServerObject({0}) found object type: {1}",
                    nServerObjectId, foundObject.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog("NextManufacturedRecipeDataJob[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }
        }

        return foundObject;
    }

    /// <summary>
    /// Logging wrapper around InternalIsReferencedInHierarchy. If the check throws, the finally
    /// block logs false, because result keeps its initial value.
    /// </summary>
    public override bool IsReferencedInHierarchy(int nOid)
    {
        bool result = false;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting NextManufacturedRecipeDataJob[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
        }

        try
        {
            result = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.IsReferencedInHierarchy(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
        finally
        {
            Logger.DoLog("NextManufacturedRecipeDataJob[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
        }

        return result;
    }

#endregion



#region IUndo Implementation

    /// <summary>
    /// Only the first UndoProperty of the operation is applied. For the three known properties, the
    /// field is set back to the recorded value without calling the service, and each step is logged
    /// under the Undo category. Other property ids go to OnCustomUndo.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
        UndoProperty undoProperty = operation[0];
        PropertyId propertyId = undoProperty.Id;
        object value = undoProperty.Value;
        switch (propertyId)
        {
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedRecipeDataJob_RecipeDisplayPath:
                // The log shows the current field value and the recorded value, so the direction
                // of each undo step can be traced.
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRecipeDisplayPath + "] Orig Value = [" + value + "]." , "Undo");
                object tempRecipeDisplayPath = _fieldRecipeDisplayPath;
                _fieldRecipeDisplayPath = (string)value;
                value = tempRecipeDisplayPath;
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedRecipeDataJob_ReasonForRecipeSelection:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldReasonForRecipeSelection + "] Orig Value = [" + value + "]." , "Undo");
                object tempReasonForRecipeSelection = _fieldReasonForRecipeSelection;
                // The recorded object is unboxed with (int), so it must be the boxed int that the
                // ReasonForRecipeSelection setter passed to RollbackManager.
                _fieldReasonForRecipeSelection = (int)value;
                value = tempReasonForRecipeSelection;
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedRecipeDataJob_SetupDisplayPath:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSetupDisplayPath + "] Orig Value = [" + value + "]." , "Undo");
                object tempSetupDisplayPath = _fieldSetupDisplayPath;
                _fieldSetupDisplayPath = (string)value;
                value = tempSetupDisplayPath;
                break;
            default:
                value = OnCustomUndo(propertyId,value);
                break;
        }
    }
#endregion



#region Protected Internal Methods

        
    /// <summary>
    /// Searches in a fixed order: this object, then inside BoardArray, then the BoardArray proxy's
    /// own OID, then the same two checks for Board2Array, then the hook. The first match wins, so
    /// an OID found in BoardArray hides any match in Board2Array.
    /// </summary>
    public override IObject InternalFindObject(int nOid)
    {
        try
        {
            if (OID == nOid)
            {
                return this;
            }

            IObject foundObject = null;

            if(_fieldBoardArray != null)
            {
                foundObject = ((InternalIObject)_fieldBoardArray).InternalFindObject(nOid);
                if (foundObject != null)
                {
                    return foundObject;
                }
                if(((IObject)_fieldBoardArray).OID == nOid)
                {
                    return _fieldBoardArray;
                }
            }
            if(_fieldBoard2Array != null)
            {
                foundObject = ((InternalIObject)_fieldBoard2Array).InternalFindObject(nOid);
                if (foundObject != null)
                {
                    return foundObject;
                }
                if(((IObject)_fieldBoard2Array).OID == nOid)
                {
                    return _fieldBoard2Array;
                }
            }

            foundObject = OnInternalFindObject(nOid);
            return foundObject;

        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.InternalFindObject(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
    }
    
    /// <summary>
    /// Same order as InternalFindObject, but it asks each list for a deep search so that matches
    /// nested below the list items are found too.
    /// </summary>
    public override IObject InternalFindObjectDeep(int nOid)
    {
        try
        {
            IObject foundObject = null;

            if (OID == nOid)
            {
                return this;
            }

            if(_fieldBoardArray != null)
            {
                foundObject = ((InternalIObject)_fieldBoardArray).InternalFindObjectDeep(nOid);
                if (foundObject != null)
                {
                    return foundObject;
                }
                if(((IObject)_fieldBoardArray).OID == nOid)
                {
                    return _fieldBoardArray;
                }
            }
            if(_fieldBoard2Array != null)
            {
                foundObject = ((InternalIObject)_fieldBoard2Array).InternalFindObjectDeep(nOid);
                if (foundObject != null)
                {
                    return foundObject;
                }
                if(((IObject)_fieldBoard2Array).OID == nOid)
                {
                    return _fieldBoard2Array;
                }
            }

            foundObject = OnInternalFindObjectDeep(nOid);
            return foundObject;
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.InternalFindObjectDeep(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
    }

    /// <summary>
    /// Unlike the OID searches, this one does not compare against this object, since it is not a
    /// server object. Only the two lists and the hook are asked, in that order.
    /// </summary>
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
        try
        {
            IObject foundObject = null;

            if(_fieldBoardArray != null)
            {
                foundObject = ((InternalIObject)_fieldBoardArray).InternalFindServerObject(nServerObjectId);
                if (foundObject != null)
                {
                    return foundObject;
                }
            }
            if(_fieldBoard2Array != null)
            {
                foundObject = ((InternalIObject)_fieldBoard2Array).InternalFindServerObject(nServerObjectId);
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
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.InternalFindServerObject(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
    }

    /// <summary>
    /// The level is incremented once on the local copy, so both lists and the hook receive the
    /// caller's level plus one. For example, a call with 2 passes 3 to BoardArray, Board2Array and
    /// the hook. Lists that are resource objects are skipped.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
        try
        {
            nHierarchyLevel++;

            if(_fieldBoardArray != null && !((IObject)_fieldBoardArray).IsResourceObject)
            {
                ((InternalIObject)_fieldBoardArray).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if(_fieldBoard2Array != null && !((IObject)_fieldBoard2Array).IsResourceObject)
            {
                ((InternalIObject)_fieldBoard2Array).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }

            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.InternalGetChildServerObjects(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
    }

    /// <summary>
    /// This object is added before its children, so the result lists the parent ahead of the
    /// sub-objects beneath it. Lists that are resource or named objects are not descended into; the
    /// hook runs last.
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
        try
        {
            childObjects.Add(this);

            if(_fieldBoardArray != null && 
               !((IObject)_fieldBoardArray).IsResourceObject && 
               !((IObject)_fieldBoardArray).IsNamedObject)
            {
                ((InternalIObject)_fieldBoardArray).InternalGetChildSubObjects(childObjects);
            }
            if(_fieldBoard2Array != null && 
               !((IObject)_fieldBoard2Array).IsResourceObject && 
               !((IObject)_fieldBoard2Array).IsNamedObject)
            {
                ((InternalIObject)_fieldBoard2Array).InternalGetChildSubObjects(childObjects);
            }

            OnInternalGetChildSubObjects(childObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.InternalGetChildSubObjects(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
    }

    /// <summary>
    /// Uses the same order as InternalFindObject but only reports whether a match exists. It checks
    /// this OID, each list's contents, each list proxy's own OID, and finally the hook.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
        try
        {
            if (OID == nOid)
            {
                return true;
            }

            if(_fieldBoardArray != null)
            {
                if (((InternalIObject)_fieldBoardArray).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if(((IObject)_fieldBoardArray).OID == nOid)
                {
                    return true;
                }
            }
            if(_fieldBoard2Array != null)
            {
                if (((InternalIObject)_fieldBoard2Array).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if(((IObject)_fieldBoard2Array).OID == nOid)
                {
                    return true;
                }
            }

            return OnInternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex)
        {
            Logger.DoLog(
                "NextManufacturedRecipeDataJob.InternalIsReferencedInHierarchy(): Got exception!",
                Logger.LogLevel.Error,
                ex);
            throw;
        }
    }

#endregion

    #region Attributes

    /// <summary>
    /// Both lists stay null until a constructor or the first LoadData creates them, which is why
    /// the search and traversal methods check them for null.
    /// </summary>
    private ListProxy<NextManufacturedBoardArrayData> _fieldBoardArray;
    private ListProxy<NextManufacturedBoardArrayData> _fieldBoard2Array;

    /// <summary>
    /// Starts at the same values as the DefaultValue attributes on the properties ("" and 0), so a
    /// fresh object compares equal to those defaults before any load.
    /// </summary>
    private string _fieldRecipeDisplayPath = "";
    private int _fieldReasonForRecipeSelection = 0;
    private string _fieldSetupDisplayPath = "";
    


    #endregion


}
}
