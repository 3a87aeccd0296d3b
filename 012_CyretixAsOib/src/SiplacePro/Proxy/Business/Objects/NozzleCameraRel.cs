/*
 * Keeps a client-side mirror of a server-held object that pairs nozzle types with machine
 * acceleration entries and holds a list of camera types, and sends collection changes and queries
 * through a per-session service channel. Data arrives either as a data-contract snapshot, which
 * LoadData reconciles into the two collection proxies, or as create, update and delete
 * notifications passed to the matching collection or to custom hooks. Adding, removing or clearing
 * entries through the collection proxies raises events, and their handlers send each change to the
 * server inside a transaction scope. Most remote calls share one retry loop. It checks that the
 * service is alive, retries on communication and socket errors, and logs and rethrows any other
 * exception. Lookup methods search this object, then the dictionary, then the list, and then hand
 * the search to base-class hooks.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Services;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.CollectionDataObjects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#region Using directives

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region NozzleCameraRel
    /// <summary>
    /// Public class of NozzleCameraRel
    /// </summary>
    [Serializable]
    public sealed class NozzleCameraRel : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private fields

        /// <summary>
        /// Maps each nozzle type to its acceleration entry. It is created on the first LoadData or
        /// by the notification and association constructors. For a resource object it is built
        /// without an association id and without change handlers, so edits to it are not forwarded
        /// to the server by this class.
        /// </summary>
        private DictionaryProxy<NozzleType, MachineNozzleAcceleration> _fieldNozzleAccelerations;
        /// <summary>
        /// Camera types in this relation, each stored with a record id taken from the keys of
        /// Cameras_CR_Long in LoadData. Because the record id is kept, LoadData can detect a camera
        /// that is already present but now carries a different record id.
        /// </summary>
        private ListProxy<CameraType> _fieldCameras;
        #endregion

        #region Callback

        /// <summary>
        /// Post-processing hook for AddComponentSensors. It receives the server's answer, and its
        /// return value replaces that answer. With this body AddComponentSensors returns false
        /// whatever the server reported.
        /// </summary>
        bool OnAddComponentSensorsBusinessRuleCheck(bool proxyReturn)
        {
            // default implementation returns false
            return false;
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Runs after binary deserialization completes. Binds the object to the session used for
        /// deserialization. If that session exists and this is a resource object, it registers the
        /// object in the static non-server cache under its OID so later lookups resolve to this
        /// instance. Parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Without a session there is no object cache to register in, so caching is skipped and
            // only the parents are restored.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Parameterless Constructor of NozzleCameraRel
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                    "Please use NozzleCameraRel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleCameraRel() : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCameraRel()");
            }
            // Retry loop. count starts at zero and the loop runs while it is below the session's
            // maximum, so a maximum of zero or less means no attempt at all. The helpers receive
            // count by reference and are the only code in the loop that can advance it. A
            // successful Create breaks out. Any exception other than a communication or socket
            // error is logged and rethrown. If the maximum is reached without success, the
            // constructor returns with no data loaded and both collection fields still null.
            const int RetryForEver = 0;
            int count = RetryForEver;
            while (count < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check if server is alive (only if we are NOT currenty initializing)
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // While the service is marked dead and the session is not initializing, no
                        // server call is made here. A later pass reaches Create only once
                        // IsServiceAlive is true or the session is initializing.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                    }
                    else
                    {
                        // Asks the server to create a new object and loads the returned snapshot
                        // into this proxy. Setting IsServiceAlive afterwards records that a call
                        // has just succeeded, so later calls skip the alive probe.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    // Communication failures are retried. The helper receives count by reference,
                    // so it controls how many passes remain before the loop gives up.
                    ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    // Socket failures are handled the same way as communication failures and do
                    // not abort the constructor.
                    ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("NozzleCameraRel(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Overloaded Parameterless Constructor of NozzleCameraRel
        /// </summary>
        /// <param name="session">Session that handles the proxy-server communication.</param>
        public NozzleCameraRel(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCameraRel(ProxyArch.Session session)");
            }
            // Same retry-and-create sequence as the parameterless constructor, run against the
            // session passed to the base constructor. It has the same outcome when attempts run
            // out: the object stays unloaded and its collections stay null.
            const int RetryForEver = 0;
            int count = RetryForEver;
            while (count < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check if server is alive (only if we are NOT currenty initializing)
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                    }
                    else
                    {
                        // On success the new server object's snapshot is loaded, which builds both
                        // collection proxies as part of the first load.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("NozzleCameraRel(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps a snapshot received as part of a parent's data, without any server call.
        /// Registration in the parent's sub-object cache comes last, after LoadData has set the
        /// OID.
        /// </summary>
        internal NozzleCameraRel(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel data, 
                                   IObject parent, Session session) : base(session)
        {
            // Need to set parent before LoadData, so the children can find it later on ..
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but it also records which association of the parent
        /// this object belongs to. OnUpdatedAssociation later sends _aid to the server. _aid is
        /// assigned after LoadData, so LoadData itself cannot read the new value.
        /// </summary>
        internal NozzleCameraRel(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel data, 
                                   IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Need to set parent before LoadData, so the children can find it later on ..
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
  
        /// <summary>
        /// Builds the proxy from a server create notification without calling the server. Update
        /// packets bundled with the notification are applied first. Then empty collection proxies
        /// are created with change handlers attached, and their contents arrive later through
        /// ProcessCreateNotification.
        /// </summary>
        internal NozzleCameraRel(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NozzleCameraRel);
            // A create notification may carry no update. In that case no packets are processed and
            // the object keeps only what the base constructor took from the notification.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // A single false resource flag is passed to the dictionary proxy, the same flag list
            // that LoadData builds for both its branches.
            List<bool> resourceFlags = new List<bool>();
            resourceFlags.Add(false);


            _fieldNozzleAccelerations = new DictionaryProxy<NozzleType, MachineNozzleAcceleration>(SessionInstance, this, AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false, resourceFlags);
            _fieldNozzleAccelerations.DictionaryAdding += OnNozzleAccelerationsAdding;
            _fieldNozzleAccelerations.DictionaryRemoving += OnNozzleAccelerationsRemoving;
            _fieldNozzleAccelerations.DictionaryClearing += OnNozzleAccelerationsClearing;

            // The list proxy gets the same association id and boolean options that LoadData uses
            // on a first load. A later LoadData then reconciles into a proxy configured the same
            // way instead of creating a new one.
            _fieldCameras = new ListProxy<CameraType>(SessionInstance, this, AssociationId.NozzleCameraRel_m_spCameras, false, true);
            _fieldCameras.ListAdding += OnCamerasAdding;
            _fieldCameras.ListRemoving += OnCamerasRemoving;
            _fieldCameras.ListClearing += OnCamerasClearing;


            // The object is marked loaded even though no snapshot was read. If this is a resource
            // object, a later LoadData returns early because of this flag.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
  
        /// <summary>
        /// Creates an empty relation under a parent association, with no server call and no
        /// notification. The collections are built exactly as in the notification constructor, and
        /// the association id is stored before the object is marked loaded and cached under the
        /// parent.
        /// </summary>
        internal NozzleCameraRel(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NozzleCameraRel);

            List<bool> resourceFlags = new List<bool>();
            resourceFlags.Add(false);


            _fieldNozzleAccelerations = new DictionaryProxy<NozzleType, MachineNozzleAcceleration>(SessionInstance, this, AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false, resourceFlags);
            _fieldNozzleAccelerations.DictionaryAdding += OnNozzleAccelerationsAdding;
            _fieldNozzleAccelerations.DictionaryRemoving += OnNozzleAccelerationsRemoving;
            _fieldNozzleAccelerations.DictionaryClearing += OnNozzleAccelerationsClearing;

            _fieldCameras = new ListProxy<CameraType>(SessionInstance, this, AssociationId.NozzleCameraRel_m_spCameras, false, true);
            _fieldCameras.ListAdding += OnCamerasAdding;
            _fieldCameras.ListRemoving += OnCamerasRemoving;
            _fieldCameras.ListClearing += OnCamerasClearing;

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Foundation Methods
        /// <summary>
        /// Entry point for base-class code that holds only the data-contract base type. A snapshot
        /// of any other concrete type is ignored silently and the proxy is left unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.NozzleCameraRel realData = data as Contracts.Data.Business.Objects.NozzleCameraRel;
            if (realData != null)
            {
                LoadData(realData);
            }
        }

        /// <summary>
        /// Copies a server snapshot into this proxy while holding LockObject. On the first load it
        /// creates the collection proxies and fills them. On later loads it reconciles them with
        /// the snapshot: it adds missing entries, removes entries the snapshot no longer has, and
        /// clears a collection whose part of the snapshot is null. IsLoaded is false for the whole
        /// call and set to true only at the end, so an exception part way through leaves it false.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading NozzleCameraRel with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never reloaded. The call returns
                // before touching the OID or the collections, while non-resource objects go
                // through the full load every time.
                if (IsLoaded)
                {
                    if (IsResourceObject)
                    {
                        return;
                    }
                }

                IsLoaded = false;

                // Check to see if OID is part of a created object
                // that is being updated without being persisted.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: a snapshot carrying the temporary OID -5, which the session has
                    // mapped to 1234, is rewritten in place to 1234 before use, so the caller's
                    // data object is modified. A negative OID with no mapping is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
            
                // The OID is set before base.LoadData and before the newly-created cache entry,
                // which is keyed by OID_Long, so both see the mapped value.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // First load: the dictionary proxy does not exist yet and is built from the
                // snapshot.
                if (_fieldNozzleAccelerations == null)
                {
                    List<bool> resourceFlags = new List<bool>();
                    resourceFlags.Add(false);

                    // Resource objects get a dictionary with no association id and no handlers, so
                    // additions and removals on it never reach the server through this class.
                    if (IsResourceObject)
                    {
                        _fieldNozzleAccelerations = new DictionaryProxy<NozzleType, MachineNozzleAcceleration>(SessionInstance,
                            this, false, resourceFlags);
                    }
                    else
                    {
                        _fieldNozzleAccelerations = new DictionaryProxy<NozzleType, MachineNozzleAcceleration>(SessionInstance,
                                this, AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false, resourceFlags);
                        _fieldNozzleAccelerations.DictionaryAdding += OnNozzleAccelerationsAdding;
                        _fieldNozzleAccelerations.DictionaryRemoving += OnNozzleAccelerationsRemoving;
                        _fieldNozzleAccelerations.DictionaryClearing += OnNozzleAccelerationsClearing;
                    }
                    // A null dictionary in the snapshot leaves the new proxy empty.
                    if (data.NozzleAccelerations != null)
                    {
                        foreach (var dict in data.NozzleAccelerations)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType d1_key_Data = dict.Key;
                            // Keys are resolved as server objects. Values are resolved as
                            // non-server objects, with the dictionary proxy and the association id
                            // passed along to the helper.
                            NozzleType d1_key = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>(SessionInstance, d1_key_Data);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration d1_value_Data = dict.Value;
                            MachineNozzleAcceleration d1_value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration, MachineNozzleAcceleration>(SessionInstance, d1_value_Data, _fieldNozzleAccelerations, AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false);
                            // -1L is passed as the record id for every dictionary entry. Only the
                            // camera list keeps record ids from the snapshot.
                            _fieldNozzleAccelerations.AddInternal(d1_key, d1_value, -1L);
                        }
                    }
                }
                else 
                {
                    if (data.NozzleAccelerations != null)
                    {
                        // Removal candidates are computed from the current keys against the
                        // snapshot before any additions, and they are removed only after the
                        // additions loop has finished.
                        List<NozzleType> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration, NozzleType, MachineNozzleAcceleration>(ref _fieldNozzleAccelerations, data.NozzleAccelerations);
                        foreach (var dict in data.NozzleAccelerations)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType d1_key_Data = dict.Key;
                            NozzleType d1_key = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>(SessionInstance, d1_key_Data);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration d1_value_Data = dict.Value;
                            MachineNozzleAcceleration d1_value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration, MachineNozzleAcceleration>(SessionInstance, d1_value_Data, _fieldNozzleAccelerations, AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false);
                            // Only absent keys are added. A key already present keeps the value
                            // object it holds, although GetOrCreateNonserver has still been called
                            // for the snapshot's value.
                            if (!_fieldNozzleAccelerations.ContainsKey(d1_key))
                            {
                                _fieldNozzleAccelerations.AddInternal(d1_key, d1_value, -1L);
                            }
                        }
                        foreach(NozzleType itemToBeRemoved in itemsToBeRemoved)
                        {
                            _fieldNozzleAccelerations.RemoveInternal(itemToBeRemoved);
                        }
                    }
                    else
                    {
                        // On a reload, a null snapshot dictionary means every existing entry is
                        // removed.
                        _fieldNozzleAccelerations.ClearInternal();
                    }
                }
                // First load of the camera list. Unlike the dictionary, it is always built with
                // its association id and change handlers, including for resource objects.
                if (_fieldCameras == null)
                {
                    _fieldCameras = new ListProxy<CameraType>(SessionInstance, this, AssociationId.NozzleCameraRel_m_spCameras, false, true);
                    _fieldCameras.ListAdding += OnCamerasAdding;
                    _fieldCameras.ListRemoving += OnCamerasRemoving;
                    _fieldCameras.ListClearing += OnCamerasClearing;
                    if (data.Cameras_CR_Long != null)
                    {
                        // Cameras_CR_Long maps each record id to the camera data. Cameras are
                        // resolved as static objects and added together with that record id.
                        foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType> dict in data.Cameras_CR_Long)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType l1_Data = dict.Value;
                            long l1_OID = dict.Key;

                            CameraType l1 = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, l1_Data);
                            _fieldCameras.AddInternal(l1, l1_OID);
                        }
                    }
                }
                else
                {
                    if (data.Cameras_CR_Long != null)
                    {
                        // Removal candidates are derived from data.Cameras. The additions below
                        // walk Cameras_CR_Long so that each entry comes with its record id.
                        List<CameraType> itemsToBeRemoved = CollectionHelper.GetListItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(ref _fieldCameras, data.Cameras);
                        foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType> dict in data.Cameras_CR_Long)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType l1_Data = dict.Value;
                            long l1_OID = dict.Key;

                            CameraType l1 = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, l1_Data);
                            // A camera already held under the same record id is left alone.
                            // Example: the list holds camera A with record 10 and the snapshot has
                            // A with record 12. ContainsCollectionRecord fails and Contains
                            // succeeds, so A is removed, taken off the removal list so it is not
                            // removed twice, and re-added with record 12.
                            if (!_fieldCameras.ContainsCollectionRecord(l1, l1_OID))
                            {
                                if (_fieldCameras.Contains(l1))
                                {
                                    _fieldCameras.RemoveInternal(l1);
                                    itemsToBeRemoved.Remove(l1);
                                }
                                _fieldCameras.AddInternal(l1, l1_OID);
                            }
                        }

                        // Cameras still in the candidate list are removed last, after all
                        // additions.
                        foreach(CameraType rtl1 in itemsToBeRemoved)
                        {
                            _fieldCameras.RemoveInternal(rtl1);
                        }
                    }
                    else
                    {
                        _fieldCameras.ClearInternal();
                    }
                }
                // Resource objects also go into the static non-server cache, the same cache that
                // OnDeserialization fills, so they can be found by OID later.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.NozzleCameraRel);

                // OnLoadDataComplete runs before IsLoaded becomes true, so code in that hook still
                // sees the object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Refresh the information from the server
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCameraRel.Reload()");
            }

            // Fetches a fresh snapshot by OID, parent id and server object id, then hands it to
            // LoadData. A resource object that is already loaded ignores that snapshot because of
            // the early return in LoadData. If attempts run out, nothing is reloaded and no
            // exception is raised.
            const int RetryForEver = 0;
            int count = RetryForEver;
            while (count < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check if server is alive (only if we are NOT currenty initializing)
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("NozzleCameraRel.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Runs when an entry is added through the NozzleAccelerations proxy. Key and value both go
        /// through ValidateObjectSessionInstances. The server then receives their OIDs inside a
        /// transaction scope, which is committed only if the call returns normally. The handler
        /// always returns -1L. A key that is not a NozzleType, or a value that is not a
        /// MachineNozzleAcceleration, fails at the cast.
        /// </summary>
        private long OnNozzleAccelerationsAdding(object sender, DictionaryChangeArgs args)
        {
            long newOid = -1L;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
                GetChannel().NozzleAccelerationsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((NozzleType)args.Key).OID_Long, ((MachineNozzleAcceleration)args.Value).OID_Long);
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Removal is sent by the key's OID alone. Unlike the add handler, no session validation is
        /// done before the call.
        /// </summary>
        private long OnNozzleAccelerationsRemoving(object sender, DictionaryChangeArgs args)
        {
            long newOid = -1L;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().NozzleAccelerationsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((NozzleType)args.Key).OID_Long);
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Clears all entries on the server with one call instead of one call per entry. The scope
        /// is committed only if that call returns.
        /// </summary>
        private long OnNozzleAccelerationsClearing(object sender, DictionaryChangeArgs args)
        {
            long newOid = -1L;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().NozzleAccelerationsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Unlike the dictionary add handler, this returns what CamerasAdd2_Long answered. If the
        /// call throws, the exception skips both Commit and the return, so the -1L default is never
        /// handed back.
        /// </summary>
        private long OnCamerasAdding(object sender, ListChangeArgs args)
        {
            long newOid = -1L;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                newOid = GetChannel().CamerasAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, ((CameraType)args.Item).OID_Long);
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// The camera to remove is identified by its OID, not by its record id, and the handler
        /// returns -1L.
        /// </summary>
        private long OnCamerasRemoving(object sender, ListChangeArgs args)
        {
            long newOid = -1L;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().CamerasRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((CameraType)args.Item).OID_Long);
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Clears the camera list on the server in one call and returns -1L. An exception skips
        /// Commit.
        /// </summary>
        private long OnCamerasClearing(object sender, ListChangeArgs args)
        {
            long newOid = -1L;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().CamerasClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                ts.Commit();
            }
            return newOid;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Link to access read-only information about reduced nozzle acceleration.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Documentation("Link to access read-only information about reduced nozzle acceleration.")]
        [Model(true), CollectionType("NozzleType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NozzleAccelerationCollection_Token1), CollectionType("MachineNozzleAcceleration", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NozzleAccelerationCollection_Token2), PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<NozzleType, MachineNozzleAcceleration> NozzleAccelerations
        {
            // Returns the live proxy, not a copy. It is null until LoadData or one of the
            // collection-building constructors has run.
            get 
            { 
                return _fieldNozzleAccelerations;
            }
        }
        /// <summary>
        /// Link to access a list of cameras to be used with associated component shapes.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Documentation("Link to access a list of cameras to be used with associated component shapes.")]
        [Model(true), CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.CameraCollection_Token1), PropertyStereoType(PropertyType.Collection)]
        public ListProxy<CameraType> Cameras
        {
            // Returns the live list proxy. It is null until LoadData or one of the
            // collection-building constructors has run, for example after a creating constructor
            // that used up its retries.
            get 
            { 
                return _fieldCameras;
            }
        }
        /// <summary>
        /// Indicates whether the nozzel-camera relation has at least one component sensor configured.
        /// </summary>
        [Model(false)]
        public bool HasAtLeastOneComponentSensorConfigured
        {
            // Not cached: every read makes a server call through the standard retry loop. If
            // retries run out before a call succeeds, the getter returns false, which cannot be
            // told apart from a real false answer.
            get
            {
                bool bReturn = false;
                const int RetryForEver = 0;
                int count = RetryForEver;
                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check if server is alive (only if we are NOT currenty initializing)
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            bReturn = GetChannel().get_HasAtLeastOneComponentSensorConfigured_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleCameraRel:bool HasAtLeastOneComponentSensorConfigured: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return bReturn;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Add all component sensors to component shapes that do not have any acceptance criterion defined.
        /// </summary>
        /// <returns>
        /// A boolean indicating whether all component shapes now have sensors configured.
        /// </returns>
        public bool AddComponentSensors()
        {
            // The server call runs inside a transaction scope and the retry loop. The scope is
            // committed after the loop even if retries ran out, and in that case retVal stays
            // false. Only communication and socket errors are retried here. Any other exception
            // leaves the scope without Commit and reaches the outer catch, which logs it and
            // rethrows.
            bool bReturn;
            try
            {
                bool proxyReturn = false;
                bool retVal = false;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    const int RetryForEver = 0;
                    int count = RetryForEver;
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if server is alive (only if we are NOT currenty initializing)
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            }
                            else
                            {
                                retVal = GetChannel().AddComponentSensors_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                        }
                    }
                    proxyReturn = retVal;
                    ts.Commit();
                }

                // The hook runs outside the transaction scope, after the commit, and its return
                // replaces the server's result.
                proxyReturn = OnAddComponentSensorsBusinessRuleCheck(proxyReturn);
                bReturn = proxyReturn;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.AddComponentSensors(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

            return bReturn;
        }

        /// <summary>
        /// Base class override of OnUpdatedAssociation
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCameraRel.OnUpdatedAssociation()");
            }

            // Sends _aid, as an int, to the server through the standard retry loop. _aid is set
            // only by the association-taking constructors in this class.
            const int RetryForEver = 0;
            int count = RetryForEver;
            while (count < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check if server is alive (only if we are NOT currenty initializing)
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("NozzleCameraRel.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion

        #region GetChannel
        /// <summary>
        /// Resolves the typed service channel for this object's session on every call. Nothing is
        /// kept in this class, so each remote call asks SessionManager again.
        /// </summary>
        INozzleCameraRel GetChannel()
        {
            return SessionManager.GetChannel<INozzleCameraRel>(
                    "INozzleCameraRel",
                    SessionInstance);
        }
        #endregion

        /// <summary>
        /// Exposes the same channel through IProxy for code that only knows the interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// ProcessCreateNotification
        /// </summary>
        /// <param name="notificationCreate">notificationCreate</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Routes by the notification's association id. Camera and acceleration creations go to
            // their collection proxies, and anything else goes to the custom hook. The matching
            // collection field must already exist, because it is called without a null check.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.NozzleCameraRel_m_spCameras:
                {
                    _fieldCameras.ProcessCreateNotification(notificationCreate);
                }
                break;
                case AssociationId.NozzleCameraRel_m_spNozzleAccelerations:
                {
                    _fieldNozzleAccelerations.ProcessCreateNotification(notificationCreate);
                }
                break;
                default:
                {
                    OnCustomProcessCreateNotification(notificationCreate);
                }
                break;
            }
        }

        /// <summary>
        /// Offers the deleted OID to the dictionary first and then to the list, stopping at the
        /// first one that reports it handled, and finally to the custom hook. Both collection
        /// fields must be non-null.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldNozzleAccelerations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldCameras.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each update packet is passed to the custom hook in order. No packet is applied by this
        /// class itself.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int packetVersion = packet.Version;
                PropertyId changedPropertyId = (PropertyId)packet.PropertyId_Int;
                OnCustomProcessUpdateNotification(packet);
            }
        }
        #region Internal Methods
        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        /// <remarks>
        /// <para>
        /// The method will only look for a pre-loaded sub-objects without faulting.
        /// </para>
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Forward..
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        /// <remarks>
        /// <para>
        /// The method will only look for a pre-loaded sub-objects without faulting.
        /// </para>
        /// </remarks>
        public override IObject FindObject(long nOid)
        {
            // Delegates to InternalFindObject. The start message is logged only when debug logging
            // is enabled, but the result message in the finally block is written on every call.
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCameraRel[{1}]:FindObject({0})", nOid, OID_Long);
            }
            
            try
            {
                returnValue = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("NozzleCameraRel[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleCameraRel[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Forward..
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same wrapper pattern for the deep search, which according to its documentation may
            // load sub-objects while searching.
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCameraRel[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            
            try
            {

                returnValue = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("NozzleCameraRel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleCameraRel[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Get all ServerObject childs
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">When true only already loaded objects are returned. Otherwise the method may cause
        /// SubObject loading</param>
        /// <param name="nHierarchyLevel">Just put 0 when calling this method.</param>
        /// <param name="dictServerObjects">A dictionary passed by reference. This will contain the result of this method.</param>
        /// <remarks>
        /// <para>
        /// <B>Important:</B> Only loaded Sub-Objects are taken into account
        /// </para>
        /// </remarks>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try block because the finally block reads
            // dictServerObjects.Count. A null dictionary would otherwise throw there as well.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCameraRel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("NozzleCameraRel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get all child objects that haven't been loaded yet
        /// </summary>
        /// <param name="childObjects">Result; NOT VALID FOR SERVER OBJECTS!</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // childObjects is filled in place. InternalGetChildSubObjects adds this object before
            // any child.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Look for a ServerObject with the specified Server Object Id
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id to look for</param>
        /// <returns>ServerObject or null, if nothing is found</returns>
        /// <remarks>
        /// <para>
        /// The method will only look for a pre-loaded sub-objects without faulting.
        /// </para>
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Forward..
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Look for a ServerObject with the specified Server Object Id
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id to look for</param>
        /// <returns>ServerObject or null, if nothing is found</returns>
        /// <remarks>
        /// <para>
        /// The method will only look for a pre-loaded sub-objects without faulting.
        /// </para>
        /// </remarks>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Wrapper for InternalFindServerObject with the same logging pattern as FindObject.
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCameraRel[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            
            try
            {

                returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("NozzleCameraRel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleCameraRel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Look if an object is referenced in the hierarchy
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns> 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Forward..
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Look if an object is referenced in the hierarchy
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns> 
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // The boolean result is logged in the finally block on every call. If
            // InternalIsReferencedInHierarchy throws, false is logged before the exception
            // propagates.
            bool returnValue = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleCameraRel[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("NozzleCameraRel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
            }
            return returnValue;
        }

        #endregion Internal Methods

        #region Rollback Methods

        /// <summary>
        /// Only the first property of the operation is read. Its value goes through OnCustomUndo
        /// and the result is written back into the same UndoProperty, and none of this class's
        /// fields are changed here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            Object value = property.Value;

            // Allow sub-classes to override the Undo
            value = OnCustomUndo(id, value);

            property.Value = value;
        }

        #endregion Rollback Methods

        #region Internal Functions
        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        /// <remarks>
        /// <para>
        /// Proxy Internal Method! The method will only look for a pre-loaded sub-objects without faulting.
        /// </para>
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Forward..
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        /// <remarks>
        /// <para>
        /// Proxy Internal Method! The method will only look for a pre-loaded sub-objects without faulting.
        /// </para>
        /// </remarks>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {

                // Search order: this object, then the dictionary proxy by its own OID, then the
                // objects inside it, then the list proxy and its contents, then the base-class
                // hook. The first match wins, so an OID equal to this object's returns this object
                // before any child is checked.
                if (OID_Long == nOid)
                {
                    return this;
                }
                IObject foundChild = null;
                // A collection that was never created is skipped rather than searched.
                if (_fieldNozzleAccelerations != null)
                {
                    if (_fieldNozzleAccelerations.OID_Long == nOid)
                    {
                        return _fieldNozzleAccelerations;
                    }
                    foundChild = ((InternalIObject)_fieldNozzleAccelerations).InternalFindObject(nOid);
                    if (foundChild != null)
                    {
                        return foundChild;
                    }
                }
                if (_fieldCameras != null)
                {
                    if (_fieldCameras.OID_Long == nOid)
                    {
                        return _fieldCameras;
                    }
                    foundChild = ((InternalIObject)_fieldCameras).InternalFindObject(nOid);
                    if (foundChild != null)
                    {
                        return foundChild;
                    }
                }

                // If not handled yet, hand it over to the ServerObject level here..
                foundChild = OnInternalFindObject(nOid);
                return foundChild;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Forward..
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        /// <remarks>
        /// <para>
        /// Proxy Internal Method! The method will automatically cause faulting.
        /// </para>
        /// </remarks>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {

                IObject foundChild = null;
                // Same order as InternalFindObject, but each collection is asked with its deep
                // variant, which according to its documentation may load sub-objects.
                if (OID_Long == nOid)
                {
                    return this;
                }
                
                if (_fieldNozzleAccelerations != null)
                {
                    if (_fieldNozzleAccelerations.OID_Long == nOid)
                    {
                        return _fieldNozzleAccelerations;
                    }
                    foundChild = ((InternalIObject)_fieldNozzleAccelerations).InternalFindObjectDeep(nOid);
                    if (foundChild != null)
                    {
                        return foundChild;
                    }
                }
                if (_fieldCameras != null)
                {
                    if (_fieldCameras.OID_Long == nOid)
                    {
                        return _fieldCameras;
                    }
                    foundChild = ((InternalIObject)_fieldCameras).InternalFindObjectDeep(nOid);
                    if (foundChild != null)
                    {
                        return foundChild;
                    }
                }

                // If not handled yet, hand it over to the ServerObject level here..
                foundChild = OnInternalFindObjectDeep(nOid);

                return foundChild;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns> 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Forward..
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns> 
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundChild = null;
                // Unlike InternalFindObject, no OIDs of this object or of the collection proxies
                // are compared. Each collection is asked in turn, then the base-class hook.
                if (_fieldNozzleAccelerations != null)
                {
                    foundChild = ((InternalIObject)_fieldNozzleAccelerations).InternalFindServerObject(nServerObjectId);
                    if (foundChild != null)
                    {
                        return foundChild;
                    }
                }
                if (_fieldCameras != null)
                {
                    foundChild = ((InternalIObject)_fieldCameras).InternalFindServerObject(nServerObjectId);
                    if (foundChild != null)
                    {
                        return foundChild;
                    }
                }

                // If not handled yet, hand it over to the ServerObject level here..
                foundChild = OnInternalFindServerObject(nServerObjectId);

                return foundChild;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Get all ServerObject childs
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">When true only already loaded objects are returned. Otherwise the method may cause
        /// SubObject loading</param>
        /// <param name="nHierarchyLevel">Just put 0 when calling this method.</param>
        /// <param name="dictServerObjects">A dictionary passed by reference. This will contain the result of this method.</param>
        /// <remarks>
        /// <para>
        /// Proxy Internal Method! <B>Important:</B> Only loaded Sub-Objects are taken into account
        /// </para>
        /// </remarks>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is incremented on the local copy before descending, so children are
                // reported one level deeper than the caller. Example: called with 0, both
                // collections and the base-class hook receive 1.
                nHierarchyLevel++;
                if (_fieldNozzleAccelerations != null)
                {
                    // Resource collections are not descended into, so their contents never reach
                    // the result dictionary from here.
                    if (!_fieldNozzleAccelerations.IsResourceObject)
                    {
                        ((InternalIObject)_fieldNozzleAccelerations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (_fieldCameras != null)
                {
                    if (!_fieldCameras.IsResourceObject)
                    {
                        ((InternalIObject)_fieldCameras).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Get all child objects that haven't been loaded yet
        /// </summary>
        /// <param name="childObjects">Result</param>
        /// <remarks>
        /// <para>
        /// Proxy Internal Method! NOT VALID FOR SERVER OBJECTS!
        /// </para>
        /// </remarks>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list comes out in parent-first
                // order.
                childObjects.Add(this);
                if (_fieldNozzleAccelerations != null)
                {
                    if (!_fieldNozzleAccelerations.IsResourceObject)
                    {
                        // Named collections are skipped as well as resource ones.
                        if (!_fieldNozzleAccelerations.IsNamedObject)
                        {
                            ((InternalIObject)_fieldNozzleAccelerations).InternalGetChildSubObjects(childObjects);
                        }
                    }
                }
                if (_fieldCameras != null)
                {
                    if (!_fieldCameras.IsResourceObject)
                    {
                        if (!_fieldCameras.IsNamedObject)
                        {
                            ((InternalIObject)_fieldCameras).InternalGetChildSubObjects(childObjects);
                        }
                    }
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        /// <remarks>
        /// <para>
        /// Proxy Internal Method! The method will automatically cause faulting.
        /// </para>
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Forward..
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Look for an object with the specified Object Id
        /// </summary>
        /// <param name="nOid">Object Id to look for</param>
        /// <returns>Object or null, if nothing is found</returns>
        /// <remarks>
        /// <para>
        /// Proxy Internal Method! The method will automatically cause faulting.
        /// </para>
        /// </remarks>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {

                // Same order as InternalFindObject, but it only reports whether a match exists and
                // returns true at the first one.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldNozzleAccelerations != null)
                {
                    if (_fieldNozzleAccelerations.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldNozzleAccelerations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldCameras != null)
                {
                    if (_fieldCameras.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldCameras).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // If not handled yet, hand it over to the ServerObject level here..
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCameraRel.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion Internal Functions
    }
    #endregion NozzleCameraRel
} // Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
