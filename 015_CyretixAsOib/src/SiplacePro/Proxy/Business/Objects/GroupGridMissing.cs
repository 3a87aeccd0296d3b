/*
 * Client-side proxy for a remote grid-region object with four integer values (first row, number of
 * rows, first column, number of columns), reached through a typed channel that SessionManager
 * supplies for the object's session. Creation, reload, property writes and association changes
 * each run under LockObject inside a bounded retry loop. That loop calls the channel only while
 * the session reports the service alive or initializing, and otherwise leaves probing and failure
 * counting to ReliableChannelHelper. Server replies pass through LoadData, which fixes the OID,
 * registers the object in the session's object cache and copies the four fields. Server-pushed
 * changes arrive through ProcessUpdateNotification, and local writes record the old value with
 * RollbackManager so IUndo.Undo can restore it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.Runtime.Serialization;
    /// <summary>
    /// Serializable, and OnDeserialization re-binds a restored instance to a session and its cache.
    /// IProxy exposes the channel. IUndo restores field values after rollback, matching on the same
    /// property ids the setters record.
    /// </summary>
    [Serializable()]
    public sealed class GroupGridMissing : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Creates a new server object seeded with the given values, using the session set up by
        /// the base default constructor rather than an explicit one. The exchange runs inside a
        /// TransactionScope that is committed only if the retry loop finishes without an exception
        /// escaping.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGridMissing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupGridMissing(System.Nullable<int> nFirstRow, System.Nullable<int> nNumberOfRows, System.Nullable<int> nFirstColumn, System.Nullable<int> nNumberOfColumns)
        {
            using (new Log4NetRuntimeContextScope("GroupGridMissing"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting GroupGridMissing(nFirstRow,nNumberOfRows,nFirstColumn,nNumberOfColumns)"); }

                // If an exception leaves the loop, the Commit below is skipped and the scope is
                // only disposed.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // nAttempt changes only inside the ReliableChannelHelper calls, which receive
                    // it by ref, so those helpers decide how many passes the loop gets before it
                    // reaches MaxNumberOfRetryAttempts.
                    int nAttempt = 0;

                    // The lock spans the whole retry loop, so other callers locking on LockObject
                    // wait until creation succeeds, fails or runs out of attempts. The transaction
                    // scope is opened outside the lock.
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The channel is used only while the session believes the service
                                // is reachable or is still initializing. Otherwise ForceCheckAlive
                                // probes the service and may advance the attempt counter.
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    Contracts.Data.Business.Objects.GroupGridMissing data = new Contracts.Data.Business.Objects.GroupGridMissing();
                                    // Only arguments that have a value overwrite the contract
                                    // object's defaults. For example, (2, null, 5, null) sends
                                    // FirstRow 2 and FirstColumn 5 and leaves both counts as the
                                    // new data object holds them.
                                    if (nFirstRow.HasValue) { data.FirstRow = nFirstRow.Value; }
                                    if (nNumberOfRows.HasValue) { data.NumberOfRows = nNumberOfRows.Value; }
                                    if (nFirstColumn.HasValue) { data.FirstColumn = nFirstColumn.Value; }
                                    if (nNumberOfColumns.HasValue) { data.NumberOfColumns = nNumberOfColumns.Value; }

                                    // The server builds the object from the seed and returns its
                                    // full state, which LoadData turns into this proxy's OID,
                                    // cache entries and fields. IsServiceAlive is set only after
                                    // that succeeds.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    // No call was possible on this pass. The helper checks the
                                    // service and updates the counter, and the loop tries again
                                    // while attempts remain.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                // Communication and socket failures go to the helper with the
                                // counter, and the loop then retries. Any other exception is
                                // logged and rethrown unchanged.
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GroupGridMissing(int? nFirstRow,int? nNumberOfRows,int? nFirstColumn,int? nNumberOfColumns): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Reached once the loop ends, either through the successful break or because
                    // the counter reached the retry limit.
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Same creation path as the overload above, but bound to the given session through the
        /// base constructor. Channel, cache, retry limit and liveness flags all come from that
        /// session.
        /// </summary>
        public GroupGridMissing(System.Nullable<int> nFirstRow, System.Nullable<int> nNumberOfRows, System.Nullable<int> nFirstColumn, System.Nullable<int> nNumberOfColumns, Architecture.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GroupGridMissing"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting GroupGridMissing(nFirstRow,nNumberOfRows,nFirstColumn,nNumberOfColumns)"); }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;

                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    Contracts.Data.Business.Objects.GroupGridMissing data = new Contracts.Data.Business.Objects.GroupGridMissing();
                                    if (nFirstRow.HasValue) { data.FirstRow = nFirstRow.Value; }
                                    if (nNumberOfRows.HasValue) { data.NumberOfRows = nNumberOfRows.Value; }
                                    if (nFirstColumn.HasValue) { data.FirstColumn = nFirstColumn.Value; }
                                    if (nNumberOfColumns.HasValue) { data.NumberOfColumns = nNumberOfColumns.Value; }

                                    // The reply is loaded before the session is marked alive, so
                                    // an exception thrown while loading is rethrown without this
                                    // call setting IsServiceAlive.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // The log text names the session overload, so errors from the two
                                // seeding constructors can be told apart.
                                Logger.DoLog("GroupGridMissing(int? nFirstRow,int? nNumberOfRows,int? nFirstColumn,int? nNumberOfColumns, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Runs after deserialization. It first attaches the object to the session reserved for
        /// deserialization, then registers it in the cache and restores its parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static non-server cache, keyed by the long OID.
            // When _session is null, registration is skipped but parent links are still restored.
            if (null != _session && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Creates a server object with all properties at the server's defaults, using the base
        /// default session. Unlike the seeding constructors, no TransactionScope wraps this call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGridMissing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupGridMissing()
        {
            using (new Log4NetRuntimeContextScope("GroupGridMissing()"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting GroupGridMissing()"); }

                int nAttempt = 0;

                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Create takes no arguments, so every value comes from the
                                // server's reply, copied here by LoadData.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("GroupGridMissing(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Session-bound variant of the empty create. Its debug text matches the parameterless
        /// overload, while the runtime context name identifies this one.
        /// </summary>
        public GroupGridMissing(Architecture.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GroupGridMissing(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting GroupGridMissing()"); }

                int nAttempt = 0;

                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("GroupGridMissing(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wraps data the server already returned as part of a parent, with no remote call.
        /// SetParent gets true for its first flag here, whereas the other internal constructors
        /// pass false. Registration in the parent's sub-object cache comes last.
        /// </summary>
        internal GroupGridMissing(Contracts.Data.Business.Objects.GroupGridMissing data, IObject parent, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }
        internal GroupGridMissing(Contracts.Data.Business.Objects.GroupGridMissing data, IObject parent, AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData. OnUpdatedAssociation later sends it to the server as
            // an int.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Built from a server create notification, with no remote call. No LoadData runs, so the
        /// object type is set explicitly. An update bundled in the notification is applied before
        /// the object is marked loaded.
        /// </summary>
        internal GroupGridMissing(
              IObject parent
            , Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate
            , Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GroupGridMissing);

            // Without a bundled update the four fields keep the int default of 0.
            if (null != notificationCreate.NotificationUpdate)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Placeholder under a parent that carries only an association id. All four fields stay 0,
        /// and the object is marked loaded without contacting the server.
        /// </summary>
        internal GroupGridMissing(IObject parent, AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GroupGridMissing);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Accepts the shared contract base type. Data of any other contract type is ignored
        /// without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            if (data is Contracts.Data.Business.Objects.GroupGridMissing)
            {
                LoadData((Contracts.Data.Business.Objects.GroupGridMissing)data);
            }
        }
        /// <summary>
        /// Copies server data into this proxy under LockObject. A resource object that is already
        /// loaded returns at once, so later reloads or loads leave it as first loaded.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.GroupGridMissing data)
        {
            lock (LockObject)
            {
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading GroupGridMissing with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are replaced and becomes true only at the
                // end, so an exception part way leaves the object marked unloaded.
                IsLoaded = false;

                // Negative OIDs listed in the session's MapOids are replaced by their mapped
                // value, and the data object is changed too. For example, data carrying -7 with
                // MapOids[-7] = 1200 is stored and cached as 1200. Non-negative or unmapped OIDs
                // pass through unchanged.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Set OID and add to cache.
                SetOid(data.OID_Long);
                // The base class loads its shared state, then the object is registered as newly
                // created under the OID just set.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The grid values are copied straight into the fields, bypassing the setters, so
                // loading makes no server call and adds no rollback entry.
                _fieldFirstRow = data.FirstRow; // Base type: int.
                _fieldNumberOfRows = data.NumberOfRows; // Base type: int.
                _fieldFirstColumn = data.FirstColumn; // Base type: int.
                _fieldNumberOfColumns = data.NumberOfColumns; // Base type: int.

                // Resource objects also go into the static non-server cache, the same cache
                // OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.GroupGridMissing);
                // The completion hook runs before IsLoaded turns true, so it still sees the object
                // as unloaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Fetches fresh state for this OID, parent id and server object id and loads it. Because
        /// LoadData returns early for loaded resource objects, reloading such an object changes
        /// none of its fields.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting GroupGridMissing.Reload()"); }

                int nAttempt = 0;

                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // The reply goes through the same LoadData as creation, so a
                                // mapped negative OID can also change this object's OID here.
                                Contracts.Data.Business.Objects.GroupGridMissing data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("GroupGridMissing.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The Documentation attribute says rows count from 1, while the default is 0. Neither
        /// accessor checks the range, so any int is sent to the server as given.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("First row of the disabled grid (counting from 1).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FirstRow
        {
            get { return _fieldFirstRow; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int FirstRow"))
                {
                    // Writing the current value returns at once, with no server call, no
                    // transaction and no rollback entry.
                    if (_fieldFirstRow.Equals(value)) { return; }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;

                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Order matters: the server is updated first, then the old
                                        // value is recorded with RollbackManager, then the field
                                        // changes. If the server call throws, both the field and
                                        // the rollback record stay as they were.
                                        GetChannel().set_FirstRow_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The value recorded is the one before this write, filed
                                        // under the same property id that IUndo.Undo switches on.
                                        RollbackManager.Set(_fieldFirstRow, PropertyId.GroupGridMissing_FirstRow, this);
                                        _fieldFirstRow = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GroupGridMissing:int FirstRow: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Committed after the loop ends. An exception from the channel skips it,
                        // and the scope is disposed uncommitted.
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Row count of the grid, default 0 and unchecked here. Writes follow the same path as
        /// FirstRow through their own channel method and property id.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Number of rows in the disabled grid.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int NumberOfRows
        {
            get { return _fieldNumberOfRows; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int NumberOfRows"))
                {
                    if (_fieldNumberOfRows.Equals(value)) { return; }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;

                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // A failed server call leaves _fieldNumberOfRows
                                        // unchanged, because the rollback record and the
                                        // assignment come after it.
                                        GetChannel().set_NumberOfRows_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldNumberOfRows, PropertyId.GroupGridMissing_NumberOfRows, this);
                                        _fieldNumberOfRows = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GroupGridMissing:int NumberOfRows: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Per the Documentation attribute, columns count from 1. The setter mirrors FirstRow, with
        /// no range check.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("First column of the disabled grid (counting from 1).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FirstColumn
        {
            get { return _fieldFirstColumn; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int FirstColumn"))
                {
                    if (_fieldFirstColumn.Equals(value)) { return; }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;

                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Server first, rollback record second, local field last,
                                        // as in the other setters.
                                        GetChannel().set_FirstColumn_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldFirstColumn, PropertyId.GroupGridMissing_FirstColumn, this);
                                        _fieldFirstColumn = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GroupGridMissing:int FirstColumn: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Column count of the grid, default 0. Written through the same transactional retry path
        /// as the other three values.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Number of columns in the disabled grid.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int NumberOfColumns
        {
            get { return _fieldNumberOfColumns; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int NumberOfColumns"))
                {
                    if (_fieldNumberOfColumns.Equals(value)) { return; }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;

                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The channel method is specific to this property; the ids
                                        // passed with it locate the object on the server.
                                        GetChannel().set_NumberOfColumns_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldNumberOfColumns, PropertyId.GroupGridMissing_NumberOfColumns, this);
                                        _fieldNumberOfColumns = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("GroupGridMissing:int NumberOfColumns: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Tells the server that this object's association id changed, sending _aid as an int
        /// together with the parent and server object ids. It uses the same retry loop but no
        /// TransactionScope, and it changes no local state.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting GroupGridMissing.OnUpdatedAssociation()"); }

                int nAttempt = 0;

                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("GroupGridMissing.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// No channel is kept in this class. Each call asks SessionManager for the
        /// IGroupGridMissing channel of the current SessionInstance.
        /// </summary>
        private Contracts.Service.Business.Objects.IGroupGridMissing GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IGroupGridMissing>("IGroupGridMissing", SessionInstance);
        }
        /// <summary>
        /// Hands that channel out through IProxy, typed as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <summary>
        /// Handling of create notifications is left entirely to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int nAid = notificationCreate.AID_Int;


            OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// Whether a deleted sub-object is handled is decided by the custom hook, and its result is
        /// returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies packets in list order. Known ids update their field with the packet's version.
        /// NewValue is unboxed as Int32, so a packet carrying another boxed type throws
        /// InvalidCastException. Unknown ids go to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket up in notificationUpdate.Packets)
            {
                int nVersion = up.Version;
                switch ((PropertyId)up.PropertyId_Int)
                {
                    // The field is passed by ref instead of going through the setter, so applying
                    // a server update neither calls the server back nor adds a rollback entry.
                    case PropertyId.GroupGridMissing_FirstRow:
                        {
                            SetVersionAndUpdate(PropertyId.GroupGridMissing_FirstRow, nVersion, ref _fieldFirstRow, (Int32)up.NewValue);
                            break;
                        }
                    case PropertyId.GroupGridMissing_NumberOfRows:
                        {
                            SetVersionAndUpdate(PropertyId.GroupGridMissing_NumberOfRows, nVersion, ref _fieldNumberOfRows, (Int32)up.NewValue);
                            break;
                        }
                    case PropertyId.GroupGridMissing_FirstColumn:
                        {
                            SetVersionAndUpdate(PropertyId.GroupGridMissing_FirstColumn, nVersion, ref _fieldFirstColumn, (Int32)up.NewValue);
                            break;
                        }
                    case PropertyId.GroupGridMissing_NumberOfColumns:
                        {
                            SetVersionAndUpdate(PropertyId.GroupGridMissing_NumberOfColumns, nVersion, ref _fieldNumberOfColumns, (Int32)up.NewValue);
                            break;
                        }
                    default:
                        {
                            OnCustomProcessUpdateNotification(up);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// This int overload and the others like it only widen the id to long and call the long
        /// version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Logs around InternalFindObject. The finally block also runs when an exception is
        /// rethrown, and since value is still null then, a failure is logged as not found as well.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject value = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GroupGridMissing[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                value = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (null != value)
                {
                    Logger.DoLog("GroupGridMissing[{2}].FindObject({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GroupGridMissing[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return value;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindObjectDeep and inside a runtime
        /// context scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject value = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupGridMissing[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    value = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GroupGridMissing.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (null != value)
                    {
                        Logger.DoLog("GroupGridMissing[{2}].FindObjectDeep({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("GroupGridMissing[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return value;
            }
        }
        /// <summary>
        /// A null dictionary is rejected before anything is logged. The count logged at the end is
        /// the dictionary's full size, so it includes entries the caller added before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (null == dictServerObjects) { throw new ArgumentNullException("dictServerObjects"); }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupGridMissing[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GroupGridMissing.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("GroupGridMissing[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// Fills the caller's list with this object and its sub-objects. Unlike the other wrappers,
        /// it writes no debug or result log.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (null == childObjects) { throw new ArgumentNullException("childObjects"); }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject. That method goes straight to the hook,
        /// so this object is never matched by a self check on this path.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject value = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GroupGridMissing[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                value = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (null != value)
                {
                    Logger.DoLog("GroupGridMissing[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GroupGridMissing[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return value;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// bValue starts as false, so when an exception is rethrown the finally block logs false as
        /// the result.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bValue = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupGridMissing[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bValue = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GroupGridMissing.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("GroupGridMissing[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bValue, OID_Long);
                }

                return bValue;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Returns this when the OID matches, otherwise asks OnInternalFindObject. The self check
        /// comes first, so a matching id never reaches the hook.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObject(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same self-first rule as InternalFindObject, with the deep hook for other ids.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObjectDeep(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// No self comparison here: server-object ids are resolved only by
        /// OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// The level is raised by one before the hook runs, so a call with level 2 hands 3 to
        /// OnInternalGetChildServerObjects. The caller's variable is unchanged because the int is
        /// passed by value.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Adds this object before its children, so the list is parent-first. List.Add does not
        /// skip duplicates, so calling twice with the same list adds this object twice.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// True when the id is this object's own OID; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                else
                {
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("GroupGridMissing.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Restores one property from the first entry of the operation only; further entries are
        /// not read. The stored value is unboxed as Int32, so a null or non-int value throws
        /// InvalidCastException. Fields are written directly, so nothing is sent to the server and
        /// no rollback entry is added.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];

            PropertyId pId = undoProperty.Id;
            object orig = undoProperty.Value;

            switch (pId)
            {
                case PropertyId.GroupGridMissing_FirstRow:
                    {
                        // Logs the current and original values before restoring. A null original
                        // appears as an empty string in the message.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pId.ToString() + "] Value ] [" + _fieldFirstRow.ToString() + "] Orig Value = [" + (null == orig ? null : orig.ToString()) + "].", "Undo");
                        // The current value is held in tmp while the field takes the original
                        // value.
                        object tmp = _fieldFirstRow;
                        _fieldFirstRow = (Int32)orig;
                        orig = tmp;
                        break;
                    }
                case PropertyId.GroupGridMissing_NumberOfRows:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pId.ToString() + "] Value ] [" + _fieldNumberOfRows.ToString() + "] Orig Value = [" + (null == orig ? null : orig.ToString()) + "].", "Undo");
                        object tmp = _fieldNumberOfRows;
                        _fieldNumberOfRows = (Int32)orig;
                        orig = tmp;
                        break;
                    }
                case PropertyId.GroupGridMissing_FirstColumn:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pId.ToString() + "] Value ] [" + _fieldFirstColumn.ToString() + "] Orig Value = [" + (null == orig ? null : orig.ToString()) + "].", "Undo");
                        object tmp = _fieldFirstColumn;
                        _fieldFirstColumn = (Int32)orig;
                        orig = tmp;
                        break;
                    }
                case PropertyId.GroupGridMissing_NumberOfColumns:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pId.ToString() + "] Value ] [" + _fieldNumberOfColumns.ToString() + "] Orig Value = [" + (null == orig ? null : orig.ToString()) + "].", "Undo");
                        object tmp = _fieldNumberOfColumns;
                        _fieldNumberOfColumns = (Int32)orig;
                        orig = tmp;
                        break;
                    }
                default:
                    {
                        // Property ids not handled here are passed to OnCustomUndo with the
                        // original value.
                        orig = OnCustomUndo(pId, orig);
                        break;
                    }
            }
        }
        #region Property Variables.

        /// <summary>
        /// Backing fields for the four grid values. They are written by LoadData, by the setters
        /// after a successful server call, by update notifications and by Undo, and stay 0 until
        /// one of these runs.
        /// </summary>
        private Int32 _fieldFirstRow;
        private Int32 _fieldNumberOfRows;
        private Int32 _fieldFirstColumn;
        private Int32 _fieldNumberOfColumns;
        #endregion
    }
}
