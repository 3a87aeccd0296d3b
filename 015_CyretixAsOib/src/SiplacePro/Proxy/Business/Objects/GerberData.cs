/*
 * Proxies one remote gerber data object: nearly every property read, property write and command is
 * forwarded to a service channel, while the list of gerber files is mirrored locally. Each remote
 * call runs the same loop under LockObject: while retry is below the session limit, probe liveness
 * if the session is marked dead and not initializing, otherwise call the channel, mark the service
 * alive and break. Writes and commands sit inside a TransactionScope that is committed after the
 * loop. LoadData builds or resynchronizes the file list from a data contract, and the list's
 * change events push local edits back to the server.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Principal;
#pragma warning disable 108,1590
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Ag = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.ServiceErrors;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Auto generated
   

    /// <summary>
    /// Each accessor below calls the server when it runs, so only the file list is held locally,
    /// and two reads of OffsetX cost two remote calls. The interfaces let a deserialized copy
    /// re-attach itself to a session and cache, let callers reach the raw channel through IProxy,
    /// and send undo values through the base OnCustomUndo hook.
    /// </summary>
    [Serializable]
    public sealed class GerberData : Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local mirror of the server's file list. It stays null until LoadData or the notification
        /// or association constructor builds it, which is why the search and traversal methods test
        /// it for null. When it is built with an association id it gets five handlers that forward
        /// add, remove, clear, swap and move to the server; the resource-object branch of LoadData
        /// builds it with neither.
        /// </summary>
        private ListProxy<Proxy.Business.Objects.GerberFile> _fieldGerberFiles;
        /// <summary>
        /// Empty hook run after ReInitParser commits; unlike the add and clean-up hooks it calls no
        /// BusinessRuleReload.
        /// </summary>
        private void OnReInitParserBusinessRuleCheck()
        {
        }

        /// <summary>
        /// Runs only after AddGerberFile's server call and its commit have both finished without an
        /// exception, so the base BusinessRuleReload never runs for a failed add.
        /// </summary>
        private void OnAddGerberFileBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Returns the server's string untouched; layerSetting is accepted but not used, so
        /// GetLayerName yields exactly what the channel returned, or null when no attempt reached
        /// the channel.
        /// </summary>
        private string OnGetLayerNameBusinessRuleCheck(string proxyReturn, GerberLayerDisplaySetting layerSetting)
        {
            return proxyReturn;
        }

        /// <summary>
        /// Same shape as the add hook: CleanUp calls it after its commit, and it calls the base
        /// BusinessRuleReload.
        /// </summary>
        private void OnCleanUpBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

#pragma warning restore


#pragma warning restore
        /// <summary>
        /// Method AddGerberFile
        ///
        /// Add a gerber file and display it in the viewer.
        /// </summary>
        /// <param name="stream">GerberFile</param>
        /// <param name="strFilename">GerberFilename</param>
        public void AddGerberFile(System.IO.Stream stream, string strFilename)
        {
            // The scope tags log output with the operation name for the length of the call and is
            // disposed on every exit path, including the rethrow in the outer catch.
            using (new Common.Utilities.Log4NetRuntimeContextScope("AddGerberFile"))
            {
                try
                {
                    // The stream is read into a string before the transaction and the lock are
                    // taken, so a read failure throws before anything is sent, and every retry
                    // resends the same string instead of reading the stream again.
                    var sGerberFile = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Helper.ConvertStreamToString(stream);
                    // The transaction spans every attempt; it is committed only after the loop,
                    // and leaving the using block by an exception disposes it without reaching
                    // Commit.
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        // Here we're trying to call
                        // the method on the server if
                        // the service still alive
                        int retry = 0;
                        // LockObject serializes the remote calls made through this proxy, so a
                        // property access on another thread waits until the whole retry loop,
                        // liveness probes included, has finished.
                        lock (LockObject)
                        {
                            // retry is changed only by the two helpers, which receive it by
                            // reference; this code never increments it. The loop therefore ends on
                            // the break after a successful call, on an exception escaping a
                            // helper, or when a helper raises retry to MaxNumberOfRetryAttempts,
                            // in which case control goes on to Commit without a successful call.
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Both conditions matter: a session that is marked dead but
                                    // still initializing goes straight to the channel call, while
                                    // a dead, initialized session spends this pass on
                                    // ForceCheckAlive and reaches the call only on a later pass,
                                    // once the session counts as alive again.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Did we got a connection error? Check if server is alive now
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        // The three identifiers together address this object on
                                        // the server; the file content travels as the string read
                                        // above, along with the caller's file name.
                                        GetChannel().AddGerberFile_Long(OID_Long, ParentId_Long, ServerObjectId, sGerberFile, strFilename);
                                        // A success restores the session's alive flag, so later
                                        // calls on this session skip the liveness probe and go
                                        // straight to the channel.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Set the connection to dead
                                    // and
                                    // Handle the exception
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    // Set the connection to dead
                                    // and
                                    // Handle the exception
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                            }
                        }

                        // Business Rule Exception can be
                        // thrown to the client
                        scope.Commit();
                    }

                    // The business-rule hook runs after the scope has been disposed, so it follows
                    // the committed call; an exception from it still reaches the catch below,
                    // where it is logged and rethrown.
                    OnAddGerberFileBusinessRuleCheck();
                }
                catch (Exception e)
                {
                    // Everything thrown above is logged here and rethrown with a bare throw, which
                    // keeps the original stack trace. That includes the helpers' exceptions and
                    // failures from Commit or the hook.
                    Logger.DoLog("GerberData:AddGerberFile(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }


        #region Construction and Deserialization
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from Session.InitializingSessionForDeserialization as it stands
            // at this moment. The steps below read _session, so it has to be assigned first; a
            // null session just skips the cache step.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // only global objects are in object cache
            if (_session != null && IsResourceObject)
            {
                // Only resource objects are registered, keyed by OID_Long, which matches the
                // static cache registration at the end of LoadData.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }


#pragma warning restore
        // This constructor is here for backwards compatibility.
        // It only works when the client is conected to one SPI Adapter.
        // If ther are multiple connections, the wrong one may be used.
        //
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberData()
        {
            // No session is passed, so SessionInstance is whatever the base's parameterless
            // constructor provides; the retry loop reads its MaxNumberOfRetryAttempts at once.
            using (new Common.Utilities.Log4NetRuntimeContextScope("GerberData()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GerberData()");
                }
                var retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // Create asks the server for a new object and returns its data
                                // contract; LoadData then takes the OID and the file list from
                                // that reply, so OID_Long is set only once this call succeeds.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Unlike the command methods, the constructors catch all other
                            // exceptions inside the loop. Such an exception, including one thrown
                            // by LoadData, is logged and rethrown, which ends both the loop and
                            // the construction.
                            Logger.DoLog("GerberData(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The session is handed to the base before the body runs, so the loop below works against
        /// that session rather than a default one; otherwise the body repeats the create-and-load
        /// sequence of the parameterless constructor.
        /// </summary>
        public GerberData(Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GerberData(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GerberData(ProxyArch.Session session)");
                }
                var retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Data Load
        /// <summary>
        /// Wraps a contract that already exists, with no server call. The order matters: LoadData
        /// sets the OID through SetOid, and only then is the object added to the parent's
        /// sub-object cache.
        /// </summary>
        internal GerberData(Contracts.Data.Business.Objects.GerberData data, IObject parent, Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but also records the association id; it is stored after
        /// LoadData, and OnUpdatedAssociation later sends it to the server.
        /// </summary>
        internal GerberData(Contracts.Data.Business.Objects.GerberData data, IObject parent, AssociationId aid, Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds a proxy from a create notification instead of a contract, again without a server
        /// call. The base receives the notification first, and an attached update is applied before
        /// the file list exists. That order works because ProcessUpdateNotification here only hands
        /// packets to the custom hook and never touches the list.
        /// </summary>
        internal GerberData(IObject parent, NotificationCreateSubObject notificationCreate, Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent);
            // Update the Object Type
            UpdateObjectType(ObjectType.GerberData);

            // An update is optional on a create notification; without one, no packet reaches the
            // custom hook.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Loop all collections
            _fieldGerberFiles = new ListProxy<Proxy.Business.Objects.GerberFile>(SessionInstance, this, AssociationId.GerberData_m_spGerberFiles);
            // These handlers are what send list edits to the server from this class; a list built
            // without them, as in the resource branch of LoadData, forwards nothing through here.
            _fieldGerberFiles.ListAdding += OnGerberFilesAdding;
            _fieldGerberFiles.ListRemoving += OnGerberFilesRemoving;
            _fieldGerberFiles.ListClearing += OnGerberFilesClearing;
            _fieldGerberFiles.ListSwapping += OnGerberFilesSwapping;
            _fieldGerberFiles.ListMoving += OnGerberFilesMoving;

            // The object counts as loaded although LoadData never ran. A later LoadData call still
            // proceeds unless the object is a resource object, in which case it returns at once.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy for an association slot under the parent, with no notification
        /// and no server call; the file list starts empty and only a later load or create
        /// notification can fill it.
        /// </summary>
        internal GerberData(IObject parent, AssociationId aid, Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent);
            // Update the Object Type
            UpdateObjectType(ObjectType.GerberData);

            // Loop all collections
            _fieldGerberFiles = new ListProxy<Proxy.Business.Objects.GerberFile>(SessionInstance, this, AssociationId.GerberData_m_spGerberFiles);
            _fieldGerberFiles.ListAdding += OnGerberFilesAdding;
            _fieldGerberFiles.ListRemoving += OnGerberFilesRemoving;
            _fieldGerberFiles.ListClearing += OnGerberFilesClearing;
            _fieldGerberFiles.ListSwapping += OnGerberFilesSwapping;
            _fieldGerberFiles.ListMoving += OnGerberFilesMoving;

            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for a base-typed contract; a contract of any other type fails the as cast
        /// and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var GerberData = data as Contracts.Data.Business.Objects.GerberData;
            if (GerberData != null)
            {
                LoadData(GerberData);
            }
        }

        internal void LoadData(Contracts.Data.Business.Objects.GerberData data)
        {
            lock (LockObject)
            {
                // The whole load runs under LockObject, the same lock the remote calls take, so a
                // load cannot interleave with a property access on another thread. This log call
                // is unconditional, unlike the debug-guarded ones elsewhere.
                Logger.DoLog("Loading GerberData with OID: {0}", data.OID_Long);
                // Do not load the data if the object is already loaded and it is a resource object
                // A resource object contains associated object those are already loaded
                if (IsLoaded && IsResourceObject)
                {
                    // A resource object that is already loaded keeps its current state. Even its
                    // OID and its file list are left untouched, so reloading such an object has no
                    // local effect.
                    return;
                }
                // IsLoaded stays false while loading and is set back to true only as the last
                // step; if anything below throws, the object is left marked as not loaded.
                IsLoaded = false;
                //Temporary fix to load properly subobject on client side
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID found in the session's map is replaced inside the contract
                    // itself, so base.LoadData and every later step see the mapped value. For
                    // example, with MapOids[-3] = 845, a contract carrying -3 ends up with OID
                    // 845, both here and on the contract object. Negative OIDs missing from the
                    // map are used unchanged.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The cache entry uses the OID set just above, which is why the remapping and
                // SetOid have to come first.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // A null list means a first load, which builds the list from scratch. Otherwise
                // the existing list object is kept and only its contents are synchronized, so
                // outside references to GerberFiles stay valid.
                if (_fieldGerberFiles == null)
                {
                    if (IsResourceObject)
                    {
                        // Resource objects get a list without an association id and without change
                        // handlers, so this class forwards none of the edits made to it.
                        _fieldGerberFiles = new ListProxy<Proxy.Business.Objects.GerberFile>(SessionInstance, this);
                    }
                    else
                    {
                        _fieldGerberFiles = new ListProxy<Proxy.Business.Objects.GerberFile>(SessionInstance, this, AssociationId.GerberData_m_spGerberFiles);
                        _fieldGerberFiles.ListAdding += OnGerberFilesAdding;
                        _fieldGerberFiles.ListRemoving += OnGerberFilesRemoving;
                        _fieldGerberFiles.ListClearing += OnGerberFilesClearing;
                        _fieldGerberFiles.ListSwapping += OnGerberFilesSwapping;
                        _fieldGerberFiles.ListMoving += OnGerberFilesMoving;
                    }

                    // A contract without files leaves the new list empty.
                    if (data.GerberFiles != null)
                    {
                        foreach (var item in data.GerberFiles)
                        {
                            // Each contract item is turned into a proxy by the helper, which is
                            // given the list and the association id; items are handled in the
                            // contract's order.
                            var create = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GerberFile, Proxy.Business.Objects.GerberFile>(SessionInstance, item, _fieldGerberFiles, AssociationId.GerberData_m_spGerberFiles);
                            _fieldGerberFiles.AddInternal(create);
                        }
                    }
                }
                else
                {
                    //Doing smart loading, so that these objects are not destroyed
                    //and newly created. We try to find out (using the OID) which objects we already
                    //have in the client, and then only load these with the new contents.
                    //The ones that are missing are loaded as new objects.
                    if (data.GerberFiles != null)
                    {
                        // The helper returns a dictionary keyed by an item's position in
                        // data.GerberFiles. It holds existing proxies that can be reused for that
                        // position, and the loop looks positions up through countNewIndices.
                        var hashNewObjectsCopy = CollectionHelper.GetNewIndexesAndObjects(_fieldGerberFiles, data.GerberFiles);
                        var colObjectsToSync = new List<Proxy.Business.Objects.GerberFile>(data.GerberFiles.Count);
                        // countNewIndices is advanced for every item, reused or not, so it always
                        // equals the current item's position and the dictionary keys stay aligned.
                        var countNewIndices = 0;

                        foreach (var item in data.GerberFiles)
                        {
                            Proxy.Business.Objects.GerberFile createNew = null;
                            if (hashNewObjectsCopy.ContainsKey(countNewIndices))
                            {
                                createNew = hashNewObjectsCopy[countNewIndices];
                                // A reused proxy is refreshed in place, so the same instance keeps
                                // its identity. Example: with three incoming items and a map
                                // holding keys 0 and 2, items 0 and 2 reload existing proxies,
                                // item 1 is created through the helper, and the sync list gets
                                // three entries in contract order.
                                createNew.LoadData(item);
                            }
                            else
                            {
                                createNew = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GerberFile, Proxy.Business.Objects.GerberFile>(SessionInstance, item, _fieldGerberFiles, AssociationId.GerberData_m_spGerberFiles);
                            }

                            colObjectsToSync.Add(createNew);

                            countNewIndices++;
                        }

                        // The list is synchronized once, with the full rebuilt sequence, rather
                        // than edited item by item.
                        _fieldGerberFiles.SyncInternal(colObjectsToSync);
                    }
                    else
                    {
                        // A reload whose contract has no files empties the local list; on a first
                        // load the same case leaves the new list empty, so both paths end with no
                        // files.
                        _fieldGerberFiles.ClearInternal();
                    }
                }

                // Keep resource objects in a static cache for quick reuse
                if (IsResourceObject)
                {
                    // Resource objects are put in the static cache on every completed load, keyed
                    // by their OID.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.GerberData);
                // The completion hook runs before IsLoaded is set, so it still sees the object as
                // not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region Data Reload
        /// <summary>
        /// Contract load for GerberData
        /// </summary>
        public override void Reload()
        {
            // Fetches a fresh contract from the server and applies it through LoadData, which
            // takes LockObject again; a C# lock is re-entrant on the same thread, so the nested
            // lock does not block.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GerberData.Reload()");
                }
                var retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // Because of LoadData's early return, reloading a resource object
                                // that is already loaded performs the server call but leaves local
                                // state as it was.
                                var reloaded = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(reloaded);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberData.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region On Collection Changes
        #region GerberFiles
        /// <summary>
        /// The list handlers make a single channel call with no retry loop, so a communication
        /// failure propagates straight to the code that edited the list. Each handler returns -1
        /// whatever the server did.
        /// </summary>
        private long OnGerberFilesAdding(object sender, ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnGerberFilesAdding"))
            {
                var rs = -1L;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Checks the incoming item's session against this object's before anything is
                    // sent; this is the only list handler that does.
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        // The item must be a GerberFile, because the cast throws
                        // InvalidCastException for any other type; only its OID is sent.
                        GetChannel().GerberFilesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((GerberFile)args.Item).OID_Long);
                    }

                    scope.Commit();
                }
                return rs;
            }
        }
        private long OnGerberFilesRemoving(object sender, ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnGerberFilesRemoving"))
            {
                var rs = -1L;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The index is read from the local list while the handler runs, so the
                        // server receives the item's current position; the handler has to run
                        // while the item is still in the local list for that position to mean
                        // anything.
                        GetChannel().GerberFilesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, GerberFiles.IndexOf((Proxy.Business.Objects.GerberFile)args.Item));
                    }
                    scope.Commit();
                }
                return rs;
            }
        }
        private long OnGerberFilesClearing(object sender, ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnGerberFilesClearing"))
            {
                var rs = -1L;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Only the object identifiers are sent; the list contents are not.
                        GetChannel().GerberFilesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    scope.Commit();
                }
                return rs;
            }
        }
        private long OnGerberFilesSwapping(object sender, ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnGerberFilesSwapping"))
            {
                var rs = -1L;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 from the event arguments are passed on unchanged as
                        // the two positions to swap.
                        GetChannel().GerberFilesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return rs;
            }
        }
        private long OnGerberFilesMoving(object sender, ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnGerberFilesMoving"))
            {
                var rs = -1L;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // For a move the same two values are sent as they are; this code does not
                        // check them against the list length.
                        GetChannel().GerberFilesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return rs;
            }
        }
        #endregion
        #endregion

        #region Property Methods
        #region GerberFiles

        /// <summary>
        /// Property GerberFiles
        /// </summary>
        /// <value>ListProxy<GerberFile></value>
        [Ag.Documentation("Gerber files")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Ag.Model(true)]
        [Ag.CollectionType("GerberFile", Ag.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GerberFileCollection_Token1)]
        [Ag.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<Proxy.Business.Objects.GerberFile> GerberFiles { get { return _fieldGerberFiles; } }
        #endregion


        #region OffsetX

        /// <summary>
        /// Property OffsetX
        /// </summary>
        /// <value>double</value>
        [Ag.RangeValue(-2000, 2000)]
        [Ag.Documentation("The Offset value in the X direction.")]
        [Ag.Model(false)]
        public double OffsetX
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // Each read is a fresh remote call; nothing is cached between reads.
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_double OffsetX"))
                {
                    var value_ = default(double);
                    var retry = 0;
                    // With a null session the loop is skipped and the getter returns 0.0 without a
                    // remote call; 0.0 is also returned when the loop ends without any attempt
                    // reaching the channel.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        value_ = GetChannel().get_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return value_;
                }
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    // The setter sends value as given. The RangeValue attribute is metadata and
                    // nothing in this accessor checks it, so 2500 reaches the server unchanged.
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commit runs only after the loop ends without an exception; a rethrown
                        // error leaves the scope uncommitted when the using block disposes it.
                        scope.Commit();
                    }
                }
            }
        }
        #endregion


        #region OffsetY

        /// <summary>
        /// Property OffsetY
        /// </summary>
        /// <value>double</value>
        [Ag.RangeValue(-2000, 2000)]
        [Ag.Documentation("The Image Offset value in the Y direction.")]
        [Ag.Model(false)]
        public double OffsetY
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // Same remote-read pattern as OffsetX, against the Y-offset channel call; a null
                // session yields 0.0.
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_double OffsetY"))
                {
                    var value_ = default(double);
                    var retry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        value_ = GetChannel().get_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return value_;
                }
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                // Same unchecked forwarding as the OffsetX setter: the declared range is not
                // tested here.
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        #endregion


        #region Scale

        /// <summary>
        /// Property Scale
        /// </summary>
        /// <value>double</value>
        [Ag.RangeValue(1, 1000)]
        [Ag.Documentation("The Scale value in percent. This will present the Gerber image with this scaling factor (shrink or enlarge the image) in the drawing engine (or equivalent).")]
        [Ag.Model(false)]
        public double Scale
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // Per its documentation string the value is a percentage. With no session this
                // returns 0.0, which lies below the declared range of 1 to 1000.
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_double Scale"))
                {
                    var value_ = default(double);
                    var retry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        value_ = GetChannel().get_Scale_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double Scale: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return value_;
                }
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double Scale"))
                {
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        // value is sent unchanged. By the documentation's percent
                                        // reading, 100 shows the image at its own size and 200 at
                                        // double size.
                                        GetChannel().set_Scale_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double Scale: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        #endregion


        #region AngleDegrees

        /// <summary>
        /// Property AngleDegrees
        /// </summary>
        /// <value>double</value>
        [Ag.Documentation("Contains the angle of rotation relative to the board side. (degrees)")]
        [Ag.Model(false)]
        public double AngleDegrees
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // Read through its own channel call; nothing here links AngleDegrees to Angle, and
                // neither property converts the other.
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_double AngleDegrees"))
                {
                    var value_ = default(double);
                    var retry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        value_ = GetChannel().get_AngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double AngleDegrees: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return value_;
                }
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double AngleDegrees"))
                {
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        // The degree value goes to the server as given, with no
                                        // wrapping into a 0 to 360 range in this code.
                                        GetChannel().set_AngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double AngleDegrees: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }


#pragma warning restore

        /// <summary>
        /// Property Angle
        /// </summary>
        /// <value>double</value>
        [Ag.Documentation("Contains the angle of rotation relative to the board side.")]
        [Ag.Model(false)]
        public double Angle
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // A separate remote value from AngleDegrees; no conversion between the two happens
                // here.
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_double Angle"))
                {
                    var value_ = default(double);
                    var retry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        value_ = GetChannel().get_Angle_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double Angle: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return value_;
                }
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double Angle"))
                {
                    // Same transactional write pattern as the other setters, for the Angle channel
                    // call.
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:double Angle: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        #endregion


        #region CoordSys

        /// <summary>
        /// Property CoordSys
        /// </summary>
        /// <value>ProxyBizTypes.CoordSys</value>
        [Ag.Documentation("Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the gerber data is mirrored).")]
        [Ag.Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys CoordSys
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBizTypes.CoordSys CoordSys"))
                {
                    // Starts at Undefined rather than at the enum's default, so a read in which no
                    // attempt reaches the channel returns Undefined.
                    var value_ = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys.Undefined;
                    var retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    // The channel carries the enum as an int; a number the enum
                                    // does not name is still cast without an error.
                                    value_ = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys)GetChannel().get_CoordSys_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("GerberData:ProxyBizTypes.CoordSys CoordSys: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    return value_;
                }
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.CoordSys CoordSys"))
                {
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        // Casting to int sends the enum's underlying number.
                                        GetChannel().set_CoordSys_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:ProxyBizTypes.CoordSys CoordSys: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        #endregion


        #region ConsiderBoardSideCoordSysUponRendering

        /// <summary>
        /// Property ConsiderBoardSideCoordSysUponRendering
        /// </summary>
        /// <value>bool</value>
        [Ag.Documentation("Specify whether the visualization of the Gerber data should consider the coordinate system of he board side to which it belongs.")]
        [Ag.Model(false)]
        public bool ConsiderBoardSideCoordSysUponRendering
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_bool ConsiderBoardSideCoordSysUponRendering"))
                {
                    // Defaults to false when there is no session or no attempt reaches the
                    // channel, so false can mean either the stored value or no answer.
                    var value_ = default(bool);
                    var retry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        value_ = GetChannel().get_ConsiderBoardSideCoordSysUponRendering_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:bool ConsiderBoardSideCoordSysUponRendering: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return value_;
                }
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                // Same transactional write pattern; the flag goes to the server as given.
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool ConsiderBoardSideCoordSysUponRendering"))
                {
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        GetChannel().set_ConsiderBoardSideCoordSysUponRendering_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:bool ConsiderBoardSideCoordSysUponRendering: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        #endregion


        #region RealWorldExtent

        /// <summary>
        /// Property RealWorldExtent
        /// </summary>
        /// <value>System.Drawing.RectangleF</value>
        [Ag.Model(false)]
        public System.Drawing.RectangleF RealWorldExtent
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_System.Drawing.RectangleF RealWorldExtent"))
                {
                    // Read-only, with no setter. With no session, or no attempt reaching the
                    // channel, it returns an empty RectangleF with zero position and size.
                    var value_ = default(System.Drawing.RectangleF);
                    var retry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        // The rectangle already arrives from the channel as a
                                        // RectangleF and is returned as it is.
                                        value_ = GetChannel().get_RealWorldExtent_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("GerberData:System.Drawing.RectangleF RealWorldExtent: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return value_;
                }
            }
        }
        #endregion
        #endregion

        #region Method Methods
        /// <summary>
        /// Method ReInitParser
        ///
        /// Fills the client object with gerber data and processes it.
        /// </summary>
        public void ReInitParser()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("ReInitParser_Long"))
            {
                try
                {
                    // Command methods catch only communication and socket errors inside the loop.
                    // Any other exception leaves the loop at once, skips Commit, and is logged and
                    // rethrown by the outer catch.
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        // Here we're trying to call
                        // the method on the server if
                        // the service still alive
                        int retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Did we got a connection error? Check if server is alive now
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        GetChannel().ReInitParser_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Set the connection to dead
                                    // and
                                    // Handle the exception
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    // Set the connection to dead
                                    // and
                                    // Handle the exception
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                            }
                        }

                        // Business Rule Exception can be
                        // thrown to the client
                        scope.Commit();
                    }

                    OnReInitParserBusinessRuleCheck();
                }
                catch (Exception e)
                {
                    Logger.DoLog("GerberData.ReInitParser(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Method GetLayerName
        ///
        /// Retrieve a layer name.
        /// </summary>
        /// <param name="layerSetting">layerSetting</param>
        public string GetLayerName(Proxy.Business.Objects.GerberLayerDisplaySetting layerSetting)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetLayerName_Long"))
            {
                try
                {
                    // A null layerSetting is sent as a null id rather than rejected; otherwise
                    // only its OID crosses to the server.
                    long? parLong1 = (layerSetting == null) ? (long?)null : layerSetting.OID_Long;
                    var returnStr = default(System.String);
                    var temp = default(System.String);
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        // Here we're trying to call
                        // the method on the server if
                        // the service still alive
                        int retry = 0;
                        // After the loop, temp is copied into returnStr while the lock is still
                        // held; when no attempt reaches the channel, both stay null.
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Did we got a connection error? Check if server is alive now
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        temp = GetChannel().GetLayerName_Long(OID_Long, ParentId_Long, ServerObjectId, parLong1);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Set the connection to dead
                                    // and
                                    // Handle the exception
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    // Set the connection to dead
                                    // and
                                    // Handle the exception
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                            }

                            // Set the return value of the method
                            // to the return value of the call
                            returnStr = temp;
                        }

                        // Business Rule Exception can be
                        // thrown to the client
                        scope.Commit();
                    }

                    // The hook runs after the commit and outside the lock, and its return value is
                    // what the caller receives.
                    returnStr = OnGetLayerNameBusinessRuleCheck(returnStr, layerSetting);
                    return returnStr;
                }
                catch (Exception e)
                {
                    Logger.DoLog("GerberData.GetLayerName(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Method CleanUp
        ///
        /// Remove the Gerber data currently rendered in the viewer.
        /// </summary>
        public void CleanUp()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("CleanUp_Long"))
            {
                try
                {
                    // Same transactional command pattern as ReInitParser; the reload hook runs
                    // only after a commit.
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        // Here we're trying to call
                        // the method on the server if
                        // the service still alive
                        int retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Did we got a connection error? Check if server is alive now
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                        GetChannel().CleanUp_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Set the connection to dead
                                    // and
                                    // Handle the exception
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    // Set the connection to dead
                                    // and
                                    // Handle the exception
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                            }
                        }

                        // Business Rule Exception can be
                        // thrown to the client
                        scope.Commit();
                    }

                    OnCleanUpBusinessRuleCheck();
                }
                catch (Exception e)
                {
                    Logger.DoLog("GerberData.CleanUp(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        protected override void OnUpdatedAssociation()
        {
            // Reports the stored association id, cast to int, to the server. Like the constructors
            // it has no transaction scope, and any exception other than a communication or socket
            // error is logged and rethrown from inside the loop.
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GerberData.OnUpdatedAssociation()");
                }
                var retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }


#pragma warning restore

        #endregion

        #region Service Channel
        private Contracts.Service.Business.Objects.IGerberData GetChannel()
        {
            // A channel is looked up on every call, through the session manager, with this proxy's
            // session. The retry loops call GetChannel on each attempt, so each attempt uses
            // whatever channel the session manager returns at that moment.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IGerberData>("IGerberData", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the same channel lookup through IProxy, returned as object.
            return GetChannel();
        }

        #endregion

        #region Process Notifications
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {

            // A create notification whose AID_Int equals 469 is handed to the file list, and any
            // other value goes to the custom hook; the number is compared as a plain int, not
            // through AssociationId.
            if (notificationCreate.AID_Int == 469)
            {
                _fieldGerberFiles.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The file list gets the first chance to handle a deletion. Only when it reports false
            // is the custom hook asked, and the hook's answer becomes the result.
            if (_fieldGerberFiles.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Every packet goes to the custom hook in order; this class keeps no property fields
            // of its own for the packets to update.
            foreach (var packet in notificationUpdate.Packets)
            {
                OnCustomProcessUpdateNotification(packet);
            }
        }
        #endregion

        #region Find Methods

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID widens to long without loss, so both overloads find the same object.
            return FindObject((long)nOid);
        }

        public override IObject FindObject(long nOid)
        {
            IObject rValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberData[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // Lookup is delegated to InternalFindObject, and the finally block logs the
                // outcome on every path. An exception is therefore logged twice, once as the error
                // and once as a miss, because rValue is still null.
                rValue = InternalFindObject(nOid);
                return rValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("GerberData.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (rValue != null)
                {
                    Logger.DoLog("GerberData[{2}].FindObject({0}) found object type: {1}", nOid, rValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GerberData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        public override IObject FindObjectDeep(long nOid)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject rValue = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GerberData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    // Same logging shape as FindObject, but the search goes through
                    // InternalFindObjectDeep.
                    rValue = InternalFindObjectDeep(nOid);
                    return rValue;
                }
                catch (Exception e)
                {
                    Logger.DoLog("GerberData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (rValue != null)
                    {
                        Logger.DoLog("GerberData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, rValue.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("GerberData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check sits before the try because the finally block reads
                // dictServerObjects.Count; throwing here skips that finally.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GerberData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    // Results are added to the caller's dictionary. The count logged afterwards is
                    // the dictionary's total, so it includes entries the dictionary held before
                    // the call.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception e)
                {
                    Logger.DoLog("GerberData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("GerberData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                // Fills the caller's list; unlike the other public wrappers it writes no debug or
                // outcome log.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("GerberData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject rValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // Unlike FindObject, this search never compares this object's own OID; it looks
                // only inside the file list and then asks the hook.
                rValue = InternalFindServerObject(nServerObjectId);
                return rValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("GerberData.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (rValue != null)
                {
                    Logger.DoLog("GerberData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, rValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GerberData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool rValue = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GerberData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    // rValue starts false, so the finally log reports false when the search
                    // throws.
                    rValue = InternalIsReferencedInHierarchy(nOid);
                    return rValue;
                }
                catch (Exception e)
                {
                    Logger.DoLog("GerberData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("GerberData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, rValue, OID_Long);
                }
            }
        }
        #endregion

        #region IUndo members
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is processed; any further entries are left
            // as they are.
            UndoProperty op = operation[0];

            PropertyId id = op.Id;

            object value = op.Value;

            // The custom hook maps the stored value, and its result is written back into the same
            // UndoProperty. For example, if the hook returns 5.0 for a stored 4.0, the operation
            // carries 5.0 afterwards.
            value = OnCustomUndo(id, value);

            op.Value = value;
        }

        #endregion

        #region Internal OID services
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Search order is this object, then the file list by its own OID, then the list's
        /// contents, then the base hook. The first match wins, so if two of these share an OID the
        /// earlier one is returned.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject rValue = null;
                if (_fieldGerberFiles != null)
                {
                    if (_fieldGerberFiles.OID_Long == nOid)
                    {
                        return _fieldGerberFiles;
                    }

                    rValue = ((InternalIObject)_fieldGerberFiles).InternalFindObject(nOid);
                    if (rValue != null)
                    {
                        return rValue;
                    }
                }
                rValue = OnInternalFindObject(nOid);

                return rValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("GerberData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject; only the call into the list differs, using its deep
        /// search.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject rValue = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldGerberFiles != null)
                {
                    if (_fieldGerberFiles.OID_Long == nOid)
                    {
                        return _fieldGerberFiles;
                    }

                    rValue = ((InternalIObject)_fieldGerberFiles).InternalFindObjectDeep(nOid);
                    if (rValue != null)
                    {
                        return rValue;
                    }
                }
                rValue = OnInternalFindObjectDeep(nOid);

                return rValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("GerberData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches only the list's contents and then the hook; neither this object nor the list
        /// itself is compared with nServerObjectId.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject rValue = null;
                if (_fieldGerberFiles != null)
                {
                    rValue = ((InternalIObject)_fieldGerberFiles).InternalFindServerObject(nServerObjectId);
                    if (rValue != null)
                    {
                        return rValue;
                    }
                }
                rValue = OnInternalFindServerObject(nServerObjectId);

                return rValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("GerberData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so the list and the hook see one level
                // deeper than the caller: a call with 0 passes 1 on.
                nHierarchyLevel++;

                // A list marked as a resource object is skipped, while the hook below is called in
                // every case.
                if ((_fieldGerberFiles != null) && !_fieldGerberFiles.IsResourceObject)
                {
                    ((InternalIObject)_fieldGerberFiles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("GerberData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the caller's list comes out
                // parent-first, and it is added even when the file list is skipped.
                childObjects.Add(this);

                // The list is skipped when it is a resource object or a named object.
                if ((_fieldGerberFiles != null) && !_fieldGerberFiles.IsResourceObject && !_fieldGerberFiles.IsNamedObject)
                {
                    ((InternalIObject)_fieldGerberFiles).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("GerberData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Same order as InternalFindObject, but it returns true at the first match and
                // returns false only when the hook also finds nothing.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldGerberFiles != null)
                {
                    if (_fieldGerberFiles.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldGerberFiles).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("GerberData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }

    #endregion
}
