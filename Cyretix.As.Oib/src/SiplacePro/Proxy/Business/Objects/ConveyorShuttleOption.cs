using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ConveyorShuttleOptionData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using ShuttleLaneSettingData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting;
using StaticConveyorShuttleOptionData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption;
using StationInLineData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a class for the shuttle properties. Among other things you can adjust the lane setting or shuttle properties.
    /// </summary>
    [Serializable()]
    public sealed class ConveyorShuttleOption : NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// The StaticShuttleOption field contains a reference to a static part of this class.
        /// It is accessed by the StaticShuttleOption property which is shadowed by this.
        /// </summary>
        private ProxyBiz.StaticConveyorShuttleOption _fieldStaticShuttleOption;
        /// <summary>
        /// The StaticShuttleOptionId field contains the id of the static part of this class.
        /// It is accessed by the StaticShuttleOption property which is shadowed by this.
        /// This reference links to an object of type StaticConveyorShuttleOption.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldStaticShuttleOptionId = new ProxyArch.Objects.Coupler();
        /// <summary>
        /// The LaneSettings field is of collection type ListProxy.
        /// The field is lazy initialized.
        /// The LaneSettings property gets the List of ShuttleLaneSetting.
        /// 
        /// This collection holds parent-child references.
        /// </summary>
        private ProxyArch.Collections.ListProxy<ShuttleLaneSetting> _fieldLaneSettings;
        /// <summary>
        /// The UseLaneSettingsOfNeighbourDevice field contains a boolean that can have values true or false.
        /// It is accessed by the UseLaneSettingsOfNeighbourDevice property.
        /// </summary>
        #pragma warning disable 414
        private bool _fieldUseLaneSettingsOfNeighbourDevice = true;
        #pragma warning restore 414

        /// <summary>
        /// One time initialization of Session object to correctly deserialize this object.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Deserialization skips the constructors, so the session must be bound here before
            // anything below touches the object cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Since the constructor was not called, add object to cache for resource tables
            if (_session != null && IsResourceObject)
            {
                // Resource objects are registered in the static cache under their OID, the same
                // way LoadData does for a normally built object, so lookups by OID find the
                // deserialized instance.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Finish setting up parent relationships.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor creates new ConveyorShuttleOption.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorShuttleOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorShuttleOption()
        {
            // Every service call in this class uses the same retry loop. The loop runs while the
            // attempt counter is below the session's MaxNumberOfRetryAttempts. Communication and
            // socket errors go to ReliableChannelHelper, which receives the counter by ref. Any
            // other exception is logged and rethrown at once. If the counter reaches the limit
            // without a successful call, the loop simply ends and the object is left unloaded.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption()");
            }

            int numberRetryAttempts = 0;

            lock (LockObject)
            {
                while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // While the service is known to be down and the session is not
                            // initializing, the call is not attempted. The helper gets the counter
                            // by ref, so the wait also uses up attempts, and continue goes back to
                            // the loop condition.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                            continue;
                        }

                        // The service creates the object and returns its data. LoadData then fills
                        // this instance with that data, including its OID.
                        LoadData(GetChannel().Create());
                        // The alive flag is set only after a successful call. This clears a down
                        // state that an earlier failure had set.
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorShuttleOption(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Constructor creates new ConveyorShuttleOption.
        /// </summary>
        public ConveyorShuttleOption(ProxyArch.Objects.Session session)
            : base(session)
        {
            // This overload does the same work as the parameterless one, but binds the object to
            // the given session. That matters when more than one adapter is connected.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption()");
            }

            int numberRetryAttempts = 0;

            lock (LockObject)
            {
                while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                            continue;
                        }

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorShuttleOption(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor is used when the object is built from data the service has already
        /// sent, so no service call happens here. The parent is set before LoadData, which lets
        /// LoadData and the cache registration see the parent.
        /// </summary>
        internal ConveyorShuttleOption(ConveyorShuttleOptionData data, IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This overload also records which association of the parent holds the object.
        /// OnUpdatedAssociation later sends that association to the service.
        /// </summary>
        internal ConveyorShuttleOption(ConveyorShuttleOptionData data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is built from a create notification rather than from loaded data. The
        /// lane-settings list is created empty and wired here, because LoadData is not called on
        /// this path.
        /// </summary>
        internal ConveyorShuttleOption(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ConveyorShuttleOption);

            // Process updates from constructor call on service side.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Property updates that were sent along with the creation are applied before the
                // list exists. Only the static option and the neighbour flag are handled at this
                // point; other packets go to the custom hook.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The list handlers send each change to the service, so they must be attached before
            // any caller can reach LaneSettings.
            _fieldLaneSettings = new ProxyArch.Collections.ListProxy<ShuttleLaneSetting>(SessionInstance, this, AssociationId.ConveyorShuttleOption_m_spLaneSettings, false, false);
            _fieldLaneSettings.ListAdding += OnLaneSettingsAdding;
            _fieldLaneSettings.ListRemoving += OnLaneSettingsRemoving;
            _fieldLaneSettings.ListClearing += OnLaneSettingsClearing;
            _fieldLaneSettings.ListSwapping += OnLaneSettingsSwapping;
            _fieldLaneSettings.ListMoving += OnLaneSettingsMoving;

            // IsLoaded is set only after setup is complete. A later LoadData on a resource object
            // returns early once this flag is true.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This creates an empty sub-object for a known association without calling the service.
        /// The lane-settings list is wired here for the same reason as in the notification
        /// constructor.
        /// </summary>
        internal ConveyorShuttleOption(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ConveyorShuttleOption);
            _fieldLaneSettings = new ProxyArch.Collections.ListProxy<ShuttleLaneSetting>(SessionInstance, this, AssociationId.ConveyorShuttleOption_m_spLaneSettings, false, false);
            _fieldLaneSettings.ListAdding += OnLaneSettingsAdding;
            _fieldLaneSettings.ListRemoving += OnLaneSettingsRemoving;
            _fieldLaneSettings.ListClearing += OnLaneSettingsClearing;
            _fieldLaneSettings.ListSwapping += OnLaneSettingsSwapping;
            _fieldLaneSettings.ListMoving += OnLaneSettingsMoving;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            // Data of any other type is ignored without an error.
            if (data is ConveyorShuttleOptionData objData)
            {
                LoadData(objData);
            }
        }

        /// <summary>
        /// This applies a full data snapshot from the service to this object. It runs under
        /// LockObject, so it cannot interleave with the property accessors.
        /// </summary>
        internal void LoadData(ConveyorShuttleOptionData data)
        {
            lock (LockObject)
            {
                // Resource objects are loaded only once. Later snapshots are ignored, so reloading
                // a resource object does not change it.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading ConveyorShuttleOption with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are being replaced, and it is set back to
                // true only at the end. If a step throws, the object remains marked as not loaded.
                IsLoaded = false;

                // A negative OID that the session has mapped is swapped for its mapped OID before
                // it is stored. Negative OIDs with no mapping are kept as they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data);
                // The object is cached under the OID it has just been given, so the OID must be
                // set before this call.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldUseLaneSettingsOfNeighbourDevice = data.UseLaneSettingsOfNeighbourDevice;
                // On the first load the list is built from scratch. On later loads the existing
                // list instance is kept and synchronised, so references that callers already hold
                // stay valid.
                if (_fieldLaneSettings == null)
                {
                    // For resource objects the list is created without an association id and
                    // without change handlers. Edits made to such a list are not sent to the
                    // service by this class.
                    if (IsResourceObject)
                    {
                        _fieldLaneSettings = new ProxyArch.Collections.ListProxy<ShuttleLaneSetting>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldLaneSettings = new ProxyArch.Collections.ListProxy<ShuttleLaneSetting>(SessionInstance, this, AssociationId.ConveyorShuttleOption_m_spLaneSettings, false, false);
                        _fieldLaneSettings.ListAdding += OnLaneSettingsAdding;
                        _fieldLaneSettings.ListRemoving += OnLaneSettingsRemoving;
                        _fieldLaneSettings.ListClearing += OnLaneSettingsClearing;
                        _fieldLaneSettings.ListSwapping += OnLaneSettingsSwapping;
                        _fieldLaneSettings.ListMoving += OnLaneSettingsMoving;

                    }

                    if (data.LaneSettings != null)
                    {
                        foreach (ShuttleLaneSettingData laneSetting in data.LaneSettings)
                        {
                            ShuttleLaneSetting item = ObjectInstanceHelper.GetOrCreateNonserver<ShuttleLaneSettingData, ShuttleLaneSetting>(SessionInstance, laneSetting, _fieldLaneSettings, AssociationId.ConveyorShuttleOption_m_spLaneSettings, false);
                            // Items are added through AddInternal, which does not raise the change
                            // handlers. Without this, loading would echo every item back to the
                            // service as a new add.
                            _fieldLaneSettings.AddInternal(item, -1);
                        }
                    }
                }
                else
                {
                    if (data.LaneSettings != null)
                    {
                        // This maps positions in the incoming data to existing proxies. Items at
                        // those positions are refreshed in place, and all other items get a proxy
                        // from the cache or a newly created one.
                        Dictionary<long, ShuttleLaneSetting> newLaneSettings = CollectionHelper.GetNewIndexesAndObjects<ShuttleLaneSettingData, ShuttleLaneSetting>(_fieldLaneSettings, data.LaneSettings);
                        List<ShuttleLaneSetting> syncList = new List<ShuttleLaneSetting>(data.LaneSettings.Count);
                        // The counter i is the position in the incoming data and must advance for
                        // every item. The dictionary lookup is keyed by that position.
                        int i = 0;
                        foreach (ShuttleLaneSettingData laneSetting in data.LaneSettings)
                        {
                            ShuttleLaneSetting item = null;
                            if (newLaneSettings.ContainsKey(i))
                            {
                                item = newLaneSettings[i];
                                item.LoadData(laneSetting);
                            }
                            else
                            {
                                item = ObjectInstanceHelper.GetOrCreateNonserver<ShuttleLaneSettingData, ShuttleLaneSetting>(SessionInstance, laneSetting, _fieldLaneSettings, AssociationId.ConveyorShuttleOption_m_spLaneSettings, false);
                            }

                            syncList.Add(item);
                            i++;
                        }

                        // SyncInternal replaces the contents to match the snapshot order without
                        // calling the service.
                        _fieldLaneSettings.SyncInternal(syncList);
                    }
                    else
                    {
                        // When the snapshot has no lane-settings collection, the local list is
                        // emptied.
                        _fieldLaneSettings.ClearInternal();
                    }
                }
                // Only the id of the static option is taken from the data. The cached object is
                // dropped, and the getter resolves it again on the next access.
                _fieldStaticShuttleOptionId.SetOID(data.StaticShuttleOption_Long, SessionInstance);
                _fieldStaticShuttleOption = null;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.ConveyorShuttleOption);

                // This hook runs while IsLoaded is still false.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the data of the object.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption.Reload()");
            }

            int numberRetryAttempts = 0;

            lock (LockObject)
            {
                while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                            continue;
                        }

                        // The service returns fresh data for this OID, and it goes through the
                        // normal LoadData path. That means a resource object that is already
                        // loaded is not changed by a reload.
                        ConveyorShuttleOptionData result = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(result);
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorShuttleOption.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This handler is raised by the lane-settings list before it adds an item locally. It
        /// forwards the add to the service inside a session transaction. The handler always returns
        /// -1, so no rollback id is recorded.
        /// </summary>
        private long OnLaneSettingsAdding(object sender, ListChangeArgs args)
        {
            long rollbackId = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // An item that belongs to another session is checked here, before the transaction
                // sends anything to the service.
                ValidateObjectSessionInstances(args.Item);

                lock (LockObject)
                {
                    // The service takes the OID of the item, so the item must already exist on the
                    // service side.
                    GetChannel().LaneSettingsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ShuttleLaneSetting)args.Item).OID_Long);
                }
                // The commit is skipped if the call throws. Because the handler does not retry, a
                // communication error is passed on to the list operation.
                ts.Commit();
            }

            return rollbackId;
        }

        private long OnLaneSettingsRemoving(object sender, ListChangeArgs args)
        {
            long rollbackId = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The service removes by position, not by OID. The index is read from the
                    // current list, so this must run before the local remove. If the item is not
                    // in the list, the index is -1.
                    GetChannel().LaneSettingsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, LaneSettings.IndexOf((ShuttleLaneSetting)args.Item));
                }
                ts.Commit();
            }

            return rollbackId;
        }

        private long OnLaneSettingsClearing(object sender, ListChangeArgs args)
        {
            long rollbackId = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The service clears all lane settings of this option in one call.
                    GetChannel().LaneSettingsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                ts.Commit();
            }

            return rollbackId;
        }

        private long OnLaneSettingsSwapping(object sender, ListChangeArgs args)
        {
            long rollbackId = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are the two positions taken from the list's change
                    // arguments. They are passed to the service unchanged.
                    GetChannel().LaneSettingsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }

            return rollbackId;
        }

        private long OnLaneSettingsMoving(object sender, ListChangeArgs args)
        {
            long rollbackId = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are passed unchanged, so their meaning as from and to
                    // positions is set by the list's event arguments.
                    GetChannel().LaneSettingsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }

            return rollbackId;
        }

        /// <summary>
        /// Contains the target fixed positions for each lane of the shuttle in case a non SIPLACE station is operated next to the shuttle.
        /// </summary>
        [Documentation("Contains the target fixed positions for each lane of the shuttle in case a non SIPLACE station is operated next to the shuttle.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ShuttleLaneSetting", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ShuttleLaneSettingCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<ShuttleLaneSetting> LaneSettings
        {
            // This can return null only on an object that was deserialized or never loaded. Every
            // constructor path that completes sets the list.
            get { return _fieldLaneSettings; }
        }

        /// <summary>
        /// Reference to the static conveyor shuttle option in the station type, which contains the static data.
        /// </summary>
        [Documentation("Reference to the static conveyor shuttle option in the station type, which contains the static data.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public ProxyBiz.StaticConveyorShuttleOption StaticShuttleOption
        {
            get
            {
                // The getter resolves the reference lazily. It uses the cached object first, then
                // the cache entry for the stored OID, and only then asks the service.
                int numberRetryAttempts = 0;

                lock (LockObject)
                {
                    while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                                continue;
                            }

                            // A resolved object ends the loop without a service call. This check
                            // comes after the alive check, so while the service is down even a
                            // cached value waits for that check.
                            if (_fieldStaticShuttleOption != null)
                            {
                                break;
                            }

                            //try to get the value for the field using the coupler before calling the service.
                            if (_fieldStaticShuttleOptionId.IsLoaded)
                            {
                                // The cache lookup is tried before the service, which saves a call
                                // when the referenced object is already known.
                                _fieldStaticShuttleOption = SessionInstance.ObjectCache.GetSubObject<ProxyBiz.StaticConveyorShuttleOption>(_fieldStaticShuttleOptionId.OID, true);
                            }

                            // The service is asked when no id is stored or when the cache has no
                            // object for that id.
                            if (_fieldStaticShuttleOptionId.IsEmpty || _fieldStaticShuttleOption == null)
                            {
                                StaticConveyorShuttleOptionData objData = GetChannel().get_StaticShuttleOptionNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;

                                // A null result means no static option is referenced. The stored
                                // id is then left unchanged and the getter returns null.
                                if (objData != null)
                                {
                                    _fieldStaticShuttleOptionId.SetOID(objData.OID_Long, SessionInstance);
                                    _fieldStaticShuttleOption = ObjectInstanceHelper.GetOrCreateNonserverReference<StaticConveyorShuttleOptionData, ProxyBiz.StaticConveyorShuttleOption>(SessionInstance, objData, this, ServerParentNamed);
                                }
                            }

                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ConveyorShuttleOption:ProxyBiz.StaticConveyorShuttleOption StaticShuttleOption: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // After every attempt has failed, the getter returns null instead of throwing.
                return _fieldStaticShuttleOption;
            }
            set
            {
                //If value is same as the current one, there is no need to do anything else.
                if ((_fieldStaticShuttleOption != null && _fieldStaticShuttleOption.Equals(value)) || (!_fieldStaticShuttleOptionId.IsLoaded && value == null))
                {
                    return;
                }

                // An object from another session is checked here, before the transaction starts.
                ValidateObjectSessionInstances(value);

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numberRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                                    continue;
                                }

                                if (value != null)
                                {
                                    // For an object that is new on the client side (negative OID,
                                    // server object id 0), the call passes the server object id of
                                    // the value instead of this object's own.
                                    if ((OID_Long < 0) && (ServerObjectId == 0))
                                    {
                                        GetChannel().set_StaticShuttleOptionRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
                                    }
                                    else
                                    {
                                        GetChannel().set_StaticShuttleOptionRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    }

                                    // The local state changes only after the service accepted the
                                    // call. The previous object goes to the rollback manager
                                    // before it is overwritten, so undo can restore it.
                                    _fieldStaticShuttleOptionId.SetOID(value.OID_Long, SessionInstance);
                                    RollbackManager.Set(_fieldStaticShuttleOption, PropertyId.ConveyorShuttleOption_StaticShuttleOption, this);
                                    _fieldStaticShuttleOption = value;
                                }
                                else
                                {
                                    // Clearing sends null to the service and stores id 0. The
                                    // previous object is detached from the named server parent, so
                                    // it no longer appears in that parent's sub-object cache.
                                    GetChannel().set_StaticShuttleOption_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldStaticShuttleOptionId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldStaticShuttleOption, PropertyId.ConveyorShuttleOption_StaticShuttleOption, this);
                                    if (ServerParentNamed != null)
                                    {
                                        ServerParentNamed.RemoveSubObject(_fieldStaticShuttleOption);
                                    }
                                    _fieldStaticShuttleOption = null;
                                }
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ConveyorShuttleOption:ProxyBiz.StaticConveyorShuttleOption StaticShuttleOption: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The commit happens even if every retry failed, because the loop then ends
                    // without throwing and no local state was changed.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Reference back to the station in line the module is part of. If this module is not part of a station atm, the returned object is null.
        /// </summary>
        [Model(false)]
        public ProxyBiz.StationInLine ParentStationInLine
        {
            get
            {
                // The parent station is fetched from the service on every access and is never
                // cached. If the session is null or every attempt fails, the result is null.
                ProxyBiz.StationInLine returnValue = null;
                StationInLineData objData = null;
                int numberRetryAttempts = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                                    continue;
                                }

                                objData = GetChannel().get_ParentStationInLineNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ConveyorShuttleOption:ProxyBiz.StationInLine ParentStationInLine: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }

                if (objData != null)
                {
                    // The station proxy comes from the cache or is newly created, so repeated
                    // reads can return the same instance.
                    returnValue = ObjectInstanceHelper.GetOrCreateNonserver<StationInLineData, ProxyBiz.StationInLine>(SessionInstance, objData, this, true);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// In case the fixed rail positions of the device where the shuttle hands over the boards is already configured in SIPLACE Pro, these settings will be used as lane settings for this shuttle.
        /// </summary>
        [DefaultValue(true)]
        [Documentation("In case the fixed rail positions of the device where the shuttle hands over the boards is already configured in SIPLACE Pro, these settings will be used as lane settings for this shuttle.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseLaneSettingsOfNeighbourDevice
        {
            get { return _fieldUseLaneSettingsOfNeighbourDevice; }
            set
            {
                // An unchanged value returns at once, which keeps the call from reaching the
                // service and from adding an undo entry.
                if (_fieldUseLaneSettingsOfNeighbourDevice.Equals(value))
                {
                    return;
                }

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numberRetryAttempts = 0;

                    lock (LockObject)
                    {
                        while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                                    continue;
                                }

                                GetChannel().set_UseLaneSettingsOfNeighbourDevice_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old value is boxed and recorded for undo before the field is
                                // overwritten. The undo handler later casts it back to bool.
                                RollbackManager.Set((object)_fieldUseLaneSettingsOfNeighbourDevice, PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice, this);
                                _fieldUseLaneSettingsOfNeighbourDevice = value;

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ConveyorShuttleOption:bool UseLaneSettingsOfNeighbourDevice: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The commit runs after the lock is released, whether the retries succeeded or
                    // the attempt limit was reached.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Set the session of the server object and its sub objects
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption.OnUpdatedAssociation()");
            }

            int numberRetryAttempts = 0;

            lock (LockObject)
            {
                while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                            continue;
                        }

                        // The first argument is ServerObjectId where the other calls pass
                        // OID_Long. The association id is sent as an int.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorShuttleOption.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// A channel is looked up from the session for every call. It is not stored in the object.
        /// </summary>
        private IConveyorShuttleOption GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<IConveyorShuttleOption>("IConveyorShuttleOption", SessionInstance);
        }

        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // 724 is compared against AID_Int, and matching notifications are sent to the
            // lane-settings list. All other notifications go to the custom hook.
            if (notificationCreate.AID_Int == 724)
            {
                _fieldLaneSettings.ProcessCreateNotification(notificationCreate);
                return;
            }

            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The lane-settings list gets the first chance to handle a delete. If it does not, the
            // custom hook decides whether the OID belonged here.
            if (_fieldLaneSettings.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which the update helpers take along with
                // the new value.
                int version = packet.Version;

                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.ConveyorShuttleOption_StaticShuttleOption:
                        // For the static option only the new OID arrives in the packet. The helper
                        // updates both the cached object and the coupler that holds the id.
                        this.SetVersionAndUpdateReference(ProxyTypes.PropertyId.ConveyorShuttleOption_StaticShuttleOption, version, ref _fieldStaticShuttleOption, _fieldStaticShuttleOptionId, (long)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice, version, ref _fieldUseLaneSettingsOfNeighbourDevice, (bool)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Recursively go through the object and children server objects to find the object with the OID specified. It does not go across server objects.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>The object found with the OID specified.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening an int to long never loses a value, so this overload gives the same result
            // as the long version.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Recursively go through the object and children server objects to find the object with the OID specified. It does not go across server objects.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>The object found with the OID specified.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject refObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                refObj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (null != refObj)
                {
                    Logger.DoLog("ConveyorShuttleOption[{2}].FindObject({0}) found object type: {1}", nOid, refObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ConveyorShuttleOption[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return refObj;
        }

        /// <summary>
        /// Recursively go through the object and children server objects to find the object with the OID specified.
        /// This method goes across server objects.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>The object found with the OID specified.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Recursively go through the object and children server objects to find the object with the OID specified.
        /// This method goes across server objects.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>The object found with the OID specified.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject refObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                refObj = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (null != refObj)
                {
                    Logger.DoLog("ConveyorShuttleOption[{2}].FindObjectDeep({0}) found object type: {1}", nOid, refObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ConveyorShuttleOption[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return refObj;
        }

        /// <summary>
        /// This method adds references of server objects referenced by this object and its children objects to the referenced server object dictionary.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates whether to only include loaded objects or also include unloaded objects.</param>
        /// <param name="dictServerObjects">Referenced server object dictionary to add referenced server objects to.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The argument check comes before the try block, so a null dictionary throws without
            // an error log entry.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException(nameof(dictServerObjects));
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs the count whether or not the search failed.
                Logger.DoLog("ConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// This method adds references of server objects referenced by this object and its children objects to the referenced server object dictionary.
        /// </summary>
        /// <param name="childObjects">List of referenced objects to add to.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException(nameof(childObjects));
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursively go through the object and children server objects to find the server object with the server object id specified.
        /// </summary>
        /// <param name="nServerObjectId">OID of the object to find.</param>
        /// <returns>The object found with the server object id specified.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Recursively go through the object and children server objects to find the server object with the server object id specified.
        /// </summary>
        /// <param name="nServerObjectId">OID of the object to find.</param>
        /// <returns>The object found with the server object id specified.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject refObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                refObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (null != refObj)
                {
                    Logger.DoLog("ConveyorShuttleOption[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, refObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ConveyorShuttleOption[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return refObj;
        }

        /// <summary>
        /// Recursively checks object and children if the object with specified oid is referenced.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>A Boolean indicating if the object is referenced within this object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Recursively checks object and children if the object with specified oid is referenced.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>A Boolean indicating if the object is referenced within this object.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ConveyorShuttleOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
            }

            return bReferenced;
        }

        void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the undo operation is used.
            UndoProperty prop = operation[0];
            ProxyTypes.PropertyId propId = prop.Id;
            object orgValue = prop.Value;

            switch (propId)
            {
                case ProxyTypes.PropertyId.ConveyorShuttleOption_StaticShuttleOption:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldStaticShuttleOption?.ToString() + "] Orig Value = [" + orgValue?.ToString() + "].", "Undo");

                    // A static option that is being replaced is detached from its parent and from
                    // the sub-object cache. An undo that restores the same object does not detach
                    // it.
                    if ((_fieldStaticShuttleOption != null) && (_fieldStaticShuttleOption != (ProxyBiz.StaticConveyorShuttleOption)orgValue))
                    {
                        _fieldStaticShuttleOption.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    ProxyBiz.StaticConveyorShuttleOption oldStaticShuttleOptionValue = _fieldStaticShuttleOption;
                    _fieldStaticShuttleOption = (ProxyBiz.StaticConveyorShuttleOption)orgValue;
                    if (_fieldStaticShuttleOption != null)
                    {
                        // The restored object is attached to this object again and added back to
                        // the cache, reversing what the setter did when it was cleared.
                        _fieldStaticShuttleOption.SetParent(this, false, true);
                        _fieldStaticShuttleOption.AddToServerObjectSubObjectCache(this);
                    }
                    // The value that was current before the swap is stored in orgValue. This
                    // allows the same operation to reverse the undo, but orgValue is a local, so
                    // the stored value does not leave this method.
                    orgValue = oldStaticShuttleOptionValue;
                    break;
                case ProxyTypes.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldUseLaneSettingsOfNeighbourDevice.ToString() + "] Orig Value = [" + orgValue?.ToString() + "].", "Undo");

                    object oldUseLaneSettingsOfNeighbourDeviceValue = _fieldUseLaneSettingsOfNeighbourDevice;
                    // This cast requires the undo entry to hold a boxed bool. The setter records
                    // exactly that.
                    _fieldUseLaneSettingsOfNeighbourDevice = (bool)orgValue;
                    orgValue = oldUseLaneSettingsOfNeighbourDeviceValue;
                    break;
                default:
                    orgValue = OnCustomUndo(propId, orgValue);
                    break;
            }
        }

        /// <summary>
        /// Recursively go through the object and children server objects to find the object with the OID specified. It does not go across server objects.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>The object found with the OID specified.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Recursively go through the object and children server objects to find the object with the OID specified. It does not go across server objects.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>The object found with the OID specified.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The search order is this object, then the lane-settings list, then the static
                // option, then the hook. A match in the list therefore comes before a match in the
                // static option.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject foundObject = null;

                if (_fieldLaneSettings != null)
                {
                    if (_fieldLaneSettings.OID_Long == nOid)
                    {
                        return _fieldLaneSettings;
                    }

                    foundObject = ((InternalIObject)_fieldLaneSettings).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldStaticShuttleOption != null)
                {
                    if (_fieldStaticShuttleOption.OID_Long == nOid)
                    {
                        return _fieldStaticShuttleOption;
                    }

                    foundObject = ((InternalIObject)_fieldStaticShuttleOption).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindObject(nOid);

                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursively go through the object and children server objects to find the object with the OID specified.
        /// This method goes across server objects.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>The object found with the OID specified.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Recursively go through the object and children server objects to find the object with the OID specified.
        /// This method goes across server objects.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>The object found with the OID specified.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldLaneSettings != null)
                {
                    if (_fieldLaneSettings.OID_Long == nOid)
                    {
                        return _fieldLaneSettings;
                    }

                    foundObject = ((InternalIObject)_fieldLaneSettings).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldStaticShuttleOption != null)
                {
                    if (_fieldStaticShuttleOption.OID_Long == nOid)
                    {
                        return _fieldStaticShuttleOption;
                    }

                    foundObject = ((InternalIObject)_fieldStaticShuttleOption).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursively go through the object and children server objects to find the server object with the server object id specified.
        /// </summary>
        /// <param name="nServerObjectId">OID of the object to find.</param>
        /// <returns>The object found with the server object id specified.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Recursively go through the object and children server objects to find the server object with the server object id specified.
        /// </summary>
        /// <param name="nServerObjectId">OID of the object to find.</param>
        /// <returns>The object found with the server object id specified.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;

                // This object is not tested against the id here; only its children and the hook
                // are searched.
                if (_fieldLaneSettings != null)
                {
                    foundObject = ((InternalIObject)_fieldLaneSettings).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldStaticShuttleOption != null)
                {
                    foundObject = ((InternalIObject)_fieldStaticShuttleOption).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method adds references of server objects referenced by this object and its children objects to the referenced server object dictionary.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates whether to only include loaded objects or also include unloaded objects.</param>
        /// <param name="dictServerObjects">Referenced server object dictionary to add referenced server objects to.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are visited one level deeper than the level that was passed in. Because
                // the parameter is a copy, the caller's value does not change.
                nHierarchyLevel++;

                // Resource objects are skipped, so their server objects are not collected.
                if ((_fieldLaneSettings != null) && (!_fieldLaneSettings.IsResourceObject))
                {
                    ((InternalIObject)_fieldLaneSettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldStaticShuttleOption != null) && (!_fieldStaticShuttleOption.IsResourceObject))
                {
                    ((InternalIObject)_fieldStaticShuttleOption).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method adds references of server objects referenced by this object and its children objects to the referenced server object dictionary.
        /// </summary>
        /// <param name="childObjects">List of referenced objects to add to.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first. Children that are resource or named objects
                // are skipped, so the search does not cross into them.
                childObjects.Add(this);
                if ((_fieldLaneSettings != null) && (!_fieldLaneSettings.IsResourceObject) && (!_fieldLaneSettings.IsNamedObject))
                {
                    ((InternalIObject)_fieldLaneSettings).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldStaticShuttleOption != null) && (!_fieldStaticShuttleOption.IsResourceObject) && (!_fieldStaticShuttleOption.IsNamedObject))
                {
                    ((InternalIObject)_fieldStaticShuttleOption).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursively checks object and children if the object with specified oid is referenced.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>A Boolean indicating if the object is referenced within this object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Recursively checks object and children if the object with specified oid is referenced.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>A Boolean indicating if the object is referenced within this object.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldLaneSettings != null)
                {
                    if (_fieldLaneSettings.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldLaneSettings).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldStaticShuttleOption != null)
                {
                    if (_fieldStaticShuttleOption.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldStaticShuttleOption).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorShuttleOption.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Constructor that creates new ConveyorShuttleOption with initial data.
        /// </summary>
        /// <param name="objStaticShuttleOption">Reference to the static conveyor shuttle option in the station type, which contains the static data.</param>
        /// <param name="bUseLaneSettingsOfNeighbourDevice">In case the fixed rail positions of the device where the shuttle hands over the boards is already configured in SIPLACE Pro, these settings will be used as lane settings for this shuttle.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorShuttleOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorShuttleOption(ProxyBiz.StaticConveyorShuttleOption objStaticShuttleOption, bool? bUseLaneSettingsOfNeighbourDevice)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption(objStaticShuttleOption==null?0:objStaticShuttleOption.OID,bUseLaneSettingsOfNeighbourDevice)");
            }

            // The transaction wraps the create call, so the creation is committed as one unit.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numberRetryAttempts = 0;

                lock (LockObject)
                {
                    while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                                continue;
                            }

                            ConveyorShuttleOptionData objData = new ConveyorShuttleOptionData();
                            // If no static option is given, the data keeps the contract default
                            // for the reference.
                            if (objStaticShuttleOption != null)
                            {
                                objData.StaticShuttleOption_Long = objStaticShuttleOption.OID_Long;
                            }
                            // A null flag leaves the contract default in place. The C# field
                            // initializer of true is not what the service receives.
                            if (bUseLaneSettingsOfNeighbourDevice.HasValue)
                            {
                                objData.UseLaneSettingsOfNeighbourDevice = bUseLaneSettingsOfNeighbourDevice.Value;
                            }
                            // CreateWithInitialData makes the object on the service with the
                            // values already set. The returned data is loaded like a normal
                            // create.
                            LoadData(GetChannel().CreateWithInitialData(objData));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ConveyorShuttleOption(ProxyBiz.StaticConveyorShuttleOption objStaticShuttleOption,bool? bUseLaneSettingsOfNeighbourDevice): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Constructor that creates new ConveyorShuttleOption with initial data.
        /// </summary>
        /// <param name="objStaticShuttleOption">Reference to the static conveyor shuttle option in the station type, which contains the static data.</param>
        /// <param name="bUseLaneSettingsOfNeighbourDevice">In case the fixed rail positions of the device where the shuttle hands over the boards is already configured in SIPLACE Pro, these settings will be used as lane settings for this shuttle.</param>
        public ConveyorShuttleOption(ProxyBiz.StaticConveyorShuttleOption objStaticShuttleOption, bool? bUseLaneSettingsOfNeighbourDevice, ProxyArch.Objects.Session session)
            : base(session)
        {
            // This is the same creation as the parameterless-session overload, but bound to the
            // given session. Use it when more than one adapter is connected.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorShuttleOption(objStaticShuttleOption==null?0:objStaticShuttleOption.OID,bUseLaneSettingsOfNeighbourDevice)");
            }

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numberRetryAttempts = 0;

                lock (LockObject)
                {
                    while (numberRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //If session is not alive but will wait for Session Alive Monitor Timer to know if it is possible to call the service.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberRetryAttempts);
                                continue;
                            }

                            ConveyorShuttleOptionData objData = new ConveyorShuttleOptionData();
                            if (objStaticShuttleOption != null)
                            {
                                objData.StaticShuttleOption_Long = objStaticShuttleOption.OID_Long;
                            }
                            if (bUseLaneSettingsOfNeighbourDevice.HasValue)
                            {
                                objData.UseLaneSettingsOfNeighbourDevice = bUseLaneSettingsOfNeighbourDevice.Value;
                            }
                            // The service fills in fields that were not given. The loaded result,
                            // not objData, becomes the object's state.
                            LoadData(GetChannel().CreateWithInitialData(objData));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ConveyorShuttleOption(ProxyBiz.StaticConveyorShuttleOption objStaticShuttleOption,bool? bUseLaneSettingsOfNeighbourDevice, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
    }
}
