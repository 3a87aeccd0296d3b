 /*
  * Client-side proxy for a feeder speed profile settings object that lives on a remote service,
  * exposing one int-to-int dictionary of feeder cycle times. An instance is filled from a service
  * call (Create or Reload_Long through the typed channel), from a data contract handed in by a
  * parent, or from a create notification. LoadData is the shared path: it assigns the OID,
  * registers the object in the session cache, and builds or synchronizes the dictionary. Local
  * edits to the dictionary reach the service through three subscribed handlers, each running
  * inside a transaction scope. The remaining members walk the one-child hierarchy: public methods
  * wrap logged Internal counterparts, which check the dictionary before deferring to the On...
  * hooks.
  */
 using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using SessionNs = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using OperatingSystemNs = System;
using NotificationCreateSubObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject;
using NotificationUpdate = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate;
using NotificationUpdatePacket = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, so the object can be persisted; after the graph is deserialized, the
    /// IDeserializationCallback hook rebinds it to a session and restores its parents.
    /// </summary>
    [Serializable()]
    public sealed class FeederSpeedProfileSettings : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Backing store for FeederCycleTimes. It stays null until LoadData or one of the
        /// notification or association constructors builds it, which is why every traversal method
        /// checks it for null first. Its Adding, Removing and Clearing events are wired to the
        /// handlers below only for non-resource objects.
        /// </summary>
        private DictionaryProxy<System.Int32, System.Int32> _fieldFeederCycleTimes;

        #region Constructor
        /// <summary>
        /// Runs once the whole graph is deserialized. The session is set first because the
        /// IsResourceObject check and the cache registration both go through it. Only resource
        /// objects are re-registered as static non-server entries, and parent links are restored
        /// last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // extra step for deserializing
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructors for single session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederSpeedProfileSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederSpeedProfileSettings() : base()
        {
            // Binds to the base default session. The locked retry loop below is the same one used
            // by the session constructor, Reload and OnUpdatedAssociation.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederSpeedProfileSettings()");
            // The counter changes only inside ReliableChannelHelper, which receives it by
            // reference. The loop therefore ends on break after a successful load, on rethrow of
            // an unexpected exception, or once that helper has brought the count to
            // MaxNumberOfRetryAttempts. In that last case the constructor returns without LoadData
            // having run.
            int connectionAttempts = 0;
            // The whole retry sequence holds LockObject. LoadData takes the same lock again, which
            // works because a C# lock is re-entrant on the same thread.
            lock (LockObject)
            {
                while (connectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The channel is called only while the session reports the service alive
                        // or is still initializing; otherwise the attempt goes to ForceCheckAlive.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            // Create asks the service for new object data, which is loaded into
                            // this proxy. The service is marked alive only after the load
                            // succeeds, so a failing call never sets the flag here.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        // Reached only when the service is neither alive nor initializing. The
                        // attempt counter is passed by reference, so the helper decides how much
                        // of the retry budget this pass uses.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectionAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        // Communication and socket failures are handed to the helper as retriable
                        // attempts, and the loop continues; any other exception is logged and
                        // rethrown unchanged.
                        ReliableChannelHelper.HandleCommunicationError(ref connectionAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectionAttempts, commEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FeederSpeedProfileSettings(): Got exception!",  Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound constructor with the same locked create-and-retry flow as the
        /// parameterless one, but bound to the given session instead of the default.
        /// </summary>
        public FeederSpeedProfileSettings(SessionNs.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederSpeedProfileSettings(ProxyArch.Session session)");
            int connectionAttempts = 0;
            lock (LockObject)
            {
                while (connectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectionAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectionAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectionAttempts, commEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FeederSpeedProfileSettings(ProxyArch.Session session): Got exception!",  Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the proxy from data already fetched by a parent, with no service call. The parent
        /// is set before LoadData so the load runs with the hierarchy in place. The object is added
        /// to the parent's sub-object cache last, after LoadData has assigned its OID.
        /// </summary>
        internal FeederSpeedProfileSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data, IObject parent, SessionNs.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but also records the association id that
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal FeederSpeedProfileSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data, IObject parent, SiplacePro.Proxy.Types.AssociationId aid, SessionNs.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }


        
        /// <summary>
        /// Creates the proxy from a server create notification. Pending updates in the notification
        /// are applied before the dictionary exists; ProcessUpdateNotification only hands packets
        /// to OnCustomProcessUpdateNotification, so it does not touch the field here. The
        /// dictionary then starts empty with its change handlers attached.
        /// </summary>
        internal FeederSpeedProfileSettings(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, SessionNs.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set here because no data contract is loaded on this path to set
            // it.
            UpdateObjectType(ObjectType.FeederSpeedProfileSettings);
            if (notificationCreate.NotificationUpdate != null)
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // A single-entry access-rights list holding false is passed to the dictionary proxy,
            // built the same way wherever the field is created.
            List<bool> x_accessRightsFieldFeederCycleTimes = new List<bool>();
			x_accessRightsFieldFeederCycleTimes.Add(false);
			_fieldFeederCycleTimes = new DictionaryProxy<System.Int32, System.Int32>(SessionInstance, this, AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes, false, x_accessRightsFieldFeederCycleTimes);
            _fieldFeederCycleTimes.DictionaryAdding += OnFeederCycleTimesAdding;
            _fieldFeederCycleTimes.DictionaryRemoving += OnFeederCycleTimesRemoving;
            _fieldFeederCycleTimes.DictionaryClearing += OnFeederCycleTimesClearing;
            // IsLoaded is set directly because nothing is loaded from a contract on this path.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, already-loaded proxy tied to a given association id, with no service
        /// call. The dictionary is wired to the change handlers as in the notification constructor.
        /// </summary>
        internal FeederSpeedProfileSettings(IObject parent, AssociationId aid, SessionNs.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FeederSpeedProfileSettings);

            List<bool> x_accessRightsFieldFeederCycleTimes = new List<bool>();
			x_accessRightsFieldFeederCycleTimes.Add(false);
			_fieldFeederCycleTimes = new DictionaryProxy<System.Int32, System.Int32>(SessionInstance, this, AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes, false, x_accessRightsFieldFeederCycleTimes);
            _fieldFeederCycleTimes.DictionaryAdding += OnFeederCycleTimesAdding;
            _fieldFeederCycleTimes.DictionaryRemoving += OnFeederCycleTimesRemoving;
            _fieldFeederCycleTimes.DictionaryClearing += OnFeederCycleTimesClearing;
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Will load data from a base class
        /// </summary> 
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
             // Returns silently, leaving the object unchanged, when the base data is not this
             // contract type.
             Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings fieldData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings;
            if(fieldData != null)
                LoadData(fieldData);
        }

        /// <summary>
        /// Copies a data contract into the proxy under LockObject. A resource object that is
        /// already loaded is left untouched. Any other object is marked unloaded while the copy
        /// runs and set loaded only at the very end, so IsLoaded stays false if any step throws.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading FeederSpeedProfileSettings with OID: {0}", data.OID_Long);
				
                if (IsLoaded == true && IsResourceObject == true)
                    return;
                else
                    IsLoaded = false;

                // A negative OID that the session has a mapping for is rewritten in the contract
                // itself before use. For example, OID -5 with MapOids[-5] = 1234 loads as OID
                // 1234.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				SetOid(data.OID_Long);

                // base.LoadData runs after SetOid, and the object is then cached under that OID as
                // a newly created non-server object.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // First load: the dictionary is built from scratch. Resource objects get a
                // dictionary without association id or change handlers, so edits to it are not
                // forwarded by the handlers in this class.
                if (_fieldFeederCycleTimes == null) 
                {
                	List<bool> x_accessRightsFieldFeederCycleTimes = new List<bool>();
                    x_accessRightsFieldFeederCycleTimes.Add(false);
                    if (IsResourceObject == true)
                        _fieldFeederCycleTimes = new DictionaryProxy<System.Int32, System.Int32>(SessionInstance, this, false, x_accessRightsFieldFeederCycleTimes);
                    else
                    {
                        _fieldFeederCycleTimes = new DictionaryProxy<System.Int32, System.Int32>(SessionInstance, this, AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes, false, x_accessRightsFieldFeederCycleTimes);
                        _fieldFeederCycleTimes.DictionaryAdding += OnFeederCycleTimesAdding;
                        _fieldFeederCycleTimes.DictionaryRemoving += OnFeederCycleTimesRemoving;
                        _fieldFeederCycleTimes.DictionaryClearing += OnFeederCycleTimesClearing;
                    }

                    // Each incoming entry maps a key to a pair of collection-record id (Int64) and
                    // value (Int32); AddInternal stores the value together with its record id. A
                    // null map leaves the new dictionary empty.
                    if (data.FeederCycleTimes_CR_Long != null)
                    {
                        foreach(KeyValuePair<Int32, KeyValuePair<Int64, Int32>> item in data.FeederCycleTimes_CR_Long)
                            _fieldFeederCycleTimes.AddInternal(item.Key, item.Value.Value, item.Value.Key);
                    }
                }
                else
                {
                    // Synchronize collections.
                    if (data.FeederCycleTimes_CR_Long != null)
                    {
                        // Later loads: the keys the helper reports for removal are gathered before
                        // incoming entries are applied, and the removal pass runs after them. A
                        // null incoming map instead clears every local entry.
                        List<Int32> keysToRemove = CollectionHelper.GetItemsToBeRemovedSimple<Int32, Int32, Int32, Int32>(ref _fieldFeederCycleTimes, data.FeederCycleTimes_CR_Long);

                        foreach(KeyValuePair<Int32, KeyValuePair<Int64, Int32>> item in data.FeederCycleTimes_CR_Long)
                        {
                            Int32 itemKey = item.Key;
							Int32 itemValue = item.Value.Value;
							Int64 itemKeyCR = item.Value.Key;
                            Int32 tempValue = itemValue;

                            // An entry is touched only when the proxy lacks the same key with the
                            // same record id; the value itself is not compared. A key present
                            // under a different record id is removed, re-added, and dropped from
                            // keysToRemove so the final pass keeps the fresh entry. Example: local
                            // {3: rec 10} with incoming {3: rec 11, 4: rec 12} replaces key 3 and
                            // adds key 4.
                            if (!_fieldFeederCycleTimes.ContainsCollectionRecord(itemKey, itemKeyCR))
                            {
                                if (_fieldFeederCycleTimes.ContainsKey(itemKey))
                                {
                                    _fieldFeederCycleTimes.RemoveInternal(itemKey);
                                    keysToRemove.Remove(itemKey);
                                }

                                _fieldFeederCycleTimes.AddInternal(itemKey, tempValue, itemKeyCR);
                            }
                        }

                        // Removes the keys still left in the removal list after the incoming
                        // entries were applied.
                        foreach (Int32 key in keysToRemove)
                            _fieldFeederCycleTimes.RemoveInternal(key);
                    }
                    else
                        _fieldFeederCycleTimes.ClearInternal();
                }
				
				// Resource objects are also registered as static non-server entries, in addition
				// to the newly-created registration made earlier in the load.
				if (IsResourceObject == true)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

				// The object type is set on every load, after the cache registrations.
				UpdateObjectType(ObjectType.FeederSpeedProfileSettings);
				
                // OnLoadDataComplete runs before IsLoaded is set back to true, so code in that
                // hook still sees the object as not loaded.
                OnLoadDataComplete(data);
				IsLoaded = true;
            }
        }

        /// <summary>
        /// Discards cached proxy data and reloads object from server.
        /// </summary>
        public override void Reload()
        {
            // Discards local state by fetching fresh data for this OID, parent and server object
            // through Reload_Long, using the same locked retry loop as the constructors. Because
            // LoadData returns early for an already loaded resource object, such an object keeps
            // its current data after this call.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederSpeedProfileSettings.Reload()");
            int connectionAttempts = 0;
            lock (LockObject)
            {
                while (connectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            this.LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectionAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectionAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectionAttempts, commEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FeederSpeedProfileSettings.Reload(): Got exception!",  Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion Constructor

        #region Events
        /// <summary>
        /// Handler for DictionaryAdding: sends the key and value to the service and returns the id
        /// from FeederCycleTimesAdd2_Long to the dictionary proxy. The lock covers only the channel
        /// call, and Commit is reached only if that call does not throw.
        /// </summary>
        private Int64 OnFeederCycleTimesAdding(Object sender, DictionaryChangeArgs args)
        {
			Int64 lNotificationId = -1;
            using (TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                    lNotificationId = GetChannel().FeederCycleTimesAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)args.Key, (Int32)args.Value);

                scope.Commit();
            }
            return lNotificationId;
        }
        /// <summary>
        /// Handler for DictionaryRemoving: sends only the key. The service call's result is not
        /// used, so this handler always returns -1.
        /// </summary>
        private Int64 OnFeederCycleTimesRemoving(Object sender, DictionaryChangeArgs args)
        {
			Int64 lNotificationId = -1;
            using (TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                    GetChannel().FeederCycleTimesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)args.Key);

                scope.Commit();
            }
            return lNotificationId;
        }
        /// <summary>
        /// Handler for DictionaryClearing: clears the whole map on the service with one call and
        /// always returns -1.
        /// </summary>
        private Int64 OnFeederCycleTimesClearing(Object sender, DictionaryChangeArgs args)
        {
			Int64 lNotificationId = -1;
            using (TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                    GetChannel().FeederCycleTimesClear_Long(OID_Long, ParentId_Long, ServerObjectId);

                scope.Commit();
            }
            return lNotificationId;
        }
        #endregion Events

        #region Properties
         /// <summary>
         /// Returns the live dictionary proxy, not a copy. On a non-resource object, changes made
         /// through it raise the events handled above. It is null until the field has been built.
         /// </summary>
         [Documentation("Map that contains tape pitch dependent tape cycle time information.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.TapeFeederCycleTimeCollection_Token1)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.TapeFeederCycleTimeCollection_Token2)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<System.Int32, System.Int32> FeederCycleTimes
        {
            get
            {
                return _fieldFeederCycleTimes;
            }
        }
        #endregion Properties 

        #region Methods
        /// <summary>
        /// The association changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Reports the association id stored in _aid to the service, cast to Int32, inside the
            // same locked retry loop used by the constructors.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederSpeedProfileSettings.OnUpdatedAssociation()");
            int connectionAttempts = 0;
            lock (LockObject)
            {
                while (connectionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32) _aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectionAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectionAttempts, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectionAttempts, commEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FeederSpeedProfileSettings.OnUpdatedAssociation(): Got exception!",  Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        ///<summary>
        /// Retrieves an instance of the WCF client proxy
        ///</summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSpeedProfileSettings GetChannel()
        {
                // Every service call in this class goes through here. It asks SessionManager for
                // the channel of this contract name on the current session each time it is called.
                return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSpeedProfileSettings>("IFeederSpeedProfileSettings", SessionInstance);
        }

        /// <summary>
        /// Gets instance of the WCF client proxy
        /// </summary>
        /// <returns>Returns instance of the WCF client proxy</returns>
        Object IProxy.GetProxy()
        {
            // The IProxy interface exposes the same typed channel as an untyped object.
            return GetChannel();
        }

        /// <summary>
        /// Process create notification
        /// </summary>
        internal override void ProcessCreateNotification (NotificationCreateSubObject notificationCreate)
        {
        	// A create notification with association id 512 is handed to the dictionary proxy; any
        	// other id goes to the custom hook.
        	if (notificationCreate.AID_Int == 512)  //->FeederCycleTimes
        	{
        		_fieldFeederCycleTimes.ProcessCreateNotification(notificationCreate);
        		return;
        	}

			OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Process Delete SubObject Notification
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance to handle a deleted sub-object OID; the custom
            // hook is asked only when the dictionary reports false.
            if (_fieldFeederCycleTimes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
                return true;
            
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process update notification
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet is passed in order to the custom hook; no packet is applied by this
            // class itself.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                Int32 version =  packet.Version;
				Int32 propertyId = packet.PropertyId_Int;
				OnCustomProcessUpdateNotification(packet);
			}
        }


        /// <summary>
        /// The Int32 overload widens to Int64, which is lossless, and forwards. The other obsolete
        /// Int32 overloads below follow the same pattern.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(System.Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Returns the object with the given OID, or null if it is not found.
        /// </summary>
        /// <param name="nOid">The unique OID of the object to be searched</param>
        public override IObject FindObject(System.Int64 nOid)
        {
            // Public wrapper that logs, delegates to InternalFindObject, and logs the outcome in
            // finally. If the search throws, the exception is logged and rethrown, and the finally
            // block still logs "not found" because foundTemp stays null.
            IObject foundTemp = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                foundTemp = InternalFindObject(nOid);
                return foundTemp;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.FindObject(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundTemp != null)
                    Logger.DoLog("FeederSpeedProfileSettings[{2}].FindObject({0}) found object type: {1}", nOid, foundTemp.GetType().Name, OID_Long);
                else
                    Logger.DoLog("FeederSpeedProfileSettings[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
        }

		/// <summary> 
		/// Same as FindObject, but it does not stop at nested servers.  Continues until found or until no more objects.
        /// </summary>
        /// <param name="nOid"> The unique OID of the object to be searched </param>
        /// <returns>
        /// Returns the object if found, null if not found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(System.Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

		/// <summary> 
		/// Same as FindObject, but it does not stop at nested servers.  Continues until found or until no more objects.
		/// </summary>
        /// <param name="nOid"> The unique OID of the object to be searched </param>
        /// <returns>
        /// Returns the object if found, null if not found.
        /// </returns>
        public override IObject FindObjectDeep(System.Int64 nOid)
        {
            // Same wrapper pattern as FindObject, here around InternalFindObjectDeep.
            IObject foundTemp = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                foundTemp = InternalFindObjectDeep(nOid);
                return foundTemp;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.FindObjectDeep(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundTemp != null)
                    Logger.DoLog("FeederSpeedProfileSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundTemp.GetType().Name, OID_Long);
                else
                    Logger.DoLog("FeederSpeedProfileSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
        }

        /// <summary>
        /// Fills a dictionary with all the server objects that are nested in this server object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to true, only objects that have already been loaded will be included.</param>
        /// <param name="nHierarchyLevel">Keeps track of what hierarchy level we are on</param>
        /// <param name="dictServerObjects">The dictionary containing all the found objects</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // Checked before the try because the finally block reads dictServerObjects.Count for
            // its log line.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederSpeedProfileSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.GetChildServerObjects(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("FeederSpeedProfileSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Fills a list with all the Sub Objects that are nested in this Server Object.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected up front. Unlike the other wrappers, this one logs only on failure.
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.GetChildSubObjects(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }

        }
        
        /// <summary>
        /// Searches for a server object of a given type.
        /// </summary>
        /// <param name="nServerObjectId">the object id of the server object that should be searched for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(System.Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Searches for a server object of a given type.
        /// </summary>
        /// <param name="nServerObjectId">the object id of the server object that should be searched for.</param>
        public override IObject FindServerObject(System.Int64 nServerObjectId)
        {
            // Same wrapper pattern as FindObject, here around InternalFindServerObject.
            IObject foundTemp = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                foundTemp = InternalFindServerObject(nServerObjectId);
                return foundTemp;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.FindServerObject(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundTemp != null)
                    Logger.DoLog("FeederSpeedProfileSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundTemp.GetType().Name, OID_Long);
                else
                    Logger.DoLog("FeederSpeedProfileSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
        }

        /// <summary>
        /// Goes through all hierarchy levels and sublevels until object is found or until hierarchy level is exhausted
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(System.Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Goes through all hierarchy levels and sublevels until object is found or until hierarchy level is exhausted
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override Boolean IsReferencedInHierarchy(System.Int64 nOid)
        {
            // Wrapper around InternalIsReferencedInHierarchy. The finally block logs the result,
            // which is still false when the search throws.
            Boolean foundTemp = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                foundTemp = InternalIsReferencedInHierarchy(nOid);
                return foundTemp;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.IsReferencedInHierarchy(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("FeederSpeedProfileSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, foundTemp, OID_Long);
            }
        }
        #endregion Methods

        #region IUndo
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the undo operation is used. Its value is passed through
            // OnCustomUndo, and the returned value is written back into the operation.
            UndoProperty property = operation[0];            
            PropertyId propertyId = property.Id;
            Object value = property.Value;
			value = OnCustomUndo(propertyId, value);
			property.Value = value;
        }
        #endregion

        #region Internal Methods
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(System.Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Returns the object with the given OID, or null if it is not found.
        /// </summary>
        /// <param name="nOid">The unique OID of the object to be searched</param>
        public override IObject InternalFindObject(System.Int64 nOid)
        {
            // Searches in a fixed order: this object, the dictionary proxy itself, anything inside
            // the dictionary, then the OnInternalFindObject hook. The first match wins; when
            // nothing matches, the hook's result (possibly null) is returned.
            try
            {
                if (OID_Long == nOid)
                    return this;

                IObject foundTemp = null;
                if (_fieldFeederCycleTimes != null)
                {
                    if (_fieldFeederCycleTimes.OID_Long == nOid)
                        return _fieldFeederCycleTimes;

                    // The cast reaches the dictionary's internal search method rather than its
                    // public one.
                    foundTemp = ((InternalIObject)_fieldFeederCycleTimes).InternalFindObject(nOid);
                    if (foundTemp != null)
                        return foundTemp;
                }

                foundTemp = OnInternalFindObject(nOid);
                return foundTemp;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalFindObject(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
        }

		/// <summary>
		/// Same as FindObject, but it does not stop at nested servers.  Continues until found or until no more objects.
		/// </summary>
		/// <param name="nOid"> The unique OID of the object to be searched </param>
        /// <returns>
        /// Returns the object if found, null if not found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(System.Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

		/// <summary>
		/// Same as FindObject, but it does not stop at nested servers.  Continues until found or until no more objects.
		/// </summary> 
		/// <param name="nOid"> The unique OID of the object to be searched </param>
        /// <returns>
        /// Returns the object if found, null if not found.
        /// </returns>
        public override IObject InternalFindObjectDeep(System.Int64 nOid)
        {
            // Same order as InternalFindObject, but through the deep variants so the search
            // continues past nested server objects.
            try
            {
                if (OID_Long == nOid)
                    return this;

                IObject foundTemp = null;
                if (_fieldFeederCycleTimes != null)
                {
                    if (_fieldFeederCycleTimes.OID_Long == nOid)
                        return _fieldFeederCycleTimes;

                    foundTemp = ((InternalIObject)_fieldFeederCycleTimes).InternalFindObjectDeep(nOid);
                    if (foundTemp != null)
                        return foundTemp;
                }

                foundTemp = OnInternalFindObjectDeep(nOid);
                return foundTemp;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalFindObjectDeep(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Goes through all hierarchy levels until server object is found or until hierarchy level is exhausted
        /// </summary>
        /// <param name="nServerObjectId">the object id of the server object that should be searched for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(System.Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Goes through all hierarchy levels until server object is found or until hierarchy level is exhausted
        /// </summary>
        /// <param name="nServerObjectId">the object id of the server object that should be searched for.</param>
        public override IObject InternalFindServerObject(System.Int64 nServerObjectId)
        {
            // Does not compare its own OID; only the dictionary and the hook are searched for a
            // server object.
            try
            {
                IObject foundTemp = null;

                if (_fieldFeederCycleTimes != null)
                {
                    foundTemp = ((InternalIObject)_fieldFeederCycleTimes).InternalFindServerObject(nServerObjectId);
                    if (foundTemp != null)
                        return foundTemp;
                }

                foundTemp = OnInternalFindServerObject(nServerObjectId);
                return foundTemp;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalFindServerObject(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Fills a dictionary with all the server objects that are nested in this server object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to true, only objects that have already been loaded will be included.</param>
        /// <param name="nHierarchyLevel">Keeps track of what hierarchy level we are on</param>
        /// <param name="dictServerObjects">The dictionary containing all the found objects</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so a call at level 2 passes 3 to both the
                // dictionary and the hook. A resource dictionary is skipped.
                nHierarchyLevel ++;
                if (_fieldFeederCycleTimes != null && _fieldFeederCycleTimes.IsResourceObject == false)
                    ((InternalIObject)_fieldFeederCycleTimes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalGetChildServerObjects(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Fills a list with all the Sub Objects that are nested in this Server Object.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Appends to the list without clearing it: this object first, then the
                // dictionary's sub-objects unless it is a resource or named object, then whatever
                // the hook adds.
                childObjects.Add(this);
                if (_fieldFeederCycleTimes != null && !_fieldFeederCycleTimes.IsResourceObject && !_fieldFeederCycleTimes.IsNamedObject)
                    ((InternalIObject)_fieldFeederCycleTimes).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalGetChildSubObjects(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        /// Navigates the setup to find the object with the given OID.
        ///</summary>
        /// <param name="nOid">OID of the searched object</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(System.Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        ///<summary>
        /// Navigates the setup to find the object with the given OID.
        ///</summary>
        /// <param name="nOid">OID of the searched object</param>
        public override Boolean InternalIsReferencedInHierarchy(System.Int64 nOid)
        {
            try
            {
                // Returns true on a match with this object's OID, the dictionary's own OID, or
                // anything inside the dictionary, checked in that order; otherwise the hook
                // decides.
                if (OID_Long == nOid)
                    return true;

                if (_fieldFeederCycleTimes != null)
                {
                    if (_fieldFeederCycleTimes.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)_fieldFeederCycleTimes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalIsReferencedInHierarchy(): Got exception!",  Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal Methods
    }
}
