/*
 * Mirrors one slot object held by a remote service and keeps a local list of its line devices in
 * step with it. Data enters through LoadData, which is reached from the public constructors
 * (server Create), from Reload (server Reload_Long), after each MoveDeviceLane call, and from
 * LoadDataFromBase. LoadData either reconciles an existing device list or builds one, attaching
 * change handlers for non-resource slots. Those handlers forward each list edit to the service
 * inside a TransactionScope. Remote reads and writes run under LockObject in a retry loop driven
 * by the session's liveness flag and retry limit. Lookups walk the slot itself, then the device
 * list, then overridable hooks, and server notifications are routed the same way.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Net.Sockets;
	
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;


    /// <summary>
    /// Serialization restores only the fields; the IDeserializationCallback implementation below
    /// rebinds the session and re-registers the instance in the cache once the graph is complete.
    /// </summary>
    [Serializable] // This object is serializable.
    public sealed class LineSlot : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local mirror of the slot's device list, shared by every load, lookup and notification
        /// path. It stays null until a notification-based constructor or LoadData creates it. It
        /// gets the five change handlers only when it is built with the LineSlot_m_spLineDevices
        /// association, so edits on a resource slot's list never reach the service.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineDevice> _fieldLineDevices;

		/// <summary>
		/// Hook run after the generic-device MoveDeviceLane has committed: it calls
		/// BusinessRuleReload and hands back the resolved device unchanged, so the caller receives
		/// the same instance, or null.
		/// </summary>
		private LineDevice OnMoveDeviceLaneBusinessRuleCheck(LineDevice proxyReturn, GenericDeviceInLine spGenericDeviceInLine, int nLaneID)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

		/// <summary>
		/// Same post-move hook for the InspectionSystemInLine overload; the parameters are accepted
		/// only so the signature matches the caller, and the result passes through untouched after
		/// BusinessRuleReload.
		/// </summary>
		private LineDevice OnMoveDeviceLane2BusinessRuleCheck(LineDevice proxyReturn, InspectionSystemInLine spPrinterInLine, int nLaneID)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

		/// <summary>
		/// Same post-move hook for the PrinterInLine overload; only BusinessRuleReload has an
		/// effect, and the returned device is the one passed in.
		/// </summary>
		private LineDevice OnMoveDeviceLane3BusinessRuleCheck(LineDevice proxyReturn, PrinterInLine spPrinterInLine, int nLaneID)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Runs once the whole object graph has been deserialized. The session must be bound first,
        /// because the cache registration below reads _session, and parents are wired last once
        /// session and cache are in place.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Restore session instance
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // Remember non server object instances for the current session
            if (_session != null && IsResourceObject)
            {
                // Resource slots are stored as static non-server entries keyed by their long OID,
                // so later lookups in this session resolve to this deserialized instance.
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Parent links are rebuilt only after the session and cache steps, so the parent
            // wiring sees a fully registered object.
            SetParentsAfterDeserialization();
        }
		
        /// <summary>
        /// Creates a new slot on the service through the default session chosen by the
        /// parameterless base constructor, then loads the data that Create returns. If the retry
        /// limit is reached without an exception escaping, construction finishes without LoadData
        /// having run, and the slot stays unloaded.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineSlot(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineSlot() : base()
        {
            // The logging context named here applies to every log line until the using block
            // disposes the scope, including lines written by the retry helpers.
            using (new Log4NetRuntimeContextScope("LineSlot()"))
            {
                // The debug guard means this message is only formatted when debug logging is on;
                // error logging below is not guarded.
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineSlot()");
                int nCurrentRetry = 0;

                // The lock serializes this creation with any other call on this object that takes
                // LockObject. The loop ends on break after success, on a rethrown
                // non-communication exception, or when the helpers, which get the counter by ref,
                // have raised it to MaxNumberOfRetryAttempts. For example, with a limit of 3, a
                // first attempt that keeps failing can be retried until the counter reaches 3.
                lock (LockObject)
                {
                    while (nCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session already records the service as down and is not
                            // initializing, no call is made; ForceCheckAlive probes the service
                            // and may advance the counter, and continue re-tests the loop
                            // condition.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetry);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            // Recording success on the shared session tells every other proxy on
                            // the same session that the service is reachable again.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            // Communication and socket failures count as transient and go to the
                            // shared retry handler; any other exception type falls to the last
                            // catch, is logged as an error and rethrown at once without a retry.
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("LineSlot(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Preferred constructor: it behaves exactly like the parameterless one, but creates the
        /// slot through the given session, so it also works when several adapters are connected.
        /// </summary>
        public LineSlot(ProxyArch.Objects.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("LineSlot(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineSlot(ProxyArch.Session session)");
                int nCurrentRetry = 0;

                lock (LockObject)
                {
                    while (nCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetry);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("LineSlot(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        
        /// <summary>
        /// Wraps data already received from the service; no remote call is made. The parent is set
        /// before LoadData, and the slot is added to the parent's server-object sub-object cache
        /// only after its OID has been set by LoadData.
        /// </summary>
        internal LineSlot(Contracts.Data.Business.Objects.LineSlot data, IObject parent, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        
        /// <summary>
        /// Same as the previous constructor, but also records the association id, which
        /// OnUpdatedAssociation later sends back to the service.
        /// </summary>
        internal LineSlot(Contracts.Data.Business.Objects.LineSlot data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);

            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }


        
        /// <summary>
        /// Builds the slot from a server create notification without calling the service. Nested
        /// update packets are applied before the device list exists, which is fine because update
        /// processing only reaches the custom hook. The list is then created with the device
        /// association and all five handlers, so later edits by callers go to the service.
        /// </summary>
        internal LineSlot(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.LineSlot);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

                        
            _fieldLineDevices = new ListProxy<LineDevice>(SessionInstance, this, AssociationId.LineSlot_m_spLineDevices, false);
            _fieldLineDevices.ListAdding += OnLineDevicesAdding;
            _fieldLineDevices.ListRemoving += OnLineDevicesRemoving;
            _fieldLineDevices.ListClearing += OnLineDevicesClearing;
            _fieldLineDevices.ListSwapping += OnLineDevicesSwapping;
            _fieldLineDevices.ListMoving += OnLineDevicesMoving;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

        
        /// <summary>
        /// Creates an empty, already-loaded slot for the given association; the device list starts
        /// empty and carries the change handlers.
        /// </summary>
        internal LineSlot(IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.LineSlot);

            
            _fieldLineDevices = new ListProxy<LineDevice>(SessionInstance, this, AssociationId.LineSlot_m_spLineDevices, false);
            _fieldLineDevices.ListAdding += OnLineDevicesAdding;
            _fieldLineDevices.ListRemoving += OnLineDevicesRemoving;
            _fieldLineDevices.ListClearing += OnLineDevicesClearing;
            _fieldLineDevices.ListSwapping += OnLineDevicesSwapping;
            _fieldLineDevices.ListMoving += OnLineDevicesMoving;

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }


        /// <summary>
        /// Entry point used by generic loading code. Data of any other contract type, or null, is
        /// ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            Contracts.Data.Business.Objects.LineSlot dataObject = data as Contracts.Data.Business.Objects.LineSlot;
                      
            if (dataObject != null)
            {
                LoadData(dataObject);
            }
        }


        /// <summary>
        /// Applies a contract object to this proxy under LockObject. The steps are ordered: the OID
        /// is fixed first, because the cache entries and child lookups are keyed by it, and
        /// IsLoaded is only set again at the very end.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.LineSlot data)
        {
            lock (LockObject)
            {
                // A resource slot that is already loaded returns right after this log line, which
                // stops mutual reloads between linked objects from recursing forever.
                Logger.DoLog("Loading LineSlot with OID: {0}", data.OID_Long);
                // Prevent a cyclic loop.
                if (IsLoaded && IsResourceObject) return;

                // While loading, IsLoaded is false, so code that checks it sees the slot as not
                // ready.
                IsLoaded = false;

                // A negative OID that the session has in MapOids is replaced by its mapped value,
                // and the replacement is written back into the caller's data object. For example,
                // with MapOids[-5] = 1042, data arriving with OID -5 makes this slot 1042. A
                // negative OID that is not in the map is kept as is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be set before base.LoadData and the cache calls, since both use
                // OID_Long.
                SetOid(data.OID_Long);



                base.LoadData(data);


                // Every loaded slot, resource or not, is recorded as a newly created non-server
                // object under its OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                

                
            
                // An existing list is reconciled in place rather than replaced, so proxies that
                // callers already hold for unchanged positions stay the same instances.
                if (_fieldLineDevices != null)
                {
                    if (data.LineDevices != null)
                    {
                        // CollectionHelper returns, keyed by position in the incoming data, the
                        // existing proxies to reuse; each remaining position is resolved through
                        // the session's object lookup or created new.
                        Dictionary<long, LineDevice> dictNewIndexesAndObjectsToBeInserted = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.LineDevice, LineDevice>(_fieldLineDevices, data.LineDevices);
                        // Pre-sized to the incoming count, because exactly one proxy is added per
                        // incoming device.
                        List<LineDevice> lstObjectsToSyncInternal = new List<LineDevice>(data.LineDevices.Count);

                        int idx = 0;
                        foreach (Contracts.Data.Business.Objects.LineDevice dataComposite in data.LineDevices)
                        {
                            LineDevice internalObject = null;

                            // For example, with three incoming devices and a map holding key 1,
                            // position 1 reloads the existing proxy in place, while positions 0
                            // and 2 go through GetOrCreateNonserver.
                            if (dictNewIndexesAndObjectsToBeInserted.ContainsKey(idx))
                            {
                                internalObject = dictNewIndexesAndObjectsToBeInserted[idx];
                                internalObject.LoadData(dataComposite);
                            }
                            else
                            {

                                internalObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, dataComposite, _fieldLineDevices, AssociationId.LineSlot_m_spLineDevices, false);

                               

                            }

                            lstObjectsToSyncInternal.Add(internalObject);

                            idx++;
                        }

						// The list is replaced in one step with the full ordered result, so the
						// local order always follows data.LineDevices.
						_fieldLineDevices.SyncInternal(lstObjectsToSyncInternal);

                    }
                    else
                    {
                        // A null device list from the service empties the local list rather than
                        // leaving stale entries.
                        _fieldLineDevices.ClearInternal();
                    }
                }
                else
                {
                    // First load: a resource slot gets a list with no association and no handlers,
                    // so nothing edited on it is sent to the service, while a normal slot gets the
                    // same handlers as the notification constructors.
                    if (IsResourceObject)
                    {
                        _fieldLineDevices = new ListProxy<LineDevice>(SessionInstance, this, false);
                    }
                    else
                    {
                        _fieldLineDevices = new ListProxy<LineDevice>(SessionInstance, this, AssociationId.LineSlot_m_spLineDevices, false);
                        _fieldLineDevices.ListAdding += OnLineDevicesAdding;
                        _fieldLineDevices.ListRemoving += OnLineDevicesRemoving;
                        _fieldLineDevices.ListClearing += OnLineDevicesClearing;
                        _fieldLineDevices.ListSwapping += OnLineDevicesSwapping;
                        _fieldLineDevices.ListMoving += OnLineDevicesMoving;
                    }

                    // Fills the new list in the incoming order; when data.LineDevices is null the
                    // list simply stays empty.
                    if (data.LineDevices != null)
                    {
                        foreach (Contracts.Data.Business.Objects.LineDevice dataComposite in data.LineDevices)
                        {

                            LineDevice internalObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, dataComposite, _fieldLineDevices, AssociationId.LineSlot_m_spLineDevices, false);
                            _fieldLineDevices.AddInternal(internalObject);
		
                        }
                    }
                }

                // Resource slots are also registered as static entries, matching what
                // deserialization does.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

            	// The object type is set after the data, the completion hook runs next, and
            	// IsLoaded is set last, so the early-return guard above only ever sees a fully
            	// applied load.
            	UpdateObjectType(ObjectType.LineSlot);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }


        /// <summary>
        /// Fetches a fresh copy of the slot by its OID, parent id and server object id, then
        /// applies it through LoadData under the same retry rules as the constructors. Because
        /// LoadData returns early for a loaded resource slot, a reload leaves such a slot's local
        /// state unchanged.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineSlot.Reload()");
                int nCurrentRetry = 0;

                lock (LockObject)
                {
                    while (nCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetry);
                                continue;
                            }
                            Contracts.Data.Business.Objects.LineSlot data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("LineSlot.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a list add to the service. The item's session is validated first, and the device
        /// is sent by OID only. Commit is reached only if the call returns; an exception escapes
        /// without a retry and leaves the scope to be disposed uncommitted. Always returns -1,
        /// because no new OID is produced here.
        /// </summary>
        private long OnLineDevicesAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineDevicesAdding"))
            {
                long lNewOid = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        GetChannel().LineDevicesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((LineDevice)args.Item).OID_Long);
                    }

                    transaction.Commit();
                }

                return lNewOid;

            }

        }

        /// <summary>
        /// Sends the removed device's position, not its OID, so it relies on the item still being
        /// in LineDevices when the event fires; otherwise IndexOf yields -1 and that value is sent.
        /// Like the other handlers, it has no retry loop and always returns -1.
        /// </summary>
        private long OnLineDevicesRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineDevicesRemoving"))
            {
                long lNewOid = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().LineDevicesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, LineDevices.IndexOf((LineDevice)args.Item));
                    }

                    transaction.Commit();
                }

                return lNewOid;

            }

        }

        /// <summary>
        /// Clears the whole server-side list in one call inside a transaction, and returns -1.
        /// </summary>
        private long OnLineDevicesClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineDevicesClearing"))
            {
                long lNewOid = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().LineDevicesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    transaction.Commit();
                }

                return lNewOid;

            }

        }

        /// <summary>
        /// Forwards the two positions from the event args exactly as given, for example 0 and 2, so
        /// the service swaps the same entries as the local list.
        /// </summary>
        private long OnLineDevicesSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineDevicesSwapping"))
            {
                long lNewOid = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().LineDevicesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transaction.Commit();
                }

                return lNewOid;

            }

        }


        /// <summary>
        /// Forwards Value1 and Value2 unchanged to the service's move call, so both sides apply the
        /// same move; returns -1.
        /// </summary>
        private long OnLineDevicesMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineDevicesMoving"))
            {
                long lNewOid = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().LineDevicesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transaction.Commit();
                }

                return lNewOid;

            }

        }


        /// <summary>
        /// Returns the shared list instance itself, not a copy, so edits made through it raise the
        /// handlers above when the list carries them. It is null on a slot whose data never loaded.
        /// </summary>
        [Documentation("A list of all line devices within this slot.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("LineDevice", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.LineDeviceCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineDevice> LineDevices
        {
            get
            {
                return _fieldLineDevices;
            }

        } // LineDevices

        

        
        /// <summary>
        /// Not cached: every read makes a remote call under LockObject with the usual retries. It
        /// returns false when the session is null or when the retries run out without an exception
        /// escaping.
        /// </summary>
        [Model(false)]
        public Boolean ContainsStationInLine
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool ContainsStationInLine"))
                {
                    Boolean booleanGetReturn = false;
                    int nCurrentRetry = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetry);
                                        continue;
                                    }
                                    booleanGetReturn = GetChannel().get_ContainsStationInLine_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("LineSlot:bool ContainsStationInLine: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return booleanGetReturn;
                }
            }

        } // ContainsStationInLine

        

        /// <summary>
        /// Moves the given device to lane nLaneID on the service, then refreshes this slot and
        /// resolves the returned device data to a local proxy. The remote call, the reload and the
        /// proxy lookup all run in one transaction under LockObject, and the business-rule hook
        /// runs after commit. Inside the retry loop only communication and socket errors are
        /// caught; anything else goes to the outer catch, is logged and rethrown.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineDevice MoveDeviceLane(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericDeviceInLine spGenericDeviceInLine, int nLaneID)
        {
            using (new Log4NetRuntimeContextScope("MoveDeviceLane_Long"))
            {
                try
                {

            		Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineDevice objectReturn = null;

					
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice objectReturnData = null;
						
                        int nCurrentRetry = 0;

                        Nullable<long> deviceOid;
                        
                        // A null device is sent as a null OID (HasValue false), leaving the
                        // service to decide how to handle it.
                        if (spGenericDeviceInLine != null)
                        {
                            deviceOid = spGenericDeviceInLine.OID_Long;
                        }
                        else
                        {
                            Nullable<long> noDeviceOid = default(Nullable<long>);
                            deviceOid = noDeviceOid;
                        }
						
						
                        Nullable<long> param_in_0 = deviceOid;
										
                        int param_in_1 = nLaneID;
						
                        using (TransactionScope transaction = new TransactionScope(SessionInstance))
                        {
                            lock (LockObject)
                            {
                                while (nCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetry);
                                            continue;
                                        }
										
                                        // The server returns the device data that results from the
                                        // move, which may be null.
                                        objectReturnData = GetChannel().MoveDeviceLane_Long(OID_Long, ParentId_Long, ServerObjectId, param_in_0, param_in_1);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                                    }
                                    catch (SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                                    }
                                }


                                // The slot is reloaded even if the retries ran out with no result.
                                // Reload takes LockObject again, which works because Monitor locks
                                // are re-entrant for the same thread.
                                Reload();

                                // With no returned data, the method returns null after the hook.
                                if (objectReturnData != null)
                                {
                                    // The returned data is mapped to an existing or new proxy with
                                    // this slot as its parent.
                                    objectReturn = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, objectReturnData, this, true);
                                        
                                }
                            }
							
							// Commit is reached only when every step above completed without an
							// exception.
							transaction.Commit();
                        }
						
                    }
                    // The hook runs outside the transaction and the lock, after the move has been
                    // committed.
                    objectReturn = OnMoveDeviceLaneBusinessRuleCheck(objectReturn, spGenericDeviceInLine, nLaneID);
                    return objectReturn;
                    
                    
                }

                catch (Exception e)
                {
                    Logger.DoLog("LineSlot.MoveDeviceLane(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        

        /// <summary>
        /// Same flow as the generic overload, but calls the service's second move variant for an
        /// inspection system.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineDevice MoveDeviceLane(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemInLine spInspectionSystemInLine, int nLaneID)
        {
            using (new Log4NetRuntimeContextScope("MoveDeviceLane2_Long"))
            {
                try
                {

            		Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineDevice objectReturn = null;

					
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice objectReturnData = null;
						
                        int nCurrentRetry = 0;

                        Nullable<long> deviceOid;
                        
                        if (spInspectionSystemInLine != null)
                        {
                            deviceOid = spInspectionSystemInLine.OID_Long;
                        }
                        else
                        {
                            Nullable<long> noDeviceOid = default(Nullable<long>);
                            deviceOid = noDeviceOid;
                        }
						
						
                        Nullable<long> param_in_0 = deviceOid;
										
                        int param_in_1 = nLaneID;
						
                        using (TransactionScope transaction = new TransactionScope(SessionInstance))
                        {
                            lock (LockObject)
                            {
                                while (nCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetry);
                                            continue;
                                        }
										
                                        // Only the remote operation differs from the other
                                        // overloads; the retry, reload, mapping and commit steps
                                        // are identical.
                                        objectReturnData = GetChannel().MoveDeviceLane2_Long(OID_Long, ParentId_Long, ServerObjectId, param_in_0, param_in_1);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                                    }
                                    catch (SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                                    }
                                }


                                Reload();

                                if (objectReturnData != null)
                                {
                                    objectReturn = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, objectReturnData, this, true);
                                        
                                }
                            }
							
							transaction.Commit();
                        }
						
                    }
                    objectReturn = OnMoveDeviceLane2BusinessRuleCheck(objectReturn, spInspectionSystemInLine, nLaneID);
                    return objectReturn;
                    
                    
                }

                catch (Exception e)
                {
                    Logger.DoLog("LineSlot.MoveDeviceLane2(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        

        /// <summary>
        /// Same flow again, calling the third move variant for a printer.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineDevice MoveDeviceLane(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterInLine spPrinterInLine, int nLaneID)
        {
            using (new Log4NetRuntimeContextScope("MoveDeviceLane3_Long"))
            {
                try
                {

            		Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineDevice objectReturn = null;

					
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice objectReturnData = null;
						
                        int nCurrentRetry = 0;

                        Nullable<long> deviceOid;
                        
                        if (spPrinterInLine != null)
                        {
                            deviceOid = spPrinterInLine.OID_Long;
                        }
                        else
                        {
                            Nullable<long> noDeviceOid = default(Nullable<long>);
                            deviceOid = noDeviceOid;
                        }
						
						
                        Nullable<long> param_in_0 = deviceOid;
										
                        int param_in_1 = nLaneID;
						
                        using (TransactionScope transaction = new TransactionScope(SessionInstance))
                        {
                            lock (LockObject)
                            {
                                while (nCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetry);
                                            continue;
                                        }
										
                                        // The printer's OID, or null, and the lane id are sent;
                                        // the result is handled exactly as in the other two
                                        // overloads.
                                        objectReturnData = GetChannel().MoveDeviceLane3_Long(OID_Long, ParentId_Long, ServerObjectId, param_in_0, param_in_1);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                                    }
                                    catch (SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                                    }
                                }


                                Reload();

                                if (objectReturnData != null)
                                {
                                    objectReturn = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, objectReturnData, this, true);
                                        
                                }
                            }
							
							transaction.Commit();
                        }
						
                    }
                    objectReturn = OnMoveDeviceLane3BusinessRuleCheck(objectReturn, spPrinterInLine, nLaneID);
                    return objectReturn;
                    
                    
                }

                catch (Exception e)
                {
                    Logger.DoLog("LineSlot.MoveDeviceLane3(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }



        /// <summary>
        /// Tells the service that the association recorded in _aid has changed, using the standard
        /// retry loop under LockObject. Non-communication errors are logged and rethrown.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation")) 
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSlot.OnUpdatedAssociation()");
                }
                int nCurrentRetry = 0;

                lock (LockObject)
                {
                    while (nCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetry);
                                continue;
                            }

                            // The association id is sent as its integer value, so the enum
                            // numbering must match the service contract.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;

                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("LineSlot.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// The channel is looked up by contract name on every call instead of being kept in a
        /// field, so each call uses whatever channel the session currently holds.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSlot GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSlot>("ILineSlot", SessionInstance);

        } // SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSlot>("ILineSlot", SessionInstance).
        
        /// <summary>
        /// Exposes the same typed service channel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();

        } // IProxy.GetProxy().



        

        /// <summary>
        /// A create notification for the device association is handed to the list, which builds and
        /// inserts the new device; any other association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == (int)AssociationId.LineSlot_m_spLineDevices)
            {
                _fieldLineDevices.ProcessCreateNotification(notificationCreate);
                return;
            }

            OnCustomProcessCreateNotification(notificationCreate);

        }

        
        /// <summary>
        /// The device list gets the first chance to remove the deleted sub-object; only if it
        /// reports no match is the custom hook asked, and its answer is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldLineDevices.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            
            

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        
        /// <summary>
        /// Each update packet is passed, in order, to the custom hook; the slot itself applies no
        /// property values from it.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                long packetVersion = packet.Version;
                int nPropertyId = packet.PropertyId_Int;

                OnCustomProcessUpdateNotification(packet);
            }


        }

        /// <summary>
        /// Int32 overloads widen to long, so every int OID maps to the same long value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            return FindObject((long)nOid);
        }
        
		/// <summary>
		/// Delegates to InternalFindObject and always logs the outcome in finally. If the search
		/// throws, returnObject is still null, so a "did not find" line is written before the
		/// exception is rethrown.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LineSlot.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("LineSlot[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LineSlot[{1}].FindObject({0}) did not find Object", nOid, OID_Long);

                }
            }

            return returnObject;
        }

        


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Deep variant of FindObject with the same logging pattern, delegating to
		/// InternalFindObjectDeep.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSlot[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {

                    returnObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LineSlot.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (returnObject != null)
                    {
                        Logger.DoLog("LineSlot[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("LineSlot[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return returnObject;
            }
        }

        /// <summary>
        /// Collects server objects below this slot into the caller's dictionary, with each object's
        /// hierarchy level as its value. The dictionary is checked first because the finally block
        /// reads its Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {

                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSlot[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LineSlot.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("LineSlot[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Fills the caller's list with this slot and its sub-objects through
        /// InternalGetChildSubObjects; a null list is rejected before any work is done.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {

            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);

            }
            catch (Exception e)
            {
                Logger.DoLog("LineSlot.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches the device list and then the hook for a server object with this id; the outcome
        /// is logged in finally, as in FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("LineSlot.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("LineSlot[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LineSlot[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);

                }
            }

            return returnObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// Reports whether the OID is this slot, the device list, or anything under them. If the
		/// search throws, false is logged before the rethrow.
		/// </summary>
		public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReturn = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSlot[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bReturn = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LineSlot.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("LineSlot[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
                }

                return bReturn;
            }
        }

        

        /// <summary>
        /// Only the first entry of the undo operation is used, so the operation must contain at
        /// least one entry. Its value is passed through OnCustomUndo and written back, so the hook
        /// may replace the value that is restored.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            PropertyId propertyId = operation[0].Id;
            object value = operation[0].Value;
            value = OnCustomUndo(propertyId, value);

            operation[0].Value = value;
        }

        


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
		/// <summary>
		/// The first match wins, checked in this order: the slot itself, the list object, the
		/// list's contents, then the hook. For example, an OID equal to the list's own OID returns
		/// the list without searching its devices.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject internalObject;

                if (_fieldLineDevices != null)
                {
                    if (_fieldLineDevices.OID_Long == nOid)
                    {
                        return _fieldLineDevices;
                    }

                    internalObject = (_fieldLineDevices as InternalIObject).InternalFindObject(nOid);

                    if (internalObject != null)
                    {
                        return internalObject;
                    }
                }

				internalObject = OnInternalFindObject(nOid);

                return internalObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("LineSlot.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Same search order as InternalFindObject, but the list is searched with its deep variant.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject internalObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }


                if (_fieldLineDevices != null)
                {

                    if (_fieldLineDevices.OID_Long == nOid)
                    {
                        return _fieldLineDevices;
                    }

                    internalObject = (_fieldLineDevices as InternalIObject).InternalFindObjectDeep(nOid);

                    if (internalObject != null)
                    {
                        return internalObject;
                    }
                }

				internalObject = OnInternalFindObjectDeep(nOid);

                return internalObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("LineSlot.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// The slot itself is never returned here, since it is not a server object; only the device
        /// list and then the hook are searched.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject internalObject = null;

                if (_fieldLineDevices != null)
                {
                    internalObject = (_fieldLineDevices as InternalIObject).InternalFindServerObject(nServerObjectId);

                    if (internalObject != null)
                    {
                        return internalObject;
                    }
                }


                internalObject = OnInternalFindServerObject(nServerObjectId);

                return internalObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("LineSlot.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The level is raised once before descending, so for a slot at level 2, its children are
        /// recorded at level 3.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                //  Use a new hierarchy level count for children.
                nHierarchyLevel++;

                // A resource list is skipped, so server objects reached through shared resource
                // data are not collected.
                if (_fieldLineDevices != null)
                {
					if (_fieldLineDevices.IsResourceObject == false)
					{
						(_fieldLineDevices as InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("LineSlot.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The slot adds itself first and its sub-objects after, so the list runs parent before
        /// children. A list that is a resource or a named object is not descended into.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                if (_fieldLineDevices != null)
                {
                    if (_fieldLineDevices.IsResourceObject == false && _fieldLineDevices.IsNamedObject == false)
                    {
                        (_fieldLineDevices as InternalIObject).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("LineSlot.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// True if the OID is this slot, the list object, or anything the list references;
		/// otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }


                if (_fieldLineDevices != null)
                {

                    if (_fieldLineDevices.OID_Long == nOid)
                    {
                        return true;
                    }

                    if ((_fieldLineDevices as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LineSlot.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

    }
}
