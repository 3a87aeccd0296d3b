using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Net.Sockets;
using dt = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using StringList = System.Collections.Generic.List<string>;
using BoolList = System.Collections.Generic.List<bool?>;
using IntList = System.Collections.Generic.List<int>;
using LongList = System.Collections.Generic.List<long>;
using DblList = System.Collections.Generic.List<double?>;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy class 'GroupGridMissing' for communicating with the Siplace Pro Object Interface Service. Contains methods to create, configure and delete objects from the server.
    /// If this class is instantiated on a client, the corresponding object will be created on the server if it is not already existing.
    /// </summary>
    [Serializable()]
    public sealed class GroupGridMissing : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        private int _fieldFirstRow = 0;
        private int _fieldNumberOfRows = 0;
        private int _fieldFirstColumn = 0;
        private int _fieldNumberOfColumns = 0;

        /// <summary>
        /// OBSOLETE! Please use constructor with Session as parameter.
        /// Constructs a proxy object (initializes also the corresponding object on the server if it is not already existing).
        /// </summary>
        /// <param name="nFirstRow">FirstRow</param>
        /// <param name="nNumberOfRows">NumberOfRows</param>
        /// <param name="nFirstColumn">FirstColumn</param>
        /// <param name="nNumberOfColumns">NumberOfColumns</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGridMissing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupGridMissing(int? nFirstRow, int? nNumberOfRows, int? nFirstColumn, int? nNumberOfColumns)
        {
            // The obsolete constructors have no session argument and rely on the default
            // SessionInstance of the base class, which is why they only work with a single
            // adapter.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing(nFirstRow,nNumberOfRows,nFirstColumn,nNumberOfColumns)");
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int iRetry = 0;
                lock (this.LockObject)
                { 
                    // The loop ends in one of three ways: break after a successful server call, a
                    // non-communication exception that is rethrown, or iRetry reaching
                    // MaxNumberOfRetryAttempts. iRetry is passed only by reference to the helper
                    // calls, so only those helpers move the counter.
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A reconnect is attempted when the session is neither alive nor
                            // initializing; while initializing, the call goes straight to the
                            // server even if the service has not yet been marked alive.
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {	// perform new connect
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                            }
                            else
                            {
                                // A null argument leaves the matching field at the default of the
                                // new data object, so the server receives only the values the
                                // caller supplied.
                                dt.GroupGridMissing data = new dt.GroupGridMissing();
                                // The cast unwraps the nullable, which is safe here because
                                // HasValue was checked on the same line.
                                if (nFirstRow.HasValue) data.FirstRow = (int)nFirstRow;
                                if (nNumberOfRows.HasValue) data.NumberOfRows = (int)nNumberOfRows;
                                if (nFirstColumn.HasValue) data.FirstColumn = (int)nFirstColumn;
                                if (nNumberOfColumns.HasValue) data.NumberOfColumns = (int)nNumberOfColumns;

                                // try the call to the server
                                LoadData(GetChannel().CreateWithInitialData(data));
                                // The session is marked alive only after the server call and
                                // LoadData have both returned, so a failure part way through
                                // leaves the earlier liveness state in place.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sec)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("GroupGridMissing(int? nFirstRow,int? nNumberOfRows,int? nFirstColumn,int? nNumberOfColumns): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                // Commit is reached when the retry loop ends without an exception, including when
                // it ends because the attempt limit was hit.
                ts.Commit();
            }
        }

        /// <summary>
        /// Constructs a proxy object (initializes also the corresponding object on the server if it is not already existing).
        /// </summary>
        /// <param name="nFirstRow">FirstRow</param>
        /// <param name="nNumberOfRows">NumberOfRows</param>
        /// <param name="nFirstColumn">FirstColumn</param>
        /// <param name="nNumberOfColumns">NumberOfColumns</param>
        public GroupGridMissing(int? nFirstRow, int? nNumberOfRows, int? nFirstColumn, int? nNumberOfColumns, Session session) : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing(nFirstRow,nNumberOfRows,nFirstColumn,nNumberOfColumns)");
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int iRetry = 0;
                lock (this.LockObject)
                {
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {	// perform new connect
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                            }
                            else
                            {
                                dt.GroupGridMissing data = new dt.GroupGridMissing();
                                if (nFirstRow.HasValue) data.FirstRow = (int)nFirstRow;
                                if (nNumberOfRows.HasValue) data.NumberOfRows = (int)nNumberOfRows;
                                if (nFirstColumn.HasValue) data.FirstColumn = (int)nFirstColumn;
                                if (nNumberOfColumns.HasValue) data.NumberOfColumns = (int)nNumberOfColumns;

                                // try the call to the server
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sec)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("GroupGridMissing(int? nFirstRow,int? nNumberOfRows,int? nFirstColumn,int? nNumberOfColumns, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Deserialization restores no live session, so a placeholder session for deserialization
        /// is installed before anything else in this callback touches SessionInstance.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects are re-registered in the shared cache; other objects are
            // reattached through their parents on the next line.
            if ((this._session != null) && this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// OBSOLETE! Please use constructor with Session as parameter.
        /// Loads a proxy object (initializes it upon data from the corresponding object on the server).
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGridMissing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupGridMissing()
        {
            // This constructor and the one below ask the server to create an object with its
            // default values and then load whatever the server returns.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing()");
            int iRetry = 0;
            lock (this.LockObject)
            {
                while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {	// perform new connect
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                        }
                        else
                        {
                            // try the call to the server
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sec)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("GroupGridMissing(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads a proxy object (initializes it upon data from the corresponding object on the server).
        /// </summary>
        public GroupGridMissing(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing()");
            int iRetry = 0;
            lock (this.LockObject)
            {
                while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {	// perform new connect
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                        }
                        else
                        {
                            // try the call to the server
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sec)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("GroupGridMissing(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This overload is used when the data object already comes from the server, so nothing is
        /// sent back. The parent is set before LoadData so the object is attached to its owner when
        /// it is cached.
        /// </summary>
        internal GroupGridMissing(dt.GroupGridMissing data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// The association id is stored after LoadData, and before the object is added to the
        /// parent's sub-object cache, so it is present once the object becomes reachable from the
        /// parent.
        /// </summary>
        internal GroupGridMissing(dt.GroupGridMissing data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This overload builds the object from a server create notification. The object type is
        /// set before the embedded update is applied, and IsLoaded is set only afterwards, so the
        /// initial values are not propagated as changes.
        /// </summary>
        internal GroupGridMissing(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.GroupGridMissing);

            // A create notification can arrive without an update part; in that case the four
            // fields keep their initial value of 0.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// No server data is read here: the fields stay 0 until an update notification arrives, yet
        /// the object already counts as loaded.
        /// </summary>
        internal GroupGridMissing(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GroupGridMissing);
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Data of any other type is ignored without an error, so callers must pass a
        /// dt.GroupGridMissing for anything to happen.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            dt.GroupGridMissing dataDerived = data as dt.GroupGridMissing;
            if (dataDerived != null)
            {
                LoadData(dataDerived);
            }
        }

        internal void LoadData(dt.GroupGridMissing data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is shared by all clients, so loading it
                // again would only raise notifications for data that has not changed; the early
                // return skips all of the work below.
                if (IsLoaded && IsResourceObject)
                {
                    // Don't reload resource objects if they already exist because all clients share the same instance
                    // This would cause unwanted notifications.
                    return;
                }
                Logger.DoLog("Loading GroupGridMissing with OID: {0}", data.OID_Long);
                // IsLoaded is cleared for the whole load so that notifications arriving while the
                // fields are half-filled are not propagated; it is set back only on the last line
                // of this block.
                IsLoaded = false; // Make sure that updates are not propagated up as notifications might come in after LoadData() and DOERepository::Add() was called

                // A negative OID is virtual. If the session already maps it to a real OID, the
                // real one replaces it in the incoming data before it is used anywhere, so the
                // cache and the server see the same key.
                if (data.OID_Long < 0 /* Virtual OID */ && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Set OID first because as soon as OID is set, we are notified about changes
                SetOid(data.OID_Long);

                base.LoadData(data);

                // The object is registered under the possibly remapped OID, so later lookups by
                // the real OID find this instance.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldFirstRow = data.FirstRow;
                _fieldNumberOfRows = data.NumberOfRows;
                _fieldFirstColumn = data.FirstColumn;
                _fieldNumberOfColumns = data.NumberOfColumns;

                // The shared cache must only ever see a fully initialized object, which is why
                // this step comes after all four fields have been copied.
                if (IsResourceObject)
                {
                    // Only resource objects are added to DOE. !!!!MUST: Object must be fully initialized before adding
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.GroupGridMissing);
                // OnLoadDataComplete runs while IsLoaded is still false, so changes it makes are
                // not propagated as notifications.
                OnLoadDataComplete(data);
                IsLoaded = true; // Enable updates to get propagated up as notifications.
            }
        }

        /// <summary>
        /// Forces a reload of the proxy object from the living object instance on the server.
        /// </summary>
        public override void Reload()
        {
            //------------------
            // HINT: Do not modify this function because it is generated.
            //------------------

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing.Reload()");
            int iRetry = 0;
            lock (this.LockObject)
            {
                while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {	// perform new connect
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                        }
                        else
                        {
                            // try the call to the server
                            dt.GroupGridMissing data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // LoadData returns early for a loaded resource object, so a reload
                            // does not refresh the fields of such an object.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sec)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("GroupGridMissing.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// First row of the disabled grid (counting from 1).
        /// Is read only: False
        /// Is required: False
        /// Is mandatory: False
        /// Is a resource object: False
        /// Is transactional: True
        /// </summary>
        /// <value>Is of type int.</value>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("First row of the disabled grid (counting from 1).")]
        public int FirstRow
        {
            //------------------
            // HINT: Do not modify this function because it is generated.
            //------------------

            get
            {
                return _fieldFirstRow;
            }
            set
            {
                // Writing an unchanged value returns before any transaction, lock or server round
                // trip, so repeated assignments of the same number cost nothing and add no undo
                // entry.
                if (_fieldFirstRow.Equals(value))
                {
                    return;
                }
                // The transaction scope wraps the server call and the rollback record so both
                // belong to one transaction; Commit is reached only when the loop ends without an
                // exception escaping.
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int iRetry = 0;
                    lock (this.LockObject)
                    {
                        while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {	// perform new connect
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                                }
                                else
                                {
                                    // try the call to the server
                                    GetChannel().set_FirstRow_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The rollback entry must capture the value before the
                                    // assignment below; recording it afterwards would store the
                                    // new value and make undo a no-op.
                                    RollbackManager.Set(_fieldFirstRow, PropertyId.GroupGridMissing_FirstRow, this);

                                    _fieldFirstRow = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sec)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("GroupGridMissing:int FirstRow: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Number of rows in the disabled grid.
        /// Is read only: False
        /// Is required: False
        /// Is mandatory: False
        /// Is a resource object: False
        /// Is transactional: True
        /// </summary>
        /// <value>Is of type int.</value>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Number of rows in the disabled grid.")]
        public int NumberOfRows
        {
            //------------------
            // HINT: Do not modify this function because it is generated.
            //------------------

            get
            {
                return _fieldNumberOfRows;
            }
            set
            {
                if (_fieldNumberOfRows.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int iRetry = 0;
                    lock (this.LockObject)
                    {
                        while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {	// perform new connect
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                                }
                                else
                                {
                                    // try the call to the server
                                    GetChannel().set_NumberOfRows_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set(_fieldNumberOfRows, PropertyId.GroupGridMissing_NumberOfRows, this);

                                    _fieldNumberOfRows = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sec)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("GroupGridMissing:int NumberOfRows: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// First column of the disabled grid (counting from 1).
        /// Is read only: False
        /// Is required: False
        /// Is mandatory: False
        /// Is a resource object: False
        /// Is transactional: True
        /// </summary>
        /// <value>Is of type int.</value>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("First column of the disabled grid (counting from 1).")]
        public int FirstColumn
        {
            //------------------
            // HINT: Do not modify this function because it is generated.
            //------------------

            get
            {
                return _fieldFirstColumn;
            }
            set
            {
                if (_fieldFirstColumn.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int iRetry = 0;
                    lock (this.LockObject)
                    {
                        while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {	// perform new connect
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                                }
                                else
                                {
                                    // try the call to the server
                                    GetChannel().set_FirstColumn_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set(_fieldFirstColumn, PropertyId.GroupGridMissing_FirstColumn, this);

                                    _fieldFirstColumn = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sec)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("GroupGridMissing:int FirstColumn: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Number of columns in the disabled grid.
        /// Is read only: False
        /// Is required: False
        /// Is mandatory: False
        /// Is a resource object: False
        /// Is transactional: True
        /// </summary>
        /// <value>Is of type int.</value>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Number of columns in the disabled grid.")]
        public int NumberOfColumns
        {
            //------------------
            // HINT: Do not modify this function because it is generated.
            //------------------

            get
            {
                return _fieldNumberOfColumns;
            }
            set
            {
                if (_fieldNumberOfColumns.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int iRetry = 0;
                    lock (this.LockObject)
                    {
                        while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {	// perform new connect
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                                }
                                else
                                {
                                    // try the call to the server
                                    GetChannel().set_NumberOfColumns_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set(_fieldNumberOfColumns, PropertyId.GroupGridMissing_NumberOfColumns, this);

                                    _fieldNumberOfColumns = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sec)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("GroupGridMissing:int NumberOfColumns: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Sends the current association id to the server after it has changed. The id is passed as
        /// an int, and the server object id is passed in both the first and the third position.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing.OnUpdatedAssociation()");
            int iRetry = 0;
            lock (this.LockObject)
            {
                while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {	// perform new connect
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetry);
                        }
                        else
                        {
                            // try the call to the server
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sec)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, sec, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.DoLog("GroupGridMissing.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// A channel for this contract is requested from the session on every call, so each retry
        /// attempt goes through whatever channel the session currently provides.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroupGridMissing GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroupGridMissing>("IGroupGridMissing", this.SessionInstance);
        }

        /// <summary>
        /// Explicit interface member: IProxy callers receive the service channel itself, not this
        /// proxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications carry nothing specific to this type, so all handling is passed on
        /// to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are applied in the order they arrive; the version is handed to
        /// SetVersionAndUpdate together with each value. NewValue is unboxed to int, so a packet
        /// for one of these four properties whose value is not a boxed int throws
        /// InvalidCastException and stops the remaining packets from being applied.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var elem in notificationUpdate.Packets)
            {
                int elemVersion = elem.Version;
                switch ((PropertyId)elem.PropertyId_Int)
                {
                    case PropertyId.GroupGridMissing_FirstRow:
                        SetVersionAndUpdate(PropertyId.GroupGridMissing_FirstRow, elemVersion, ref _fieldFirstRow, (int)elem.NewValue);
                        break;
                    case PropertyId.GroupGridMissing_NumberOfRows:
                        SetVersionAndUpdate(PropertyId.GroupGridMissing_NumberOfRows, elemVersion, ref _fieldNumberOfRows, (int)elem.NewValue);
                        break;
                    case PropertyId.GroupGridMissing_FirstColumn:
                        SetVersionAndUpdate(PropertyId.GroupGridMissing_FirstColumn, elemVersion, ref _fieldFirstColumn, (int)elem.NewValue);
                        break;
                    case PropertyId.GroupGridMissing_NumberOfColumns:
                        SetVersionAndUpdate(PropertyId.GroupGridMissing_NumberOfColumns, elemVersion, ref _fieldNumberOfColumns, (int)elem.NewValue);
                        break;
                    // Property ids that do not belong to this type are not ignored; they are
                    // passed to the custom hook.
                    default:
                        OnCustomProcessUpdateNotification(elem);
                        break;
                }
            }
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and returns a proxy object to the found object.
        /// </summary>
        /// <param name="nOid">OID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen to long, so every int OID maps to the same long value and
            // nothing is lost.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and returns a proxy object to the found object.
        /// </summary>
        /// <param name="nOid">OID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing[{1}]:FindObject({0})", nOid, this.OID_Long);
            // The finally block logs on every exit. When InternalFindObject throws, foundObject is
            // still null, so the log reports that nothing was found before the exception
            // propagates.
            try
            {
                foundObject = this.InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("GroupGridMissing[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("GroupGridMissing[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and returns a proxy object to the found object. This method would follow also connections to static shared (Resource) objects.
        /// </summary>
        /// <param name="nOid">OID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and returns a proxy object to the found object. This method would follow also connections to static shared (Resource) objects.
        /// </summary>
        /// <param name="nOid">OID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            try
            {
                foundObject = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("GroupGridMissing[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("GroupGridMissing[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Builds a list of all hierarchical child server objects of this object.
        /// This is normally used during an object deletion.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True: return only currently loaded objects connected to the DOE.</param>
        /// <param name="dictServerObjects">The list to add all child server objects to. The hierarchy level is always 1 at the root call.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try because the finally block reads
            // dictServerObjects.Count; without it, a null argument would fail again inside
            // finally.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The count logged is the size of the whole dictionary, including any entries the
                // caller added before this call.
                Logger.DoLog("GroupGridMissing[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Builds a list of all child objects of this object which are not server objects.
        /// This is normally used during an object deletion.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked here because the internal method adds to the list before calling the hook.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Searches for an object with a specified server object ID in the object hierarchy and returns a proxy object to the found object.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches for an object with a specified server object ID in the object hierarchy and returns a proxy object to the found object.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            try
            {
                foundObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("GroupGridMissing[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("GroupGridMissing[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and checks if the OID is referenced in the object hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object which should be checked.</param>
        /// <returns>True if found, False otherwise and False on any exception error.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and checks if the OID is referenced in the object hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object which should be checked.</param>
        /// <returns>True if found, False otherwise and False on any exception error.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bIsReferenced = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting GroupGridMissing[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            try
            {
                bIsReferenced = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("GroupGridMissing[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, this.OID_Long);
            }
            return bIsReferenced;
        }

        /// <summary>
        /// Undo changes only the local field and does not call the server. Only the first property
        /// of the operation is processed, even when the operation holds several.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // HINT: UndoOperation is able hold multiple UndoProperties - currently only the first is processed in this method.
            // Sometimes it is required to act different when multiple properties are given.
            UndoProperty uprop = operation[0];
            PropertyId propertyId = uprop.Id;
            // The stored value is unboxed to int below, so a null value in the undo record throws
            // a NullReferenceException for the four known properties.
            object oldval = uprop.Value;
            switch (propertyId)
            {
                case PropertyId.GroupGridMissing_FirstRow:
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFirstRow.ToString() + "] Orig Value = [" + (oldval != null ? oldval.ToString() : null) + "].", "Undo");
                        // The current value is read before it is overwritten so that the log above
                        // and this swap both see the value as it was before the undo.
                        object tmp = _fieldFirstRow;
                        _fieldFirstRow = (int)oldval;
                        oldval = tmp;
                        break;
                    }
                case PropertyId.GroupGridMissing_NumberOfRows:
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNumberOfRows.ToString() + "] Orig Value = [" + (oldval != null ? oldval.ToString() : null) + "].", "Undo");
                        object tmp = _fieldNumberOfRows;
                        _fieldNumberOfRows = (int)oldval;
                        oldval = tmp;
                        break;
                    }
                case PropertyId.GroupGridMissing_FirstColumn:
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFirstColumn.ToString() + "] Orig Value = [" + (oldval != null ? oldval.ToString() : null) + "].", "Undo");
                        object tmp = _fieldFirstColumn;
                        _fieldFirstColumn = (int)oldval;
                        oldval = tmp;
                        break;
                    }
                case PropertyId.GroupGridMissing_NumberOfColumns:
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNumberOfColumns.ToString() + "] Orig Value = [" + (oldval != null ? oldval.ToString() : null) + "].", "Undo");
                        object tmp = _fieldNumberOfColumns;
                        _fieldNumberOfColumns = (int)oldval;
                        oldval = tmp;
                        break;
                    }
                // Properties this type does not know are handled by the custom hook, which returns
                // the value to keep.
                default:
                    {
                        oldval = OnCustomUndo(propertyId, oldval);
                        break;
                    }
            }
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and returns a proxy object to the found object.
        /// </summary>
        /// <param name="nOid">OID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and returns a proxy object to the found object.
        /// </summary>
        /// <param name="nOid">OID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // An object matches its own OID before any children are searched, so a hit on this
                // object never reaches the hook.
                if (nOid == this.OID_Long)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and returns a proxy object to the found object. This method would follow also connections to static shared (Resource) objects.
        /// </summary>
        /// <param name="nOid">OID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {

            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and returns a proxy object to the found object. This method would follow also connections to static shared (Resource) objects.
        /// </summary>
        /// <param name="nOid">OID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (nOid == this.OID_Long)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Searches for an object with a specified server object ID in the object hierarchy and returns a proxy object to the found object.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches for an object with a specified server object ID in the object hierarchy and returns a proxy object to the found object.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectID of the object which should be found.</param>
        /// <returns>Proxy object if found, null otherwise.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the OID searches, this object is never matched directly: it is not a
                // server object, so every lookup goes to the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Builds a list of all hierarchical child server objects of this object.
        /// This is normally used during an object deletion.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True: return only currently loaded objects connected to the DOE.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so with the root call at level 1, direct
                // children are recorded at level 2.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Builds a list of all child objects of this object which are not server objects.
        /// This is normally used during an object deletion.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects, so in the resulting list a parent
                // always comes before its children.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and checks if the OID is referenced in the object hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object which should be checked.</param>
        /// <returns>True if found, False otherwise and False on any exception error.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Searches for an object with a specified OID in the object hierarchy and checks if the OID is referenced in the object hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object which should be checked.</param>
        /// <returns>True if found, False otherwise and False on any exception error.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The object's own OID counts as referenced, so the check returns true without
                // consulting the hook.
                if (nOid == this.OID_Long)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("GroupGridMissing.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
    }
}
