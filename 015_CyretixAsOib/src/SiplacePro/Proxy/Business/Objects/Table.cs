/*
 * Represents a table object held on a server: constructors, property setters and operations
 * forward to a remote channel keyed by this object's OID, mostly inside a TransactionScope, under
 * LockObject, and in a retry loop that first checks service availability and hands communication
 * and socket failures to ReliableChannelHelper. Local state such as the random-setup flag and the
 * offsets changes only after the remote call returns, and the flag setter records the old value
 * with RollbackManager before overwriting it. After mutating calls, private On...BusinessRuleCheck
 * hooks optionally register a sub-object, call BusinessRuleReload and pass the server's result
 * through unchanged. FeederList, GetFeederFromStartTrack and GetTrackArea read only the locally
 * held TrackAreas and make no remote call. After deserialization the object reattaches to the
 * initializing session, registers itself in the object cache if it is a resource object, and
 * restores its parents.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enumerations;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Utilities;

    using Folder = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder;

    using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copy of the random-setup flag. OnLoadData fills it from server data, and the
        /// setter overwrites it only after the remote set call has returned without an exception.
        /// </summary>
        private bool _fieldAllowRandomSetupDuringOnlinePreparation;

        private DictionaryProxy<int, TrackArea> _fieldTrackAreas;

        private DictionaryProxy<int, string> _fieldComments;

        private bool _fieldFrozen;

        private DictionaryProxy<int, TrackInformation> _fieldTrackInformations;

        private ListProxy<ExternalLink> _fieldExternalLinks;

        private int _fieldSplitLevel;

        private TableType _fieldType;

        /// <summary>
        /// Builds a fresh dictionary on every read, so callers get a snapshot they can change
        /// without touching TrackAreas. It is keyed by the same track number as TrackAreas.
        /// </summary>
        public Dictionary<int, IFeeder> FeederList
        {
            get
            {
                var feeders = new Dictionary<int, IFeeder>();

                foreach (var trackArea in TrackAreas)
                {
                    var value = trackArea.Value;
                    // Keeps only track areas that are loaded and hold a feeder. Example: area 1
                    // (loaded, feeder A), area 2 (loaded, no feeder) and area 4 (not loaded,
                    // feeder B) give {1: A}. Unlike GetFeederFromStartTrack, the feeder of an
                    // unloaded area is left out.
                    if (value.Loaded && value.Feeder != null)
                    {
                        feeders.Add(trackArea.Key, value.Feeder);
                    }
                }

                return feeders;
            }
        }

        /// <summary>
        /// In case the flag is activated Setup Center allows the user to distribute the contained
        /// components of the table freely on the feeder tracks, when the table is prepared online
        /// (Random Setup).
        /// </summary>
        [DefaultValue(false)]
        [Documentation("In case the flag is activated Setup Center allows the user to distribute the contained components of the table freely on the feeder tracks, when the table is prepared online (Random Setup).")]
        [Model(true)]
        public bool AllowRandomSetupDuringOnlinePreparation
        {
            get
            {
                return _fieldAllowRandomSetupDuringOnlinePreparation;
            }

            set
            {
                // Returning on an equal value skips the remote call, the transaction and the
                // rollback record. Setting the current value therefore costs nothing and leaves no
                // undo step.
                if (_fieldAllowRandomSetupDuringOnlinePreparation.Equals(value))
                {
                    return;
                }

                // The scope tags log output written inside it with the property name, so retry and
                // error logs can be traced to this setter.
                using (new Common.Utilities.Log4NetRuntimeContextScope("AllowRandomSetupDuringOnlinePreparation"))
                {
                    // The transaction scope wraps the remote call and the rollback entry. Commit
                    // at the end is reached only if no exception leaves the loop.
                    using (var setScope = new TransactionScope(SessionInstance))
                    {
                        var retryAttempt = 0;
                        // The lock serialises this object's remote call and local field update
                        // against other members that lock LockObject. This keeps the field and the
                        // rollback record changing together.
                        lock (LockObject)
                        {
                            // Only ForceCheckAlive and HandleCommunicationError receive
                            // retryAttempt by ref, so only they can move the counter toward
                            // MaxNumberOfRetryAttempts. A successful call leaves the loop through
                            // break.
                            while (retryAttempt < (long)SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region Check Server Availability
                                    // While the session is marked as not alive and is not
                                    // initializing, the attempt is spent on an availability check
                                    // instead of the real call, and the loop then goes round
                                    // again.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    #endregion
                                    {
                                        // The server is updated first. If this call throws, the
                                        // local field and the rollback record stay as they were.
                                        GetChannel().set_AllowRandomSetupDuringOnlinePreparation_Long(OID_Long, value);

                                        #region Save Rollback Data
                                        // Records the old value under the property id, so an undo
                                        // can restore it. The field still holds the old value at
                                        // this point, so this must stay before the assignment
                                        // below.
                                        RollbackManager.Set(
                                            _fieldAllowRandomSetupDuringOnlinePreparation,
                                            PropertyId.Table_AllowRandomSetupDuringOnlinePreparation,
                                            this);
                                        #endregion
                                        _fieldAllowRandomSetupDuringOnlinePreparation = value;
                                        // A successful call marks the service alive, so later
                                        // calls skip the availability branch.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    // Communication and socket failures go to the helper, which
                                    // gets the counter by ref. The loop continues with whatever
                                    // count the helper leaves.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Any other exception is logged with the member name and
                                    // rethrown unchanged. It leaves the loop, the lock and the
                                    // transaction scope without Commit.
                                    Logger.DoLog("Table:bool AllowRandomSetupDuringOnlinePreparation: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }

                        // Also reached when the loop ends because the counter hit the limit
                        // without a successful call. In that case the field is unchanged and no
                        // rollback entry was made.
                        setScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// No local field backs this property, so each get and set is a remote round trip.
        /// </summary>
        [Model(false)]
        [Obsolete("Please do not use this property. It is used in the Desk only. The returned object might cause problems when accessing its parent objects. A Table is a server object and by that it can have more than one parent. If you need to know the parents, use the Session.GetObjectsInUse() method.")]
        public StationLocation StationLocationContext
        {
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("StationLocationContext"))
                {
                    // Stays null when the server reports no station location, or when no attempt
                    // succeeds before the retry limit.
                    StationLocation stationLocationInstance = null;
                    var retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < (long)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region Check Server Availability
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                #endregion
                                {
                                    // The server returns a data object rather than an OID. A
                                    // non-null one is turned into a StationLocation within
                                    // SessionInstance below.
                                    var nonServerInstance = GetChannel().get_StationLocationContextNi_Long(OID_Long);
                                    if (nonServerInstance != null)
                                    {
                                        // Every non-null result writes a warning. The setter's
                                        // equality check reads this getter, so it logs one too
                                        // whenever a context is set.
                                        Logger.DoLog(
                                        Logger.LogLevel.Warn,
                                        "Usage of StationLocationContext detected, this might corrupt the nonserver object cache! This: {0}, returned StationLocation OID: {1}",
                                            this,
                                            nonServerInstance.OID_Long);

                                        // Converts the returned data object into a StationLocation
                                        // bound to SessionInstance. The two null arguments are
                                        // passed as they stand.
                                        stationLocationInstance = ObjectInstanceHelper.GetOrCreateNonserverReference<ProxyData.StationLocation, StationLocation>(SessionInstance, nonServerInstance, null, null);
                                    }

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Table:ProxyBiz.StationLocation StationLocationContext: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    return stationLocationInstance;
                }
            }

            set
            {
                // The current value is fetched from the server through the getter, so this
                // comparison costs a remote call. Values equal by Equals, or both null, return
                // before any validation or transaction.
                var currentValue = StationLocationContext;
                if ((currentValue != null && currentValue.Equals(value)) || (currentValue == null && value == null))
                {
                    return;
                }

                using (new Common.Utilities.Log4NetRuntimeContextScope("StationLocationContext"))
                {
                    // ValidateObjectSessionInstances runs before the transaction scope and the
                    // lock are taken, so it comes ahead of any remote work.
                    ValidateObjectSessionInstances(value);

                    using (var setScope = new TransactionScope(SessionInstance))
                    {
                        var retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < (long)SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region Check Server Availability
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    #endregion
                                    {
                                        // A non-null value is sent by its OID through the
                                        // reference-based call, while null goes through the other
                                        // call. Unlike the flag setter, no rollback data is
                                        // recorded and no local field changes.
                                        if (value != null)
                                        {
                                            GetChannel().set_StationLocationContextRef_Long(OID_Long, value.OID_Long);
                                        }
                                        else
                                        {
                                            GetChannel().set_StationLocationContext_Long(OID_Long, null);
                                        }

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("Table:ProxyBiz.StationLocation StationLocationContext: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }

                        setScope.Commit();
                    }
                }
            }
        }

        private readonly ProxyArch.Coupler _fieldTypeId = new ProxyArch.Coupler();

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Table(ResourceIDs resourceId)
        {
            // Creates a new table on the server and loads this object from the returned data. No
            // session argument is taken, so SessionInstance must already be usable while the
            // constructor runs.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId)"))
            {
                using (var setScope = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < (long)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region Check Server Availability
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                #endregion
                                {
                                    // The temporary folder for the Table object type is requested
                                    // inside the attempt branch, so each attempt that reaches here
                                    // asks for it again.
                                    var tempFolder = SessionInstance.GetTempFolder(ObjectServerType.Table);
                                    // The resource id enum is passed as its int value. LoadData
                                    // fills this object from the data object the server returns.
                                    LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, tempFolder.OID_Long));

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    setScope.Commit();
                }
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TableProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Table(ResourceIDs resourceId, Folder folder)
        {
            // Same creation path as the single-argument constructor, but the table is created in
            // the given folder instead of the temporary one.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder)"))
            {
                using (var setScope = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < (long)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region Check Server Availability
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                #endregion
                                {
                                    // folder is dereferenced here, so a null folder raises
                                    // NullReferenceException inside the try. That is not a
                                    // communication error, so it is logged and rethrown rather
                                    // than retried.
                                    LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    setScope.Commit();
                }
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Table(ResourceIDs resourceId, string strName, string strUserText)
        {
            // Creates the table in the temporary folder with the given name and user text. The
            // strings are passed to the server as they are.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText)"))
            {
                using (var setScope = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < (long)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region Check Server Availability
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                #endregion
                                {
                                    var tempFolder = SessionInstance.GetTempFolder(ObjectServerType.Table);
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, tempFolder.OID_Long, strName, strUserText));

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    setScope.Commit();
                }
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Table(ResourceIDs resourceId, Folder folder, string strName, string strUserText)
        {
            // Combines the folder and name variants: the table is created in folder with strName
            // and strUserText. A null folder fails the same way as in the two-argument folder
            // constructor.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (var setScope = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < (long)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region Check Server Availability
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                #endregion
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    setScope.Commit();
                }
            }
        }

        /// <summary>
        /// Asks the server to insert the area. After the transaction commits,
        /// OnInsertTrackAreaBusinessRuleCheck registers the area as a sub-object and reloads. The
        /// server's bool is returned unchanged.
        /// </summary>
        public bool InsertTrackArea(TrackArea pInsertTrackArea)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("InsertTrackArea"))
            {
                // A null area yields a null OID, which is sent to the server as it is rather than
                // rejected here.
                var pInsertTrackAreaOID = pInsertTrackArea?.OID_Long;

                var retVal = false;

                try
                {
                    // Stays false if the retry limit is reached without a successful call, and
                    // that false is what the caller gets.
                    var proxyReturn = false;

                    using (var setScope = new TransactionScope(SessionInstance))
                    {
                        var retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < (long)SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // This inner try catches only communication and socket errors.
                                // Every other exception leaves the loop without Commit and is
                                // logged once by the outer catch.
                                try
                                {
                                    #region Check Server Availability
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    #endregion
                                    {
                                        proxyReturn = GetChannel().InsertTrackArea_Long(OID_Long, pInsertTrackAreaOID);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                                }
                            }
                        }

                        retVal = proxyReturn;
                        setScope.Commit();
                    }

                    // Runs after Commit and outside the lock, so the sub-object registration and
                    // reload are not part of the transaction.
                    retVal = OnInsertTrackAreaBusinessRuleCheck(retVal, pInsertTrackArea);
                }
                catch (Exception exception)
                {
                    // The outer catch also covers failures in the business-rule step, so those are
                    // logged under the same message and rethrown.
                    Logger.DoLog("Table:InsertTrackArea(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Registers the feeder as a sub-object before the reload, then passes the server result
        /// through unchanged.
        /// </summary>
        private bool OnAssignFeederBusinessRuleCheck(bool proxyReturn, IFeeder pFeeder, int lStartTrack, bool bIsFixed)
        {
            AddSubObject(pFeeder);

            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Stores the three offsets locally and registers this table with the session through
        /// RequiresReloadOnRollback. This replaces the per-value rollback record that the flag
        /// setter uses.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            _fieldOffsetZ = dZ;

            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Same steps as the assign-feeder hook: the feeder is added as a sub-object before
        /// BusinessRuleReload, and the result passes through.
        /// </summary>
        private bool OnLoadFeederBusinessRuleCheck(bool proxyReturn, IFeeder pFeeder, int lStartTrack, bool bIsFixed)
        {
            AddSubObject(pFeeder);

            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Reload-only hook: no sub-object is added, and the server's result is returned unchanged.
        /// The tray-reserve, remove-feeder and change-feeder hooks below follow the same pattern.
        /// </summary>
        private bool OnRemoveFeederFromTrackBusinessRuleCheck(bool proxyReturn, int lTrack)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        private bool OnRemoveTrayReserveBusinessRuleCheck(bool proxyReturn, TrayReserve pTrayReserve)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        private bool OnRemoveFeederBusinessRuleCheck(bool proxyReturn, IFeeder pFeeder)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Used by InsertTrackArea. AddSubObject comes first so the area is registered before
        /// BusinessRuleReload runs.
        /// </summary>
        private bool OnInsertTrackAreaBusinessRuleCheck(bool proxyReturn, TrackArea pInsertTrackArea)
        {
            AddSubObject(pInsertTrackArea);

            BusinessRuleReload();
            return proxyReturn;
        }

        private bool OnChangeFeederBusinessRuleCheck(bool proxyReturn, IFeeder pFeeder, int lOldStartTrack)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// The only hook here that neither adds a sub-object nor reloads. The end track from the
        /// server is returned as it is.
        /// </summary>
        private int OnGetEndTrackWithOutAdditionalBlockedTracksBusinessRuleCheck(int proxyReturn, int startTrack, IFeederType feederType)
        {
            return proxyReturn;
        }

        /// <summary>
        /// The void hooks for fixing and unfixing everything just reload, since there is no server
        /// result to pass on.
        /// </summary>
        private void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
            BusinessRuleReload();
        }

        private void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Receives a feeder type rather than a feeder, so unlike OnLoadFeederBusinessRuleCheck
        /// nothing is added as a sub-object before the reload.
        /// </summary>
        private bool OnLoadFeeder2BusinessRuleCheck(bool proxyReturn, IFeederType feederType, int lStartTrack, bool bIsFixed)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// The feeder returned by the server, not an argument, is added as the sub-object. It is
        /// then returned after the reload.
        /// </summary>
        private IFeeder OnLoadFeederOnFirstAvailableTrackBusinessRuleCheck(IFeeder proxyReturn, IFeederType feederType)
        {
            AddSubObject(proxyReturn);

            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Adds the passed-in feeder as a sub-object before reloading, then passes the server's
        /// bool through.
        /// </summary>
        private bool OnLoadFeederOnFirstAvailableTrack2BusinessRuleCheck(bool proxyReturn, IFeeder feeder)
        {
            AddSubObject(feeder);

            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Works only on the local TrackAreas. Returns true when an area exists at that start track
        /// and holds a feeder, whether or not it is loaded. Example: area 5 with feeder F gives
        /// true and F, while no area at 6 gives false and null.
        /// </summary>
        public bool GetFeederFromStartTrack(int lStartTrack, out IFeeder ppFeeder)
        {
            ppFeeder = null;

            if (TrackAreas.ContainsKey(lStartTrack))
            {
                ppFeeder = TrackAreas[lStartTrack].Feeder;
            }

            return ppFeeder != null;
        }

        /// <summary>
        /// Leaves retry handling to ReliableChannelHelper.ExecuteDelegate instead of an inline
        /// loop, and opens no TransactionScope. The delegate is bound to the channel that
        /// GetChannel returns when the arguments are evaluated.
        /// </summary>
        public bool MoveFeeder(int lOldStartTrack, int lNewStartTrack)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("MoveFeeder"))
            {
                lock (LockObject)
                {
                    var returnValue = ProxyArch.ReliableChannelHelper.ExecuteDelegate(this,
                        _session,
                        GetChannel().MoveFeeder_Long,
                        OID_Long,
                        lOldStartTrack,
                        lNewStartTrack);
                    // Only a true result triggers Reload, still under the lock. On false the local
                    // state is not refreshed.
                    if (returnValue)
                    {
                        Reload();
                    }

                    return returnValue;
                }
            }
        }

        /// <summary>
        /// Linear scan over TrackAreas comparing keys, with no remote call. Returns null when no
        /// area has that track number.
        /// </summary>
        public TrackArea GetTrackArea(int nTrack)
        {
            TrackArea trackArea = null;
            foreach (var pair in TrackAreas)
            {
                if (pair.Key == nTrack)
                {
                    trackArea = pair.Value;
                    break;
                }
            }

            return trackArea;
        }

        /// <summary>
        /// Reads through the TrackAreas indexer without the ContainsKey check used by
        /// GetFeederFromStartTrack, so a missing track gives whatever that indexer does. True means
        /// a non-null area came back.
        /// </summary>
        public bool GetTrackArea(int lStartTrack, out TrackArea ppTrackArea)
        {
            ppTrackArea = null;

            ppTrackArea = TrackAreas[lStartTrack];

            return ppTrackArea != null;
        }

        /// <summary>
        /// Copies the flag only when the data object is a ProxyData.Table. A null or differently
        /// typed data object leaves the field unchanged.
        /// </summary>
        protected override void OnLoadData(ProxyData.ObjectBase dataObjectBase)
        {
            var data = dataObjectBase as ProxyData.Table;
            if (data != null)
            {

                _fieldAllowRandomSetupDuringOnlinePreparation = data.AllowRandomSetupDuringOnlinePreparation;

            }
        }

        /// <summary>
        /// Offsets are held only locally. In this class they are written by
        /// OnSetOffsetBusinessRuleCheck.
        /// </summary>
        private double _fieldOffsetX;

        private double _fieldOffsetY;

        private double _fieldOffsetZ;

        /// <summary>
        /// Asks the server for the value for a start track, component shape and pickup angle, using
        /// the usual transaction and retry loop. A null shape is sent as a null OID.
        /// </summary>
        public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetPUPValue"))
            {
                try
                {
                    var startTrackProxy = lStartTrack;

                    var pComponentShapeOID = pComponentShape?.OID_Long;

                    var dPickupAngleProxy = dPickupAngle;

                    // Kept as object so that the absence of a successful call stays visible as
                    // null.
                    object proxyReturn = null;

                    using (var setScope = new TransactionScope(SessionInstance))
                    {
                        var retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < (long)SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region Check Server Availability
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    #endregion
                                    {
                                        proxyReturn = GetChannel().GetPUPValue_Long(OID_Long, startTrackProxy, pComponentShapeOID, dPickupAngleProxy);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, SessionInstance);
                                }
                            }
                        }

                        setScope.Commit();
                    }

                    // A null result, for example when the retry limit is reached, becomes 0.
                    // Otherwise the boxed value is unboxed to int, and a value of another type
                    // throws InvalidCastException, which the outer catch logs and rethrows.
                    // Example: a boxed 12 gives 12.
                    var returnValue = proxyReturn != null ? (int)proxyReturn : 0;
                    return returnValue;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Table:GetPUPValue(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reload-only hooks for shifting feeders off blocked tracks, setting the type and fixing
        /// feeders and components. They pass the server result through or return nothing.
        /// </summary>
        private bool OnShiftFeedersFromBlockedTracksBusinessRuleCheck(bool proxyReturn)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        private void OnBusinessRuleCheckSetType()
        {
            BusinessRuleReload();
        }

        private void OnFixFeedersAndComponentsBusinessRuleCheck(bool bFix, bool bApplyToComponentsAlso)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Reattaches the object after deserialization. The session must be set first, because the
        /// cache registration below goes through _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are registered, under their OID, in the session's static
            // object cache. If there is no initializing session, nothing is registered.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
    }
}
