/*
 * Wraps a server-side recipe object behind a proxy. References to boards and placement lists are
 * resolved by OID through the session's object cache. On a cache miss, the children are loaded
 * from the recipe's element lists, and cached children that are more than two minutes old are
 * reloaded. Loading fresh data replaces the printer setup OID and clears all three child caches.
 * Deserialization reattaches the object to a session. The public constructors create a new server
 * object, in the given folder or the session's recipe temp folder, inside a transaction scope with
 * a retry loop. The internal constructors load an existing object by OID, path or data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using System.Net.Sockets;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IDeserializationCallback
    {
        #region cache
        #region cache fields 

        /// <summary>
        /// Cached child boards keyed by a long (the OID passed to GetRecipeLinkReference has the
        /// same type), each paired with a timestamp. GetRecipeLinkReference reloads an entry whose
        /// timestamp is more than two minutes old. OnLoadDataComplete empties this cache whenever
        /// new recipe data arrives.
        /// </summary>
        private readonly Dictionary<long, KeyValuePair<Board, DateTime>> _childBoards = new Dictionary<long, KeyValuePair<Board, DateTime>>();

        /// <summary>
        /// Same shape as _childBoards, but for placement lists. GetRecipeLinkReference reloads
        /// these only when it is called with bBoard false.
        /// </summary>
        private readonly Dictionary<long, KeyValuePair<PlacementList, DateTime>> _childPlacementLists =
            new Dictionary<long, KeyValuePair<PlacementList, DateTime>>();

        /// <summary>
        /// Same shape as _childBoards, but for grid boards. They are reloaded only for board
        /// requests, and only when the recipe has wafer-level package board elements.
        /// </summary>
        private readonly Dictionary<long, KeyValuePair<GridBoard, DateTime>> _childGridBoards = new Dictionary<long, KeyValuePair<GridBoard, DateTime>>();
        #endregion
        #endregion
        #region Fields
        /// <summary>
        /// Holds the printer setup OID. OnLoadDataComplete sets it from the data contract and nulls
        /// _fieldPrinterSetup at the same time, so that value has to be resolved again from the new
        /// OID.
        /// </summary>
        private readonly Coupler _fieldPrinterSetupId = new Coupler();
        private ConveyorLaneType _fieldConveyorLane = ConveyorLaneType.RightLane;
        /// <summary>
        /// Average utilization starts at -1, not 0.
        /// </summary>
        private double _fieldAverageUtilization = -1;
        private SplitTableMode _fieldSplitTableModeSetting = SplitTableMode.IgnoreSplitLevel;
        private LotSizeCountUnit _fieldLotSizeCountUnit = LotSizeCountUnit.CountBoards;
        private int _fieldFractionCount = 1;
        private bool _fieldCheckIntegrityForAllConveyorLanes = true;
        private RecipeBoard2OptimizationMode _fieldBoardElement2OptimzationMode = RecipeBoard2OptimizationMode.SynchronousConveyorMode;
        /// <summary>
        /// Couplers for the line and setup OIDs, of the same kind as _fieldPrinterSetupId.
        /// </summary>
        private readonly Coupler _fieldLineId = new Coupler();
        private readonly Coupler _fieldSetupId = new Coupler();
        #endregion

        #region Translation Functions

        /// <summary>
        /// Resolves a referenced sub-object by OID in up to three cache lookups. The first runs
        /// without the lock. The second runs after the child element lists are loaded. The third
        /// runs after stale children are reloaded, but the reload branch is entered only if the
        /// second lookup missed. bBoard selects which child caches are reloaded and how they are
        /// counted in the log. It is not checked against T, so the caller must pass a value that
        /// matches the type requested. Returns null when the object is still missing.
        /// </summary>
        internal T GetRecipeLinkReference<T>(long nRefOid, bool bBoard) where T: NonServerObjectBase
        {

            // OID 0 means "no reference". It returns null at once, with no timing, logging or
            // loading.
            if (nRefOid == 0)
            {
                return null;
            }
            Logger.DoLog("GetRecipeLinkReference<{2}>({0}, {1}) started for recipe {3}", nRefOid, bBoard, typeof(T).Name, this);

            var stopwatch = new PerformanceTrace(true);
            // The first lookup is outside the lock, so a cache hit never waits on a thread that is
            // loading children for this recipe.
            T nonServerObject = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
            if (nonServerObject == null)
            {
                // The lock serializes loading and reloading for this recipe. A thread that waited
                // here still repeats the loading, then looks the object up again.
                lock (LockObject)
                {
                    // Each element collection is loaded only when it is non-empty. BoardElements
                    // and Board2Elements both go through LoadBoardsAndPlacementLists, while
                    // wafer-level package elements use the grid-board variant.
                    if (BoardElements.Count > 0)
                    {
                        LoadBoardsAndPlacementLists(BoardElements);
                    }
                    if (Board2Elements.Count > 0)
                    {
                        LoadBoardsAndPlacementLists(Board2Elements);
                    }
                    if (WaferLevelPackageBoardElements.Count > 0)
                    {
                        LoadGridBoardsAndPlacementLists(WaferLevelPackageBoardElements);
                    }

                    // Second lookup, now that the children named by the element lists have been
                    // loaded.
                    nonServerObject = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);

                    // The counts are taken before any reload and reused in both later log
                    // messages. For example, bBoard true with 3 cached boards and 0 grid boards
                    // gives "3 Boards and 0 GridBoards".
                    string strDebugInfo = bBoard ? $"{_childBoards.Count} Boards and {_childGridBoards.Count} GridBoards" : $"{_childPlacementLists.Count} PlacementLists";
                    if (nonServerObject == null)
                    {
                        Logger.DoLog(
                            Logger.LogLevel.Info,
                            "GetRecipeLinkReference<{0}>({1}, {2}) did not find it with ObjectCache.GetSubObject, now reloading all {3} for recipe: {4}. Elapsed ms: {5}",
                            typeof(T).Name,
                            nRefOid,
                            bBoard,
                            strDebugInfo,
                            this,
                            stopwatch.ElapsedMiliseconds);

                        // Only the cache matching bBoard is reloaded. A placement-list lookup made
                        // with bBoard true reloads boards and grid boards and leaves placement
                        // lists as they are.
                        if (bBoard)
                        {
                            foreach (KeyValuePair<Board, DateTime> boardKp in _childBoards.Values)
                            {
                                // An entry is stale when its stored timestamp is more than two
                                // minutes before now. An entry stamped 90 seconds ago is skipped;
                                // one stamped 150 seconds ago is reloaded.
                                if (DateTime.Now - boardKp.Value > TimeSpan.FromMinutes(2))
                                {
                                    boardKp.Key.Reload();
                                }
                            }

                            // Grid boards are reloaded only when the recipe has wafer-level
                            // package board elements. Otherwise _childGridBoards is not touched
                            // here.
                            if (WaferLevelPackageBoardElements.Count > 0)
                            {
                                foreach (KeyValuePair<GridBoard, DateTime> gridBoardKp in _childGridBoards.Values)
                                {
                                    if (DateTime.Now - gridBoardKp.Value > TimeSpan.FromMinutes(2))
                                    {
                                        gridBoardKp.Key.Reload();
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (KeyValuePair<PlacementList, DateTime> placementListKp in _childPlacementLists.Values)
                            {
                                if (DateTime.Now - placementListKp.Value > TimeSpan.FromMinutes(2))
                                {
                                    placementListKp.Key.Reload();
                                }
                            }
                        }
                    }

                    // Final lookup. If the second lookup already succeeded, no reload ran and this
                    // call looks the object up again.
                    nonServerObject = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
                    if (nonServerObject == null)
                    {
                        Logger.DoLog(
                            Logger.LogLevel.Info,
                            "GetRecipeLinkReference<{0}>({1}, {2}) STILL did not find it with ObjectCache.GetSubObject, AFTER reloading all {3} for recipe {4}. Elapsed ms: {5}",
                            typeof(T).Name,
                            nRefOid,
                            bBoard,
                            strDebugInfo,
                            this,
                            stopwatch.ElapsedMiliseconds);
                    }
                }
            }

            // The stopwatch covers all lookups, loading and reloading. A found object is logged at
            // Warn when that total exceeds 1000 ms and at Debug otherwise. A miss is always logged
            // at Warn.
            stopwatch.Stop();
            if (nonServerObject != null)
            {
                Logger.DoLog(
                    stopwatch.ElapsedMiliseconds > 1000 ? Logger.LogLevel.Warn : Logger.LogLevel.Debug,
                    "GetRecipeLinkReference<{0}>({1}, {2}) for recipe {3} finished. Elapsed ms: {4}",
                    typeof(T).Name,
                    nRefOid,
                    bBoard,
                    this,
                    stopwatch.ElapsedMiliseconds);
            }
            else
            {
                Logger.DoLog(
                    Logger.LogLevel.Warn,
                    "GetRecipeLinkReference<{0}>({1}, {2}) DID NOT FIND Object for recipe {3}. Elapsed ms: {4}",
                    typeof(T).Name,
                    nRefOid,
                    bBoard,
                    this,
                    stopwatch.ElapsedMiliseconds);
            }
            // Null here means all three lookups missed. It is distinct from the early null for OID
            // 0, which produces no log entry.
            return nonServerObject;
        }
        #endregion
        #region Business Rule Support

        /// <summary>
        /// Business rule hook that passes the proxy's result through unchanged.
        /// </summary>
        private bool OnDoesPCBCountMatchBusinessRuleCheck(bool proxyReturn, int nCompare)
        {
            return proxyReturn;
        }
        /// <summary>
        /// After the quantity is set to unlimited, the business rule state is refreshed through
        /// BusinessRuleReload.
        /// </summary>
        private void OnBusinessRuleCheckSetQuantityUnlimited()
        {
            BusinessRuleReload();
        }

        #endregion
        /// <summary>
        /// Runs with the data contract that was just loaded. The as-cast gives null for any other
        /// type, and then only the child caches are cleared. The caches are emptied in every case,
        /// so children belonging to the previous data are never served for the new data.
        /// </summary>
        internal void OnLoadDataComplete(object dataContractInstance)
        {
            var dataObject = dataContractInstance as Contracts.Data.Business.Objects.Recipe;
            if (dataObject != null)
            {
                _fieldPrinterSetupId.SetOID(dataObject.PrinterSetup_Long, SessionInstance);
                _fieldPrinterSetup = null;
            }

            _childBoards.Clear();
            _childPlacementLists.Clear();
            _childGridBoards.Clear();
        }

        /// <summary>
        /// Deserialization callback. It binds the object to a session, registers it in the static
        /// object cache if it is a resource object, and then restores parent links. The session
        /// must be set first, because the registration step reads _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session comes from Session.InitializingSessionForDeserialization, not from the
            // serialized data.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Registration is skipped when there is no session or the object is not a resource
            // object. SetParentsAfterDeserialization still runs in both cases.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #region Constructors
        #region Constructors with optional Session parameter
        /// <summary>
        /// Creates a new recipe in the session's recipe temp folder. Every public constructor
        /// follows the same pattern: a TransactionScope, the object lock, and a retry loop. Each
        /// attempt either runs a forced liveness check or creates the server object and loads it.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe()
        {
            // Commit is reached only when the retry loop exits without an exception. If an
            // exception is rethrown, the using block disposes the scope without committing it.
            using (var scope = new TransactionScope(SessionInstance))
            {

                // The loop ends either at the break after a successful load, or once retries
                // reaches MaxNumberOfRetryAttempts. The counter changes only through the ref calls
                // to ReliableChannelHelper, so those calls decide how many attempts run. If the
                // attempts run out, the loop ends without a break and Commit still runs.
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked not alive and the session is not
                            // initializing, an attempt only performs a liveness check and creates
                            // nothing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                // With no folder argument, the recipe is created in the session's
                                // temporary folder for recipe objects.
                                long folderID = SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID_Long;
                                // The server creates the object and returns its OID. LoadData then
                                // fills this proxy from that OID.
                                var tempObjectOid = GetChannel().CreateFromFolder_Long(folderID);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                // The loop is left only after the load has succeeded and the
                                // service has been marked alive.
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            // Communication and socket failures go to HandleCommunicationError,
                            // which receives the retry counter by ref. Any other exception is
                            // logged and rethrown at once, with no retry.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates the recipe directly in the given folder, with the same retry and commit pattern.
        /// A null folder fails at folder.OID_Long inside the try block; the general catch logs that
        /// exception and rethrows it.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RecipeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(Folder folder)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {

                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                var tempObjectOid = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates a recipe with the given name and user text in the session's recipe temp folder.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(string strName, string strUserText)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {

                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                long folderID = SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID_Long;
                                var tempObjectOid = GetChannel().CreateFromFolderWithNameUserText_Long(folderID,strName,strUserText);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates a recipe with the given name and user text in the given folder.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(Folder folder, string strName, string strUserText)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {

                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                var tempObjectOid = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates a recipe with the given name in the given folder. It uses
        /// CreateFromFolderWithName_Long, so no user text is sent.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(Folder folder, string strName)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {

                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                var tempObjectOid = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        #endregion

        #region Constructors with mandatory Session parameter

        /// <summary>
        /// Same steps as the parameterless constructor, but the session is passed to the base
        /// constructor before the body runs.
        /// </summary>
        public Recipe(Session session)
        : base(session)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {

                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                long folderID = SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID_Long;
                                var tempObjectOid = GetChannel().CreateFromFolder_Long(folderID);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Passes the session to the base constructor, then creates the recipe in the given folder.
        /// </summary>
        public Recipe(Folder folder, Session session)
        : base(session)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {

                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                var tempObjectOid = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Passes the session to the base constructor, then creates the recipe with name and user
        /// text in the session's recipe temp folder.
        /// </summary>
        public Recipe(string strName, string strUserText, Session session)
        : base(session)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {

                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                long folderID = SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID_Long;
                                var tempObjectOid = GetChannel().CreateFromFolderWithNameUserText_Long(folderID,strName,strUserText);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Passes the session to the base constructor, then creates the recipe with name and user
        /// text in the given folder.
        /// </summary>
        public Recipe(Folder folder, string strName, string strUserText, Session session)
        : base(session)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {

                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                var tempObjectOid = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Passes the session to the base constructor, then creates the recipe with a name in the
        /// given folder.
        /// </summary>
        public Recipe(Folder folder, string strName, Session session)
        : base(session)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {

                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                var tempObjectOid = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName);
                                LoadData(tempObjectOid);
                                // Explicit policy to confirm that the service is healthy
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, cEx, SessionInstance);
                        }
                        catch (SocketException sEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        #endregion
        /// <summary>
        /// Wraps an existing recipe by OID. Unlike the public constructors, it has no transaction
        /// scope, lock or retry loop here.
        /// </summary>
        internal Recipe(long nOid, Session session)
        : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Wraps an existing recipe located by path, again without the scope and retry pattern.
        /// </summary>
        internal Recipe(string strPath, Session session)
        : base(session)
        {
            Load(strPath);
        }


        /// <summary>
        /// Builds the proxy from an already loaded data contract, without a server round trip in
        /// this body.
        /// </summary>
        internal Recipe(Contracts.Data.Business.Objects.Recipe data, Session session)
        : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// Casts the base data type to the recipe contract. A NamedObjectBase of another type
        /// throws InvalidCastException here, while null passes through the cast as null.
        /// </summary>
        internal Recipe(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
        : base(session)
        {
            LoadData((Contracts.Data.Business.Objects.Recipe)data);
        }
        #endregion
    }
}
