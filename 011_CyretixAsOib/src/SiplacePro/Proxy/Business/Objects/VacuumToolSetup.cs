#pragma warning disable 1591
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>Public class for VacuumToolSetup.</summary>
    [System.Serializable()]
    public sealed class VacuumToolSetup : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        #region Fields

        /// <summary>
        /// Cached VacuumToolType instance behind the Type property. A null here means either that
        /// there is no reference or that it has not been resolved yet, so readers check
        /// _fieldTypeId before concluding there is none. LoadData resets it to null whenever new
        /// data arrives. The getter and the Internal search methods fill it on demand from the
        /// coupler.
        /// </summary>
        private VacuumToolType _fieldType;

        /// <summary>
        /// Holds the OID of the referenced VacuumToolType separately from the cached instance, so
        /// the reference is known before the object itself is resolved. Its IsLoaded flag decides
        /// whether a reference exists at all; the setter and Undo write 0 into it when the
        /// reference is cleared. Being readonly, it is updated in place through SetOID rather than
        /// replaced.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        #endregion Fields

        #region Methods

        /// <summary>
        /// Runs after the serializer has rebuilt the object graph. The session is attached first
        /// because the cache registration and the parent fix-up both depend on it. A resource
        /// object is then placed in the static non-server cache under its OID, so lookups by OID
        /// reach this instance, and parent links are restored last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Without a session the object is not cached, but its parents are still restored
            // below.
            if(_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }

        #region CTOR

        /// <summary>Constructor for VacuumToolSetup with no parameters.</summary>
        /// <returns>A VacuumToolSetup</returns>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VacuumToolSetup()
        {
            // This constructor and the session constructor are the ones in this class that create
            // a new object on the server; the internal constructors wrap data or notifications
            // that already exist.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VacuumToolSetup()");

            // Retry loop shared by every server call in this class. Each pass either asks
            // ReliableChannelHelper to probe the service, when the service is flagged as down and
            // the session is not initializing, or makes the call. The counter is passed by
            // reference, so the helper may change how many attempts remain. For example, with
            // MaxNumberOfRetryAttempts = 3 and one CommunicationException, pass one hands the
            // error to the helper and pass two makes the call and returns. If the attempts run out
            // without success or a rethrow, the constructor finishes without loaded data.
            for (int nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
            {
                try
                {
                    // During session initialization the call is attempted even when the service is
                    // flagged as not alive.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    else
                    {
                        // Create returns the contract data for the new server object; LoadData
                        // copies it into this proxy, setting the OID and the Type coupler.
                        LoadData(GetChannel().Create());
                        // Marks the service alive after a successful round trip, so later calls
                        // skip the probe branch.
                        SessionInstance.IsServiceAlive = true;
                        return; // Success!
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    // Communication and socket failures are handed to the helper and the loop
                    // continues; any other exception is logged and rethrown at once, which ends
                    // the loop.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                }
                catch(Exception e)
                {
                    Logger.DoLog("VacuumToolSetup(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>Constructor for VacuumToolSetup with one parameter.</summary>
        /// <returns>A VacuumToolSetup</returns>
        /// <param name='session'>The session.</param>
        public VacuumToolSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same create-and-load sequence as the parameterless constructor, but bound to the
            // given session through the base constructor, so SessionInstance inside the loop is
            // that session.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VacuumToolSetup()");

            for (int nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return; // Success!
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                }
                catch(Exception e)
                {
                    Logger.DoLog("VacuumToolSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>Constructor for VacuumToolSetup with three parameters.</summary>
        /// <returns>A VacuumToolSetup</returns>
        /// <param name='data'>The BaseData structure used to initialize the object.</param>
        /// <param name='parent'>The parent object.</param>
        /// <param name='session'>The session.</param>
        internal VacuumToolSetup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Wraps data already received from the server under an existing parent. The parent is
            // set before LoadData, so loading and the sub-object cache entry added afterwards both
            // see it. This differs from the four-parameter constructor only in the second
            // SetParent argument and in leaving _aid unset.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Constructor for VacuumToolSetup with four parameters.</summary>
        /// <returns>A VacuumToolSetup</returns>
        /// <param name='aid'>The AssociationId for the object.</param>
        /// <param name='data'>The BaseData structure used to initialize the object.</param>
        /// <param name='parent'>The parent object.</param>
        /// <param name='session'>The session.</param>
        internal VacuumToolSetup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            //Set the parent.
            SetParent(parent, false, true);

            // The association id is assigned after LoadData, so LoadData and the hooks it calls do
            // not see the new aid.
            LoadData(data);

            //Set the AssociationId
            _aid = aid;

            //Create Cache Entries
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Constructor for VacuumToolSetup with three parameters.</summary>
        /// <returns>A VacuumToolSetup</returns>
        /// <param name='parent'>The parent object.</param>
        /// <param name='notificationCreate'>Creation notification for the object.</param>
        /// <param name='session'>The session.</param>
        internal VacuumToolSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            // Explicitly set the parent.
            SetParent(parent, false, true);

            // Set the object type information.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VacuumToolSetup);
            
            // Process Update Notifications.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Built from a create notification rather than contract data, so LoadData is not
                // called. Initial property values come only from the embedded update packets, and
                // the Type coupler stays empty unless a TypeRef packet is among them.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded directly because there is no data structure to load; for a resource
            // object this also makes any later LoadData call return early.
            IsLoaded = true;

            //Create Cache Entries
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Constructor for VacuumToolSetup with three parameters.</summary>
        /// <returns>A VacuumToolSetup</returns>
        /// <param name='parent'>The parent object.</param>
        /// <param name='aid'>The AssociationId for the object.</param>
        /// <param name='session'>The session.</param>
        internal VacuumToolSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Explicitly set the parent.
            SetParent(parent, false, true);

            // Set the object type information.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VacuumToolSetup);

            //Set the AssociationId
            _aid = aid;

            // Creates a proxy for a known association without loading data: the coupler stays
            // empty, so Type returns null until it is set or an update notification arrives,
            // although IsLoaded is already true.
            IsLoaded = true;

            //Create Cache Entries
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion CTOR

        /// <summary>Loads the object by BaseData structure.</summary>
        /// <param name='data'>Object data.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Entry point for generic base-class code. Input of any other contract type, or null,
            // is ignored silently, because the as-cast yields null and nothing is loaded.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup vacuumToolSetup = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup;
            if (vacuumToolSetup != null)
            {
                LoadData(vacuumToolSetup);
            }
        }

        /// <summary>Loads the object by VacuumToolSetup.</summary>
        /// <param name='data'>Object data.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup data)
        {
            // Lock loading from another thread or while accessing other properties
            lock (LockObject)
            {
                // Do not reload - specially needed for BackLinkReferences - where unnecessary reload could cause trouble
                if (IsLoaded && IsResourceObject) return;

                // Everything below runs under LockObject, so a concurrent reader that takes the
                // same lock sees either the old state or a finished load. A null data argument
                // throws a NullReferenceException here, inside the lock.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading VacuumToolSetup with OID: {0}", data.OID);

                // Although this code is only executed when loading all values, it's better to
                // be safe than sorry.
                IsLoaded = false;

                // determine if we have one of our By Reference Objects.
                if(data.OID < 0)
                {
                    // first look in the map, see if we have already mapped this OID.
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // Negative OIDs mark objects created by reference whose server OID is
                        // recorded in the session map. For example, data.OID = -5 with MapOids[-5]
                        // = 1234 becomes 1234 before SetOid. A negative OID with no map entry is
                        // kept as it is. The passed-in data object is modified as well.
                        data.OID = SessionInstance.MapOids[data.OID] ;
                    }
                }
                
                // Set the oid.
                SetOid(data.OID);

                // The base data is loaded after the OID is final, and right after it the object is
                // registered as newly created in the cache under that OID.
                base.LoadData(data);

                //Add object to Cache for Properties, which can't be accessed before it is Committed and Read back from Server 
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Only the referenced OID is stored. The cached instance is cleared so the next
                // read of Type resolves the object for the new OID instead of returning a stale
                // one.
                _fieldTypeId.SetOID(data.Type, SessionInstance);
                _fieldType = null;
                // Resource objects also go into the static non-server cache, the same registration
                // OnDeserialization makes; these are the objects that skip reloading at the top of
                // this method.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // Set the Object Type...for :Get<T> methods
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VacuumToolSetup);
                // The object type is set before OnLoadDataComplete so the hook sees a typed
                // object. IsLoaded becomes true only after the hook, so if anything above throws,
                // IsLoaded stays false.
                OnLoadDataComplete(data);

                // Done loading.
                IsLoaded = true;
            }
        }

        /// <summary>Reloads the object.</summary>
        public override void Reload()
        {
            // Fetches the current state by OID, ParentId and ServerObjectId and passes it to
            // LoadData, using the same retry loop as the constructors. For a resource object that
            // is already loaded, LoadData returns early, so the fetched data is discarded and
            // nothing changes locally.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VacuumToolSetup.Reload()");

            for (int nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return; // Success!
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                }
                catch(Exception e)
                {
                    Logger.DoLog("VacuumToolSetup.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #region Type
        /// <summary>Forward to the attribute.</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the VacuumToolType.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)][Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)][Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public VacuumToolType Type
        {
            get
            {
                try
                {
                    // Lazy resolution: the instance is resolved only when nothing is cached and
                    // the coupler holds an OID. With no reference the getter returns null without
                    // calling GetOrCreateServerFromCoupler. A resolved instance stays cached until
                    // LoadData, the setter or Undo replaces it.
                    if (_fieldType == null)
                    {
                        if (_fieldTypeId.IsLoaded)
                        {
                            _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>(SessionInstance, _fieldTypeId);
                        }
                    }
                    return _fieldType;
                }
                catch(Exception exc)
                {
                    // Resolution errors are logged and rethrown with their original stack trace.
                    Logger.DoLog("VacuumToolSetup:ProxyBiz.VacuumToolType Type: Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            set
            {
                // The server round trip is skipped in two cases: the cached instance equals the
                // new value, or there is no reference and null is assigned. If a reference exists
                // but is not resolved yet, assigning the same object still goes to the server,
                // because _fieldType is null at that point.
                if((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
                {
                    // same value; nothing to do
                }
                else
                {
                    // Checks the session of the new value before any server call, outside the
                    // transaction.
                    ValidateObjectSessionInstances(value);
                    // The update runs inside a TransactionScope that is committed after the retry
                    // loop. If an exception escapes, Commit is skipped and the using block
                    // disposes the scope without it.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        for (int nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                else
                                {
                                    // Local state is changed only after the server call returns,
                                    // so a call that throws leaves both the coupler and the cached
                                    // instance as they were.
                                    if (value != null)
                                    {
                                        GetChannel().set_TypeRef(OID, ParentId, ServerObjectId, value.OID);
                                        //Update CouplerIDs
                                        _fieldTypeId.SetOID(value.OID, SessionInstance);

                                        // The previous cached instance, which may be null, is
                                        // recorded with RollbackManager under
                                        // VacuumToolSetup_TypeRef before it is overwritten.
                                        RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolSetup_TypeRef, this);
                                        _fieldType = value;
                                    }
                                    else
                                    {
                                        // Clearing the reference sends null to the server and
                                        // writes 0 into the coupler, the same value Undo uses for
                                        // an empty reference.
                                        GetChannel().set_Type(OID, ParentId, ServerObjectId, null);
                                        //Update CouplerIDs
                                        _fieldTypeId.SetOID(0, SessionInstance);

                                        RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolSetup_TypeRef, this);
                                        _fieldType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    // break rather than return, so that ts.Commit after the loop
                                    // still runs.
                                    break; // Success!
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                            }
                            catch(Exception e)
                            {
                                Logger.DoLog("VacuumToolSetup:ProxyBiz.VacuumToolType Type: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        // Commits the transaction once, after the loop has ended.
                        ts.Commit();
                    }
                }
            }
        }

        #endregion // Type

        /// <summary>Called immediately after the Aid has been determined, and the parent has been informed of the assicationship between this and the parent.</summary>
        protected override void OnUpdatedAssociation()
        {
            // Called by the base class once the association id is known. It reports the
            // association to the server, passing _aid as an int, with the same retry loop as the
            // other server calls.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VacuumToolSetup.OnUpdatedAssociation()");

            for (int nRetryCounter = 0; nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryCounter)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return; // Success!
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
                }
                catch(Exception e)
                {
                    Logger.DoLog("VacuumToolSetup.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// The channel is not stored on the object: every call asks SessionManager for the
        /// IVacuumToolSetup contract, by name, for this object's current SessionInstance.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolSetup GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolSetup>("IVacuumToolSetup", SessionInstance);
        }
        #region IProxy Members

        /// <summary>
        /// Hands the raw service channel to generic proxy code through IProxy.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion //IProxy Members

        #region Notifications

        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Create notifications are handed to the custom hook; this class has no sub-object
            // collections of its own to update.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // This object owns no sub-objects, so deletion handling is left entirely to the custom
            // hook and its result is returned unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, each with its own version number. A TypeRef packet
            // updates the coupler and the cached instance through SetVersionAndUpdateReference;
            // any other property id goes to OnCustomProcessUpdateNotification.
            foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId ePropId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int;
                switch (ePropId)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolSetup_TypeRef:
                        // NewValue carries the referenced OID boxed as an object; the cast unboxes
                        // it and throws InvalidCastException if it holds any other type.
                        SetVersionAndUpdateReference<VacuumToolType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolSetup_TypeRef, nVersion, ref _fieldType, _fieldTypeId, (int)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion //Notifications

        #region FindObject

        /// <summary> Finds an object with the specific Oid. </summary>
        /// <param name="nOid">Identifier for the object.</param>
        /// <returns>
        /// Within the hierarchy, the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> found, or null if we could not find it.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Logs the start only when debug logging is on, delegates to InternalFindObject, and
            // logs the outcome in the finally block on every call. When the search throws, the
            // error is logged and the finally block also reports that nothing was found, since obj
            // is still null.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VacuumToolSetup[{1}]:FindObject({0})", nOid, OID);

            try
            {
                obj = InternalFindObject(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolSetup[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
                else
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolSetup[{1}].FindObject({0}) did not find Object", nOid, OID);
            }
            return obj;
        }

        /// <summary> Finds an object with the specific Oid. </summary>
        /// <param name="nOid">Identifier for the object.</param>
        /// <returns>
        /// Within the hierarchy, the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> found, or null if we could not find it.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same wrapper pattern as FindObject, around InternalFindObjectDeep, which also
            // searches through the Type reference and may resolve it.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VacuumToolSetup[{1}]:FindObjectDeep({0})", nOid, OID);

            try
            {
                obj = InternalFindObjectDeep(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolSetup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
                else
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolSetup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }
            return obj;
        }

        /// <summary>
        /// Gets the first level of the tree of children who are server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">Level of the n hierarchy.</param>
        /// <param name="dictServerObjects">The dict server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The argument is checked before anything else because the finally block reads
            // dictServerObjects.Count. The logged count includes any entries the caller passed in,
            // not only those added here.
            if(dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VacuumToolSetup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolSetup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets the child sub objects, not server objects. Such as table, etc.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Same wrapper pattern without logging of start or result; a null list is rejected
            // before delegation.
            if(childObjects == null)
                throw new ArgumentNullException("childObjects");
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary> Finds an object with the specific Oid. </summary>
        /// <param name="nServerObjectId">Identifier for the server object.</param>
        /// <returns>
        /// Within the hierarchy, the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> found, or null if we could not find it.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Wrapper around InternalFindServerObject, which matches on the OID held by the Type
            // coupler.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VacuumToolSetup[{1}]:FindServerObject({0})", nServerObjectId, OID);

            try
            {
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolSetup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID);
                else
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolSetup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }
            return obj;
        }
        
        /// <summary>
        /// Searches the hierarchy below this object for a loaded object reference with the given Oid.
        /// </summary>
        /// <returns>
        /// True if found; false otherwise.
        /// </returns>
        /// <param name="nOid">Id of the referenced object.</param>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Wrapper around InternalIsReferencedInHierarchy. The result is logged in the finally
            // block even when the search throws, and reads false in that case.
            bool bFound = false;
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VacuumToolSetup[{1}]:IsReferencedInHierarchy({0})", nOid, OID);

            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolSetup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID);
            }
            return bFound;
        }

        /// <summary>
        /// Undo for the given operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read. For a TypeRef entry the cached
            // instance and the coupler are both restored, with 0 in the coupler when the original
            // was null; any other property id goes to OnCustomUndo. No server call is made here.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty data = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nIndex = data.Id;
            object orig = data.Value;
            switch (nIndex)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolSetup_TypeRef:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + nIndex + "] Value ] [" + _fieldType + "] Orig Value = [" + orig +  "].", "Undo");
                    object origType_ToBeReturned = _fieldType;
                    // The cast throws InvalidCastException if the stored value is neither a
                    // VacuumToolType nor null.
                    _fieldType = (VacuumToolType)orig;
                    if(_fieldType != null)
                    {
                        _fieldTypeId.SetOID(_fieldType.OID, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance);
                    }
                    orig = origType_ToBeReturned;
                    break;
                default:
                    orig = OnCustomUndo(nIndex, orig);
                    break;
            }
        }

        /// <summary>
        /// Implements InternalFindObject.
        /// </summary>
        /// <param name="nOid">Identifier for the object.</param>
        /// <returns>
        /// Within the hierarchy, the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> found, or null if we could not find it.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // Shallow search: it matches this object, then defers to OnInternalFindObject, and
                // never resolves or searches the Type reference.
                if (OID == nOid)
                {
                    return this;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
                obj = OnInternalFindObject(nOid);

                return obj;
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Implements InternalFindObjectDeep.
        /// </summary>
        /// <param name="nOid">Identifier for the object.</param>
        /// <returns>
        /// Within the hierarchy, the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> found, or null if we could not find it.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
                if (OID == nOid)
                {
                    return this;
                }

                // Unlike the shallow search, this resolves a reference that is known only by its
                // coupler OID, so a search can create the VacuumToolType instance as a side effect
                // and leave it cached.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                        _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>(SessionInstance, _fieldTypeId);
                }
                
                if(_fieldType != null)
                {
                    // The Type reference's own hierarchy is searched before its OID is compared,
                    // and the hook is consulted only when neither matches. For example, nOid equal
                    // to Type.OID returns Type from the check below if the inner search returns
                    // null.
                    obj = _fieldType.InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }

                    // look in the child object themselves.
                    if (_fieldType.OID == nOid)
                    {
                        return _fieldType;
                    }
                }

                obj = OnInternalFindObjectDeep(nOid);

                return obj;
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds the server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns>
        /// Within the hierarchy, the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> found, or null if we could not find it.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;

                // check server objects.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>(SessionInstance, _fieldTypeId);
                    }
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                obj = OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Recursive method to gets the first level of the tree of children who are server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">Level of the n hierarchy.</param>
        /// <param name="dictServerObjects">The dict server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is incremented before use, so the Type reference is recorded one level
                // below the caller. For example, a call with 0 records Type at level 1 and passes
                // 1 into its own recursion.
                nHierarchyLevel++;
                // With bOnlyIncludeLoaded false, a reference known only by OID is resolved first
                // so it can be included; with true, only an already cached instance is considered.
                if(!bOnlyIncludeLoaded)
                {
                    if(_fieldType == null && _fieldTypeId.IsLoaded)
                    {
                        _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>(SessionInstance, _fieldTypeId);
                    }
                }

                if(_fieldType != null && _fieldType.IsServerObject)
                {
                    // An object already in the dictionary keeps the level it was first recorded
                    // at, but its own children are still walked again.
                    if (!dictServerObjects.ContainsKey(_fieldType))
                    {
                        dictServerObjects.Add(_fieldType, nHierarchyLevel);
                    }

                    _fieldType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Recursive method which adds all child objects (children are non-server objects).
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object adds itself; the Type reference is a server object and is not added
                // here, only collected by InternalGetChildServerObjects.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Recursive method to search the hierarchy below this object for a loaded object reference with the given Oid.
        /// </summary>
        /// <param name="nOid">Id of the referenced object.</param>
        /// <returns>
        /// True if found; false otherwise.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Unlike the deep find, this search never resolves the reference: a Type known
                // only by the OID in the coupler is not checked, so the result depends on whether
                // Type has been resolved before.
                if (OID == nOid)
                {
                    return true;
                }

                if(_fieldType != null)
                {
                    if (_fieldType.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    // look in the child object themselves.
                    if (_fieldType.OID == nOid)
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("VacuumToolSetup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #endregion

    }
}
#pragma warning restore 1591
