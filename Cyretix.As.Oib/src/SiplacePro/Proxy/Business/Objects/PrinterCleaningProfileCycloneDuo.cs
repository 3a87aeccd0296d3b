namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.Serialization;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    /// <summary>
    /// The PrinterCleaningProfileCycloneDuo class represents the PrinterCleaningProfileCycloneDuo class on the SIPLACE Pro Server.
    /// </summary>
    [Serializable()]
    public sealed class PrinterCleaningProfileCycloneDuo : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {                

        /// <summary>
        /// Restores the session and the parent links after deserialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            // Deserialized instances carry no live session, so the session must be attached before
            // anything touches the object cache or the channel.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Resource objects are registered again under their OID so that lookups after
            // deserialization find this instance rather than a second copy.
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Now that we are back, we need to set Parents
            this.SetParentsAfterDeserialization();          
        }

        // Child SubObjects and Sequences

        private ListProxy<PrinterCleanSweepCyclone> _fieldSequence;


        /// <summary>
        /// Uses the default session from SessionInstance. The server creates a new object, and its
        /// data contract is loaded into this proxy.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningProfileCycloneDuo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningProfileCycloneDuo() {
            using (var log4Net = new Log4NetRuntimeContextScope("PrinterCleaningProfileCycloneDuo()")) {

                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterCleaningProfileCycloneDuo()");
                }

                // The retry counter is passed by reference to the helper calls, which advance it,
                // so the loop ends after MaxNumberOfRetryAttempts failed tries.
                int retryCount = 0;

                lock (LockObject) {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // When the service is marked dead, a liveness probe runs instead of
                            // the call, and the loop starts over. Skipping the check during
                            // session initialization lets the first calls go through before
                            // liveness is known.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            LoadData(GetChannel().Create());

                            // A successful call marks the service alive again, so later calls skip
                            // the probe.
                            SessionInstance.IsServiceAlive = true;

                            return;
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("PrinterCleaningProfileCycloneDuo(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
              
        /// <summary>
        /// Same create-and-load flow as the parameterless constructor, but bound to the given
        /// session, so several adapters can be used side by side.
        /// </summary>
        public PrinterCleaningProfileCycloneDuo(Session session) : base(session) {
            using (var log4Net = new Log4NetRuntimeContextScope("PrinterCleaningProfileCycloneDuo(ProxyArch.Session session)")) {

                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterCleaningProfileCycloneDuo()");
                }

                int retryCount = 0;

                lock (LockObject) {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            LoadData(GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;

                            return;
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("PrinterCleaningProfileCycloneDuo(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// This is used to contruct objects loaded from the server
        /// </summary>
        /// <param name="data">This is the data contract object that directly represents this business object on the server. </param>
        /// <param name="parent">this is the parent object that has this object as a subobject.</param>
        /// <param name="session">This is the session instance of the proxy.</param>
        internal PrinterCleaningProfileCycloneDuo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileCycloneDuo data, IObject parent, Session session) : base(session) {
            // This will NOT Link the parent
            SetParent(parent, true, true);

            // The parent is set before LoadData, so the data load and the cache registration that
            // follows both see the owning object.
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Variant for an object reached through a specific association. The association id is kept
        /// for OnUpdatedAssociation, which sends it back to the server.
        /// </summary>
        internal PrinterCleaningProfileCycloneDuo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileCycloneDuo data, IObject parent, AssociationId aid, Session session) : base(session) {
            // This will NOT Link the parent
            SetParent(parent, false, true);

            LoadData(data);
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Used when we create a new object
        /// </summary>
        /// <param name="parent">the parent object that has this object as a subobject.</param>
        /// <param name="notificationCreate">notification create</param>
        /// <param name="session">the session object this object should be asociated with.</param>
        internal PrinterCleaningProfileCycloneDuo(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate) {
            // This will handle Linking
            SetParent(parent, false, true);

            // The object type is set before update packets are applied, because the update path
            // may depend on it.
            UpdateObjectType(ObjectType.PrinterCleaningProfileCycloneDuo);

            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            #region Initialize SubObject Lists and Objects

            // The list proxy is bound to the association, so edits made through it raise the
            // handlers below, and those handlers forward each change to the server.
            this._fieldSequence = new ListProxy<PrinterCleanSweepCyclone>(base.SessionInstance, this, AssociationId.PrinterCleaningProfileCycloneDuo_m_spSequence, false, false);
            this._fieldSequence.ListAdding += new ListChangeEvent(OnSequenceAdding);
            this._fieldSequence.ListRemoving += new ListChangeEvent(OnSequenceRemoving);
            this._fieldSequence.ListClearing += new ListChangeEvent(OnSequenceClearing);
            this._fieldSequence.ListSwapping += new ListChangeEvent(OnSequenceSwapping);
            this._fieldSequence.ListMoving += new ListChangeEvent(OnSequenceMoving);

            #endregion


            // WARNING: WE have to set this here because as we create attribute fields and 
            // associations the call the versioning code which checks if we are new
            // and fails otherwise. Just leave it here.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Used when we create a new object
        /// </summary>
        /// <param name="parent">the parent object that has this object as a subobject.</param>
        /// <param name="session">the session object this object should be asociated with.</param>
        internal PrinterCleaningProfileCycloneDuo(IObject parent, AssociationId aid, Session session) : base(session) {
            // This will handle Linking
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PrinterCleaningProfileCycloneDuo);

            #region Initialize SubObject Lists and Objects

            // Same list setup as the notification-based constructor. The only difference is that
            // no initial update packets are applied.
            this._fieldSequence = new ListProxy<PrinterCleanSweepCyclone>(base.SessionInstance, this, AssociationId.PrinterCleaningProfileCycloneDuo_m_spSequence, false, false);
            this._fieldSequence.ListAdding += new ListChangeEvent(OnSequenceAdding);
            this._fieldSequence.ListRemoving += new ListChangeEvent(OnSequenceRemoving);
            this._fieldSequence.ListClearing += new ListChangeEvent(OnSequenceClearing);
            this._fieldSequence.ListSwapping += new ListChangeEvent(OnSequenceSwapping);
            this._fieldSequence.ListMoving += new ListChangeEvent(OnSequenceMoving);

            #endregion

            this._aid = aid;

            // WARNING: WE have to set this here because as we create attribute fields and 
            // associations the call the versioning code which checks if we are new
            // and fails otherwise. Just leave it here.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Loads the data from the passed in data object.
        /// This is internal so we can load data from Reload and also 
        /// on the constructor that pass in a data object.
        /// </summary>
        /// <param name="data">this is the data contract object that directly represents this business object on the server. </param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is silently ignored.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileCycloneDuo item = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileCycloneDuo;
            
            if (item != null) LoadData(item);
        }

        /// <summary>
        /// The method used to load information from the server.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileCycloneDuo data)
        {
            lock (LockObject) {
                // A resource object that is already loaded is shared through the static cache and
                // is never reloaded. A second load would overwrite the shared instance.
                if (IsLoaded && IsResourceObject) {
                    return;
                }

                Logger.DoLog("Loading PrinterCleaningProfileCycloneDuo with OID: {0}", data.OID_Long);

                // The object is marked as not loaded for the duration of the load, so that code
                // running meanwhile sees it as incomplete.
                IsLoaded = false;

                // Need to convert temp oids to real oids after saves across server - bugfix 11340
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    // A negative OID is a temporary id that the session has since mapped to a
                    // server-assigned id. The data is rewritten so that this proxy and the cache
                    // use the permanent id.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
          
                // this will update the version of this object.
                base.LoadData(data);

                // Registered as newly created under the final OID, which is why SetOid must run
                // before this line.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);


                this._fieldWetCleanSpeed = data.WetCleanSpeed;

                this._fieldDryCleanSpeed = data.DryCleanSpeed;

                this._fieldVacuumCleanSpeed = data.VacuumCleanSpeed;

                // The first load builds the list from the data. Later loads reconcile the existing
                // list instead.
                if (this._fieldSequence == null) {
                    if (IsResourceObject) {
                        // resource object does not have an active parent and does not receive update notifications
                        this._fieldSequence = new ListProxy<PrinterCleanSweepCyclone>(base.SessionInstance, this, false, false);
                    } else {
                        this._fieldSequence = new ListProxy<PrinterCleanSweepCyclone>(base.SessionInstance, this, AssociationId.PrinterCleaningProfileCycloneDuo_m_spSequence, false, false);
                        this._fieldSequence.ListAdding += new ListChangeEvent(OnSequenceAdding);
                        this._fieldSequence.ListRemoving += new ListChangeEvent(OnSequenceRemoving);
                        this._fieldSequence.ListClearing += new ListChangeEvent(OnSequenceClearing);
                        this._fieldSequence.ListSwapping += new ListChangeEvent(OnSequenceSwapping);
                        this._fieldSequence.ListMoving += new ListChangeEvent(OnSequenceMoving);
                    }

                    if (data.Sequence != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepCyclone item in data.Sequence)
                        {
                            PrinterCleanSweepCyclone obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepCyclone, PrinterCleanSweepCyclone>(SessionInstance, item, this._fieldSequence, AssociationId.PrinterCleaningProfileCycloneDuo_m_spSequence, false);
                            // An index of -1 appends. AddInternal fills the list without raising
                            // the Adding event, so nothing is sent back to the server.
                            this._fieldSequence.AddInternal(obj, -1);
                        }
                    }
                } else {
                    if (data.Sequence != null)
                    {
                        // Maps positions in the incoming sequence to proxies that already exist,
                        // so that existing sweep instances are kept and refreshed in place.
                        Dictionary<long, PrinterCleanSweepCyclone> dictCache = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepCyclone, PrinterCleanSweepCyclone>(_fieldSequence, data.Sequence);
                        List<PrinterCleanSweepCyclone> sequence = new List<PrinterCleanSweepCyclone>(data.Sequence.Count);
                        int index = 0;

                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepCyclone item in data.Sequence)
                        {
                            PrinterCleanSweepCyclone obj = null;
                            // The key is the position in data.Sequence. Position 2, for example,
                            // reuses the cached proxy for entry 2 and reloads its data. An entry
                            // with no cached proxy gets a new or cached instance.
                            if (dictCache.ContainsKey(index))
                            {
                                obj = dictCache[index];
                                obj.LoadData(item);
                            }
                            else
                            {
                                obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepCyclone, PrinterCleanSweepCyclone>(SessionInstance, item, this._fieldSequence, AssociationId.PrinterCleaningProfileCycloneDuo_m_spSequence, false);
                            }
                            sequence.Add(obj);
                            index++;
                        }

                        // Replaces the list contents in the server's order without firing the
                        // change events.
                        this._fieldSequence.SyncInternal(sequence);
                    }
                    else
                    {
                        // A null sequence from the server empties the local list.
                        this._fieldSequence.ClearInternal();
                    }
                }

                if (IsResourceObject)
                {
                    // A resource object is cached statically once it is fully loaded, which is
                    // what makes the early return at the top take effect on later loads.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // this will set the Object Type in the base class to the proper value
                UpdateObjectType(ObjectType.PrinterCleaningProfileCycloneDuo);

                // Runs before IsLoaded is set back to true, so the hook still sees the object as
                // loading.
                OnLoadDataComplete(data);

                // IsLoaded is only reset on success. If the load throws, the object stays marked
                // as not loaded.
                IsLoaded = true;
            }
        } // end of LoadData(...)

        /// <summary>
        /// Reloads data from the server
        /// </summary>
        public override void Reload() {
            using (var log4Net = new Log4NetRuntimeContextScope("Reload")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterCleaningProfileCycloneDuo.Reload()");
                }

                int retryCount = 0;

                lock (LockObject) {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // Fetches the current state by OID and parent. LoadData then
                            // reconciles the fields and the sweep list, except for resource
                            // objects that are already loaded, which are left as they are.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileCycloneDuo data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;

                            return;
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("PrinterCleaningProfileCycloneDuo.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        } // end of Reload(...)

        #region Collection Methods

        /// <summary>
        /// Runs when a sweep is added through Sequence. The server is told first, inside a
        /// transaction. Unlike the property setters, this call has no retry loop.
        /// </summary>
        private long OnSequenceAdding(object sender, ListChangeArgs args) {
            using (var log4Net = new Log4NetRuntimeContextScope("OnSequenceAdding")) {
                long nReturn = -1;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    // Checks that the sweep belongs to the same session as this profile before its
                    // OID is sent to the server.
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject) {
                        GetChannel().SequenceAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PrinterCleanSweepCyclone)args.Item).OID_Long);
                    }

                    _transactionScope.Commit();
                }
                // Always returns -1.
                return nReturn;
            }
        }

        /// <summary>
        /// The server is told the position of the sweep. That position is read from Sequence when
        /// the event fires, so it reflects the list before the local removal.
        /// </summary>
        private long OnSequenceRemoving(object sender, ListChangeArgs args) {
            using (var log4Net = new Log4NetRuntimeContextScope("OnSequenceRemoving")) {
                long nReturn = -1;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject) {
                        GetChannel().SequenceRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Sequence.IndexOf((PrinterCleanSweepCyclone)args.Item));
                    }

                    _transactionScope.Commit();
                }
                return nReturn;
            }
        }

        private long OnSequenceClearing(object sender, ListChangeArgs args) {
            using (var log4Net = new Log4NetRuntimeContextScope("OnSequenceClearing")) {
                long nReturn = -1;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject) {
                        GetChannel().SequenceClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    _transactionScope.Commit();
                }
                return nReturn;
            }
        }

        private long OnSequenceSwapping(object sender, ListChangeArgs args) {
            using (var log4Net = new Log4NetRuntimeContextScope("OnSequenceSwapping")) {
                long nReturn = -1;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject) {
                        // Value1 and Value2 are the two positions to exchange, forwarded as given.
                        GetChannel().SequenceSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    _transactionScope.Commit();
                }
                return nReturn;
            }
        }

        private long OnSequenceMoving(object sender, ListChangeArgs args) {
            using (var log4Net = new Log4NetRuntimeContextScope("OnSequenceMoving")) {
                long nReturn = -1;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject) {
                        // Value1 and Value2 are passed to the server as given. Their meaning as
                        // source and target positions is set by ListProxy.
                        GetChannel().SequenceMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    _transactionScope.Commit();
                }
                return nReturn;
            }
        }

        #endregion

        #region Attributes

        /// <summary>
        /// represents the Sequence collection.
        /// </summary>
        /// <value>This is declared readonly, refer to members for additional information.</value>
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("PrinterCleanSweepCyclone", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrinterCleanSweepCycloneCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<PrinterCleanSweepCyclone> Sequence {
            get {
                return this._fieldSequence;
            }
        }

        /// <summary>
        /// The initial value 70 matches the DefaultValue attribute below. The server range is 10 to
        /// 200, but the setter does not check the range itself.
        /// </summary>
        private int _fieldWetCleanSpeed = 70;

        /// <summary>
        /// Property that represents the WetCleanSpeed attribute. 
        /// </summary>
        /// <value>This attribute has a range of [10,200]</value>
        [RangeValue(10, 200)]
        [System.ComponentModel.DefaultValue(70)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int WetCleanSpeed {
            get {
                return this._fieldWetCleanSpeed;
            }
            set {
                using (var log4Net = new Log4NetRuntimeContextScope("set_int WetCleanSpeed")) {
                    // Check if the new value passed in was different than the old value we do not have to do anything.
                    if (this._fieldWetCleanSpeed.Equals(value)) {
                        return;
                    }
                    using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject) {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The server is updated first. The rollback entry and the
                                    // local field change only after that call succeeds, so a
                                    // failed call leaves the proxy unchanged and records no undo
                                    // step.
                                    GetChannel().set_WetCleanSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Records the old value, so undo or rollback can restore it
                                    // through IUndo.Undo.
                                    RollbackManager.Set((object)this._fieldWetCleanSpeed, PropertyId.PrinterCleaningProfileCycloneDuo_WetCleanSpeed, this);

                                    this._fieldWetCleanSpeed = value;

                                    SessionInstance.IsServiceAlive = true;

                                    // Only break leaves the lock. The transaction is then
                                    // committed below.
                                    break;
                                } catch (CommunicationException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                } catch (System.Net.Sockets.SocketException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                } catch (Exception ex) {
                                    Logger.DoLog("PrinterCleaningProfileCycloneDuo:int WetCleanSpeed: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // This commit is also reached when every retry has failed without an
                        // exception, in which case the field keeps its old value.
                        _transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The initial value 70 matches the DefaultValue attribute below, with the same range of 10
        /// to 200.
        /// </summary>
        private int _fieldDryCleanSpeed = 70;

        /// <summary>
        /// Property that represents the DryCleanSpeed attribute. 
        /// </summary>
        /// <value>This attribute has a range of [10,200]</value>
        [RangeValue(10, 200)]
        [System.ComponentModel.DefaultValue(70)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int DryCleanSpeed {
            get {
                return this._fieldDryCleanSpeed;
            }
            set {
                using (var log4Net = new Log4NetRuntimeContextScope("set_int DryCleanSpeed")) {
                    // Check if the new value passed in was different than the old value we do not have to do anything.
                    if (this._fieldDryCleanSpeed.Equals(value)) {
                        return;
                    }
                    using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject) {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The server is updated first. The rollback entry and the
                                    // field change only after that call succeeds.
                                    GetChannel().set_DryCleanSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set((object)this._fieldDryCleanSpeed, PropertyId.PrinterCleaningProfileCycloneDuo_DryCleanSpeed, this);

                                    this._fieldDryCleanSpeed = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                } catch (CommunicationException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                } catch (System.Net.Sockets.SocketException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                } catch (Exception ex) {
                                    Logger.DoLog("PrinterCleaningProfileCycloneDuo:int DryCleanSpeed: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        _transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The initial value 70 matches the DefaultValue attribute below, with the same range of 10
        /// to 200.
        /// </summary>
        private int _fieldVacuumCleanSpeed = 70;

        /// <summary>
        /// Property that represents the VacuumCleanSpeed attribute. 
        /// </summary>
        /// <value>This attribute has a range of [10,200]</value>
        [RangeValue(10, 200)]
        [System.ComponentModel.DefaultValue(70)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int VacuumCleanSpeed {
            get {
                return this._fieldVacuumCleanSpeed;
            }
            set {
                using (var log4Net = new Log4NetRuntimeContextScope("set_int VacuumCleanSpeed")) {
                    // Check if the new value passed in was different than the old value we do not have to do anything.
                    if (this._fieldVacuumCleanSpeed.Equals(value)) {
                        return;
                    }
                    using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject) {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The server is updated first. The rollback entry and the
                                    // field change only after that call succeeds.
                                    GetChannel().set_VacuumCleanSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set((object)this._fieldVacuumCleanSpeed, PropertyId.PrinterCleaningProfileCycloneDuo_VacuumCleanSpeed, this);

                                    this._fieldVacuumCleanSpeed = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                } catch (CommunicationException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                } catch (System.Net.Sockets.SocketException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                } catch (Exception ex) {
                                    Logger.DoLog("PrinterCleaningProfileCycloneDuo:int VacuumCleanSpeed: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        _transactionScope.Commit();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Reports a change of the association this object hangs on, identified by the id stored in
        /// the association-aware constructors. It uses the same retry pattern as the other server
        /// calls.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            using (var log4Net = new Log4NetRuntimeContextScope("OnUpdatedAssociation")) {

                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterCleaningProfileCycloneDuo.OnUpdatedAssociation()");
                }

                int retryCount = 0;

                lock (LockObject) {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);

                            SessionInstance.IsServiceAlive = true;

                            return;
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("PrinterCleaningProfileCycloneDuo.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// We are not using ChannelFactory anymore. We are using the ReliableChannel library.
        /// This method returns  a IPrinterCleaningProfileCycloneDuo service contract that will automatically be a reliable channel.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterCleaningProfileCycloneDuo GetChannel() {
            // A fresh service proxy is looked up for each call, keyed by contract name and
            // session.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterCleaningProfileCycloneDuo>("IPrinterCleaningProfileCycloneDuo", SessionInstance);
        }

        object IProxy.GetProxy() {
            return GetChannel();
        }

        // SubObject Create Notifications
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            // Child-creation notifications are routed by association id. Unknown ids go to the
            // custom hook.
            switch (notificationCreate.AID_Int) {
                // Check for AID to see if it is a SubObject or Child ListProxy
                case 933: // PrinterCleaningProfileCycloneDuo - Sequence collection 
                    _fieldSequence.ProcessCreateNotification(notificationCreate);
                    return;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    return;
            }
        }

        // SubObject Delete Notifications
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid) {

            // Returns true as soon as the Sequence list or the custom hook claims the deleted OID.
            if (_fieldSequence.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            return false;
        }

        // Attribute and Association Update Notifications
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Packets are applied in order, and each one carries a version. SetVersionAndUpdate
            // writes the field directly, so there is no server call and no undo entry.
            foreach(NotificationUpdatePacket item in notificationUpdate.Packets) {
                Int32 version = item.Version;

                switch (item.PropertyId_Int) {
                    case (int)PropertyId.PrinterCleaningProfileCycloneDuo_WetCleanSpeed:
                        // NewValue is unboxed to int, so a packet whose value is not boxed as an
                        // int throws InvalidCastException.
                        SetVersionAndUpdate<int>(PropertyId.PrinterCleaningProfileCycloneDuo_WetCleanSpeed, version, ref this._fieldWetCleanSpeed, (int)item.NewValue);
                        break;

                    case (int)PropertyId.PrinterCleaningProfileCycloneDuo_DryCleanSpeed:
                        SetVersionAndUpdate<int>(PropertyId.PrinterCleaningProfileCycloneDuo_DryCleanSpeed, version, ref this._fieldDryCleanSpeed, (int)item.NewValue);
                        break;

                    case (int)PropertyId.PrinterCleaningProfileCycloneDuo_VacuumCleanSpeed:
                        SetVersionAndUpdate<int>(PropertyId.PrinterCleaningProfileCycloneDuo_VacuumCleanSpeed, version, ref this._fieldVacuumCleanSpeed, (int)item.NewValue);
                        break;

                    // Property ids not listed here go to the custom hook.
                    default: OnCustomProcessUpdateNotification(item); break;
                }
            }
        }

        // Object Navigation Functions

        /// <summary>
        /// Finds the proper Proxy object based on its ID.
        /// This is used to associate children with parent objects.
        /// It is basically used for ownership/containment.
        /// If Ids don't match this will return null.
        /// </summary>
        /// <param name="nOid">the Object ID to return</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            // Widens the id to long. The long overload does the actual work.
            return FindObject((long)nOid);
        }

        public override IObject FindObject(long nOid) {
            IObject io = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting PrinterCleaningProfileCycloneDuo[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try {
                // Checks this object first, then the Sequence list itself, then its items, then
                // the custom hook. The first match wins, and the result is null if nothing
                // matches.
                io = InternalFindObject(nOid);

                return io;
            } catch (Exception ex) {
                Logger.DoLog("PrinterCleaningProfileCycloneDuo.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (io != null) {
                    Logger.DoLog("PrinterCleaningProfileCycloneDuo[{2}].FindObject({0}) found object type: {1}", nOid, io.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("PrinterCleaningProfileCycloneDuo[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Finds the proper Proxy object based on its ID deep in the tree.
        /// This is used to associate children with parent objects.
        /// It checks all aggregations not only compositions.
        /// If Ids don't match this will return null.
        /// </summary>
        /// <param name="nOid">the Object ID to return</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }

        public override IObject FindObjectDeep(long nOid) {
            using (var log4Net = new Log4NetRuntimeContextScope("FindObjectDeep")) {

                IObject io = null;
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterCleaningProfileCycloneDuo[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try {
                    io = InternalFindObjectDeep(nOid);

                    return io;
                } catch (Exception ex) {
                    Logger.DoLog("PrinterCleaningProfileCycloneDuo.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                } finally {
                    if (io != null) {
                        Logger.DoLog("PrinterCleaningProfileCycloneDuo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, io.GetType().Name, OID_Long);
                    } else {
                        Logger.DoLog("PrinterCleaningProfileCycloneDuo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// Gets all ServerObjects that are children of the current ServerObject.
        /// Only returns ServerObjects that are loaded unless bOnlyIncludeLoaded is false.
        /// Has no recursion so it will only return its direct child ServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">only returned children that are loaded</param>
        /// <param name="nHierarchyLevel">This is the distance from the object we called this on.</param>
        /// <param name="dictServerObjects">This is the object cache for retrieving and storing already processed objects. </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (var log4Net = new Log4NetRuntimeContextScope("GetChildServerObjects")) {
                if (dictServerObjects == null) { throw new ArgumentNullException("dictServerObjects"); }
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterCleaningProfileCycloneDuo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                } catch (Exception ex) {
                    Logger.DoLog("PrinterCleaningProfileCycloneDuo.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                } finally {
                    // Runs even after an exception. At that point the count may include objects
                    // added before the failure.
                    Logger.DoLog("PrinterCleaningProfileCycloneDuo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }


        /// <summary>
        /// Gets all non-resource subobjects that are children of the current object.
        /// Has recursion so it will return all non-resource objects in its tree.
        /// </summary>
        /// <param name="childObjects">This is a list of objects that have been found to be childchildobjects</param>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if (childObjects == null) { throw new ArgumentNullException("childObjects"); }
            try {
                InternalGetChildSubObjects(childObjects);
            } catch (Exception ex) {
                Logger.DoLog("PrinterCleaningProfileCycloneDuo.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the proper Proxy ServerObject based on its ServerObjectId.
        /// This is used to associate children with parent objects.
        /// If Ids don't match this will return null.
        /// Only looks at ServerObjects.
        /// </summary>
        /// <param name="nServerObjectId">the Object ID to return</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }

        public override IObject FindServerObject(long nServerObjectId) {
            IObject io = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting PrinterCleaningProfileCycloneDuo[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try {
                io = InternalFindServerObject(nServerObjectId);
                return io;
            } catch (Exception ex) {
                Logger.DoLog("PrinterCleaningProfileCycloneDuo.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (io != null) {
                    Logger.DoLog("PrinterCleaningProfileCycloneDuo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, io.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("PrinterCleaningProfileCycloneDuo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }


        /// <summary>
        /// Finds if the Object is referenced in the Object Hierarchy.
        /// This used to see if we have already processed it.
        /// If Ids don't match this will return null.
        /// </summary>
        /// <param name="nOid">the Object to check for</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid) {
            using (var log4Net = new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {

                bool bReturn = false;

                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterCleaningProfileCycloneDuo[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try {
                    bReturn = InternalIsReferencedInHierarchy(nOid);

                    return bReturn;
                } catch (Exception ex) {
                    Logger.DoLog("PrinterCleaningProfileCycloneDuo.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                } finally {
                    Logger.DoLog("PrinterCleaningProfileCycloneDuo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
                }
            }
        }


        /// <summary>
        /// This method takes an argument which needs to be of type UndoOperation. It should be used to implement the Undo feature in the IHandler object, should you be able to.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            // Only the first entry of the operation is applied.
            UndoProperty undoOp = operation[0];  // <-- Get the first item in the UndoOperation.
            PropertyId id = undoOp.Id;           // <-- The Id of the parameter you wish to change.
            object value = undoOp.Value;         // <-- The value of the object you wish to change.

            // A large switch-case statement to account for the different Id's that will be passed into this method. Each Id needs to be handled accordingly to its needs.
            switch (id) {
            case PropertyId.PrinterCleaningProfileCycloneDuo_WetCleanSpeed: {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldWetCleanSpeed.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
                    object tempValue = this._fieldWetCleanSpeed;
                    // Swaps the values: the stored one becomes the field and the current field
                    // value takes its place. Only the local field changes. No server call is made.
                    this._fieldWetCleanSpeed = (int)value;
                    value = tempValue;
                }
                break;

            case PropertyId.PrinterCleaningProfileCycloneDuo_DryCleanSpeed: {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldDryCleanSpeed.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
                    object tempValue = this._fieldDryCleanSpeed;
                    this._fieldDryCleanSpeed = (int)value;
                    value = tempValue;
                }
                break;

            case PropertyId.PrinterCleaningProfileCycloneDuo_VacuumCleanSpeed: {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldVacuumCleanSpeed.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
                    object tempValue = this._fieldVacuumCleanSpeed;
                    this._fieldVacuumCleanSpeed = (int)value;
                    value = tempValue;
                }
                break;

            default:
                // Property ids not listed here go to the custom hook.
                value = OnCustomUndo(id, value); break;
            }
        }

        /// <summary>
        /// Finds the proper Proxy object based on its ID.
        /// This is used to associate children with parent objects.
        /// It is basically used for ownership/containment.
        /// If Ids don't match this will return null.
        /// </summary>
        /// <param name="nOid">the Object ID to return</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }

        public override IObject InternalFindObject(long nOid) {
            try {
                // Matches this object, then the list object by its own OID, then searches inside
                // the list.
                if (OID_Long == nOid) {
                    return this; //We Found It.
                }

                IObject io = null;
                if (this._fieldSequence != null) {
                    if (this._fieldSequence.OID_Long == nOid) {
                        return this._fieldSequence;
                    }
                    io = ((InternalIObject)this._fieldSequence).InternalFindObject(nOid);
                    if (io != null) {
                        return io;
                    }
                }

                io = OnInternalFindObject(nOid);
                return io;
            } catch (Exception ex) {
                Logger.DoLog("PrinterCleaningProfileCycloneDuo.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the proper Proxy object based on its ID deep in the tree.
        /// This is used to associate children with parent objects.
        /// It checks all aggregations not only compositions.
        /// If Ids don't match this will return null.
        /// </summary>
        /// <param name="nOid">the Object ID to return</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }

        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                IObject io = null;

                if (OID_Long == nOid) {
                    return this; //We Found It.
                }

                // Same order as InternalFindObject, but the search inside the list uses the deep
                // variant.
                if (this._fieldSequence != null) {
                    if (this._fieldSequence.OID_Long == nOid) {
                        return this._fieldSequence;
                    }
                    io = ((InternalIObject)this._fieldSequence).InternalFindObjectDeep(nOid);

                    if (io != null) {
                        return io;
                    }
                }

                io = OnInternalFindObjectDeep(nOid);
                return io;
            } catch (Exception ex) {
                Logger.DoLog("PrinterCleaningProfileCycloneDuo.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the proper Proxy ServerObject based on its ServerObjectId.
        /// This is used to associate children with parent objects.
        /// If Ids don't match this will return null.
        /// Only looks at ServerObjects.
        /// </summary>
        /// <param name="nServerObjectId">the Object ID to return</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject io = null;
                // This object's own id is not compared here. Only the sweep list and the custom
                // hook are searched.
                if (this._fieldSequence != null) {
                    io = ((InternalIObject)this._fieldSequence).InternalFindServerObject(nServerObjectId);
                    if (io != null) {
                        return io;
                    }
                }

                io = OnInternalFindServerObject(nServerObjectId);
                return io;
            } catch (Exception ex) {
                Logger.DoLog("PrinterCleaningProfileCycloneDuo.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all ServerObjects that are children of the current ServerObject.
        /// Only returns ServerObjects that are loaded unless bOnlyIncludeLoaded is false.
        /// Has no recursion so it will only return its direct child ServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">only returned children that are loaded</param>
        /// <param name="nHierarchyLevel">This is the distance from the object we called this on.</param>
        /// <param name="dictServerObjects">This is the object cache for retrieving and storing already processed objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is incremented before the children are visited, so direct children are
                // reported one level below the caller's value.
                nHierarchyLevel++;
                // A resource-type list is skipped, so shared objects are not collected as
                // children.
                if (this._fieldSequence != null && !this._fieldSequence.IsResourceObject) {
                    ((InternalIObject)this._fieldSequence).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception ex) {
                Logger.DoLog("PrinterCleaningProfileCycloneDuo.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Gets all non-resource subobjects that are children of the current object.
        /// Has recursion so it will return all non-resource objects in its tree.
        /// </summary>
        /// <param name="childObjects">This is a list of objects that have been found to be childchildobjects</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                // This object adds itself first. The list's items follow, unless the list is a
                // resource or named object.
                childObjects.Add(this);
                if (this._fieldSequence != null && !this._fieldSequence.IsResourceObject && !this._fieldSequence.IsNamedObject) {
                    ((InternalIObject)this._fieldSequence).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            } catch (Exception ex) {
                Logger.DoLog("PrinterCleaningProfileCycloneDuo.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Finds if the Object is referenced in the Object Hierarchy.
        /// This used to see if we have already processed it.
        /// If Ids don't match this will return null.
        /// </summary>
        /// <param name="nOid">the Object to check for</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try {
                // Returns true for this object, the list object or any item in it. Otherwise the
                // custom hook decides.
                if (OID_Long == nOid) {
                    return true;
                }

                if (this._fieldSequence != null) {
                    if (this._fieldSequence.OID_Long == nOid) {
                        return true;
                    }
                    if (((InternalIObject)this._fieldSequence).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception ex) {
                Logger.DoLog("PrinterCleaningProfileCycloneDuo.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
