/*
 * Client-side proxy for a conveyor shuttle option held by a remote service. It keeps three pieces
 * of state: a lane-settings list, a flag for taking lane settings from the neighbouring device,
 * and a lazily resolved reference to a static shuttle option. Changes are mirrored to the service
 * through the IConveyorShuttleOption channel. Data enters through LoadData, which is fed by the
 * public constructors' create calls, Reload, the internal constructors used when a parent builds
 * its children, and deserialization; service notifications update fields through the Process
 * methods without a round trip. Setters call the service first, then record the old value with
 * RollbackManager so IUndo.Undo can put it back. The Find and GetChild methods walk this object,
 * the lane list and the cached static option, ending in overridable hooks.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using System;
using System.Runtime;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.Serialization;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyLogger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Instances can be serialized as a whole graph; the IDeserializationCallback implementation
    /// below re-attaches the rebuilt object to a session and to its parents.
    /// </summary>
    [Serializable]
    public sealed class ConveyorShuttleOption : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Proxy list of lane settings. It is null until LoadData, the notification constructor or
        /// the association constructor creates it. For non-resource objects its change events are
        /// wired to the handlers below, so each list edit is forwarded to the service.
        /// </summary>
        private ListProxy<ShuttleLaneSetting> _fieldLaneSettings;
        /// <summary>
        /// Holds only the OID of the referenced static shuttle option; the setter resets it to 0
        /// when the reference is cleared. The getter uses it to look the object up in the session
        /// cache before asking the service.
        /// </summary>
        private readonly Coupler _fieldStaticShuttleOptionId = new Coupler();
        /// <summary>
        /// Cached object for that reference. LoadData resets it to null, so the next read resolves
        /// it again from the OID held above.
        /// </summary>
        private StaticConveyorShuttleOption _fieldStaticShuttleOption;
        /// <summary>
        /// Starts true, matching the DefaultValue(true) on the property, until LoadData or an
        /// update notification overwrites it.
        /// </summary>
        private bool _fieldUseLaneSettingsOfNeighbourDevice = true;
        #endregion

        #region Deserialization

        /// <summary>
        /// Runs once the serializer has rebuilt the whole graph. The session is set first because
        /// both the cache registration and the parent wiring that follow go through it. Only
        /// resource objects are placed in the static non-server cache here.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent wiring comes last, after the session is known and the object is registered,
            // so it resolves against the initializing session.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region ctor's, finalize, dispose

        #region OBSOLETE Constructors

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ConveyorShuttleOption(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use ConveyorShuttleOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorShuttleOption()
        {
            // No session is passed to the base constructor, so SessionInstance is whatever the
            // base class supplies by default. Apart from that, the steps match the session
            // constructor below.
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption()");
            }

            // Retry loop. The attempt counter i changes only through the ref parameters of the two
            // helper calls. The loop therefore ends on a successful break, on a rethrown
            // non-communication exception, or once the helpers have raised i to
            // MaxNumberOfRetryAttempts. If attempts run out, the constructor returns without
            // LoadData having run.
            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Handle exceptions from Check Alive here since they will also throw communication exceptions
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // The alive check is skipped while the session is initializing, so
                        // creation proceeds during session start-up even before liveness is
                        // confirmed.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // Create asks the service for a new object, and LoadData makes the
                        // returned contract this proxy's state. The alive flag is set only after
                        // both succeed.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    // Communication and socket failures share one handler. It receives the counter
                    // by reference, so it decides how the attempt count advances between tries.
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                }
                catch(SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception is not retried: it is logged at error level and rethrown
                    // unchanged.
                    ProxyLogger.DoLog(@"ConveyorShuttleOption(): Got exception!" , ProxyLogger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// Constructs a ProxyBiz.ConveyorShuttleOption instance.
        /// </summary>
        /// <param name="session">Determines the session to be used.</param>
        public ConveyorShuttleOption(Session session)
            : base(session)
        {
            // Same create-and-load sequence as the parameterless constructor, but run against the
            // session passed in through the base constructor.
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption()");
            }

            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Handle exceptions from Check Alive here since they will also throw communication exceptions
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // On success, the OID and fields of the service-created object become this
                        // proxy's state through LoadData.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                }
                catch(SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    ProxyLogger.DoLog(@"ConveyorShuttleOption(ProxyArch.Session session): Got exception!" , ProxyLogger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps data the caller already holds, so no service call is made. The object is parented
        /// first, then filled, then added to the parent's sub-object cache; the cache step needs
        /// the OID that LoadData sets.
        /// </summary>
        internal ConveyorShuttleOption(SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as above, but also records the association id under which the parent holds this
        /// object. OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal ConveyorShuttleOption(SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data, IObject parent, ProxyTypes.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of from service data.
        /// </summary>
        internal ConveyorShuttleOption(IObject parent, SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set explicitly here because LoadData, which normally sets it, is
            // not called on this path.
            UpdateObjectType(ProxyTypes.ObjectType.ConveyorShuttleOption);
            // If the notification contains also an update notifications, process it.
            // Mainly used for pre_created objects, to set some fields from the notification
            // instead of reloading the whole data
            if(notificationCreate.NotificationUpdate!=null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The list starts empty with its change events wired, and the object is marked loaded
            // without contacting the service. Lane items can then be added through
            // ProcessCreateNotification, which routes the lane-settings association to this list.
            _fieldLaneSettings = new ListProxy<ShuttleLaneSetting>(SessionInstance, this, ProxyTypes.AssociationId.ConveyorShuttleOption_m_spLaneSettings, false, false);
            _fieldLaneSettings.ListAdding += OnLaneSettingsAdding;
            _fieldLaneSettings.ListRemoving += OnLaneSettingsRemoving;
            _fieldLaneSettings.ListClearing += OnLaneSettingsClearing;
            _fieldLaneSettings.ListSwapping += OnLaneSettingsSwapping;
            _fieldLaneSettings.ListMoving += OnLaneSettingsMoving;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded proxy for a given association without any service call or
        /// source data. The lane list is set up exactly as in the notification constructor, and
        /// IsLoaded is set before the parent cache registration.
        /// </summary>
        internal ConveyorShuttleOption(IObject parent, ProxyTypes.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.ConveyorShuttleOption);
            _fieldLaneSettings = new ListProxy<ShuttleLaneSetting>(SessionInstance, this, ProxyTypes.AssociationId.ConveyorShuttleOption_m_spLaneSettings, false, false);
            _fieldLaneSettings.ListAdding += OnLaneSettingsAdding;
            _fieldLaneSettings.ListRemoving += OnLaneSettingsRemoving;
            _fieldLaneSettings.ListClearing += OnLaneSettingsClearing;
            _fieldLaneSettings.ListSwapping += OnLaneSettingsSwapping;
            _fieldLaneSettings.ListMoving += OnLaneSettingsMoving;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Entry point for loading from base-typed data. A contract of any other type makes the as
        /// cast yield null, and the call then does nothing.
        /// </summary>
        internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption dataLoadDataFromBase = (data as SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption);
            if(dataLoadDataFromBase != null)
            {
                LoadData(dataLoadDataFromBase);
            }

        }

        /// <summary>
        /// Copies a data contract into this proxy while holding LockObject, so concurrent loads and
        /// reloads don't interleave. IsLoaded is false while copying and becomes true only on the
        /// last step; if anything throws midway, it stays false.
        /// </summary>
        internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data)
        {
            lock(LockObject)
            {
                // A resource object that is already loaded is not loaded again. Reload on such an
                // object still makes its service call, but the fetched data is discarded here.
                if(IsLoaded && IsResourceObject)
                    return;

                ProxyLogger.DoLog(@"Loading ConveyorShuttleOption with OID: {0}", data.OID);
                // IsLoaded stays false from this point until the very end of the load.
                IsLoaded = false;
                // If we got negative object ids during data deserialization and the session has a oid map,
                if (data.OID < 0 && SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    // then update negative object ids based on map:
                    data.OID = SessionInstance.MapOids[data.OID];
                }

                // Negative OIDs found in the session's MapOids were just replaced by their mapped
                // value. For example, an incoming OID of -5 with a map entry from -5 to 1234 gives
                // this object OID 1234. Negative OIDs without a map entry are kept unchanged.
                SetOid(data.OID);
                base.LoadData(data);
                // The object goes into the newly-created non-server cache on every load, only
                // after its OID is final.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                _fieldUseLaneSettingsOfNeighbourDevice = data.UseLaneSettingsOfNeighbourDevice;
                // On the first load the list does not exist yet and is built from scratch. Later
                // loads keep the same list instance and synchronise its contents, so references to
                // LaneSettings held elsewhere keep pointing at the live list.
                if(_fieldLaneSettings == null)
                {
                    // Resource objects get a list with no association id and no change handlers,
                    // so edits to it are not forwarded to the service by this class.
                    if(IsResourceObject)
                    {
                        _fieldLaneSettings = new ListProxy<ShuttleLaneSetting>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldLaneSettings = new ListProxy<ShuttleLaneSetting>(SessionInstance, this, ProxyTypes.AssociationId.ConveyorShuttleOption_m_spLaneSettings, false, false);
                        _fieldLaneSettings.ListAdding += OnLaneSettingsAdding;
                        _fieldLaneSettings.ListRemoving += OnLaneSettingsRemoving;
                        _fieldLaneSettings.ListClearing += OnLaneSettingsClearing;
                        _fieldLaneSettings.ListSwapping += OnLaneSettingsSwapping;
                        _fieldLaneSettings.ListMoving += OnLaneSettingsMoving;
                    }

                    // A null LaneSettings on the first load leaves the new list empty.
                    if (data.LaneSettings !=null)
                    {
                        foreach (var item in data.LaneSettings)
                        {
                            // Each contract item is resolved to a proxy object bound to this list
                            // and the lane-settings association, then appended in the incoming
                            // order.
                            ShuttleLaneSetting item_copy = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting, ShuttleLaneSetting>(SessionInstance, item, _fieldLaneSettings, ProxyTypes.AssociationId.ConveyorShuttleOption_m_spLaneSettings);
                            _fieldLaneSettings.AddInternal(item_copy);
                        }
                    }
                }
                else
                {
                    if (data.LaneSettings != null)
                    {
                        // On later loads the incoming items are matched against the current ones.
                        // For each incoming index found in dicoldNew, the proxy stored there is
                        // reused and reloaded with the new data; other indexes go through
                        // GetOrCreateNonserver. Example: three incoming items, with dicoldNew
                        // holding indexes 0 and 2, reload those two existing objects and fetch or
                        // create one for index 1, giving the order 0, 1, 2.
                        Dictionary<int, ShuttleLaneSetting> dicoldNew = CollectionHelper.GetNewIndexesAndObjects(_fieldLaneSettings, data.LaneSettings);
                        List<ShuttleLaneSetting> newItemList = new List<ShuttleLaneSetting>(data.LaneSettings.Count);
                        int i = 0;
                        foreach (var item in data.LaneSettings)
                        {
                            ShuttleLaneSetting item_copy = null;
                            // If this is true, the item will be newly created and added with Add()
                            if (dicoldNew.ContainsKey(i))
                            {
                                item_copy = dicoldNew[i];
                                item_copy.LoadData(item);
                            }
                            else
                            {
                                // the object will be found and added with Index.
                                item_copy = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting, ShuttleLaneSetting>(SessionInstance, item, _fieldLaneSettings, ProxyTypes.AssociationId.ConveyorShuttleOption_m_spLaneSettings);
                            }
                            newItemList.Add(item_copy);
                            i++;
                        }
                        // SyncInternal receives the whole new sequence in incoming order, not
                        // individual adds and removes.
                        _fieldLaneSettings.SyncInternal(newItemList);
                    }
                    else
                    {
                        // A null LaneSettings on a later load empties the existing list.
                        _fieldLaneSettings.ClearInternal();
                    }
                }

                // Only the OID of the static shuttle option is stored. The cached object is
                // cleared so the getter resolves the new reference instead of returning the one
                // from before this load.
                _fieldStaticShuttleOptionId.SetOID(data.StaticShuttleOption, SessionInstance);
                _fieldStaticShuttleOption = null;
                if (IsResourceObject)
                {
                    // Resource objects are also placed in the static non-server cache, the same
                    // registration the deserialization callback performs.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ProxyTypes.ObjectType.ConveyorShuttleOption);
                // OnLoadDataComplete runs before IsLoaded becomes true, so code in that hook that
                // reads IsLoaded still sees false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the data for this instance.
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh data for this OID, parent and server object id from the service,
            // inside the same retry loop as creation, and runs it through LoadData.
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption.Reload()");
            }

            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Handle exceptions from Check Alive here since they will also throw communication exceptions
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                }
                catch(SocketException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ce, this.SessionInstance);
                }
                catch(Exception e)
                {
                    ProxyLogger.DoLog(@"ConveyorShuttleOption.Reload(): Got exception!", ProxyLogger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion

        #region Collection events

        #region LaneSettings

        /// <summary>
        /// List event handlers. Each forwards one list change to the service inside its own
        /// TransactionScope and commits it. They have no retry loop, unlike the property accessors,
        /// so a communication error escapes the handler and the scope is disposed without Commit.
        /// The return value is always -1.
        /// </summary>
        private int OnLaneSettingsAdding(object sender, ListChangeArgs args)
        {
            int retVal = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Session validation runs before the service call, and only the added item's OID
                // is sent.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().LaneSettingsAdd(OID, ParentId, ServerObjectId, ((ShuttleLaneSetting)args.Item).OID);

                ts.Commit();
            }
            return retVal;
        }

        private int OnLaneSettingsRemoving(object sender, ListChangeArgs args)
        {
            int retVal = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // The service removes by position, so the index is looked up in LaneSettings while
                // the handler runs. The item must still be in the list at that moment for its
                // position to be found.
                GetChannel().LaneSettingsRemove(OID, ParentId, ServerObjectId, LaneSettings.IndexOf((ShuttleLaneSetting)args.Item));
                ts.Commit();
            }
            return retVal;
        }

        private int OnLaneSettingsClearing(object sender, ListChangeArgs args)
        {
            int retVal = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Clearing sends only the ids of this object; no item information is needed.
                GetChannel().LaneSettingsClear(OID, ParentId, ServerObjectId);
                ts.Commit();
            }
            return retVal;
        }

        private int OnLaneSettingsSwapping(object sender, ListChangeArgs args)
        {
            int retVal = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 from the list event are passed through unchanged as the two
                // positions of the swap.
                GetChannel().LaneSettingsSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                ts.Commit();
            }
            return retVal;
        }

        private int OnLaneSettingsMoving(object sender, ListChangeArgs args)
        {
            int retVal = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 are passed through unchanged as the two positions of the move.
                GetChannel().LaneSettingsMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                ts.Commit();
            }
            return retVal;
        }
        #endregion

        #endregion

        #region Properties

        #region Simple Property: LaneSettings

        /// <summary>
        /// Contains the target fixed positions for each lane of the shuttle in case a non SIPLACE station is operated next to the shuttle.
        /// </summary>
        [Documentation(@"Contains the target fixed positions for each lane of the shuttle in case a non SIPLACE station is operated next to the shuttle.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType(@"ShuttleLaneSetting", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<ShuttleLaneSetting> LaneSettings
        {
            // Returns the field directly with no service call. It is null until LoadData or one of
            // the notification or association constructors has created the list.
            get { return _fieldLaneSettings; }
        }
        #endregion

        #region Simple Property: StaticShuttleOption

        /// <summary>
        /// Reference to the static conveyor shuttle option in the station type, which contains the static data.
        /// </summary>
        [Documentation(@"Reference to the static conveyor shuttle option in the station type, which contains the static data.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Reference)]
        public ProxyBiz.StaticConveyorShuttleOption StaticShuttleOption
        {
            // Resolves the reference lazily: first the cached object, then the session object
            // cache via the stored OID, and only then a service call. When attempts run out or the
            // service returns nothing, whatever is in the field is returned, which may be null.
            get
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Handle exceptions from Check Alive here since they will also throw communication exceptions
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // While the service is marked dead, the alive check runs before any
                            // lookup, even when a cached object already exists.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Already resolved: no cache lookup and no service call.
                            if (_fieldStaticShuttleOption != null)
                            {
                                break;
                            }
                            if (_fieldStaticShuttleOptionId.IsLoaded)
                            {
                                // A loaded OID is tried against the session object cache first.
                                // This is the path taken after LoadData has cleared the field but
                                // kept the OID.
                                _fieldStaticShuttleOption = (ProxyBiz.StaticConveyorShuttleOption)SessionInstance.ObjectCache.GetSubObject<ProxyBiz.StaticConveyorShuttleOption>(_fieldStaticShuttleOptionId.OID, false);
                            }

                            // SubObjects or Associations are preserved during serialization,
                            // just if the id is already loaded, we want to avoid to do an unnecessary
                            // service call. Updated SubObjects or Associations might be lost in this way.
                            if (_fieldStaticShuttleOptionId.IsEmpty || _fieldStaticShuttleOption==null)
                            {
                                SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption subObj = GetChannel().get_StaticShuttleOptionNi(OID, ParentId, ServerObjectId);
                                // Any completed call marks the service alive, even if it returned
                                // no object.
                                SessionInstance.IsServiceAlive = true;
                                // A null result leaves both the OID and the field untouched, so
                                // this read returns null and the next read asks the service again.
                                if (subObj != null)
                                {
                                    _fieldStaticShuttleOptionId.SetOID(subObj.OID, SessionInstance);
                                    // The OID is stored before the proxy is obtained as a
                                    // reference under ServerParentNamed, so the holder and the
                                    // cached object agree.
                                    _fieldStaticShuttleOption = (ProxyBiz.StaticConveyorShuttleOption)ObjectInstanceHelper.GetOrCreateNonserverReference<SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption, ProxyBiz.StaticConveyorShuttleOption>(SessionInstance, subObj, this, ServerParentNamed);
                                }
                            }

                            // Reached whether or not anything was found; an empty result is not
                            // retried.
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch(SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        ProxyLogger.DoLog(@"ConveyorShuttleOption:ProxyBiz.StaticConveyorShuttleOption StaticShuttleOption: Got exception!", ProxyLogger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return _fieldStaticShuttleOption;
            }
            // Writes the reference to the service, then updates the stored OID, records the
            // previous object for rollback and stores the new one. All of this happens inside one
            // transaction scope that is committed after the retry loop.
            set
            {
                // do not set if it is already the same value
                if ((_fieldStaticShuttleOption != null && _fieldStaticShuttleOption.Equals(value)) ||
                (!_fieldStaticShuttleOptionId.IsLoaded && value == null))
                {
                    return;
                }
                // Reached only for a real change: a different object, or null while an OID is
                // loaded. For example, assigning null to a reference that was never loaded returns
                // early, while assigning null after a reference was set clears it on the service.
                ValidateObjectSessionInstances(value);

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Handle exceptions from Check Alive here since they will also throw communication exceptions
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                if (value != null)
                                {
                                    // A non-null value is sent by OID through the Ref variant of
                                    // the setter call.
                                    GetChannel().set_StaticShuttleOptionRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldStaticShuttleOptionId.SetOID(value.OID, SessionInstance);
                                    // RollbackManager.Set receives the previous object before the
                                    // field is overwritten; that previous object is what
                                    // IUndo.Undo later restores.
                                    RollbackManager.Set(_fieldStaticShuttleOption, ProxyTypes.PropertyId.ConveyorShuttleOption_StaticShuttleOption, this);
                                    _fieldStaticShuttleOption = value;
                                }
                                else
                                {
                                    // Null is sent through the plain setter call. Locally the OID
                                    // is reset to 0, and the old object is removed from the named
                                    // server parent's sub-objects, when there is such a parent,
                                    // before the field is cleared.
                                    GetChannel().set_StaticShuttleOption(OID, ParentId, ServerObjectId, null);
                                    _fieldStaticShuttleOptionId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldStaticShuttleOption, ProxyTypes.PropertyId.ConveyorShuttleOption_StaticShuttleOption, this);
                                    if(ServerParentNamed!=null)
                                    {
                                        ServerParentNamed.RemoveSubObject(_fieldStaticShuttleOption);
                                    }
                                    _fieldStaticShuttleOption = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                        }
                        catch(SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            ProxyLogger.DoLog(@"ConveyorShuttleOption:ProxyBiz.StaticConveyorShuttleOption StaticShuttleOption: Got exception!", ProxyLogger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }

        #endregion

        #region Simple Property: ParentStationInLine

        /// <summary>
        /// The reference to the StationInLine parent.
        /// </summary>
        [Model(false)]
        public ProxyBiz.StationInLine ParentStationInLine
        {
            // Not cached: every read asks the service for the parent StationInLine and wraps the
            // result. Null comes back when the service returns nothing or the attempts run out.
            get
            {
                ProxyBiz.StationInLine retVal = null;
                SiplacePro.Contracts.Data.Business.Objects.StationInLine data = null;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Handle exceptions from Check Alive here since they will also throw communication exceptions
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            data = GetChannel().get_ParentStationInLineNi(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch(SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        ProxyLogger.DoLog(@"ConveyorShuttleOption:ProxyBiz.StationInLine ParentStationInLine: Got exception!", ProxyLogger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // The proxy is created or fetched only when the service returned data; after a
                // failed loop, data is still null.
                if (data != null)
                {
                    retVal = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.StationInLine, ProxyBiz.StationInLine>(SessionInstance, data, this, true);
                }
                return retVal;
            }
        }

        #endregion

        #region Simple Property: UseLaneSettingsOfNeighbourDevice

        /// <summary>
        /// In case the fixed rail positions of the device where the shuttle hands over the boards is already configured in SIPLACE Pro, these settings will be used as lane settings for this shuttle.
        /// </summary>
        [DefaultValue(true)]
        [Documentation(@"In case the fixed rail positions of the device where the shuttle hands over the boards is already configured in SIPLACE Pro, these settings will be used as lane settings for this shuttle.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool UseLaneSettingsOfNeighbourDevice
        {
            get
            {
                // Reads the local field only; it reflects the last load, set or update
                // notification, with no service call.
                return _fieldUseLaneSettingsOfNeighbourDevice;
            }

            // Uses the same change order as the reference setter: service first, then
            // RollbackManager gets the old value, then the field. A failing service call therefore
            // leaves the field unchanged. Setting the current value again returns early without a
            // transaction.
            set
            {
                // do not set if it is already the same value
                if (_fieldUseLaneSettingsOfNeighbourDevice.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Handle exceptions from Check Alive here since they will also throw communication exceptions
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                GetChannel().set_UseLaneSettingsOfNeighbourDevice(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldUseLaneSettingsOfNeighbourDevice, ProxyTypes.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice, this);
                                _fieldUseLaneSettingsOfNeighbourDevice = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                        }
                        catch(SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            ProxyLogger.DoLog(@"ConveyorShuttleOption:bool UseLaneSettingsOfNeighbourDevice: Got exception!", ProxyLogger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        #endregion

        #endregion

        #region Methods
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that the association this object sits in has changed, identifying
            // it by _aid converted to its int value, inside the usual retry loop.
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption.OnUpdatedAssociation()");
            }
            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Handle exceptions from Check Alive here since they will also throw communication exceptions
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                }
                catch(SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                }
                catch(Exception e)
                {
                    ProxyLogger.DoLog(@"ConveyorShuttleOption.OnUpdatedAssociation(): Got exception!", ProxyLogger.LogLevel.Error, e);
                    throw;
                }
            }

        }
        /// <summary>
        /// The channel is looked up by contract name and session on every call; this object keeps
        /// no channel of its own.
        /// </summary>
        private Contracts.Service.Business.Objects.IConveyorShuttleOption GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IConveyorShuttleOption>(@"IConveyorShuttleOption", SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region Notification Processing

        internal override void ProcessCreateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Create notifications carry the association as an int. Only the lane-settings
            // association is handled here, by the list itself; every other association goes to the
            // custom hook.
            ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                case ProxyTypes.AssociationId.ConveyorShuttleOption_m_spLaneSettings:
                {
                    _fieldLaneSettings.ProcessCreateNotification(notificationCreate);
                }
                break;
                default:
                {
                    OnCustomProcessCreateNotification(notificationCreate);
                }
                break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The lane list gets the first chance to consume the delete. The custom hook runs only
            // when the list reports it did not handle that OID.
            if(_fieldLaneSettings.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        internal override void ProcessUpdateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet updates one property. The packet version is passed to the
            // SetVersionAndUpdate helpers together with the field by reference, so the stored
            // value is changed inside those helpers and not here.
            foreach (var packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.ConveyorShuttleOption_StaticShuttleOption:
                    {
                        // For the reference, NewValue is unboxed as the new OID, and both the
                        // cached object field and the OID holder are passed to the helper.
                        SetVersionAndUpdateReference<ProxyBiz.StaticConveyorShuttleOption>(ProxyTypes.PropertyId.ConveyorShuttleOption_StaticShuttleOption, nVersion, ref _fieldStaticShuttleOption, _fieldStaticShuttleOptionId, (int)packet.NewValue);
                        break;
                    }
                    case ProxyTypes.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice:
                    {
                        SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice, nVersion, ref _fieldUseLaneSettingsOfNeighbourDevice, (bool)packet.NewValue);
                        break;
                    }
                    default:
                    {
                        // Property ids not known to this class are passed to the custom hook, so a
                        // packet for another property is handled there and not rejected here.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }
        }
        #endregion
        #region FindObject Functions

        /// <summary>
        /// Returns the object with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        /// <returns>The object with the specified OID, else null</returns>
        public override IObject FindObject(int nOid)
        {
            // The public find methods log entry under the debug guard, delegate to their Internal
            // variant, and log the result in finally. That result log is not guarded by
            // IsDebugEnabled. Exceptions are logged at error level and rethrown.
            IObject retVal = null;
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                retVal = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.FindObject(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(retVal != null)
                {
                    ProxyLogger.DoLog(@"ConveyorShuttleOption[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
                }
                else
                {
                    ProxyLogger.DoLog(@"ConveyorShuttleOption[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns the object with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        /// <returns>The object with the specified OID, else null</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject retVal = null;
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                // Same wrapper pattern as FindObject, around InternalFindObjectDeep.
                retVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.FindObjectDeep(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(retVal != null)
                {
                    ProxyLogger.DoLog(@"ConveyorShuttleOption[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
                }
                else
                {
                    ProxyLogger.DoLog(@"ConveyorShuttleOption[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns a list of server objects. If bOnlyIncludeLoaded == true only loaded server objects are included.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if true the servver objects must be loaded</param>
        /// <returns>A list of the child server objects, maybe empty but never null.</returns>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check throws before any logging. The finally block then reports how many
            // entries dictServerObjects holds, which includes any entries that were there before
            // the call.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.GetChildServerObjects(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Returns a list of ISubObjects.
        /// </summary>
        /// <param name="childObjects">A list of child objects which the implementing objects adds its child sub objects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Only a null list is rejected. Entries already in childObjects are kept, and new ones
            // are appended after them.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.GetChildSubObjects(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Returns the ServerObjectBase with the specified ServerOid.
        /// </summary>
        /// <param name="nServerObjectId">The ServerOid of the object to find</param>
        /// <returns>The ServerObjectBase with the specified ServerOid, else null</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject retVal = null;
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                // Same wrapper pattern as FindObject, but searching by server object id.
                retVal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.FindServerObject(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(retVal != null)
                {
                    ProxyLogger.DoLog(@"ConveyorShuttleOption[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID);
                }
                else
                {
                    ProxyLogger.DoLog(@"ConveyorShuttleOption[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns boolean indicating if a Object with specified OID is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>True if OID is found in hierarchy, else false</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retVal = false;
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.IsReferencedInHierarchy(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The result is logged in finally, so when the internal call throws, the logged
                // value is the initial false.
                ProxyLogger.DoLog(@"ConveyorShuttleOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
            }
            return retVal;
        }

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is applied. The field is set back to the
            // value RollbackManager recorded, and no service call is made in any case.
            UndoProperty prop = operation[0];

            ProxyTypes.PropertyId pid = prop.Id;
            object oldValue = prop.Value;
            switch (pid)
            {
                case ProxyTypes.PropertyId.ConveyorShuttleOption_StaticShuttleOption:
                {
                    ProxyLogger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldStaticShuttleOption + "] Orig Value = [" + oldValue + @"].", "Undo");
                    // The current object is detached from the sub-object cache and unparented only
                    // when it is a different instance from the one being restored; the comparison
                    // is by reference, not Equals. A restored non-null object is then re-parented
                    // to this object and added back to the cache.
                    if (_fieldStaticShuttleOption != null && (object)_fieldStaticShuttleOption != (object)(StaticConveyorShuttleOption)oldValue)
                    {
                        _fieldStaticShuttleOption.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object swap = _fieldStaticShuttleOption;

                    _fieldStaticShuttleOption = (StaticConveyorShuttleOption)oldValue;
                    if (_fieldStaticShuttleOption != null)
                    {
                        _fieldStaticShuttleOption.SetParent(this, false, true);
                        _fieldStaticShuttleOption.AddToServerObjectSubObjectCache(this);
                    }
                    oldValue = swap;
                }
                break;

                case ProxyTypes.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice:
                {
                    // The flag is set back to its recorded value locally.
                    ProxyLogger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldUseLaneSettingsOfNeighbourDevice.ToString() + "] Orig Value = [" + oldValue + @"].", "Undo");
                    bool swap = _fieldUseLaneSettingsOfNeighbourDevice;
                    _fieldUseLaneSettingsOfNeighbourDevice = (bool)oldValue;
                    oldValue = swap;
                }
                break;

                default:
                {
                    // Properties this class does not know are passed to OnCustomUndo.
                    oldValue = OnCustomUndo(pid, oldValue);
                }
                break;
            }
        }
        #endregion

        #endregion
        #region Internal functions

        #region InternalFindObject

        /// <summary>
        /// Internal FindObject Implementation. Returns the object with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        /// <returns>The object with the specified OID, else null</returns>
        public override IObject InternalFindObject(int nOid)
        {
            // Search order: this object, then items inside the lane list, then the list itself by
            // OID, then the cached static option and its subtree, then the custom hook; the first
            // match wins. The static option is searched only if it has already been resolved,
            // since the field is read directly and no service call is made.
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                IObject retVal = null;
                if (_fieldLaneSettings != null)
                {
                    retVal = _fieldLaneSettings.InternalFindObject(nOid);
                    if (retVal != null)
                        return retVal;
                    // The list's own OID is compared after its contents, so a match among its
                    // items is returned before the list itself.
                    if (_fieldLaneSettings.OID == nOid)
                        return _fieldLaneSettings;
                }
                if (_fieldStaticShuttleOption != null)
                {
                    retVal = _fieldStaticShuttleOption.InternalFindObject(nOid);
                    if (retVal != null)
                        return retVal;
                    if (_fieldStaticShuttleOption.OID == nOid)
                        return _fieldStaticShuttleOption;
                }
                retVal = OnInternalFindObject(nOid);
                return retVal;
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.InternalFindObject(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Returns the object with the specified OID, also searches in non resource objects.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        /// <returns>The object with the specified OID, else null</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Same order as InternalFindObject, but recursing through the Deep variants of the
            // children.
            try
            {
                IObject retVal = null;
                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldLaneSettings != null)
                {
                    retVal = _fieldLaneSettings.InternalFindObjectDeep(nOid);
                    if (retVal != null)
                        return retVal;
                    if (_fieldLaneSettings.OID == nOid)
                        return _fieldLaneSettings;
                }
                if (_fieldStaticShuttleOption != null)
                {
                    retVal = _fieldStaticShuttleOption.InternalFindObjectDeep(nOid);
                    if (retVal != null)
                        return retVal;
                    if (_fieldStaticShuttleOption.OID == nOid)
                        return _fieldStaticShuttleOption;
                }
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.InternalFindObjectDeep(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns the ServerObjectBase with the specified ServerOid.
        /// </summary>
        /// <param name="nServerObjectId">The ServerOid of the object to find</param>
        /// <returns>The ServerObjectBase with the specified ServerOid, else null</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // Unlike the OID searches, this object's own id is not compared. Only the lane
                // list, the cached static option and the custom hook are searched.
                IObject retVal = null;
                if (_fieldLaneSettings != null)
                {
                    retVal = _fieldLaneSettings.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                        return retVal;
                }
                if (_fieldStaticShuttleOption != null)
                {
                    retVal = _fieldStaticShuttleOption.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                        return retVal;
                }
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.InternalFindServerObject(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalGetChildren

        /// <summary>
        /// Returns a list of server objects. If bOnlyIncludeLoaded == true only loaded server objects are included.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if true the servver objects must be loaded</param>
        /// <returns>A list of the child server objects, maybe empty but never null.</returns>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once for all children. For example, when called with level
                // 2, the lane list, the static option and the hook all receive 3.
                nHierarchyLevel++;
                // Resource children are skipped, and the static option is visited only when it is
                // already cached.
                if (_fieldLaneSettings != null && !_fieldLaneSettings.IsResourceObject)
                {
                    _fieldLaneSettings.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldStaticShuttleOption != null && !_fieldStaticShuttleOption.IsResourceObject)
                {
                    _fieldStaticShuttleOption.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.InternalGetChildServerObjects(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Returns a list of ISubObjects.
        /// </summary>
        /// <param name="childObjects">A list of child objects which the implementing objects adds its child sub objects</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Add itself to collection.
                childObjects.Add(this);

                // This object is always added first. The lane list and the static option are
                // descended into only when they are neither resource nor named objects.
                if (_fieldLaneSettings != null && !_fieldLaneSettings.IsResourceObject && !_fieldLaneSettings.IsNamedObject)
                {
                    _fieldLaneSettings.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldStaticShuttleOption != null && !_fieldStaticShuttleOption.IsResourceObject && !_fieldStaticShuttleOption.IsNamedObject)
                {
                    _fieldStaticShuttleOption.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.InternalGetChildSubObjects(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }

        }
        #endregion
        /// <summary>
        /// Returns boolean indicating if a Object with specified OID is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>True if OID is found in hierarchy, else false</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Returns true on a match with this object, with anything in the lane list or the
                // list itself, or with the cached static option's hierarchy; otherwise the custom
                // hook decides.
                if (OID == nOid)
                {
                    return true;
                }

                if (_fieldLaneSettings != null)
                {
                    if (_fieldLaneSettings.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldLaneSettings.OID == nOid)
                        return true;
                }

                if (_fieldStaticShuttleOption != null)
                {
                    if (_fieldStaticShuttleOption.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldStaticShuttleOption.OID == nOid)
                        return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                ProxyLogger.DoLog(@"ConveyorShuttleOption.InternalIsReferencedInHierarchy(): Got exception!", ProxyLogger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region OBSOLETE Methods

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ConveyorShuttleOption(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use ConveyorShuttleOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorShuttleOption(StaticConveyorShuttleOption objStaticShuttleOption, bool? bUseLaneSettingsOfNeighbourDevice)
        {
            // Creates the object on the service with initial values in a single call, inside a
            // transaction committed after the retry loop. Like the other parameterless-session
            // constructor, it uses the session the base constructor supplies by default.
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption(objStaticShuttleOption==null?0:objStaticShuttleOption.OID,bUseLaneSettingsOfNeighbourDevice)");
            }
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Handle exceptions from Check Alive here since they will also throw communication exceptions
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // A fresh contract is built on each attempt. A null static option
                            // leaves the reference unset, and a null flag leaves the contract's
                            // own default for it; all other fields keep their contract defaults.
                            SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = new SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption();
                            if (objStaticShuttleOption != null)
                            {
                                data.StaticShuttleOption = objStaticShuttleOption.OID;
                            }
                            if ( bUseLaneSettingsOfNeighbourDevice.HasValue )
                            {
                                data.UseLaneSettingsOfNeighbourDevice = bUseLaneSettingsOfNeighbourDevice.Value;
                            }

                            // LoadData applies what CreateWithInitialData returns, not the
                            // arguments, so the service's stored values become this proxy's state.
                            LoadData( GetChannel().CreateWithInitialData( data ) );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch(SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        ProxyLogger.DoLog(@"ConveyorShuttleOption(ProxyBiz.StaticConveyorShuttleOption objStaticShuttleOption,bool? bUseLaneSettingsOfNeighbourDevice): Got exception!" , ProxyLogger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Constructs a new ConveyorShuttleOption.
        /// </summary>
        /// <param name="objStaticShuttleOption">objStaticShuttleOption</param>
        /// <param name="bUseLaneSettingsOfNeighbourDevice">In case the fixed rail positions of the device where the shuttle hands over the boards is already configured in SIPLACE Pro, these settings will be used as lane settings for this shuttle.</param>
        /// <param name="session">A valid Proxy session</param>
        public ConveyorShuttleOption(StaticConveyorShuttleOption objStaticShuttleOption, bool? bUseLaneSettingsOfNeighbourDevice, Session session)
            : base(session)
        {
            // Session-bound version of the constructor above, with the same steps run against the
            // session given.
            if (ProxyLogger.IsDebugEnabled)
            {
                ProxyLogger.DoLog(@"Starting ConveyorShuttleOption(objStaticShuttleOption==null?0:objStaticShuttleOption.OID,bUseLaneSettingsOfNeighbourDevice)");
            }
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Handle exceptions from Check Alive here since they will also throw communication exceptions
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = new SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption();
                            if (objStaticShuttleOption != null)
                            {
                                data.StaticShuttleOption = objStaticShuttleOption.OID;
                            }
                            if ( bUseLaneSettingsOfNeighbourDevice.HasValue )
                            {
                                data.UseLaneSettingsOfNeighbourDevice = bUseLaneSettingsOfNeighbourDevice.Value;
                            }

                            // As above, the service's returned contract becomes the proxy's state,
                            // and the alive flag is set only after it has been loaded.
                            LoadData( GetChannel().CreateWithInitialData( data ) );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch(SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        ProxyLogger.DoLog(@"ConveyorShuttleOption(ProxyBiz.StaticConveyorShuttleOption objStaticShuttleOption,bool? bUseLaneSettingsOfNeighbourDevice, ProxyArch.Session session): Got exception!" , ProxyLogger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }
        #endregion
    }
}
