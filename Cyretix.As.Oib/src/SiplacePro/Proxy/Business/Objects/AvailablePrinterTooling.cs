namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Initializes a new proxy instance of type <see cref="AvailablePrinterTooling"/> class
    /// </summary>
    [global::System.Serializable]
    public sealed class AvailablePrinterTooling : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Private Members declaration
        #pragma warning disable 1591

        /// <summary>
        /// All three fields start as false, which matches the DefaultValue attributes on the
        /// properties, until data is loaded.
        /// </summary>
        private bool _fieldGridLok;
        private bool _fieldVacuum;
        private bool _fieldSmartPinPlacement;

        #pragma warning restore 1591
        #endregion // Private Members declaration

        #region Auto-generated serialization/deserialization code
        /// <summary>
        /// On deserialization the object is first tied to the session used during deserialization.
        /// It is then registered in the static cache if it is a resource object, and only then are
        /// its parent links restored.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // The session may be null here. In that case the object is not registered in any
            // cache.
            if (null != this._session && this.IsResourceObject)
            {
                // Resource objects are cached under their id, so a deserialized copy is the
                // instance found by later id lookups.
                this._session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            this.SetParentsAfterDeserialization();
        }
        #endregion // Auto-generated serialization/deserialization code






        #region Constructors
        /// <summary>
        /// Create a new object  - NOT SUPPORTED
        /// </summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use AvailablePrinterTooling(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AvailablePrinterTooling()
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AvailablePrinterTooling()"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AvailablePrinterTooling()");
                }
                // The constructor retries under the same rules as the setters. If the attempts run
                // out, construction finishes without data and without an exception.
                int retries = 0;
                // Serialize threads creation in case StartupSession has not been called.
                lock (this.LockObject)
                {
                    // The lock is held for every attempt, including the server calls, so other
                    // work on this object's lock waits until loading is done.
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked down and not initializing, this pass
                            // only runs the alive check.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                #region Force CheckAlive into proceeding with Failover
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                                #endregion // Force CheckAlive into proceeding with Failover
                            }
                            else
                            {
                                // The server creates the object, and the returned data is loaded
                                // into this proxy, which gives it its id.
                                LoadData(GetChannel().Create());
                                // A successful creation marks the session's service as alive.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException channelException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, channelException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, this.SessionInstance);
                        }
                        catch (global::System.Exception ex)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            // Errors other than communication and socket errors are logged and
                            // rethrown without a retry.
                            throw;
                        }
                    }
                } // end lock
            }
        }

        /// <summary>
        /// Create a new object
        /// </summary>
        /// <param name="session">Session to which AvailablePrinterTooling belongs to.</param>
        public AvailablePrinterTooling(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AvailablePrinterTooling(ProxyArch.Session session)"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AvailablePrinterTooling()");
                }
                // The retries follow the same rules as the parameterless constructor. If the
                // attempts run out, the object is left unloaded and no exception is raised.
                int retries = 0;
                // Serialize threads creation in case StartupSession has not been called.
                lock (this.LockObject)
                {
                    // The lock is held for every attempt, including the server calls.
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                #region Force CheckAlive into proceeding with Failover
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                                #endregion // Force CheckAlive into proceeding with Failover
                            }
                            else
                            {
                                // The server creates the object, and the returned data is loaded
                                // into this proxy, which gives it its id.
                                LoadData(GetChannel().Create());
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException channelException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, channelException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, this.SessionInstance);
                        }
                        catch (global::System.Exception ex)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            // Errors other than communication and socket errors are logged and
                            // rethrown without a retry.
                            throw;
                        }
                    }
                } // end lock
            }
        }


        /// <summary>
        /// Create a new composite object
        /// </summary>
        /// <param name="parent">Parent of this composite sub object</param>
        /// <param name="data">Data of instance</param>
        /// <param name="session">Session to which AvailablePrinterTooling belongs to.</param>
        internal AvailablePrinterTooling(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AvailablePrinterTooling data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The parent is set before LoadData, and the object is added to the parent's cache
            // only after loading, when its id is known.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Create a new composite object
        /// </summary>
        /// <param name="data">Data of instance</param>
        /// <param name="parent">Parent of this composite sub object</param>
        /// <param name="aid">Association id to parent of instance</param>
        /// <param name="session">Session to which AvailablePrinterTooling belongs to.</param>
        internal AvailablePrinterTooling(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AvailablePrinterTooling data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after LoadData, so it is not part of the load and does
            // not affect the id mapping or the caches.
            _aid = aid;
            // The cache entry is added last, once both the id and the association are in place.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Create a new sub object
        /// </summary>
        /// <param name="notificationCreate">Notification of create subobjects</param>
        /// <param name="parent">Parent of this sub object</param>
        /// <param name="session">Session to which AvailablePrinterTooling belongs to.</param>
        internal AvailablePrinterTooling(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            // The type is set before any update is applied, so the update handling already sees
            // this object type.
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.AvailablePrinterTooling);

            // A create notification may come without update data. The fields then stay at their
            // default of false.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

                // The object is marked as loaded even though no server data was read; it holds
                // only what the notification carried.
                IsLoaded = true;
                AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Create a new sub object
        /// </summary>
        /// <param name="parent">Parent of this sub object</param>
        /// <param name="aid">The relation to a parent for this sub object</param>
        /// <param name="session">Session to which AvailablePrinterTooling belongs to.</param>
        internal AvailablePrinterTooling(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base (session)
        {
            SetParent(parent, false, true);
            // No data is loaded, so all three options stay false until an update or a reload comes
            // in.
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.AvailablePrinterTooling);

            _aid = aid;
            // The object is marked as loaded without any server call.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion // Constructors
        #region Protected or Internal Methods

        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored, and the object keeps its current state.
            var subData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AvailablePrinterTooling;
            if (subData != null)
            {
                LoadData(subData);
            }
        }


        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AvailablePrinterTooling data)
        {
            lock (LockObject)
            {
                // A resource object is loaded only once. Any later LoadData call, including the
                // one made by Reload, returns here and leaves the fields and caches as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading AvailablePrinterTooling with OID: {0}", data.OID_Long);

                // IsLoaded stays false for the whole load and is set back to true only after
                // OnLoadDataComplete. If any step in between throws, the object is left marked as
                // not loaded.
                IsLoaded = false;
                // Ids below zero are client-side temporary ids. When the session has a mapping for
                // one, the incoming data is rewritten to the mapped id before SetOid. For example,
                // data arriving with -5 where MapOids holds -5 → 1200 is stored and cached as
                // 1200. A negative id with no mapping is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // This writes into the caller's data object, so after LoadData returns, the
                    // caller also sees the mapped id.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The id must be set before the base load and the cache registrations, because
                // both use OID_Long.
                SetOid(data.OID_Long);

                // Load properties bag
                base.LoadData(data);

                // Every load registers the object under its current id as newly created. Resource
                // objects are also added to the static cache below, so they can be found by id
                // from either cache.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);



                // The three options are copied straight from the server data. No change
                // notification or rollback entry is made, unlike in the property setters.
                _fieldGridLok = data.GridLok;
                _fieldVacuum = data.Vacuum;
                _fieldSmartPinPlacement = data.SmartPinPlacement;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // The object type is set after the fields are loaded and before
                // OnLoadDataComplete, so that completion handler already sees the final type.
                UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.AvailablePrinterTooling);

                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion // Protected or Internal Methods

        #region Public Methods
        /// <summary>
        /// Reloads this instance from the server
        /// </summary>
        public override void Reload()
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AvailablePrinterTooling.Reload()");
                }
                // The retries follow the same rules as the constructors. If the attempts run out,
                // the local values stay as they were.
                int retries = 0;
                // Serialize threads creation in case StartupSession has not been called.
                lock (this.LockObject)
                {
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                #region Force CheckAlive into proceeding with Failover
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                                #endregion // Force CheckAlive into proceeding with Failover
                            }
                            else
                            {
                                // The server is asked for fresh data using this object's id, its
                                // parent id and its server object id.
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AvailablePrinterTooling data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // For a resource object that is already loaded, LoadData returns
                                // early, so the fetched values are not applied.
                                LoadData(data);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException channelException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, channelException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, this.SessionInstance);
                        }
                        catch (global::System.Exception ex)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            // Errors other than communication and socket errors are logged and
                            // rethrown without a retry.
                            throw;
                        }
                    }
                } // end lock
            }
        }

        #region public bool GridLok { get; set; }

        /// <summary>

        ///  Lock the grid function on this printer.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool GridLok
        {
            get
            {
                return _fieldGridLok;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool GridLok"))
                {
                    // Setting the value it already has returns here, before any transaction is
                    // opened or any server call is made.
                    if (_fieldGridLok.Equals(value) == true)
                    {
                        return;
                    }
                    // The transaction scope wraps the whole retry loop. Commit is reached only
                    // when the loop ends without an exception. An exception that escapes leaves
                    // the scope undisposed-uncommitted, so the recorded rollback entry can restore
                    // the old value.
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        // The retry counter is passed by reference to the helper calls, which
                        // advance it. The loop ends either on success or when the counter reaches
                        // MaxNumberOfRetryAttempts. In the second case no exception is raised
                        // here, and the field keeps its old value.
                        int retries = 0;
                        // Serialize threads creation in case StartupSession has not been called.
                        lock (this.LockObject)
                        {
                            while (retries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the service is marked down and the session is not
                                    // initializing, this pass makes no server call and only runs
                                    // the alive check. The write is tried on a later pass once the
                                    // service is marked alive again.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        #region Force CheckAlive into proceeding with Failover
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                                        #endregion // Force CheckAlive into proceeding with Failover
                                    }
                                    else
                                    {
                                        // The server is written first. The rollback entry and the
                                        // local field change only after the call returns, so a
                                        // failed or retried call leaves the local value and the
                                        // rollback log as they were.
                                        GetChannel().set_GridLok_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                            // Save for potential rollback operation when transaction is aborted.
                            RollbackManager.Set(_fieldGridLok, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_GridLok, this);

                            // Finally, update our field value
                            _fieldGridLok = value;

                                        // A successful server call marks the whole session's
                                        // service as alive, not just this object.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException channelException)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, channelException, this.SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException socketException)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, this.SessionInstance);
                                }
                                catch (global::System.Exception ex)
                                {
                                    // Any exception other than a communication or socket error is
                                    // logged and rethrown at once, without a retry.
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling:bool GridLok: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        } // end lock
                        // Commit transaction.
                        tScope.Commit();
                    }
                }
            }
        }

        #endregion // public bool GridLok { get; set; }
        #region public bool Vacuum { get; set; }

        /// <summary>

        ///  Turn Vacuum function on or off on this printer
        /// </summary>
        [global::System.ComponentModel.DefaultValue(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Vacuum
        {
            get
            {
                return _fieldVacuum;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Vacuum"))
                {
                    // Equal values return before a transaction or server call, the same as in
                    // GridLok.
                    if (_fieldVacuum.Equals(value) == true)
                    {
                        return;
                    }
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        // The retries are counted the same way as in GridLok. If the attempts run
                        // out, the field is left unchanged and the transaction is still committed.
                        int retries = 0;
                        // Serialize threads creation in case StartupSession has not been called.
                        lock (this.LockObject)
                        {
                            while (retries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        #region Force CheckAlive into proceeding with Failover
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                                        #endregion // Force CheckAlive into proceeding with Failover
                                    }
                                    else
                                    {
                                        // The order here is the same as in GridLok: the server
                                        // write comes first, then the rollback record of the old
                                        // value, then the local field.
                                        GetChannel().set_Vacuum_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                            // Save for potential rollback operation when transaction is aborted.
                            RollbackManager.Set(_fieldVacuum, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_Vacuum, this);

                            // Finally, update our field value
                            _fieldVacuum = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException channelException)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, channelException, this.SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException socketException)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, this.SessionInstance);
                                }
                                catch (global::System.Exception ex)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling:bool Vacuum: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        } // end lock
                        // Commit transaction.
                        tScope.Commit();
                    }
                }
            }
        }

        #endregion // public bool Vacuum { get; set; }
        #region public bool SmartPinPlacement { get; set; }

        /// <summary>

        ///  Turn Smart Pin Placement function on or off on this printer
        /// </summary>
        [global::System.ComponentModel.DefaultValue(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool SmartPinPlacement
        {
            get
            {
                return _fieldSmartPinPlacement;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool SmartPinPlacement"))
                {
                    // Equal values return before a transaction or server call, the same as in
                    // GridLok.
                    if (_fieldSmartPinPlacement.Equals(value) == true)
                    {
                        return;
                    }
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        // The retries are counted the same way as in GridLok. If the attempts run
                        // out, the field is left unchanged and the transaction is still committed.
                        int retries = 0;
                        // Serialize threads creation in case StartupSession has not been called.
                        lock (this.LockObject)
                        {
                            while (retries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        #region Force CheckAlive into proceeding with Failover
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                                        #endregion // Force CheckAlive into proceeding with Failover
                                    }
                                    else
                                    {
                                        // The order here is the same as in GridLok: the server
                                        // write comes first, then the rollback record of the old
                                        // value, then the local field.
                                        GetChannel().set_SmartPinPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                            // Save for potential rollback operation when transaction is aborted.
                            RollbackManager.Set(_fieldSmartPinPlacement, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_SmartPinPlacement, this);

                            // Finally, update our field value
                            _fieldSmartPinPlacement = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException channelException)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, channelException, this.SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException socketException)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, this.SessionInstance);
                                }
                                catch (global::System.Exception ex)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling:bool SmartPinPlacement: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        } // end lock
                        // Commit transaction.
                        tScope.Commit();
                    }
                }
            }
        }

        #endregion // public bool SmartPinPlacement { get; set; }

        #region Protected or Internal Methods
        /// <summary>
        /// Updates association and call into server accordingly.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AvailablePrinterTooling.OnUpdatedAssociation()");
                }
                // The server is told about the association change with the same retry rules as the
                // setters. If the attempts run out, no exception is raised here.
                int retries = 0;
                // Serialize threads creation in case StartupSession has not been called.
                lock (this.LockObject)
                {
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                #region Force CheckAlive into proceeding with Failover
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                                #endregion // Force CheckAlive into proceeding with Failover
                            }
                            else
                            {
                                // The association id is sent as its integer value.
                                GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException channelException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, channelException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, this.SessionInstance);
                        }
                        catch (global::System.Exception ex)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            // Errors other than communication and socket errors are logged and
                            // rethrown without a retry.
                            throw;
                        }
                    }
                } // end lock
            }
        }
        #endregion // Protected or Internal Methods
        #region Private Methods
        /// <summary>
        /// Each call asks the session manager for the channel under the contract name, so channel
        /// lifetime and failover are left to the session.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAvailablePrinterTooling GetChannel()
        {
            return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAvailablePrinterTooling>("IAvailablePrinterTooling", SessionInstance);
        }
        /// <summary>
        /// The IProxy accessor hands out the service channel, not this object.
        /// </summary>
        global::System.Object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion // Private Methods
        #endregion // Public Methods
        #region Internal Methods
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            var updatedSubObjectAid = notificationCreate.AID_Int;
            // The create notification is handled by the base class only. This class adds nothing
            // for its own association ids.
            base.OnCustomProcessCreateNotification(notificationCreate);
        }


        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // This class has no sub-objects of its own, so deletion is decided by the base.
            return base.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // On update, notification may have multiple packets.
            foreach (var update in notificationUpdate.Packets)
            {
                // Each packet carries its own version, and that version is passed with its value,
                // so packets in one notification are versioned on their own.
                var packetVersion = update.Version;

                // The packet's integer property id is cast to PropertyId. Ids not named below,
                // including ones unknown to this class, go to the base handler.
                switch ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)update.PropertyId_Int)
                {
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_GridLok:
                    // The new value is unboxed as bool. A packet for this property whose value is
                    // null or not a bool throws here, and packets after it in the same
                    // notification are not applied.
                    SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_GridLok, packetVersion, ref _fieldGridLok, (bool)update.NewValue);
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_Vacuum:
                    SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_Vacuum, packetVersion, ref _fieldVacuum, (bool)update.NewValue);
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_SmartPinPlacement:
                    SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_SmartPinPlacement, packetVersion, ref _fieldSmartPinPlacement, (bool)update.NewValue);
                    break;
                // Properties not owned by this class, such as base class properties, are handled
                // by the base.
                default:
                    {
                        base.OnCustomProcessUpdateNotification(update);
                        break;
                    }
                }
            }
        }
        #region FindObjects
        /// <summary>
        /// Query the server for a server or subobject with the OID provided
        /// <para/>OVERLOADED: Int32 parameter will be pad with zeros in high-order. On the server side the given object will be called with OID of type Int64.
        /// This methods will be replace with OID of type Int64 in the near future.
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The int is widened to long with its sign kept, so -1 becomes -1L and positive ids
            // keep their value.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Query the server for a server or subobject with the OID provided
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AvailablePrinterTooling[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                objectFound = InternalFindObject(nOid);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This runs even when the search threw, and objectFound is still null then, so the
                // log reports the object as not found before the exception spreads.
                if (objectFound != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, this.OID_Long);
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return objectFound;
        }

        /// <summary>
        /// Query the server's deep search for a server or subobject with the OID provided
        /// <para/>OVERLOADED: Int32 parameter will be pad with zeros in high-order. On the server side the given object will be called with OID of type Int64.
        /// This methods will be replace with OID of type Int64 in the near future.
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) 
        {
            // The same sign-keeping widening as FindObject(int).
            return FindObjectDeep((long)nOid);            
        }

        /// <summary>
        /// Query the server's deep search for a server or subobject with the OID provided
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AvailablePrinterTooling[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }

                try
                {
                    objectFound = InternalFindObjectDeep(nOid);
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // This runs even when the search threw, and objectFound is still null then, so
                    // the log reports the object as not found before the exception spreads.
                    if (objectFound != null)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }
            return objectFound;
            }
        }
        #endregion // FindServerObject
        #region GetChildServerObjects.
        /// <summary>
        /// Gets the loaded server and subobjects in this server and subobject hierarchy (from all the object's children). The following
        /// rules are used to find objects from the object hierarchy.
        /// 1.	Dispatching() is called from the client.
        /// 2.	The call it goes into the CoreObject.
        /// 3.	The CoreObject will call a virtual Dispatching method in his base class called NonServerObjectBase.
        /// 4.	The CoreObject will call a protected Dispatching method in his parent called ServerObjectBase; this class as everything it does he first dispatch it to its Parent.
        /// 5.	Goes to 4 until we reach a Server Object class, in this case LegacyServerObject.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only add this object and sub objects already loaded</param>
        /// <param name="nHierarchyLevel">To track down what hierarchy level we are in.</param>
        /// <param name="dictServerObjects">This dictionary contains the server and subobject found. Where Int32 is the level of the hierarchy.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The dictionary is checked before any logging, because the finally block below
                // reads its Count.
                if (dictServerObjects == null)
                {
                    throw new global::System.ArgumentNullException("dictServerObjects");
                }

                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AvailablePrinterTooling[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count is the total size of the shared dictionary, including entries
                    // added by callers higher up, not just those from this object.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }
        #endregion // GetChildServerObjects.
        #region GetChildSubObjects.
        /// <summary>
        /// Adds itself and sub-objects hierarchy child sub objects. The following rules are use to find sub objects from the object hierarchy.
        /// 1.	Dispatching() is called from the client.
        /// 2.	The call it goes into the CoreObject.
        /// 3.	The CoreObject will call a virtual Dispatching method in his base class called NonServerObjectBase.
        /// 4.	Computing is loaded on NonServerObjectBase hence the object will be call to GetChildSubObjects().
        /// 5.	This object will retrieve the type of AID maintained by the class parent in memory. 
        /// 6.	Computing checks for every reference type if is loaded and if the AID is the one maintained in memory.
        /// </summary>
        /// <param name="childObjects">The childObjects passed from top of the hierarchy.</param>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected here, because InternalGetChildSubObjects adds to it without
            // checking.
            if (childObjects == null)
            {
                throw new global::System.ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // GetChildSubObjects.
        #region FindServerObject
        /// <summary>
        /// Query the server for the server object immediate parent given the server OID or its embedded subobject OID.
        /// <para/>OVERLOADED: Int32 parameter will be pad with zeros in high-order. On the server side the given object will be called with OID of type Int64.
        /// This methods will be replace with OID of type Int64 in the near future.
        /// </summary>
        /// <param name="nServerObjectId">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) 
        {
            // The same sign-keeping widening as FindObject(int).
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Query the server for the server object immediate parent given the server OID or its embedded subobject OID.
        /// </summary>
        /// <param name="nServerObjectId">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AvailablePrinterTooling[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This runs even when the search threw, and objectFound is still null then, so the
                // log reports the object as not found before the exception spreads.
                if (objectFound != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, this.OID_Long);
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return objectFound;
        }
        #endregion // FindServerObject    
        #region IsReferencedInHierarchy.
        /// <summary>
        /// Check if this server or sub object or any of its children are referenced by other object in the hierarchy based on OID. 
        /// <para/>OVERLOADED: Int32 parameter will be pad with zeros in high-order. On the server side the given object will be called with OID of type Int64.
        /// This methods will be replace with OID of type Int64 in the near future.
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>true if the object is referenced in the hierarchy otherwise false.</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) 
        {
            // The same sign-keeping widening as FindObject(int).
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check if this server or sub object or any of its children are referenced by other object in the hierarchy based on OID.
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>true if the object is referenced in the hierarchy otherwise false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool referenced = false;
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AvailablePrinterTooling[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
                }

                try
                {
                    referenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // This runs even when the check threw, and then it logs false.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, referenced, this.OID_Long);
                }
                return referenced;
            }
        }
        #endregion // IsReferencedInHierarchy.
        #region IUndo implementation
        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the undo operation is read, so each operation is expected
            // to carry one property of this object.
            var undoProperty = operation[0];

            var propId = undoProperty.Id;
            object origValue = undoProperty.Value;

            switch (propId)
            {
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_GridLok:
                    // The log records both the current and the original value before the field is
                    // overwritten.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldGridLok + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");

                    object curValue = _fieldGridLok;
                    // The original value is unboxed as bool. A null or non-bool value throws here,
                    // and the field is left unchanged. The value that was current before is kept
                    // in origValue.
                    _fieldGridLok = (bool)origValue;
                    origValue = (object)curValue;

                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_Vacuum:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldVacuum + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");

                    object curValue1 = _fieldVacuum;
                    // The same swap as for GridLok: the stored value becomes the field, and the
                    // replaced value is held in origValue.
                    _fieldVacuum = (bool)origValue;
                    origValue = (object)curValue1;

                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AvailablePrinterTooling_SmartPinPlacement:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSmartPinPlacement + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");

                    object curValue2 = _fieldSmartPinPlacement;
                    // The same swap as for GridLok: the stored value becomes the field, and the
                    // replaced value is held in origValue.
                    _fieldSmartPinPlacement = (bool)origValue;
                    origValue = (object)curValue2;

                    break;
                // Property ids this class does not own are passed to the base undo handler.
                default:
                {
                    origValue = OnCustomUndo(propId, origValue);
                    break;
                }
            }
        }
        #endregion // IUndo implementation
        #region Internal* Methods - Overridden
        #region InternalFindObject.
        /// <summary>
        /// Query the server for a server or subobject with the OID provided
        /// <para/>OVERLOADED: Int32 parameter will be pad with zeros in high-order. On the server side the given object will be called with OID of type Int64.
        /// This methods will be replace with OID of type Int64 in the near future.
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // The same sign-keeping widening as FindObject(int).
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Query the server for a server or subobject with the OID provided
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own id returns at once, without searching the children
                // or contacting the server.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // FindServerObject
        #region InternalFindObjectDeep
        /// <summary>
        /// Query the server's deep search for a server or subobject with the OID provided
        /// <para/>OVERLOADED: Int32 parameter will be pad with zeros in high-order. On the server side the given object will be called with OID of type Int64.
        /// This methods will be replace with OID of type Int64 in the near future.
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) 
        {
            // The same sign-keeping widening as FindObject(int).
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Query the server's deep search for a server or subobject with the OID provided
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // A match on this object's own id returns at once, without a deep search.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // FindServerObject
        #region InternalFindServerObject
        /// <summary>
        /// Query the server for the server object immediate parent given the server OID or its embedded subobject OID.
        /// <para/>OVERLOADED: Int32 parameter will be pad with zeros in high-order. On the server side the given object will be called with OID of type Int64.
        /// This methods will be replace with OID of type Int64 in the near future.
        /// </summary>
        /// <param name="nServerObjectId">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) 
        {
            // The same sign-keeping widening as FindObject(int).
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Query the server for the server object immediate parent given the server OID or its embedded subobject OID.
        /// </summary>
        /// <param name="nServerObjectId">OID of server or subobject to search for</param>
        /// <returns>Returns a proxy object when object found or null if not found</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the other searches, there is no check of this object's own id here. The
                // lookup is passed straight to the base.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // FindServerObject
        #region InternalGetChildServerObjects
        /// <summary>
        /// Gets the loaded server and subobjects in this server and subobject hierarchy (from all the object's children). The following
        /// rules are used to find objects from the object hierarchy.
        /// 1.	Dispatching() is called from the client.
        /// 2.	The call it goes into the CoreObject.
        /// 3.	The CoreObject will call a virtual Dispatching method in his base class called NonServerObjectBase.
        /// 4.	The CoreObject will call a protected Dispatching method in his parent called ServerObjectBase; this class as everything it does he first dispatch it to its Parent.
        /// 5.	Goes to 4 until we reach a Server Object class, in this case LegacyServerObject.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only add this object and sub objects already loaded</param>
        /// <param name="nHierarchyLevel">To track down what hierarchy level we are in.</param>
        /// <param name="dictServerObjects">This dictionary contains the server and subobject found. Where Int32 is the level of the hierarchy.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before descending. For example, a caller at level 0
                // has this object's children recorded at level 1.
                ++nHierarchyLevel;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // GetChildServerObjects
        #region InternalGetChildSubObjects
        /// <summary>
        /// Adds itself and sub-objects hierarchy child sub objects. The following rules are use to find sub objects from the object hierarchy.
        /// 1.	Dispatching() is called from the client.
        /// 2.	The call it goes into the CoreObject.
        /// 3.	The CoreObject will call a virtual Dispatching method in his base class called NonServerObjectBase.
        /// 4.	Computing is loaded on NonServerObjectBase hence the object will be call to GetChildSubObjects().
        /// 5.	This object will retrieve the type of AID maintained by the class parent in memory. 
        /// 6.	Computing checks for every reference type if is loaded and if the AID is the one maintained in memory.
        /// </summary>
        /// <param name="childObjects">The childObjects passed from top of the hierarchy.</param>
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list runs from parent to
                // descendants, with this object in front of everything below it.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // GetChildSubObjects   
        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Check if this server or sub object or any of its children are referenced by other object in the hierarchy based on OID. 
        /// <para/>OVERLOADED: Int32 parameter will be pad with zeros in high-order. On the server side the given object will be called with OID of type Int64.
        /// This methods will be replace with OID of type Int64 in the near future.
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>true if the object is referenced in the hierarchy otherwise false.</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) 
        {
            // The same sign-keeping widening as FindObject(int).
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check if this server or sub object or any of its children are referenced by other object in the hierarchy based on OID.
        /// </summary>
        /// <param name="nOid">OID of server or subobject to search for</param>
        /// <returns>true if the object is referenced in the hierarchy otherwise false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // This object counts as referenced when the id is its own, and then the hierarchy
                // is not searched.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AvailablePrinterTooling.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // IsReferencedInItems
        #endregion // Internal* Methods - Overridden
        #endregion
    }
}
