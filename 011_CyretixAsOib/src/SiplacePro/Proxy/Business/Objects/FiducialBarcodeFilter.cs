namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Helpers;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using FiducialBarcodeFilterData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter;

    /// <inheritdoc cref="IFiducialBarcodeFilter" />
    [Serializable]
    public sealed class FiducialBarcodeFilter : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Class Data Members
        
        /// <summary>
        /// Local copies of the four remote values; LoadData, the setters, update notifications and
        /// Undo are the only writers. The initial "" and 0 match the DefaultValue attributes on the
        /// properties.
        /// </summary>
        private string _fieldStart = "";
        private string _fieldStop = "";
        private int _fieldOffset = 0;
        private int _fieldLength = 0;

        #endregion

        // --------------------------------------------------
        //                 Constructor/Finalize
        // --------------------------------------------------
        #region Constructor/Finalize

        /// <inheritdoc cref="IFiducialBarcodeFilter.Create"
        /// filterParam="strStart;strStop;nOffset;nLength"
        /// />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeFilter(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialBarcodeFilter(string strStart, string strStop, int? nOffset, int? nLength)
        {
            // The debug check avoids building the log call when debug logging is off.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter(strStart,strStop,nOffset,nLength)");
            // Creation runs inside a session transaction; Commit below is reached only if no
            // exception escapes the retry loop, otherwise disposing the scope ends it uncommitted.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Counts failed attempts; the loop leaves either by break after a successful
                // create or when this counter reaches the session's limit.
                int numberOfRetries = 0;
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The service is contacted only when the session believes it alive or is
                        // still initializing; otherwise ForceCheckAlive probes the connection and
                        // may change the counter through ref before the next pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // create a local copy, so we only transport the given initialization data
                            FiducialBarcodeFilterData objDataRef = new FiducialBarcodeFilterData();
                            
                            // Only arguments actually supplied are copied, so omitted ones keep
                            // whatever the new data contract holds. Example: ("AB", null, 3, null)
                            // sends Start "AB" and Offset 3, leaving Stop and Length untouched.
                            if (!(strStart is null))
                            {
                                objDataRef.Start = strStart;
                            }
                            
                            if (!(strStop is null))
                            {
                                objDataRef.Stop = strStop;
                            }
                            
                            // Nullable integers let a caller leave Offset or Length unset, which a
                            // plain int could not express; HasValue distinguishes that from an
                            // explicit 0.
                            if (nOffset.HasValue)
                            {
                                objDataRef.Offset = nOffset.Value;
                            }
                            
                            if (nLength.HasValue)
                            {
                                objDataRef.Length = nLength.Value;
                            }
                            
                            // The service creates the object from the initial data and returns its
                            // full data, which LoadData copies into this proxy, including the OID
                            // used by every later call.
                            this.LoadData(this.GetChannel().CreateWithInitialData(objDataRef));
                            // A successful round trip marks the service alive so later calls skip
                            // the ForceCheckAlive branch.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Channel-level failures are handed to the helper with the counter by ref
                        // so it can count the attempt and the loop can retry.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // Socket failures are treated the same way as communication failures.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is not retried: it is logged and rethrown, which
                        // also leaves the transaction scope without Commit.
                        Logger.DoLog("FiducialBarcodeFilter(string strStart,string strStop,int? nOffset,int? nLength): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                // Commits the scope once the loop has ended.
                transactionScope.Commit();
            }
        }
        
        /// <inheritdoc cref="IFiducialBarcodeFilter.Create"
        /// filterParam="strStart;strStop;nOffset;nLength"
        /// />
        public FiducialBarcodeFilter(string strStart, string strStop, int? nOffset, int? nLength, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Same flow as the constructor above, but SessionInstance comes from the session
            // passed to the base constructor instead of a default session, which the obsolete
            // variant depends on.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter(strStart,strStop,nOffset,nLength)");
            // Wraps the remote create in a transaction on the supplied session, committed only
            // after the loop ends without an exception.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int numberOfRetries = 0;
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Outside initialization a dead service is probed instead of called
                        // directly.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // create a local copy, so we only transport the given initialization data
                            FiducialBarcodeFilterData objDataRef = new FiducialBarcodeFilterData();
                            
                            // Null strings are skipped so only supplied values travel to the
                            // service.
                            if (!(strStart is null))
                            {
                                objDataRef.Start = strStart;
                            }
                            
                            if (!(strStop is null))
                            {
                                objDataRef.Stop = strStop;
                            }
                            
                            if (nOffset.HasValue)
                            {
                                objDataRef.Offset = nOffset.Value;
                            }
                            
                            if (nLength.HasValue)
                            {
                                objDataRef.Length = nLength.Value;
                            }
                            
                            // The returned data carries the server-assigned OID and values;
                            // LoadData applies them under the object lock.
                            this.LoadData(this.GetChannel().CreateWithInitialData(objDataRef));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Retries after channel failures rely on the helper adjusting the counter
                        // passed by ref.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions end construction immediately after logging.
                        Logger.DoLog("FiducialBarcodeFilter(string strStart,string strStop,int? nOffset,int? nLength, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Restores runtime links after binary deserialization, which does not run constructors.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The proxy is first bound to the session reserved for deserialization, because no
            // live session was captured with the serialized data.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only a resource object with a bound session is registered in the static non-server
            // cache; other objects are not cached here.
            if (_session is object && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parents are restored last, after the session and cache entry exist.
            this.SetParentsAfterDeserialization();
        }

        /// <inheritdoc cref="IFiducialBarcodeFilter.Create" />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeFilter(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialBarcodeFilter()
        {
            // Unlike the value-taking constructors, this one uses no TransactionScope and asks the
            // service to create the object without initial data, so every value comes from the
            // service.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter()");
            int numberOfRetries = 0;
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                    }
                    else
                    {
                        // Create() returns the server's data for the new object; LoadData gives
                        // this proxy its OID and field values.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FiducialBarcodeFilter(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <inheritdoc cref="IFiducialBarcodeFilter.Create" />
        public FiducialBarcodeFilter(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Same as the parameterless constructor, but bound to the given session through the
            // base constructor.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter()");
            int numberOfRetries = 0;
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                    }
                    else
                    {
                        // The server-created data is loaded before the service is marked alive, so
                        // a failing LoadData leaves the alive flag unchanged.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FiducialBarcodeFilter(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps data the session already received from the server under a parent; no service call
        /// is made. The parent is set before LoadData, and the proxy is added to the parent's
        /// sub-object cache afterwards.
        /// </summary>
        internal FiducialBarcodeFilter(FiducialBarcodeFilterData data, IObject parent, Session session)
            : base(session)
        {
            this.SetParent(parent, true, true);
            // Loading after SetParent means the cache registration in LoadData happens for an
            // object that already knows its parent.
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Differs from the previous constructor in the second SetParent argument and in storing an
        /// association id, which OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal FiducialBarcodeFilter(FiducialBarcodeFilterData data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // Assigned after LoadData, so the id survives loading and is available for association
            // updates.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a server create notification instead of a data contract, so the
        /// object type must be set here explicitly, since LoadData, which normally sets it, is
        /// never called.
        /// </summary>
        internal FiducialBarcodeFilter(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.FiducialBarcodeFilter);
        
            // The create notification may carry initial values; when present they are applied
            // through the same path as later update notifications.
            if (notificationCreate.NotificationUpdate is object)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even without an update part, in which case the fields keep their
            // defaults of "" and 0.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an association-only proxy without data or notification; fields stay at "" and 0
        /// until an update notification or Reload fills them.
        /// </summary>
        internal FiducialBarcodeFilter(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.FiducialBarcodeFilter);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        #endregion
        
        // --------------------------------------------------
        //                       Methods
        // --------------------------------------------------
        #region Methods
        
        /// <summary>
        /// Loads the object instance with information data that is stored in the data parameter.
        /// </summary>
        /// <param name="data">The base object that the (deep) load is based on.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Accepts the common base data type; anything that is not this object's data contract
            // is ignored without error.
            FiducialBarcodeFilterData filterData = data as FiducialBarcodeFilterData;
            if (filterData != null)
            {
                LoadData(filterData);
            }
        }

        /// <summary>
        /// Loads the object instance with information data that is stored in the data parameter.
        /// </summary>
        /// <param name="data">Object data that this object is based on.</param>
        internal void LoadData(FiducialBarcodeFilterData data)
        {
            // The object lock keeps concurrent loads, such as Reload and a deserialized update,
            // from interleaving their field writes.
            lock (this.LockObject)
            {
                // A resource object that is already loaded is never reloaded, so Reload on it
                // fetches data but leaves the fields unchanged.
                if (IsLoaded && IsResourceObject)
                    return;
                Logger.DoLog("Loading FiducialBarcodeFilter with OID: {0}", data.OID);
                // IsLoaded is cleared while loading and set again only at the end; if any step
                // throws, the object stays marked unloaded.
                IsLoaded = false;
                // Negative OIDs are looked up in the session's map and replaced when an entry
                // exists. Example: data OID -5 with a map entry -5 to 1200 makes the proxy and the
                // data object itself use 1200; an unmapped -5 is kept.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before the base load and cache registration, because both rely on
                // it.
                SetOid(data.OID);
                base.LoadData(data);
                // Registers this instance under its OID so the session can find it by id.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // initializing all values except of object references and collections
                _fieldStart = data.Start;
                _fieldStop = data.Stop;
                _fieldOffset = data.Offset;
                _fieldLength = data.Length;
                // Resource objects are also entered in the static non-server cache, the same cache
                // OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // Sets the type even on data loaded from the base path, so the object reports the
                // correct type whichever constructor ran.
                UpdateObjectType(Types.ObjectType.FiducialBarcodeFilter);
                // The completion hook runs before IsLoaded becomes true, so it still sees the
                // object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <inheritdoc />
        public override void Reload()
        {
            // Reload has no TransactionScope; it only reads from the service and then overwrites
            // the local fields.
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeFilter.Reload()"); }

            int numberOfRetries = 0;
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                    }
                    else
                    {
                        // The object is identified by its own OID, its parent and its server
                        // object, the same triple every setter sends.
                        var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // LoadData is subject to its early return for loaded resource objects, in
                        // which case the fetched data is discarded.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    // Failed reloads are retried under the same counter rules as creation.
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Non-communication exceptions abort the reload after logging.
                    Logger.DoLog("FiducialBarcodeFilter.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        // --------------------------------------------------
        //                       Properties
        // --------------------------------------------------
        #region Properties

        /// <inheritdoc cref="IFiducialBarcodeFilter.Start" />
        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("Start sequence")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Start
        {
            get
            {
                return _fieldStart;
            }
            set
            {
                // Setting the current value returns at once: no service call, no transaction and
                // no rollback entry.
                if (_fieldStart.Equals(value))
                {
                    return;
                }
                
                // The change is part of a session transaction so the rollback entry recorded below
                // belongs to it.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead service outside initialization is probed first, and the set
                            // is attempted on a later pass.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The service is updated first; if it throws, neither the rollback
                                // entry nor the local field changes, so local state still matches
                                // the server.
                                GetChannel().set_Start(OID, ParentId, ServerObjectId, value);
                                // The old value must be recorded before the next line overwrites
                                // it; IUndo.Undo later receives it for this property id.
                                this.RollbackManager.Set(_fieldStart, PropertyId.FiducialBarcodeFilter_Start, this);
                                this._fieldStart = value;
                                // Marks the service alive only after the remote set and the local
                                // update have both succeeded.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures keep the loop going with the counter advanced
                            // by the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions propagate after logging; the scope is disposed
                            // without Commit.
                            Logger.DoLog("FiducialBarcodeFilter:string Start: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Commits after the loop ends without an exception.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <inheritdoc cref="IFiducialBarcodeFilter.Stop" />
        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("Stop sequence")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Stop
        {
            get
            {
                return _fieldStop;
            }
            set
            {
                // String comparison is ordinal and case-sensitive, so "ab" to "AB" counts as a
                // change and goes to the service.
                if (_fieldStop.Equals(value))
                {
                    return;
                }
                
                // Same transaction, retry and ordering rules as the Start setter.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // Remote set first, then rollback record, then field, so a failed
                                // call leaves everything as it was.
                                GetChannel().set_Stop(OID, ParentId, ServerObjectId, value);
                                // Records the previous Stop value for Undo before it is replaced.
                                this.RollbackManager.Set(_fieldStop, PropertyId.FiducialBarcodeFilter_Stop, this);
                                this._fieldStop = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Retry handling identical to the other setters.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialBarcodeFilter:string Stop: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Commit only after the loop has finished without throwing.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <inheritdoc cref="IFiducialBarcodeFilter.Offset" />
        [RangeValue(0, 200)]
        [DefaultValue(0)]
        [Documentation("Offset")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Offset
        {
            get
            {
                return _fieldOffset;
            }
            set
            {
                // Integer equality: setting Offset from 5 to 5 returns without contacting the
                // service.
                if (_fieldOffset.Equals(value))
                {
                    return;
                }
                
                // Follows the same remote-first pattern as the string setters.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The service receives the value unchanged; the proxy itself does
                                // no range check here.
                                GetChannel().set_Offset(OID, ParentId, ServerObjectId, value);
                                // Stores the previous Offset so IUndo.Undo can restore it as an
                                // int.
                                this.RollbackManager.Set(_fieldOffset, PropertyId.FiducialBarcodeFilter_Offset, this);
                                this._fieldOffset = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication errors are retried like in every other remote call.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialBarcodeFilter:int Offset: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Commits the scope after the loop.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <inheritdoc cref="IFiducialBarcodeFilter.Length" />
        [RangeValue(0, 200)]
        [DefaultValue(0)]
        [Documentation("Length")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                // An unchanged Length is a no-op.
                if (_fieldLength.Equals(value))
                {
                    return;
                }
                
                // Same transaction and retry flow as the other setters.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // Service call precedes the rollback entry and local assignment.
                                GetChannel().set_Length(OID, ParentId, ServerObjectId, value);
                                // The previous Length is recorded for Undo before assignment.
                                this.RollbackManager.Set(_fieldLength, PropertyId.FiducialBarcodeFilter_Length, this);
                                this._fieldLength = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Retry handling as elsewhere.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialBarcodeFilter:int Length: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Commits once the loop ends without an exception.
                    transactionScope.Commit();
                }
            }
        }
        
        #endregion
        
        // --------------------------------------------------
        //                    Event handlers
        // --------------------------------------------------
        #region Event handlers

        /// <inheritdoc />
        protected override void OnUpdatedAssociation()
        {
            // Reports the association id stored by the internal constructors to the service, using
            // the same retry loop as the other remote calls.
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeFilter.OnUpdatedAssociation()"); }

            int numberOfRetries = 0;
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                    }
                    else
                    {
                        // The id is sent as an int; the first argument here is ServerObjectId,
                        // unlike the setters, which pass OID in that position.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        // Marks the service alive after the notification reaches it.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    // Communication failures are retried.
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Other failures are logged and rethrown.
                    Logger.DoLog("FiducialBarcodeFilter.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        #endregion
        
        // --------------------------------------------------
        //           Service connection related methods
        // --------------------------------------------------
        #region Service connection related methods

        private IFiducialBarcodeFilter GetChannel()
        {
            // The channel is looked up by interface name and session on every call; this object
            // keeps no channel reference of its own.
            return SessionManager.GetChannel<IFiducialBarcodeFilter>("IFiducialBarcodeFilter", SessionInstance);
        }

        /// <summary>
        /// Exposes the same session-bound channel to callers that work through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion
        
        // --------------------------------------------------
        //           Notification related methods
        // --------------------------------------------------
        #region Notification related methods
        
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            // Processing of the create notification is left entirely to the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Deletion of a sub-object is delegated to the custom hook, whose result is returned
            // unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet of a server update notification in order, so a later packet for the
        /// same property overwrites an earlier one.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // The packet version is passed on with the new value so the helper can set the
                // version and update the field together.
                var propertyVersion = notificationUpdatePacket.Version;
                // Known property ids update the matching field by ref; any other id goes to the
                // custom hook.
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.FiducialBarcodeFilter_Start:
                        // NewValue is cast to the field type; a packet carrying another runtime
                        // type throws InvalidCastException and stops processing of the remaining
                        // packets.
                        this.SetVersionAndUpdate(PropertyId.FiducialBarcodeFilter_Start, propertyVersion, ref _fieldStart, (string)notificationUpdatePacket.NewValue);
                        break;
                    
                    case PropertyId.FiducialBarcodeFilter_Stop:
                        this.SetVersionAndUpdate(PropertyId.FiducialBarcodeFilter_Stop, propertyVersion, ref _fieldStop, (string)notificationUpdatePacket.NewValue);
                        break;
                    
                    case PropertyId.FiducialBarcodeFilter_Offset:
                        // Integer properties are unboxed with an int cast, so the value must be a
                        // boxed int, not another numeric type.
                        this.SetVersionAndUpdate(PropertyId.FiducialBarcodeFilter_Offset, propertyVersion, ref _fieldOffset, (int)notificationUpdatePacket.NewValue);
                        break;
                    
                    case PropertyId.FiducialBarcodeFilter_Length:
                        this.SetVersionAndUpdate(PropertyId.FiducialBarcodeFilter_Length, propertyVersion, ref _fieldLength, (int)notificationUpdatePacket.NewValue);
                        break;

                    default:
                        // Ids outside this object's four properties are handled by the custom
                        // hook.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        #endregion

        // --------------------------------------------------
        //               Find object related methods
        // --------------------------------------------------
        #region Find object related methods

        /// <inheritdoc />
        public override IObject FindObject(int nOid)
        {
            // Public wrapper that adds logging around InternalFindObject; the finally block logs
            // the outcome even when an exception is rethrown, reporting it as not found.
            IObject objectFound = null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:FindObject({0})", nOid, OID); }
            try
            {
                objectFound = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // A null result is logged as not found rather than treated as an error.
                if (objectFound != null)
                {
                    Logger.DoLog("FiducialBarcodeFilter[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FiducialBarcodeFilter[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }

        /// <inheritdoc />
        public override IObject FindObjectDeep(int nOid)
        {
            // Same logging wrapper as FindObject, around the deep search.
            IObject objectFound = null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:FindObjectDeep({0})", nOid, OID); }
            try
            {
                objectFound = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("FiducialBarcodeFilter[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FiducialBarcodeFilter[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }

        /// <inheritdoc />
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try block because the finally block below reads Count from the
            // dictionary.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeFilter[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID); }
            try
            {
                // Results are added to the caller's dictionary; nothing is returned.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary size after the call, which includes entries
                // the caller passed in.
                Logger.DoLog("FiducialBarcodeFilter[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <inheritdoc />
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before the internal method would try to add to it.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject.
            IObject objectFound = null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:FindServerObject({0})", nServerObjectId, OID); }
            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("FiducialBarcodeFilter[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FiducialBarcodeFilter[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return objectFound;
        }

        /// <inheritdoc />
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Logs the result in finally, so a rethrown exception is logged as false after the
            // error entry.
            bool bIsReferencedInHierarchy = false;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:IsReferencedInHierarchy({0})", nOid, OID); }
            try
            {
                bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("FiducialBarcodeFilter[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, OID);
            }
            
            return bIsReferencedInHierarchy;
        }

        #endregion
        
        // --------------------------------------------------
        //                  Rollback related methods
        // --------------------------------------------------
        #region Rollback related methods
        
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read; the rest of the operation is not
            // used here.
            UndoProperty prop = operation[0];
            PropertyId pid = prop.Id;
            object value = prop.Value;

            // Each known property swaps its field with the recorded value; other ids go to the
            // custom undo hook.
            switch (pid)
            {
                case PropertyId.FiducialBarcodeFilter_Start:
                    // Logs the current and recorded values before swapping.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldStart + "] Orig Value = [" + value + "].", "Undo");
                    // Swap: the field takes the recorded value and value takes the one replaced.
                    // Example: Start "B" with recorded "A" becomes "A", and value holds "B".
                    var tmpStart = _fieldStart;
                    _fieldStart = (string)value;
                    value = tmpStart;
                    break;
                
                case PropertyId.FiducialBarcodeFilter_Stop:
                    // Logs before the Stop swap.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldStop + "] Orig Value = [" + value + "].", "Undo");
                    // Same swap as Start, for Stop.
                    var tmpStop = _fieldStop;
                    _fieldStop = (string)value;
                    value = tmpStop;
                    break;
                
                case PropertyId.FiducialBarcodeFilter_Offset:
                    // Logs before the Offset swap.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldOffset + "] Orig Value = [" + value + "].", "Undo");
                    // Example: Offset 7 with recorded 3 becomes 3, and value holds 7; the recorded
                    // value must be a boxed int for the cast.
                    var tmpOffset = _fieldOffset;
                    _fieldOffset = (int)value;
                    value = tmpOffset;
                    break;
                
                case PropertyId.FiducialBarcodeFilter_Length:
                    // Logs before the Length swap.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldLength + "] Orig Value = [" + value + "].", "Undo");
                    // Same integer swap, for Length.
                    var tmpLength = _fieldLength;
                    _fieldLength = (int)value;
                    value = tmpLength;
                    break;

                default:
                    // Properties not owned by this class are undone by the custom hook, whose
                    // return value replaces value.
                    value = OnCustomUndo(pid, value);
                    break;
            }
        }
        #endregion

        // --------------------------------------------------
        //                  Internal find logic.
        // --------------------------------------------------
        #region Internal find logic
        /// <inheritdoc />
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object's own OID returns immediately; only other ids reach the
                // hook.
                if (nOid == OID)
                {
                    return this;
                }

                IObject objectFound = null;
                // Any other id is searched by the base hook, which may return null.
                objectFound = OnInternalFindObject(nOid);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <inheritdoc />
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {            
                IObject objectFound = null;
                // Own OID matches first, as in the shallow search.
                if (nOid == OID)
                {
                    return this;
                }

                // Deep search of other ids is left to the hook.
                objectFound = OnInternalFindObjectDeep(nOid);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject objectFound = null;
                // No own-id check here: searching by server object id is delegated straight to the
                // hook.
                objectFound = OnInternalFindServerObject(nServerObjectId);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook so children are reported one level deeper;
                // called with 2, the hook receives 3. The caller's own variable is unaffected
                // because the parameter is passed by value.
                ++nHierarchyLevel;
                // Server objects found are added to the shared dictionary by the hook.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so it precedes every entry the hook
                // appends.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
            
        /// <inheritdoc />
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {            
                // An id equal to this object's OID counts as referenced without consulting the
                // hook.
                if (nOid == OID)
                {
                    return true;
                }
                // Otherwise the answer comes from the hook's search of the hierarchy.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialBarcodeFilter.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        #endregion
    }
}
