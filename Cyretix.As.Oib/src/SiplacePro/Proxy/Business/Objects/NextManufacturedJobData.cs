/*
 * Keeps a local copy of a remote record that holds the display path of the job to produce next,
 * plus a list of NextManufacturedRecipeDataJob children. Each change made through this proxy is
 * sent over a service channel first, and the local field is written only after that call returns.
 * Constructors create the remote object and pass the returned data contract to LoadData, which
 * assigns the OID, caches the object, copies the path and builds or reconciles the child
 * ListProxy. The ListProxy's Adding, Removing and Clearing events then forward list edits to the
 * service. Calls that reach the server share one pattern: hold LockObject, try again until the
 * session's MaxNumberOfRetryAttempts is reached, and call only while the service is alive or
 * initializing. Create, delete and update notifications and the IUndo hook change local state
 * only, and the Find and GetChild methods walk this object and its collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable. After deserialization, OnDeserialization reattaches the instance to a session,
    /// caches resource objects and restores parent links.
    /// </summary>
    [Serializable]
    public sealed class NextManufacturedJobData : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Child collection. It stays null until LoadData or one of the parent-based constructors
        /// creates it and subscribes the three handlers that send list edits to the service.
        /// ProcessCreateNotification and ProcessDeleteSubObjectNotification use it without a null
        /// check, so they require it to exist already.
        /// </summary>
        private ListProxy<NextManufacturedRecipeDataJob> _fieldNextManufacturedJobDataCol;
        /// <summary>
        /// Starts as an empty string rather than null because the setter calls Equals on this
        /// field. LoadData and update notifications overwrite it with whatever the contract or
        /// packet carries.
        /// </summary>
        private string _fieldJobDisplayPath = "";

        /// <summary>
        /// Indicates the display path of the job to be produced next
        /// </summary>
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(200)]
        [Documentation("Display Path of the job to be produced next")]
        [PropertyStereoType(PropertyType.Primitive)]
        public string JobDisplayPath
        {
            get { return _fieldJobDisplayPath; }
            set
            {
                // Assigning the current value does nothing: no transaction and no remote call.
                // string.Equals is ordinal, so a change in letter case alone still counts as a
                // change and is sent.
                if (!_fieldJobDisplayPath.Equals(value))
                {
                    // The transaction scope groups the remote set with the rollback entry recorded
                    // below. An exception rethrown from the loop leaves the using block before
                    // Commit, so only a loop that ends normally commits.
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        // The counter is passed by ref to the ReliableChannelHelper methods. The
                        // loop body never increments it itself, so only those helpers advance it
                        // toward MaxNumberOfRetryAttempts and end the loop.
                        int iRetryAttempts = 0;
                        // LockObject serializes this remote set with the other calls on the same
                        // object that take this lock: the constructors, LoadData, Reload, the
                        // collection handlers and OnUpdatedAssociation.
                        lock (LockObject)
                        {
                            while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The server is called only while the session reports the
                                    // service alive or is still initializing. Otherwise control
                                    // falls through to ForceCheckAlive, which gets the counter by
                                    // ref.
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The remote set comes first. If it throws, neither the
                                        // rollback entry nor the field is touched, so the local
                                        // value never runs ahead of the service.
                                        GetChannel().set_JobDisplayPath_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Records the old value under
                                        // PropertyId.NextManufacturedJobData_JobDisplayPath before
                                        // the overwrite. That is the same id IUndo.Undo below
                                        // switches on to put the old value back.
                                        RollbackManager.Set(_fieldJobDisplayPath, PropertyId.NextManufacturedJobData_JobDisplayPath, this);
                                        _fieldJobDisplayPath = value;
                                        // A successful call shows the channel works, so the alive
                                        // flag is set again and later calls go straight to the
                                        // server.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    // Reached only when the service is neither alive nor
                                    // initializing. The next iteration checks the flags again.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                                }
                                catch (System.ServiceModel.CommunicationException exCom)
                                {
                                    // Communication and socket failures are handled alike: the
                                    // helper gets the counter by ref, and the loop tries again
                                    // while attempts remain.
                                    ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exCom, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exSock)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exSock, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Any other exception is logged and rethrown. That ends the
                                    // retry loop at once and leaves the transaction uncommitted.
                                    Logger.DoLog("NextManufacturedJobData:string JobDisplayPath: Got exception!",
                                                    Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Reached after a successful set, or after the loop ends because the
                        // counter reached the limit.
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Holds Job related data.
        /// </summary>
        [Documentation("Holds Job related data.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("NextManufacturedRecipeDataJob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NextManufacturedJobDataCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<NextManufacturedRecipeDataJob> NextManufacturedJobDataCol
        {
            // Returns the live ListProxy field itself. Adding, removing or clearing through it
            // raises the events hooked up in LoadData or the parent-based constructors, and each
            // of those makes a remote call. The value is null until one of those has run.
            get { return _fieldNextManufacturedJobDataCol; }
        }

        /// <summary>
        /// Creates a new NextManufacturedJobData instance based on:<br />
        /// the initial NextManufacturedJobData.<br />
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedJobData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NextManufacturedJobData(string strJobDisplayPath)
        {
            // No session is passed here, so SessionInstance is whatever the base class's
            // parameterless constructor provides, and the channel and retry settings come from it.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData(strJobDisplayPath)");

            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int iRetryAttempts = 0;
                lock (LockObject)
                {
                    while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Builds the initial data contract locally. A null path is not
                                // assigned, so the contract keeps its own default for
                                // JobDisplayPath.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData();
                                if (strJobDisplayPath != null)
                                    data.JobDisplayPath = strJobDisplayPath;
                                // The service creates the object from the initial data and returns
                                // a contract. LoadData turns that contract into the OID, cache
                                // entries, path field and child list of this proxy.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                        }
                        catch (System.ServiceModel.CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exCom, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exSock, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NextManufacturedJobData(string strJobDisplayPath): Got exception!",
                                            Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                // Commits only if the loop ended without a rethrown exception.
                trans.Commit();
            }
        }

        /// <summary>
        /// Creates a new NextManufacturedJobData instance based on:<br />
        /// the initial NextManufacturedJobData.<br />
        /// </summary>
        public NextManufacturedJobData(string strJobDisplayPath, Session session) : base(session)
        {
            // Same creation flow as the constructor above, except that the base is bound to the
            // given session first. Every SessionInstance access below therefore uses that
            // session's channel, flags and retry limit.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData(strJobDisplayPath)");

            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int iRetryAttempts = 0;
                lock (LockObject)
                {
                    while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // A null path is skipped here too, leaving the contract's default
                                // in place.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData();
                                if (strJobDisplayPath != null)
                                    data.JobDisplayPath = strJobDisplayPath;
                                // The contract returned by the service, not the one sent, is what
                                // LoadData applies.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                        }
                        catch (System.ServiceModel.CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exCom, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exSock, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NextManufacturedJobData(string strJobDisplayPath, ProxyArch.Session session): Got exception!",
                                            Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// IDeserializationCallback method used to set the session instance on deserialization.
        /// Connects the dots on an object after a deserialization happens.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the caching step below reads _session, and the
            // parent links are restored after that.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            //Cache OnDeserialize
            if (_session != null && IsResourceObject)
            {
                // Only resource objects go into the static non-server cache, keyed by OID_Long.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates a new and empty NextManufacturedJobData instance.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedJobData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Justification = "This is a valid name for this object")]
        public NextManufacturedJobData()
        {
            // Unlike the constructors with initial data, this one opens no transaction. It asks
            // the service for a default object and loads the returned contract, leaving the loop
            // with return. If attempts run out first, LoadData never runs and the collection field
            // stays null.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData()");

            int iRetryAttempts = 0;
            lock (LockObject)
            {
                while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException exCom)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exCom, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exSock, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NextManufacturedJobData(): Got exception!",
                                        Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new and empty NextManufacturedJobData instance.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Justification = "This is a valid name for this object")]
        public NextManufacturedJobData(Session session) : base(session)
        {
            // Parameterless creation bound to an explicit session. Apart from the session it
            // behaves like the constructor above: no transaction, a return on success and a null
            // collection if every attempt fails.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData()");

            int iRetryAttempts = 0;
            lock (LockObject)
            {
                while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException exCom)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exCom, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exSock, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NextManufacturedJobData(ProxyArch.Session session): Got exception!",
                                        Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        //! New Child-only Constructor.  SubObject created as part of a CreateSubObject notification.
        internal NextManufacturedJobData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData data,
                      IObject parent,
                      Session session)
            : base(session)
        {
            // Used when a new sub-object arrives together with its data. The parent is attached
            // first, then the data is loaded, then the object is added to the parent's sub-object
            // cache.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// Constructor used to create an object with an Association ID within a parent with the data provided.
        internal NextManufacturedJobData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData data,
                      IObject parent, AssociationId aid,
                      Session session)
            : base(session)
        {
                        // Differs from the constructor above in the second SetParent flag and in
                        // keeping the association id. OnUpdatedAssociation later sends that id to
                        // the service.
                        SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        //! Child-only Constructor
        internal NextManufacturedJobData(
            IObject parent,
            NotificationCreateSubObject notificationCreate,
            Session session)
            : base(session, notificationCreate)
        {
                        // Built from a create notification instead of a data contract, so LoadData
                        // does not run. The object type is set directly, and an update bundled
                        // with the notification is applied through ProcessUpdateNotification,
                        // which writes the path field without a remote call.
                        SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NextManufacturedJobData);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The collection is created and hooked up here because LoadData does not run on this
            // path. Without it, the notification and search methods would find no list.
            _fieldNextManufacturedJobDataCol = new ListProxy<NextManufacturedRecipeDataJob>(SessionInstance, this, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol,false, true);
            _fieldNextManufacturedJobDataCol.ListAdding += OnNextManufacturedJobDataColAdding;
            _fieldNextManufacturedJobDataCol.ListRemoving += OnNextManufacturedJobDataColRemoving;
            _fieldNextManufacturedJobDataCol.ListClearing += OnNextManufacturedJobDataColClearing;
            // Marked loaded only after the collection exists and any bundled update has been
            // applied.
            IsLoaded = true;     
            AddToServerObjectSubObjectCache(parent);       
        }

        /// Constructor used to create an object with an Association ID within the parent with no initial data provided
        internal NextManufacturedJobData(
            IObject parent, AssociationId aid,
            Session session)
            : base(session)
        {
                        // Same as the notification constructor above, but with no update to apply
                        // and with an association id kept for OnUpdatedAssociation.
                        SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NextManufacturedJobData);
            _fieldNextManufacturedJobDataCol = new ListProxy<NextManufacturedRecipeDataJob>(SessionInstance, this, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol,false, true);
            _fieldNextManufacturedJobDataCol.ListAdding += OnNextManufacturedJobDataColAdding;
            _fieldNextManufacturedJobDataCol.ListRemoving += OnNextManufacturedJobDataColRemoving;
            _fieldNextManufacturedJobDataCol.ListClearing += OnNextManufacturedJobDataColClearing;
            _aid = aid;
            IsLoaded = true;     
            AddToServerObjectSubObjectCache(parent);       
        }

        #region Methods
        /// <summary>
        /// Loads data received from List/Update/Reload/etc from the Service.
        /// Pass data on to sub-objects for processing.
        /// </summary>
        /// <param name="data">Data Contract retrieved from Processor/Service.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast yields null for any other contract type, and such data is then ignored
            // without an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData dataDowncasted = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData;
            if (dataDowncasted != null)
                LoadData(dataDowncasted);
        }

                /// <summary>
                /// Applies a contract to this proxy under LockObject. It maps the OID, registers
                /// the object in the caches, copies the path, and creates or reconciles the child
                /// list.
                /// </summary>
                internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its current state and ignores the
                // data. Every other object is overwritten on each call.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading NextManufacturedJobData with OID: {0}", data.OID_Long);
                // IsLoaded stays false while fields are replaced and becomes true only at the end.
                // An exception partway through leaves it false.
                IsLoaded = false;
                // A negative OID that has an entry in the session's MapOids is replaced before
                // use, and the contract is rewritten as well. For example, if MapOids maps -5 to
                // 1234, a contract with OID -5 is loaded as 1234.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered in the newly-created non-server cache on every load, under the OID
                // after any remapping.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldJobDisplayPath = data.JobDisplayPath;
                // First load: create the list, subscribe its handlers, then put each child from
                // the contract in through AddInternal. If the contract has no children, the new
                // list receives nothing.
                if(_fieldNextManufacturedJobDataCol == null)
                {
                    _fieldNextManufacturedJobDataCol = new ListProxy<NextManufacturedRecipeDataJob>(SessionInstance, this, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol, false, true);
                    _fieldNextManufacturedJobDataCol.ListAdding += OnNextManufacturedJobDataColAdding;
                    _fieldNextManufacturedJobDataCol.ListRemoving += OnNextManufacturedJobDataColRemoving;
                    _fieldNextManufacturedJobDataCol.ListClearing += OnNextManufacturedJobDataColClearing;
                    if(data.NextManufacturedJobDataCol != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob nmrdjData in data.NextManufacturedJobDataCol)
                        {
                            // ObjectInstanceHelper supplies the child proxy for each contract. It
                            // is given this list and the collection's association id.
                            NextManufacturedRecipeDataJob child = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob, NextManufacturedRecipeDataJob>(SessionInstance, nmrdjData, this._fieldNextManufacturedJobDataCol, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol, false);
                            _fieldNextManufacturedJobDataCol.AddInternal(child);
                        }
                    }
                }
                else
                {
                    // Later loads reconcile the existing list instead of replacing it, so child
                    // proxies already in it stay the same instances.
                    if (data.NextManufacturedJobDataCol != null)
                    {
                        //remove list items that are set but not included in the update
                        List<NextManufacturedRecipeDataJob> itemsToBeRemoved = CollectionHelper.GetListItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob , NextManufacturedRecipeDataJob>(ref _fieldNextManufacturedJobDataCol, data.NextManufacturedJobDataCol);
						// The removal list is taken from the list as it was before this update and
						// applied only after the new children are added. Example: the list holds A
						// and B, the update carries B and C, and the helper reports A. B is found
						// and kept, C is added, then A is removed, leaving B and C.
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob nmrdjData in data.NextManufacturedJobDataCol)
                        {
                            NextManufacturedRecipeDataJob child = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob, NextManufacturedRecipeDataJob>(SessionInstance, nmrdjData, this._fieldNextManufacturedJobDataCol, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol, false);
                            // The Contains check stops a child that is already in the list from
                            // being added twice.
                            if (!_fieldNextManufacturedJobDataCol.Contains(child))
                            {
                                //! New child, so add it.
                                _fieldNextManufacturedJobDataCol.AddInternal(child);
                            }
                        }
						foreach (NextManufacturedRecipeDataJob removedChild in itemsToBeRemoved)
                        {
                            _fieldNextManufacturedJobDataCol.RemoveInternal(removedChild);
                        }
                    }
                    else
                    {
						// A contract whose collection is null empties the local list, which
						// differs from the first-load path, where null leaves a new empty list.
						_fieldNextManufacturedJobDataCol.ClearInternal();                    
					}
                }
                // Resource objects are also put in the static cache. The early return at the top
                // of this method is based on the same flag.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                UpdateObjectType(ObjectType.NextManufacturedJobData);
                // OnLoadDataComplete runs before IsLoaded is set, so code called from it still
                // sees the object as not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Re-loads information the Service for this NextManufacturedJobData.
        /// Child objects previous loaded or included in the update from the service are included.
        /// </summary>
        public override void Reload()
        {
            // Fetches a fresh contract for this OID, parent and server object and passes it to
            // LoadData. For a resource object that is already loaded, LoadData ignores it. No
            // transaction is opened here, and the retry pattern matches the property setter.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData.Reload()");

            int iRetryAttempts = 0;
            lock (LockObject)
            {
                while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException exCom)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exCom, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exSock, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NextManufacturedJobData.Reload(): Got exception!",
                                        Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
		
		#region Callback-handlers for collections
        //! Handlers for collections on this object ...
        private long OnNextManufacturedJobDataColAdding(object sender, ListChangeArgs args)
        {
            // Called by the ListProxy when an item is being added. The item's session is checked,
            // then the service is told to add the item by its OID inside a transaction. These
            // handlers are not retried: an exception reaches the list and leaves the transaction
            // uncommitted. The handler always returns -1.
            long aOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // The item is cast to NextManufacturedRecipeDataJob. Any other type throws
                    // InvalidCastException before the remote call.
                    GetChannel().NextManufacturedJobDataColAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((NextManufacturedRecipeDataJob)args.Item).OID_Long);
                }
                trans.Commit();
            }
            return aOid;
        }

        private long OnNextManufacturedJobDataColRemoving(object sender, ListChangeArgs args)
        {
            // Removal sends only the item's OID and, unlike adding, does not check the item's
            // session. It returns -1.
            long aOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().NextManufacturedJobDataColRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((NextManufacturedRecipeDataJob)args.Item).OID_Long);
                }
                trans.Commit();
            }
            return aOid;
        }

        private long OnNextManufacturedJobDataColClearing(object sender, ListChangeArgs args)
        {
            // Clearing sends only this object's identifiers, with no item data, and returns -1.
            long aOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().NextManufacturedJobDataColClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                trans.Commit();
            }
            return aOid;
        }
        #endregion
        
        /// <summary>
        /// Update AID on Parent when the AID has been Updated on a Child.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Exceptions will be re-raised")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Exceptions will be re-raised")]
        protected override void OnUpdatedAssociation()
        {
            // Sends the stored association id, cast to int, to the service using the same retry
            // pattern as the setter. In this file _aid is assigned only by the two constructors
            // that take an AssociationId.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData.OnUpdatedAssociation()");

            int iRetryAttempts = 0;
            lock(LockObject)
            {
                while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException exCom)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exCom, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, exSock, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NextManufacturedJobData.OnUpdatedAssociation(): Got exception!",
                                        Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }		
        #endregion

        /// <summary>
        /// This utility method will return the Service interface for this type.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INextManufacturedJobData GetChannel()
        {
            // Looks the channel up from SessionManager on every call, by contract name and
            // session, instead of keeping it in a field.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INextManufacturedJobData>("INextManufacturedJobData", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // IProxy callers get the same channel that this class uses for its own calls.
            return GetChannel();
        }

        internal override void ProcessCreateNotification(
            NotificationCreateSubObject notificationCreate)
        {
            // A create notification goes to the child list only when its association id matches
            // that collection. Any other id goes to the custom hook.
            if (notificationCreate.AID_Int == (int)AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol)
            {
                _fieldNextManufacturedJobDataCol.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                // Is this a custom type?
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The child list is asked first. The custom hook runs only if the list reports that it
            // did not handle the OID.
            if (_fieldNextManufacturedJobDataCol.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet carries a property id, a version and a new value. Only JobDisplayPath is
            // handled here, and every other id goes to the custom hook.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int iVersion = packet.Version;
                switch (packet.PropertyId_Int)
                {
                    case (int)PropertyId.NextManufacturedJobData_JobDisplayPath:
                        // The field is written by ref through SetVersionAndUpdate together with
                        // the packet's version. The setter is not used because it would call the
                        // service and record a rollback entry.
                        this.SetVersionAndUpdate<string>(PropertyId.NextManufacturedJobData_JobDisplayPath, iVersion, ref this._fieldJobDisplayPath, (string)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        /// <inheritdoc />
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen the value to long and delegate, so both overloads behave the
            // same.
            return FindObject((long)nOid);
        }
        /// <inheritdoc />
        public override IObject FindObject(long nOid)
        {
            // Public wrapper that logs and delegates to InternalFindObject. The finally block logs
            // the outcome on every exit; after an exception, ret is still null, so it logs "did
            // not find".
            IObject ret = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                ret = InternalFindObject(nOid);
                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.FindObject(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (ret != null)
                    Logger.DoLog("NextManufacturedJobData[{2}].FindObject({0}) found object type: {1}", nOid,
                                    ret.GetType().Name, OID_Long);
                else Logger.DoLog("NextManufacturedJobData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        /// <inheritdoc />
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <inheritdoc />
        public override IObject FindObjectDeep(long nOid)
        {

            // Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep.
            IObject ret = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                ret = InternalFindObjectDeep(nOid);
                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.FindObjectDeep(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (ret != null)
                    Logger.DoLog("NextManufacturedJobData[{2}].FindObjectDeep({0}) found object type: {1}", nOid,
                                    ret.GetType().Name, OID_Long);
                else Logger.DoLog("NextManufacturedJobData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
        }
        /// <inheritdoc />
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                      System.Collections.Generic.Dictionary
                                                          <Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block, so a null dictionary is thrown without
            // the error log.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData[{2}]:GetChildServerObjects({0},{1})",
                                bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.GetChildServerObjects(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs in finally, so the count is logged even after an exception, reflecting
                // whatever was added before it.
                Logger.DoLog("NextManufacturedJobData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                                bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        /// <inheritdoc />
        public override void GetChildSubObjects(
          System.Collections.Generic.List<IObject> childObjects)
        {
            // Null is rejected before the try block, as in GetChildServerObjects.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.GetChildSubObjects(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        /// <inheritdoc />
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <inheritdoc />
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Same wrapper pattern, delegating to InternalFindServerObject.
            IObject ret = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                ret = InternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.FindServerObject(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (ret != null)
                    Logger.DoLog("NextManufacturedJobData[{2}].FindServerObject({0}) found object type: {1}",
                                    nServerObjectId, ret.GetType().Name, OID_Long);
                else
                    Logger.DoLog("NextManufacturedJobData[{1}].FindServerObject({0}) did not find Object", nServerObjectId,
                                    OID_Long);
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        /// <inheritdoc />
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <inheritdoc />
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts at false, so if the search throws, the finally block logs false.
            bool ret = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NextManufacturedJobData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                ret = InternalIsReferencedInHierarchy(nOid);
                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.IsReferencedInHierarchy(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("NextManufacturedJobData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret,
                                OID_Long);
            }
        }

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is read. If the setter changed "A" to "B",
            // the recorded value is "A", and this case writes "A" back into the field directly,
            // with no remote call.
            UndoProperty undo = operation[0];
            PropertyId nPropertyId = undo.Id;
            object prevValue = undo.Value;
            switch (nPropertyId)
            {
                case PropertyId.NextManufacturedJobData_JobDisplayPath:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldJobDisplayPath + "] Orig Value = [" + prevValue + "].", "Undo");
                    string tmpJobDisplayPath = _fieldJobDisplayPath;
                    _fieldJobDisplayPath = (string)prevValue;
                    prevValue = tmpJobDisplayPath;
                    break;
                default:
                    // Any other property id is handed to the custom undo hook.
                    prevValue = OnCustomUndo(nPropertyId, prevValue);
                    break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        /// <inheritdoc />
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <inheritdoc />
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Search order: this object, then the collection proxy by its own OID, then inside
                // the collection, then the custom hook. The first match is returned.
                if (OID_Long == nOid)
                    return this;
                IObject ret = null;
                if (_fieldNextManufacturedJobDataCol != null)
                {
                    if (_fieldNextManufacturedJobDataCol.OID_Long == nOid)
                    {
                        return _fieldNextManufacturedJobDataCol;
                    }
                    ret = ((InternalIObject)_fieldNextManufacturedJobDataCol).InternalFindObject(nOid);
                    if (ret != null)
                        return ret;
                }
                ret = OnInternalFindObject(nOid);
                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.InternalFindObject(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        /// <inheritdoc />
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <inheritdoc />
        public override IObject InternalFindObjectDeep(long nOid)
        {

            // Same order as InternalFindObject, but the search inside the collection uses
            // InternalFindObjectDeep.
            try
            {
                IObject ret = null;
                if (OID_Long == nOid)
                    return this;
                if (_fieldNextManufacturedJobDataCol != null)
                {
                    if (_fieldNextManufacturedJobDataCol.OID_Long == nOid)
                    {
                        return _fieldNextManufacturedJobDataCol;
                    }
                    ret = ((InternalIObject)_fieldNextManufacturedJobDataCol).InternalFindObjectDeep(nOid);
                    if (ret != null)
                        return ret;
                }
                ret = OnInternalFindObjectDeep(nOid);
                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.InternalFindObjectDeep(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        /// <inheritdoc />
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <inheritdoc />
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject ret = null;
                // Unlike the OID searches, this object's own id is not compared. Only the
                // collection and the custom hook are searched.
                if (_fieldNextManufacturedJobDataCol != null)
                {
                    ret = ((InternalIObject)_fieldNextManufacturedJobDataCol).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                        return ret;
                }
                ret = OnInternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.InternalFindServerObject(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <inheritdoc />
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                              System.Collections.Generic.Dictionary
                                                                  <Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before going down a level. For example, a call with 0
                // passes 1 to both the collection and the custom hook.
                nHierarchyLevel++;

                // A collection that is a resource object is skipped, as is a null collection. The
                // custom hook runs in either case.
                if (_fieldNextManufacturedJobDataCol != null && !_fieldNextManufacturedJobDataCol.IsResourceObject)
                    ((InternalIObject)_fieldNextManufacturedJobDataCol).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,
                                                                                      dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.InternalGetChildServerObjects(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <inheritdoc />
        public override void InternalGetChildSubObjects(
          System.Collections.Generic.List<IObject> childObjects)
        {
            try
            {
                // This object adds itself first, then its collection unless that is a resource or
                // named object, and then any custom children.
                childObjects.Add(this);

                if (_fieldNextManufacturedJobDataCol != null && !_fieldNextManufacturedJobDataCol.IsResourceObject && !_fieldNextManufacturedJobDataCol.IsNamedObject)
                    ((InternalIObject)_fieldNextManufacturedJobDataCol).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.InternalGetChildSubObjects(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        /// <inheritdoc />
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <inheritdoc />
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // True if the OID is this object, the collection proxy or anything inside it.
                // Otherwise the custom hook decides.
                if (OID_Long == nOid)
                    return true;
                if (_fieldNextManufacturedJobDataCol != null)
                {
                    if (_fieldNextManufacturedJobDataCol.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldNextManufacturedJobDataCol).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NextManufacturedJobData.InternalIsReferencedInHierarchy(): Got exception!",
                                Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
