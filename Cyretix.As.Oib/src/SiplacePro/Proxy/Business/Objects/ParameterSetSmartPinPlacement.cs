/*
 * Keeps a local proxy for a remote smart-pin-placement parameter set in step with the service. The
 * proxy holds three ordered child lists: support pin positions, high-priority zones and board
 * exclusion zones. The public constructors create the remote object through the channel and load
 * the data it returns. The internal constructors build the proxy from data, from a create
 * notification, or as an empty association member supplied by a parent. LoadData fills the three
 * lists on first load and re-syncs them by position on later loads. For non-resource objects, each
 * list forwards add, remove, clear, swap and move edits to the channel inside a transaction. The
 * lookup and traversal methods check this object, then each list in a fixed order, then a custom
 * hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ComponentModel;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using ParameterSetSmartPinPlacementData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSmartPinPlacement;
using SupportPinPositionData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition;
using HighPriorityZoneData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone;
using SmartPinPlacementZoneData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SmartPinPlacementZone;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable, so the three list fields travel with the object.
    /// IDeserializationCallback restores the session binding and cache registration, which are not
    /// part of the serialized state.
    /// </summary>
    [Serializable]
    public sealed class ParameterSetSmartPinPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Holds the pin list. It stays null until LoadData or one of the notification or
        /// association constructors creates it, which is why every traversal method checks it for
        /// null first.
        /// </summary>
        private ListProxy<SupportPinPosition> _fieldPins = null;
        /// <summary>
        /// Holds the high-priority zone list. It follows the same lifecycle and null rules as
        /// _fieldPins.
        /// </summary>
        private ListProxy<HighPriorityZone> _fieldHighPriorityZones = null;
        /// <summary>
        /// Holds the board exclusion zone list. It follows the same lifecycle and null rules as
        /// _fieldPins.
        /// </summary>
        private ListProxy<SmartPinPlacementZone> _fieldBoardExclusionZones = null;

        #endregion

        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after the whole object graph has been deserialized. The session must be bound
        /// first, because the cache registration below reaches the cache through _session. Parent
        /// links are restored last, once this object is usable again.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // No session may be set for deserialization, so the null test avoids a cache access on
            // a missing session. Non-resource objects are not put in the static cache here.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Uses the default session from the base constructor. It asks the service to create a new
        /// object and loads the returned data into this proxy. The retry loop is identical to the
        /// one in the session overload.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetSmartPinPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ParameterSetSmartPinPlacement()
        {
            using (new Log4NetRuntimeContextScope("ParameterSetSmartPinPlacement()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSmartPinPlacement()");
                }

                // The helpers below take this counter by reference, so they decide how far each
                // failed attempt moves it toward MaxNumberOfRetryAttempts. If the maximum is zero,
                // the loop body never runs and no remote object is created.
                int nCurrentRetry = 0;

                // Holding LockObject for the whole loop keeps other proxy calls on this object
                // from interleaving with creation and loading.
                lock (LockObject)
                {
                    // The loop ends on a successful create (break), when the counter reaches the
                    // limit, or when an unexpected exception is rethrown.
                    while (nCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is marked dead and is not initializing, the code
                            // probes liveness instead of calling the service. During
                            // initialization the call goes ahead even if the alive flag is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetry);
                            }
                            else
                            {
                                // Create returns the data of the newly created remote object.
                                // LoadData then builds the lists and registers this proxy in the
                                // session cache under the returned OID.
                                LoadData(GetChannel().Create());
                                // A successful round trip marks the service alive again. Later
                                // calls on this session then skip the liveness probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Transport failures are counted as retries through the shared helper,
                            // and the loop tries again.
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket failures are treated exactly like communication failures.
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown at once without a retry,
                            // and the proxy is left unloaded.
                            Logger.DoLog("ParameterSetSmartPinPlacement(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as the parameterless constructor, but is bound to the given session. Use
        /// this overload when more than one adapter session is open.
        /// </summary>
        public ParameterSetSmartPinPlacement(Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("ParameterSetSmartPinPlacement(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSmartPinPlacement(ProxyArch.Session session)");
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
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ParameterSetSmartPinPlacement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data already fetched, typically by a parent loading its children, so
        /// no remote create happens. The parent is set before LoadData, so the parent is already
        /// known while the data is loaded. The object is then registered in the parent's sub-object
        /// cache.
        /// </summary>
        internal ParameterSetSmartPinPlacement(ParameterSetSmartPinPlacementData data, IObject parent, Session session) : base(session)
        {
            SetParent(parent);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Does the same as the data constructor, and also records which association of the parent
        /// holds this object. OnUpdatedAssociation later sends this id to the service.
        /// </summary>
        internal ParameterSetSmartPinPlacement(ParameterSetSmartPinPlacementData data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification instead of from data. Update packets
        /// carried with the notification are applied first. Those packets only reach the custom
        /// hook, so the lists do not need to exist yet.
        /// </summary>
        internal ParameterSetSmartPinPlacement(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ParameterSetSmartPinPlacement);

            if (notificationCreate.NotificationUpdate != null)
            {
                 ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Each list gets its association id and all five edit handlers. Local edits to these
            // lists are therefore forwarded to the channel; this object is treated as non-resource
            // here.
            _fieldPins = new ListProxy<SupportPinPosition>(SessionInstance, this, AssociationId.ParameterSetSmartPinPlacement_m_spPins, false, false);
            _fieldPins.ListAdding += OnPinsAdding;
            _fieldPins.ListRemoving += OnPinsRemoving;
            _fieldPins.ListClearing += OnPinsClearing;
            _fieldPins.ListSwapping += OnPinsSwapping;
            _fieldPins.ListMoving += OnPinsMoving;
            _fieldHighPriorityZones = new ListProxy<HighPriorityZone>(SessionInstance, this, AssociationId.ParameterSetSmartPinPlacement_m_spHighPriorityZones, false, false);
            _fieldHighPriorityZones.ListAdding += OnHighPriorityZonesAdding;
            _fieldHighPriorityZones.ListRemoving += OnHighPriorityZonesRemoving;
            _fieldHighPriorityZones.ListClearing += OnHighPriorityZonesClearing;
            _fieldHighPriorityZones.ListSwapping += OnHighPriorityZonesSwapping;
            _fieldHighPriorityZones.ListMoving += OnHighPriorityZonesMoving;
            _fieldBoardExclusionZones = new ListProxy<SmartPinPlacementZone>(SessionInstance, this, AssociationId.ParameterSetSmartPinPlacement_m_spBoardExclusionZones, false, false);
            _fieldBoardExclusionZones.ListAdding += OnBoardExclusionZonesAdding;
            _fieldBoardExclusionZones.ListRemoving += OnBoardExclusionZonesRemoving;
            _fieldBoardExclusionZones.ListClearing += OnBoardExclusionZonesClearing;
            _fieldBoardExclusionZones.ListSwapping += OnBoardExclusionZonesSwapping;
            _fieldBoardExclusionZones.ListMoving += OnBoardExclusionZonesMoving;

            // The object counts as loaded without LoadData ever being called. Its lists start
            // empty and are filled by later create notifications routed through
            // ProcessCreateNotification.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded proxy for a given association of the parent. It has no data and
        /// no notification, and the three lists are wired for remote editing the same way as in the
        /// notification constructor.
        /// </summary>
        internal ParameterSetSmartPinPlacement(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ParameterSetSmartPinPlacement);
            _fieldPins = new ListProxy<SupportPinPosition>(SessionInstance, this, AssociationId.ParameterSetSmartPinPlacement_m_spPins, false, false);
            _fieldPins.ListAdding += OnPinsAdding;
            _fieldPins.ListRemoving += OnPinsRemoving;
            _fieldPins.ListClearing += OnPinsClearing;
            _fieldPins.ListSwapping += OnPinsSwapping;
            _fieldPins.ListMoving += OnPinsMoving;
            _fieldHighPriorityZones = new ListProxy<HighPriorityZone>(SessionInstance, this, AssociationId.ParameterSetSmartPinPlacement_m_spHighPriorityZones, false, false);
            _fieldHighPriorityZones.ListAdding += OnHighPriorityZonesAdding;
            _fieldHighPriorityZones.ListRemoving += OnHighPriorityZonesRemoving;
            _fieldHighPriorityZones.ListClearing += OnHighPriorityZonesClearing;
            _fieldHighPriorityZones.ListSwapping += OnHighPriorityZonesSwapping;
            _fieldHighPriorityZones.ListMoving += OnHighPriorityZonesMoving;
            _fieldBoardExclusionZones = new ListProxy<SmartPinPlacementZone>(SessionInstance, this, AssociationId.ParameterSetSmartPinPlacement_m_spBoardExclusionZones, false, false);
            _fieldBoardExclusionZones.ListAdding += OnBoardExclusionZonesAdding;
            _fieldBoardExclusionZones.ListRemoving += OnBoardExclusionZonesRemoving;
            _fieldBoardExclusionZones.ListClearing += OnBoardExclusionZonesClearing;
            _fieldBoardExclusionZones.ListSwapping += OnBoardExclusionZonesSwapping;
            _fieldBoardExclusionZones.ListMoving += OnBoardExclusionZonesMoving;
            // The association id is kept for OnUpdatedAssociation. It is set after the lists
            // exist, but before the object is registered with the parent.
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Public Methods       
        /// <summary>
        /// Entry point for base-class code that holds only the base data type. Data of any other
        /// derived type is silently ignored, and the proxy keeps its current state.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            ParameterSetSmartPinPlacementData derivedData = data as ParameterSetSmartPinPlacementData;
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }

        /// <summary>
        /// Applies a full data snapshot under LockObject. It maps the OID, loads the base fields,
        /// and registers the object as newly created. It then fills or re-syncs each of the three
        /// lists in turn, registers resource objects statically, and runs the completion hook. The
        /// lists are built by the same code path on first and later loads, so the list proxies keep
        /// their identity across reloads.
        /// </summary>
        internal void LoadData(ParameterSetSmartPinPlacementData data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading ParameterSetSmartPinPlacement with OID: {0}", data.OID_Long);

                // A resource object that is already loaded ignores every further snapshot,
                // including the one fetched by Reload. Non-resource objects are reloaded every
                // time.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false while loading. If any step below throws, the object remains
                // marked as not loaded.
                IsLoaded = false;
                // OIDs are remapped only when they are negative and present as keys in the
                // session's MapOids. For example, if MapOids maps -5 to 1234, both the data and
                // this proxy end up with OID 1234. The incoming data object itself is changed.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The OID must already be final here, because the cache is keyed by it.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // First load: the list does not exist yet, so it is created and filled in data
                // order.
                if (_fieldPins == null)
                {
                    // Resource objects get lists without an association id or edit handlers. Edits
                    // to those lists therefore cause no channel calls.
                    if (IsResourceObject)
                    {
                        _fieldPins = new ListProxy<SupportPinPosition>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldPins = new ListProxy<SupportPinPosition>(SessionInstance, this, AssociationId.ParameterSetSmartPinPlacement_m_spPins, false, false);
                        _fieldPins.ListAdding += OnPinsAdding;
                        _fieldPins.ListRemoving += OnPinsRemoving;
                        _fieldPins.ListClearing += OnPinsClearing;
                        _fieldPins.ListSwapping += OnPinsSwapping;
                        _fieldPins.ListMoving += OnPinsMoving;
                    }

                    // A null Pins collection in the data leaves the new list empty.
                    if (data.Pins != null)
                    {
                        foreach (SupportPinPositionData childData in data.Pins)
                        {
                            // Reuses a matching cached proxy when one exists, or creates one.
                            // Either way the item keeps the same position as in the data.
                            SupportPinPosition itemSupportPinPosition = ObjectInstanceHelper.GetOrCreateNonserver<SupportPinPositionData, SupportPinPosition>
                            (
                                SessionInstance,
                                childData,
                                _fieldPins,
                                AssociationId.ParameterSetSmartPinPlacement_m_spPins
                            );
                            _fieldPins.AddInternal(itemSupportPinPosition);
                        }
                    }
                }
                else if (data.Pins != null)
                {
                    // Later load: the helper maps positions in the incoming data to proxy objects
                    // already in the list. Those proxies are reloaded in place instead of being
                    // replaced, so outside references to them stay valid.
                    Dictionary<Int64, SupportPinPosition> dictNewObjectsByIndex = CollectionHelper.GetNewIndexesAndObjects<SupportPinPositionData, SupportPinPosition>(_fieldPins, data.Pins);
                    // The new list is sized to the incoming count, because it ends up with exactly
                    // one entry per data item.
                    List<SupportPinPosition> newSupportPinPositionList = new List<SupportPinPosition>(data.Pins.Count);
                    int nIndex = 0;
                    foreach (SupportPinPositionData childData in data.Pins)
                    {
                        SupportPinPosition itemSupportPinPosition = null;

                        // Example: the list holds [A, B] and three items arrive. If the helper
                        // returns {0: A, 2: B}, then A is reloaded from item 0, a proxy is fetched
                        // or created for item 1, and B is reloaded from item 2, giving [A, new,
                        // B].
                        if (dictNewObjectsByIndex.ContainsKey(nIndex))
                        {
                            itemSupportPinPosition = dictNewObjectsByIndex[nIndex];
                            itemSupportPinPosition.LoadData(childData);
                        }
                        else
                        {
                            itemSupportPinPosition = ObjectInstanceHelper.GetOrCreateNonserver<SupportPinPositionData, SupportPinPosition>
                            (
                                SessionInstance,
                                childData,
                                 _fieldPins,
                                AssociationId.ParameterSetSmartPinPlacement_m_spPins
                            );
                        }
                        newSupportPinPositionList.Add(itemSupportPinPosition);
                        nIndex++;
                    }
                    // Replaces the list contents with the rebuilt sequence in one step, so the
                    // order matches the data exactly.
                    _fieldPins.SyncInternal(newSupportPinPositionList);
                }
                else
                {
                    // On a reload, missing pin data empties the existing list. Stale pins are not
                    // kept.
                    _fieldPins.ClearInternal();
                }

                // The high-priority zones go through the same create, fill and re-sync logic as
                // the pins, using their own association id and handlers.
                if (_fieldHighPriorityZones == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldHighPriorityZones = new ListProxy<HighPriorityZone>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldHighPriorityZones = new ListProxy<HighPriorityZone>(SessionInstance, this, AssociationId.ParameterSetSmartPinPlacement_m_spHighPriorityZones, false, false);
                        _fieldHighPriorityZones.ListAdding += OnHighPriorityZonesAdding;
                        _fieldHighPriorityZones.ListRemoving += OnHighPriorityZonesRemoving;
                        _fieldHighPriorityZones.ListClearing += OnHighPriorityZonesClearing;
                        _fieldHighPriorityZones.ListSwapping += OnHighPriorityZonesSwapping;
                        _fieldHighPriorityZones.ListMoving += OnHighPriorityZonesMoving;
                    }

                    if (data.HighPriorityZones != null)
                    {
                        foreach (HighPriorityZoneData childData in data.HighPriorityZones)
                        {
                            HighPriorityZone itemHighPriorityZone = ObjectInstanceHelper.GetOrCreateNonserver<HighPriorityZoneData, HighPriorityZone>
                            (
                                SessionInstance,
                                childData,
                                _fieldHighPriorityZones,
                                AssociationId.ParameterSetSmartPinPlacement_m_spHighPriorityZones
                            );
                            _fieldHighPriorityZones.AddInternal(itemHighPriorityZone);
                        }
                    }
                }
                else if (data.HighPriorityZones != null)
                {
                    // Positions already present in the zone list are matched so that their proxies
                    // are reused, as in the pin branch.
                    Dictionary<Int64, HighPriorityZone> dictNewObjectsByIndex = CollectionHelper.GetNewIndexesAndObjects<HighPriorityZoneData, HighPriorityZone>(_fieldHighPriorityZones, data.HighPriorityZones);
                    List<HighPriorityZone> newHighPriorityZoneList = new List<HighPriorityZone>(data.HighPriorityZones.Count);
                    int nIndex = 0;
                    foreach (HighPriorityZoneData childData in data.HighPriorityZones)
                    {
                        HighPriorityZone itemHighPriorityZone = null;

                        if (dictNewObjectsByIndex.ContainsKey(nIndex))
                        {
                            itemHighPriorityZone = dictNewObjectsByIndex[nIndex];
                            itemHighPriorityZone.LoadData(childData);
                        }
                        else
                        {
                            itemHighPriorityZone = ObjectInstanceHelper.GetOrCreateNonserver<HighPriorityZoneData, HighPriorityZone>
                            (
                                SessionInstance,
                                childData,
                                 _fieldHighPriorityZones,
                                AssociationId.ParameterSetSmartPinPlacement_m_spHighPriorityZones
                            );
                        }
                        newHighPriorityZoneList.Add(itemHighPriorityZone);
                        nIndex++;
                    }
                    // The rebuilt zone sequence becomes the list contents, in data order.
                    _fieldHighPriorityZones.SyncInternal(newHighPriorityZoneList);
                }
                else
                {
                    // Missing zone data on a reload clears the existing list.
                    _fieldHighPriorityZones.ClearInternal();
                }

                // The board exclusion zones follow the same pattern, with their own association id
                // and handlers.
                if (_fieldBoardExclusionZones == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldBoardExclusionZones = new ListProxy<SmartPinPlacementZone>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBoardExclusionZones = new ListProxy<SmartPinPlacementZone>(SessionInstance, this, AssociationId.ParameterSetSmartPinPlacement_m_spBoardExclusionZones, false, false);
                        _fieldBoardExclusionZones.ListAdding += OnBoardExclusionZonesAdding;
                        _fieldBoardExclusionZones.ListRemoving += OnBoardExclusionZonesRemoving;
                        _fieldBoardExclusionZones.ListClearing += OnBoardExclusionZonesClearing;
                        _fieldBoardExclusionZones.ListSwapping += OnBoardExclusionZonesSwapping;
                        _fieldBoardExclusionZones.ListMoving += OnBoardExclusionZonesMoving;
                    }

                    if (data.BoardExclusionZones != null)
                    {
                        foreach (SmartPinPlacementZoneData childData in data.BoardExclusionZones)
                        {
                            SmartPinPlacementZone itemSmartPinPlacementZone = ObjectInstanceHelper.GetOrCreateNonserver<SmartPinPlacementZoneData, SmartPinPlacementZone>
                            (
                                SessionInstance,
                                childData,
                                _fieldBoardExclusionZones,
                                AssociationId.ParameterSetSmartPinPlacement_m_spBoardExclusionZones
                            );
                            _fieldBoardExclusionZones.AddInternal(itemSmartPinPlacementZone);
                        }
                    }
                }
                else if (data.BoardExclusionZones != null)
                {
                    // Existing exclusion-zone proxies are matched by position so they can be
                    // reused.
                    Dictionary<Int64, SmartPinPlacementZone> dictNewObjectsByIndex = CollectionHelper.GetNewIndexesAndObjects<SmartPinPlacementZoneData, SmartPinPlacementZone>(_fieldBoardExclusionZones, data.BoardExclusionZones);
                    List<SmartPinPlacementZone> newSmartPinPlacementZoneList = new List<SmartPinPlacementZone>(data.BoardExclusionZones.Count);
                    int nIndex = 0;
                    foreach (SmartPinPlacementZoneData childData in data.BoardExclusionZones)
                    {
                        SmartPinPlacementZone itemSmartPinPlacementZone = null;

                        if (dictNewObjectsByIndex.ContainsKey(nIndex))
                        {
                            itemSmartPinPlacementZone = dictNewObjectsByIndex[nIndex];
                            itemSmartPinPlacementZone.LoadData(childData);
                        }
                        else
                        {
                            itemSmartPinPlacementZone = ObjectInstanceHelper.GetOrCreateNonserver<SmartPinPlacementZoneData, SmartPinPlacementZone>
                            (
                                SessionInstance,
                                childData,
                                 _fieldBoardExclusionZones,
                                AssociationId.ParameterSetSmartPinPlacement_m_spBoardExclusionZones
                            );
                        }
                        newSmartPinPlacementZoneList.Add(itemSmartPinPlacementZone);
                        nIndex++;
                    }
                    // The rebuilt exclusion-zone sequence replaces the list contents.
                    _fieldBoardExclusionZones.SyncInternal(newSmartPinPlacementZoneList);
                }
                else
                {
                    // Missing exclusion-zone data on a reload clears the existing list.
                    _fieldBoardExclusionZones.ClearInternal();
                }
                // Resource objects are added to the static non-server cache only after all three
                // lists are filled. OnDeserialization registers resource objects in the same
                // cache.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ParameterSetSmartPinPlacement);

                // The completion hook runs while IsLoaded is still false and the lock is still
                // held. IsLoaded becomes true only after the hook returns normally.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches a fresh snapshot identified by OID, parent id and server object id, and applies
        /// it with LoadData. For a resource object that is already loaded, LoadData returns early,
        /// so the fetched data is discarded.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSmartPinPlacement.Reload()");
                }

                // The retry counter and the liveness logic work the same way as in the
                // constructors.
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
                            }
                            else
                            {
                                // The reload request is sent again on every retry, and the data is
                                // applied only after a call succeeds.
                                ParameterSetSmartPinPlacementData dataReloaded = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(dataReloaded);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ParameterSetSmartPinPlacement.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region Pins Support

        /// <summary>
        /// Runs before a pin is added to the list. It forwards the new item's OID to the service
        /// inside a transaction. If the channel throws, Commit is skipped and the scope is disposed
        /// uncommitted. The return value is -1 in every case.
        /// </summary>
        private Int64 OnPinsAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPinsAdding"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // The added item is checked against this object's session before anything is
                    // sent.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // Only the item's OID is sent, so the pin proxy must already have its OID
                        // when it is added.
                        GetChannel().PinsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((SupportPinPosition)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// The service identifies the pin to remove by its position. That position is looked up in
        /// Pins while this handler runs.
        /// </summary>
        private Int64 OnPinsRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPinsRemoving"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The position comes from the list as it stands when the handler is
                        // called.
                        GetChannel().PinsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Pins.IndexOf((SupportPinPosition)args.Item));
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Asks the service to remove every pin of this object in one call.
        /// </summary>
        private Int64 OnPinsClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPinsClearing"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().PinsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Value1 and Value2 from the list event are passed to the service unchanged as the two
        /// positions to swap.
        /// </summary>
        private Int64 OnPinsSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPinsSwapping"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().PinsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Value1 and Value2 are passed unchanged to the service's move call. Their meaning is
        /// defined by the list event that fills them.
        /// </summary>
        private Int64 OnPinsMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPinsMoving"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().PinsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        #endregion
        #region HighPriorityZones Support

        /// <summary>
        /// Does for high-priority zones what OnPinsAdding does for pins: it checks the item, sends
        /// its OID in a transaction, and returns -1.
        /// </summary>
        private Int64 OnHighPriorityZonesAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnHighPriorityZonesAdding"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().HighPriorityZonesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((HighPriorityZone)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Removes a zone on the service by its current position in HighPriorityZones.
        /// </summary>
        private Int64 OnHighPriorityZonesRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnHighPriorityZonesRemoving"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().HighPriorityZonesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, HighPriorityZones.IndexOf((HighPriorityZone)args.Item));
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Clears every high-priority zone of this object on the service.
        /// </summary>
        private Int64 OnHighPriorityZonesClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnHighPriorityZonesClearing"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().HighPriorityZonesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Forwards the two positions from the list event to the service's swap call.
        /// </summary>
        private Int64 OnHighPriorityZonesSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnHighPriorityZonesSwapping"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().HighPriorityZonesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Forwards the two values from the list event to the service's move call.
        /// </summary>
        private Int64 OnHighPriorityZonesMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnHighPriorityZonesMoving"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().HighPriorityZonesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        #endregion
        #region BoardExclusionZones Support

        /// <summary>
        /// Does for board exclusion zones what OnPinsAdding does for pins. The item is cast to
        /// SmartPinPlacementZone before its OID is read.
        /// </summary>
        private Int64 OnBoardExclusionZonesAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBoardExclusionZonesAdding"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().BoardExclusionZonesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((SmartPinPlacementZone)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Removes an exclusion zone on the service by its current position in BoardExclusionZones.
        /// </summary>
        private Int64 OnBoardExclusionZonesRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBoardExclusionZonesRemoving"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BoardExclusionZonesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, BoardExclusionZones.IndexOf((SmartPinPlacementZone)args.Item));
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Clears every board exclusion zone of this object on the service.
        /// </summary>
        private Int64 OnBoardExclusionZonesClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBoardExclusionZonesClearing"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BoardExclusionZonesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Forwards the two positions from the list event to the service's swap call.
        /// </summary>
        private Int64 OnBoardExclusionZonesSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBoardExclusionZonesSwapping"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BoardExclusionZonesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        /// <summary>
        /// Forwards the two values from the list event to the service's move call.
        /// </summary>
        private Int64 OnBoardExclusionZonesMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBoardExclusionZonesMoving"))
            {
                Int64 nNewOid = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BoardExclusionZonesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nNewOid;
            }
        }

        #endregion

        #region public Properties

        #region Pins

        /// <summary>
        /// Returns the live list, not a copy. Edits made through it on a non-resource object call
        /// the remote handlers above. It is null if no constructor or load has created the list
        /// yet.
        /// </summary>
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("SupportPinPosition", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.SupportPinPositionListCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<SupportPinPosition> Pins
        {
            get
            {
                return _fieldPins;
            }
        }

        #endregion
        #region HighPriorityZones

        /// <summary>
        /// Returns the live high-priority zone list, with the same edit and null behaviour as Pins.
        /// </summary>
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("HighPriorityZone", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.HighPriorityZoneCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<HighPriorityZone> HighPriorityZones
        {
            get
            {
                return _fieldHighPriorityZones;
            }
        }

        #endregion
        #region BoardExclusionZones

        /// <summary>
        /// Returns the live board exclusion zone list, with the same edit and null behaviour as
        /// Pins.
        /// </summary>
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("SmartPinPlacementZone", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.SmartPinPlacementZoneCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<SmartPinPlacementZone> BoardExclusionZones
        {
            get
            {
                return _fieldBoardExclusionZones;
            }
        }

        #endregion

        #endregion

        #region Private and Protected Methods

        /// <summary>
        /// Tells the service that the association holding this object changed. The retry loop is
        /// the same as in the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSmartPinPlacement.OnUpdatedAssociation()");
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
                            }
                            else
                            {
                                // The call sends ServerObjectId, the parent id, ServerObjectId
                                // again, and the recorded association id as an integer. _aid is
                                // set only by the association-aware constructors.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ParameterSetSmartPinPlacement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the channel from the session manager by interface name and session on every
        /// call. No channel reference is cached in this object.
        /// </summary>
        private IParameterSetSmartPinPlacement GetChannel()
        {
            return SessionManager.GetChannel<IParameterSetSmartPinPlacement>("IParameterSetSmartPinPlacement", SessionInstance);
        }

        #region IProxy Members

        /// <summary>
        /// Exposes the same channel that the proxy's own calls use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion IProxy Members

        /// <summary>
        /// Routes a create notification to the list named by its association id. Ids that match
        /// none of the three lists go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.ParameterSetSmartPinPlacement_m_spPins:
                    _fieldPins.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.ParameterSetSmartPinPlacement_m_spHighPriorityZones:
                    _fieldHighPriorityZones.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.ParameterSetSmartPinPlacement_m_spBoardExclusionZones:
                    _fieldBoardExclusionZones.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Offers the deleted OID to each list in turn. The first list that handles it stops the
        /// search, and the custom hook is consulted only when no list claims the OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (_fieldPins.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            if (_fieldHighPriorityZones.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            if (_fieldBoardExclusionZones.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
             
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// This type handles no property packets itself. Each packet is passed in order to the
        /// custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var item in notificationUpdate.Packets)
            {
                var version = item.Version;
                var propertyId = item.PropertyId_Int;
                OnCustomProcessUpdateNotification(item);
            }
        }

        #region FindObject

        /// <summary>
        /// Widens the int OID to long and uses the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// A logging wrapper around InternalFindObject. The finally block logs either the found
        /// type or "did not find". An exception leaves iObject null, so it is logged both as an
        /// error and as not found before being rethrown.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject iObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetSmartPinPlacement[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                iObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSmartPinPlacement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (iObject != null)
                {
                    Logger.DoLog("ParameterSetSmartPinPlacement[{2}].FindObject({0}) found object type: {1}", nOid, iObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetSmartPinPlacement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return iObject;
        }

        #endregion

        #region FindObjectDeep

        /// <summary>
        /// Widens the int OID to long and uses the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Does the same as FindObject, but delegates to the deep search and logs inside a runtime
        /// context scope.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject iObject = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSmartPinPlacement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    iObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetSmartPinPlacement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (iObject != null)
                    {
                        Logger.DoLog("ParameterSetSmartPinPlacement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, iObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ParameterSetSmartPinPlacement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return iObject;
            }
        }

        #endregion

        #region GetChildServerObjects

        /// <summary>
        /// Collects child server objects into the caller's dictionary, each with its hierarchy
        /// level. The null check comes first, because the finally block reads
        /// dictServerObjects.Count.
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
                    Logger.DoLog("Starting ParameterSetSmartPinPlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetSmartPinPlacement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ParameterSetSmartPinPlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Fills the caller's list with this object and its non-resource, unnamed sub-objects. A
        /// null list is rejected before any work starts.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSmartPinPlacement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region FindServerObject
        /// <summary>
        /// Widens the int id to long and uses the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// A logging wrapper around InternalFindServerObject. It logs the result in finally and
        /// rethrows any exception after logging it.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject iObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetSmartPinPlacement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                iObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSmartPinPlacement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (iObject != null)
                {
                    Logger.DoLog("ParameterSetSmartPinPlacement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, iObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetSmartPinPlacement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return iObject;
        }
        #endregion

        #region IsReferencedInHierarchy

        /// <summary>
        /// Widens the int OID to long and uses the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns whether the OID is this object, one of its lists, or anything found inside them.
        /// If the search throws, the finally block logs false, because bReturn was never set.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReturn = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSmartPinPlacement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bReturn = InternalIsReferencedInHierarchy(nOid);
                    return bReturn;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetSmartPinPlacement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ParameterSetSmartPinPlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
                }
            }
        }

        #endregion

        #region IUndo Members

        /// <summary>
        /// Only the first entry of the undo operation is used. Its id and value go to the custom
        /// undo hook, and the hook's result is written back into that entry.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var data0 = operation[0];
            var id = data0.Id;
            var value = data0.Value;
            value = OnCustomUndo(id, value);
            data0.Value = value;
        }

        #endregion IUndo Members

        #region Internal method overrides

        /// <summary>
        /// Widens the int OID to long and uses the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Search order: this object, then each list itself, then that list's contents, in the
        /// order pins, high-priority zones, board exclusion zones. The custom hook is tried last.
        /// For example, an OID that belongs to a high-priority zone is found on the second list's
        /// search, after the pin list returns null.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            IObject iReturn;

            try
            {
                if (OID_Long == nOid)
                {
                    iReturn = this;
                }
                else
                {
                    IObject obj = null;
                    
                    // A list that is still null is skipped rather than searched.
                    if (_fieldPins != null)
                    {
                        if (_fieldPins.OID_Long == nOid)
                        {
                            iReturn = _fieldPins;
                            return iReturn;
                        }
                        else
                        {
                            obj = ((InternalIObject)_fieldPins).InternalFindObject(nOid);
                            if (obj != null)
                            {
                                iReturn = obj;
                                return iReturn;
                            }
                        }
                    }
                    
                    if (_fieldHighPriorityZones != null)
                    {
                        if (_fieldHighPriorityZones.OID_Long == nOid)
                        {
                            iReturn = _fieldHighPriorityZones;
                            return iReturn;
                        }
                        else
                        {
                            obj = ((InternalIObject)_fieldHighPriorityZones).InternalFindObject(nOid);
                            if (obj != null)
                            {
                                iReturn = obj;
                                return iReturn;
                            }
                        }
                    }
                    
                    if (_fieldBoardExclusionZones != null)
                    {
                        if (_fieldBoardExclusionZones.OID_Long == nOid)
                        {
                            iReturn = _fieldBoardExclusionZones;
                            return iReturn;
                        }
                        else
                        {
                            obj = ((InternalIObject)_fieldBoardExclusionZones).InternalFindObject(nOid);
                            if (obj != null)
                            {
                                iReturn = obj;
                                return iReturn;
                            }
                        }
                    }
                        
                    // Reached only when nothing matched. The hook's result, which may be null, is
                    // returned.
                    obj = OnInternalFindObject(nOid);
                    iReturn = obj;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSmartPinPlacement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            return iReturn;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but the deep search is used inside each list, so the
        /// search can go past the lists' direct items.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject oReturn = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldPins != null)
                {
                    if (_fieldPins.OID_Long == nOid)
                    {
                        return _fieldPins;
                    }
                    oReturn = ((InternalIObject)_fieldPins).InternalFindObjectDeep(nOid);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                if (_fieldHighPriorityZones != null)
                {
                    if (_fieldHighPriorityZones.OID_Long == nOid)
                    {
                        return _fieldHighPriorityZones;
                    }
                    oReturn = ((InternalIObject)_fieldHighPriorityZones).InternalFindObjectDeep(nOid);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                if (_fieldBoardExclusionZones != null)
                {
                    if (_fieldBoardExclusionZones.OID_Long == nOid)
                    {
                        return _fieldBoardExclusionZones;
                    }
                    oReturn = ((InternalIObject)_fieldBoardExclusionZones).InternalFindObjectDeep(nOid);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }
                oReturn = OnInternalFindObjectDeep(nOid);
                return oReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSmartPinPlacement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the OID searches, this one never matches this object or the lists themselves. It
        /// delegates to each list in turn and then to the custom hook.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject oReturn = null;

                if (_fieldPins != null)
                {
                    oReturn = ((InternalIObject)_fieldPins).InternalFindServerObject(nServerObjectId);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }

                if (_fieldHighPriorityZones != null)
                {
                    oReturn = ((InternalIObject)_fieldHighPriorityZones).InternalFindServerObject(nServerObjectId);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }

                if (_fieldBoardExclusionZones != null)
                {
                    oReturn = ((InternalIObject)_fieldBoardExclusionZones).InternalFindServerObject(nServerObjectId);
                    if (oReturn != null)
                    {
                        return oReturn;
                    }
                }

                oReturn = OnInternalFindServerObject(nServerObjectId);
                return oReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSmartPinPlacement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Raises the level once before descending, so every list is reported one level deeper than
        /// the caller. For example, a call with level 2 passes 3 to each list and to the custom
        /// hook. Lists that are resource objects are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (_fieldPins != null && !_fieldPins.IsResourceObject)
                {
                    ((InternalIObject)_fieldPins).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldHighPriorityZones != null && !_fieldHighPriorityZones.IsResourceObject)
                {
                    ((InternalIObject)_fieldHighPriorityZones).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldBoardExclusionZones != null && !_fieldBoardExclusionZones.IsResourceObject)
                {
                    ((InternalIObject)_fieldBoardExclusionZones).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSmartPinPlacement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, so a parent always comes before its children in the result.
        /// Lists that are resource objects or named objects are not descended into. The custom hook
        /// runs last.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add((IObject)this);

                if (_fieldPins != null && !_fieldPins.IsResourceObject && !_fieldPins.IsNamedObject)
                {
                    ((InternalIObject)_fieldPins).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldHighPriorityZones != null && !_fieldHighPriorityZones.IsResourceObject && !_fieldHighPriorityZones.IsNamedObject)
                {
                    ((InternalIObject)_fieldHighPriorityZones).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldBoardExclusionZones != null && !_fieldBoardExclusionZones.IsResourceObject && !_fieldBoardExclusionZones.IsNamedObject)
                {
                    ((InternalIObject)_fieldBoardExclusionZones).InternalGetChildSubObjects(childObjects);
                }
                
                OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSmartPinPlacement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Widens the int OID to long and uses the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true as soon as the OID matches this object, a list, or something inside a list,
        /// checked in the usual list order. If nothing matches, the custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldPins != null)
                {
                    if (_fieldPins.OID_Long == nOid)
                    {
                        return true;
                    }
                    else if (((InternalIObject)_fieldPins).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldHighPriorityZones != null)
                {
                    if (_fieldHighPriorityZones.OID_Long == nOid)
                    {
                        return true;
                    }
                    else if (((InternalIObject)_fieldHighPriorityZones).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldBoardExclusionZones != null)
                {
                    if (_fieldBoardExclusionZones.OID_Long == nOid)
                    {
                        return true;
                    }
                    else if (((InternalIObject)_fieldBoardExclusionZones).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSmartPinPlacement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal method overrides
        #endregion private Methods and Protected Methods
    }
}
