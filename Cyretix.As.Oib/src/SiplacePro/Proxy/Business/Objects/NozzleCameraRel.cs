/*
 * Client-side proxy for one nozzle–camera relation object kept on a remote service, reached
 * through a channel that SessionManager resolves per call. Reads and operations go through a retry
 * loop over the shared session; edits to its two collections go to the server through change-event
 * handlers; server data and create, update and delete notifications are merged into local proxies
 * by LoadData and the Process* methods. Every remote call and every collection rebuild holds
 * LockObject. Lookup methods walk the object first, then the nozzle-acceleration dictionary, then
 * the camera list, and last a custom hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using AopArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using AopBus = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using AopType = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using CyretixLog = Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBus = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataBus = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ServBus = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Relation object with no server identity of its own: its channel calls pass OID_Long,
    /// ParentId_Long and ServerObjectId so the service can locate it under its owning server
    /// object. The two collection fields are built either by a constructor or by the first
    /// LoadData, and the handlers wired to them are what turn local edits into server calls.
    /// </summary>
    [Serializable]
    public sealed class NozzleCameraRel : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Properties proxy from NozzleCameraRel
        /// <summary>
        /// Link to access read-only information about reduced nozzle acceleration.
        /// </summary>
        [Documentation("Link to access read-only information about reduced nozzle acceleration.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("NozzleType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NozzleAccelerationCollection_Token1)]
        [CollectionType("MachineNozzleAcceleration", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NozzleAccelerationCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<NozzleType, MachineNozzleAcceleration> NozzleAccelerations { get { return _fieldNozzleAccelerations; } }

        /// <summary>
        /// Backing field for NozzleAccelerations; null until a constructor or LoadData builds it,
        /// which is why every traversal method checks it for null first.
        /// </summary>
        private DictionaryProxy<NozzleType, MachineNozzleAcceleration> _fieldNozzleAccelerations;

        /// <summary>
        /// Link to access a list of cameras to be used with associated component shapes.
        /// </summary>
        [Documentation("Link to access a list of cameras to be used with associated component shapes.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.CameraCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<CameraType> Cameras { get { return _fieldCameras; } }

        /// <summary>
        /// Backing field for Cameras; null until a constructor or LoadData builds it, and then kept
        /// as the same instance, with later loads reconciling its contents.
        /// </summary>
        private ListProxy<CameraType> _fieldCameras;

        /// <summary>
        /// Asks the service on every read; nothing is cached. Returns false both when there is no
        /// session and when the retry attempts run out without a successful call.
        /// </summary>
        [Model(false)]
        public bool HasAtLeastOneComponentSensorConfigured
        {
            get
            {
                // Stays false unless the channel call succeeds, so false is also the result when
                // all attempts fail.
                bool nReturnValue = false;
                int nAttempts = 0;

                // Without a session there is no channel to ask, so the getter skips the call and
                // reports false.
                if (SessionInstance != null)
                {
                    // The lock keeps this call from running at the same time as a reload or a
                    // collection change on the same object.
                    lock (LockObject)
                    {
                        // nAttempts is passed by reference to ForceCheckAlive and
                        // HandleCommunicationError; the loop ends on a successful call, on a
                        // rethrown exception, or once those helpers have raised nAttempts to
                        // MaxNumberOfRetryAttempts.
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the service is marked dead and the session is not
                                // initializing, no call is made; the continue re-tests the loop
                                // condition, so it only ends once ForceCheckAlive has advanced
                                // nAttempts or revived the service.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                    continue;
                                }

                                // A successful call also marks the service alive again, which lets
                                // later calls skip the alive check.
                                nReturnValue = GetChannel().get_HasAtLeastOneComponentSensorConfigured_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException commEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance); }
                            catch (System.Net.Sockets.SocketException socketEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance); }
                            catch (System.Exception ex)
                            {
                                // Any exception other than a communication or socket error is
                                // logged and rethrown at once, without using up further retries.
                                CyretixLog.Logger.DoLog("NozzleCameraRel:bool HasAtLeastOneComponentSensorConfigured: Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return nReturnValue;
            }
        }

        #endregion

        #region Methods proxy from NozzleCameraRel

        /// <summary>
        /// Business rule check applied to the result of AddComponentSensors().
        /// </summary>
        private bool OnAddComponentSensorsBusinessRuleCheck(bool proxyReturn)
        {
            return false;
        }

        /// <summary>
        /// Runs the server-side add inside a transaction scope with the same retry loop as the
        /// other remote calls. The value returned to the caller is not the raw channel result but
        /// what OnAddComponentSensorsBusinessRuleCheck gives back for it.
        /// </summary>
        public bool AddComponentSensors()
        {
            try
            {
                bool nReturnValue = false;

                // The scope wraps the whole retry loop; Commit is reached only if the loop ends
                // without an exception, so a thrown error leaves the transaction uncommitted when
                // the scope is disposed.
                using (var transaction = new AopArch.TransactionScope(SessionInstance))
                {
                    bool channelCallReturnValue = false;
                    int nAttempts = 0;
                    lock (LockObject)
                    {
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                    continue;
                                }

                                channelCallReturnValue = GetChannel().AddComponentSensors_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException commEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance); }
                            catch (System.Net.Sockets.SocketException socketEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance); }
                        }
                        // If every attempt failed, channelCallReturnValue keeps its initial false
                        // and that is what is passed on.
                        nReturnValue = channelCallReturnValue;
                    }
                    // Commit runs after the lock is released and whether or not the channel call
                    // succeeded, as long as nothing was thrown.
                    transaction.Commit();
                }

                // The business rule check runs outside both the lock and the transaction scope,
                // after the server work has been committed.
                nReturnValue = OnAddComponentSensorsBusinessRuleCheck(nReturnValue);
                

                return nReturnValue;
            }
            catch (Exception ex)
            {
                // This outer handler sees only exceptions the inner loop does not catch, plus any
                // from the transaction or the rule check; they are logged and rethrown.
                CyretixLog.Logger.DoLog("NozzleCameraRel.AddComponentSensors(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the object from the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches a fresh copy of this relation from the service and merges it into the
            // existing proxy through LoadData, so collection instances held by callers stay valid.
            if (CyretixLog.Logger.IsDebugEnabled) CyretixLog.Logger.DoLog("Starting NozzleCameraRel.Reload()");
            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            continue;
                        }

                        // The service looks up the object by its own OID, the parent's OID and the
                        // owning server object's id, the same triple used by every channel call
                        // here.
                        var nozzleCameraRel = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // LoadData runs before IsServiceAlive is set; if it throws, the generic
                        // handler logs and rethrows instead of retrying.
                        LoadData(nozzleCameraRel);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance); }
                    catch (System.Net.Sockets.SocketException socketEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance); }
                    catch (Exception ex)
                    {
                        CyretixLog.Logger.DoLog("NozzleCameraRel.Reload(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region handling Updated Associations

        /// <summary>
        /// DictionaryAdding handler: pushes a new nozzle-type to acceleration entry to the server
        /// before the local dictionary accepts it. It always returns -1, because the channel call
        /// gives back no record id.
        /// </summary>
        private long OnNozzleAccelerationsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // -1 is the value handed back to the DictionaryProxy that raised the event.
            long nReturnValue = -1;

            using (var transaction = new AopArch.TransactionScope(SessionInstance))
            {
                // Both key and value must belong to this proxy's session; the check runs before
                // the lock so a mismatch fails before any server call.
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
                lock (LockObject)
                {
                    // No retry loop here: a communication failure escapes the handler, the
                    // transaction is not committed, and the exception goes back to whoever changed
                    // the dictionary.
                    GetChannel().NozzleAccelerationsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((NozzleType)args.Key).OID_Long, ((MachineNozzleAcceleration)args.Value).OID_Long);
                    
                }
                // Commit is reached only after the server call returned normally.
                transaction.Commit();
            }
            return nReturnValue;
        }

        /// <summary>
        /// DictionaryRemoving handler: removes the entry on the server by the key's OID only, so
        /// the value is not needed; keys are not checked against the session as they are when
        /// adding.
        /// </summary>
        private long OnNozzleAccelerationsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            long nReturnValue = -1;

            using (var transaction = new AopArch.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Only the NozzleType key's OID identifies the entry on the server side.
                    GetChannel().NozzleAccelerationsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((NozzleType)args.Key).OID_Long);
                    
                }
                transaction.Commit();
            }
            return nReturnValue;
        }

        /// <summary>
        /// DictionaryClearing handler: asks the server to drop every nozzle-acceleration entry of
        /// this relation in one call inside a transaction.
        /// </summary>
        private long OnNozzleAccelerationsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            long nReturnValue = -1;

            using (var transaction = new AopArch.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().NozzleAccelerationsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    
                }
                transaction.Commit();
            }
            return nReturnValue;
        }

        /// <summary>
        /// ListAdding handler: adds the camera on the server and, unlike the other handlers,
        /// returns the id the server gives back, which the ListProxy receives as the handler
        /// result.
        /// </summary>
        private long OnCamerasAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long nReturnValue = -1;

            using (var transaction = new AopArch.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // If the call throws, nReturnValue stays -1 but is never returned, because the
                    // exception leaves the method before Commit.
                    nReturnValue = GetChannel().CamerasAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, ((CameraType)args.Item).OID_Long);
                }
                transaction.Commit();
            }
            return nReturnValue;
        }

        /// <summary>
        /// ListRemoving handler: removes the camera from the server-side list by the camera's OID,
        /// with no session check on the item.
        /// </summary>
        private long OnCamerasRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long nReturnValue = -1;

            using (var transaction = new AopArch.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CamerasRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((CameraType)args.Item).OID_Long);
                    
                }
                transaction.Commit();
            }
            return nReturnValue;
        }

        /// <summary>
        /// ListClearing handler: clears the whole camera list on the server in one call inside a
        /// transaction.
        /// </summary>
        private long OnCamerasClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long nReturnValue = -1;

            using (var transaction = new AopArch.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CamerasClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    
                }
                transaction.Commit();
            }
            return nReturnValue;
        }


        /// <summary>
        /// Tells the service that the association this relation sits in (held in _aid) has changed,
        /// using the standard retry loop under the object lock.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (CyretixLog.Logger.IsDebugEnabled) CyretixLog.Logger.DoLog("Starting NozzleCameraRel.OnUpdatedAssociation()");

            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            continue;
                        }

                        // The association id is sent as an int, taken from the AssociationId enum
                        // value stored in _aid.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance); }
                    catch (System.Net.Sockets.SocketException socketEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance); }
                    catch (Exception ex)
                    {
                        CyretixLog.Logger.DoLog("NozzleCameraRel.OnUpdatedAssociation(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

		#region Constructor for NozzleCameraRel
        #region Deserialization callback
        /// <summary>
        /// Runs after binary deserialization: the object cannot use its session until one is
        /// attached, so it first takes the session that is being initialized for deserialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // call after deserialization
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Resource objects are put in the session's static cache, as LoadData does, so later
            // lookups by OID find this instance; other objects are not cached here.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, once the session and cache entry exist.
            SetParentsAfterDeserialization();
        }
        #endregion

        /// <summary>

        /// This is the obsolete constructor that should only be used when connecting to one Siplace adapter 
        /// please use the construtor that takes a session object as a parameter
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCameraRel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleCameraRel()
        {
            // Legacy constructor: creates a new relation on the server via the channel's Create
            // call and loads the returned data into this proxy, retrying as the other remote calls
            // do.
            if (CyretixLog.Logger.IsDebugEnabled) CyretixLog.Logger.DoLog("Starting NozzleCameraRel()");

            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            continue;
                        }
                            // Create and LoadData run in one try block; if LoadData throws, the
                            // generic handler logs and rethrows, while a communication error
                            // retries the whole Create.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance); }
                    catch (System.Net.Sockets.SocketException socketEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance); }
                    catch (Exception ex)
                    {
                        CyretixLog.Logger.DoLog("NozzleCameraRel(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the legacy constructor but bound to the given session; if all attempts fail, the
        /// loop exits without LoadData having run and the object is left unloaded.
        /// </summary>
        public NozzleCameraRel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (CyretixLog.Logger.IsDebugEnabled) CyretixLog.Logger.DoLog("Starting NozzleCameraRel(ProxyArch.Session session)");

            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            continue;
                        }
                            // LoadData is what builds both collection fields and wires their
                            // change handlers, since neither exists yet at this point.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, commEx, SessionInstance); }
                    catch (System.Net.Sockets.SocketException socketEx) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketEx, SessionInstance); }
                    catch (Exception ex)
                    {
                        CyretixLog.Logger.DoLog("NozzleCameraRel(ProxyArch.Session session): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data already received from the server, with no remote call, and
        /// attaches it under the given parent.
        /// </summary>
        internal NozzleCameraRel(DataBus.NozzleCameraRel data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // The parent is set before LoadData so that the load and the sub-object cache
            // registration below see it.
            SetParent(parent, false, true);
            LoadData(data);
            // Registration comes after LoadData, because only then is the OID set from the data.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but also records which association of the parent holds
        /// this relation, for later use by OnUpdatedAssociation.
        /// </summary>
        internal NozzleCameraRel(DataBus.NozzleCameraRel data, IObject parent, AopType.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is set after LoadData, so LoadData itself cannot rely on it on this path.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        #region CreateSubObjectNotification Constructor
        /// <summary>
        /// Builds the proxy from a server create-sub-object notification; base(session,
        /// notificationCreate) handles the notification data, and this body builds the collections
        /// directly rather than through LoadData.
        /// </summary>
        internal NozzleCameraRel(IObject parent, DataArch.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set by hand because LoadData, which would set it, is not called
            // on this path.
            UpdateObjectType(ObjectType.NozzleCameraRel);

            // An embedded update is optional; when present it is applied before the collections
            // exist, which works only because ProcessUpdateNotification passes every packet to the
            // custom hook and never touches the collections.
            if(notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The same one-element list LoadData builds for this dictionary, so both construction
            // paths configure it alike.
            var t0 = new List<bool>();
            t0.Add(false);
            // The association id lets the dictionary identify itself in notifications; the three
            // handlers below are what forward later edits to the server.
            _fieldNozzleAccelerations = new DictionaryProxy<NozzleType, MachineNozzleAcceleration>(SessionInstance, this, AopType.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false, t0);
            _fieldNozzleAccelerations.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnNozzleAccelerationsAdding);
            _fieldNozzleAccelerations.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnNozzleAccelerationsRemoving);
            _fieldNozzleAccelerations.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnNozzleAccelerationsClearing);

            // Camera list built with the same arguments and handlers as in LoadData.
            _fieldCameras = new ListProxy<CameraType>(SessionInstance, this, AopType.AssociationId.NozzleCameraRel_m_spCameras, false, true);
            _fieldCameras.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnCamerasAdding);
            _fieldCameras.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnCamerasRemoving);
            _fieldCameras.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnCamerasClearing);


            // IsLoaded is set before registration, so the cached object already counts as loaded.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Builds an empty, loaded relation under a parent for a known association, with no server
        /// call and no data: both collections start empty with handlers attached.
        /// </summary>
        internal NozzleCameraRel(IObject parent, AopType.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NozzleCameraRel);

            var t0 = new List<bool>();
            t0.Add(false);
            _fieldNozzleAccelerations = new DictionaryProxy<NozzleType, MachineNozzleAcceleration>(SessionInstance, this, AopType.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false, t0);
            _fieldNozzleAccelerations.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnNozzleAccelerationsAdding);
            _fieldNozzleAccelerations.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnNozzleAccelerationsRemoving);
            _fieldNozzleAccelerations.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnNozzleAccelerationsClearing);

            _fieldCameras = new ListProxy<CameraType>(SessionInstance, this, AopType.AssociationId.NozzleCameraRel_m_spCameras, false, true);
            _fieldCameras.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnCamerasAdding);
            _fieldCameras.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnCamerasRemoving);
            _fieldCameras.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnCamerasClearing);


            // The association id is stored before the object is marked loaded and registered in
            // the sub-object cache.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }


        #endregion
        #endregion

        #region Loading NozzleCameraRel

        /// <summary>
        /// Entry point for loading from a base-typed data object: anything that is not a
        /// NozzleCameraRel data object is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
        {
            // The as-cast yields null for other data types, which the check below turns into a
            // no-op.
            var inheritedData = (data as DataBus.NozzleCameraRel);
            if (inheritedData != null)
            {
                LoadData(inheritedData);
            }
        }
        #endregion

		#region Internal load remote data methods
        #region Loading NozzleCameraRel

        /// <summary>
        /// Loads the data (Can be called from NonServerObjects, i.e. Constructor)
        /// </summary>
        /// <param name="data">Data to be transfered</param>
        internal void LoadData(DataBus.NozzleCameraRel data)
        {
            // Merges server data into this proxy. The first load builds both collections and fills
            // them; later loads keep the same collection instances and reconcile them, adding
            // missing entries, replacing changed ones and removing ones that are gone. The whole
            // merge runs under LockObject.
            lock (LockObject)
            {
                // This log call is not gated by IsDebugEnabled, so it runs on every load.
                CyretixLog.Logger.DoLog("Loading NozzleCameraRel with OID: {0}", data.OID_Long);

                // A resource object that is already loaded is not reloaded; the data is ignored
                // entirely.
                if (IsLoaded && IsResourceObject) return;

                IsLoaded = false;
                // A negative OID is one the session has remapped; when a mapping exists the data
                // is rewritten first. For example, data with OID -5 and a map entry -5 → 1200
                // makes SetOid receive 1200, and that is the key used in the caches below.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                // The OID must be set before base.LoadData and the cache calls, which all key on
                // OID_Long.
                SetOid(data.OID_Long);

                // calling of base (ims) class data load method
                base.LoadData(data);

                // The object is cached as newly created under its possibly remapped OID before its
                // collections are filled.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // A null field means this is the first load, so the dictionary is built from
                // scratch; otherwise the else branch reconciles the existing one.
                if (_fieldNozzleAccelerations == null)
                {
                    var t0 = new List<bool>();
                    t0.Add(false);
                    // Resource objects get a dictionary without an association id and without
                    // change handlers, so local edits to it make no server calls.
                    if (IsResourceObject)
                    {
                        _fieldNozzleAccelerations = new DictionaryProxy<NozzleType, MachineNozzleAcceleration>(SessionInstance, this, false, t0);
                    }
                    else
                    {
                        _fieldNozzleAccelerations = new DictionaryProxy<NozzleType, MachineNozzleAcceleration>(SessionInstance, this, AopType.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false, t0);
                        _fieldNozzleAccelerations.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnNozzleAccelerationsAdding);
                        _fieldNozzleAccelerations.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnNozzleAccelerationsRemoving);
                        _fieldNozzleAccelerations.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnNozzleAccelerationsClearing);
                    }

                    // Null incoming data on the first load simply leaves the new dictionary empty.
                    if (data.NozzleAccelerations != null)
                    {
                        foreach (var kvp in data.NozzleAccelerations)
                        {
                            var key = kvp.Key;
                            // Keys are resolved to shared server-object proxies, so the same
                            // NozzleType data maps to the same proxy instance wherever it appears.
                            var keyProxy = ProxyArch.ObjectInstanceHelper.GetOrCreateServer<DataBus.NozzleType, NozzleType>(SessionInstance, key);
                            var value = kvp.Value;
                            // Values are non-server objects owned by this dictionary, created or
                            // fetched with the dictionary as parent and the nozzle-acceleration
                            // association id.
                            var valueProxy = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<DataBus.MachineNozzleAcceleration, MachineNozzleAcceleration>(SessionInstance, value, _fieldNozzleAccelerations, AopType.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false);

                            // An entry whose key proxy could not be resolved is skipped, though
                            // its value proxy has already been obtained.
                            if (keyProxy != null)
                            {
                                _fieldNozzleAccelerations.AddInternal(keyProxy, valueProxy, -1);
                            }

                        }
                    }
                }
                else
                {
                    // On a reload, null incoming data means the dictionary is emptied (the else
                    // branch); non-null data is merged entry by entry.
                    if (data.NozzleAccelerations != null)
                    {
                        // The set of entries to drop is computed from the current dictionary and
                        // the incoming data before any change is made, so the add and replace
                        // steps below cannot alter it.
                        var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<DataBus.NozzleType, DataBus.MachineNozzleAcceleration, NozzleType, MachineNozzleAcceleration>(ref _fieldNozzleAccelerations, data.NozzleAccelerations);

                        foreach (var kvp in data.NozzleAccelerations)
                        {
                            var key = kvp.Key;
                            var keyProxy = ProxyArch.ObjectInstanceHelper.GetOrCreateServer<DataBus.NozzleType, NozzleType>(SessionInstance, key);
                            var value = kvp.Value;
                            var valueProxy = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<DataBus.MachineNozzleAcceleration, MachineNozzleAcceleration>(SessionInstance, value, _fieldNozzleAccelerations, AopType.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false);

                            if (keyProxy != null)
                            {
                                // The AddInternal, RemoveInternal and ClearInternal calls are used
                                // here in place of the public ones, which is what keeps a
                                // server-driven load from raising the change events that would
                                // call back to the server.
                                bool bIsContained = _fieldNozzleAccelerations.ContainsKey(keyProxy);
                                // Values are compared by reference. Example: existing entry A → v1
                                // and incoming A → v2 with a different proxy: A is removed and
                                // re-added with v2; if the incoming value resolves to the same v1
                                // instance, nothing changes.
                                if (bIsContained && ((object)valueProxy != (object)_fieldNozzleAccelerations[keyProxy]))
                                {
                                    _fieldNozzleAccelerations.RemoveInternal(keyProxy);
                                    _fieldNozzleAccelerations.AddInternal(keyProxy, valueProxy, -1);
                                }
                                else if(!bIsContained)
                                {
                                    _fieldNozzleAccelerations.AddInternal(keyProxy, valueProxy, -1);
                                }
                                 
                            }
                        }

                        // Stale entries are removed only after all incoming entries are in place.
                        foreach (var item in itemsToBeRemoved)
                        {
                            _fieldNozzleAccelerations.RemoveInternal(item);
                        }

                    }
                    else
                    {
                        // Null incoming dictionary data on a reload empties the local dictionary
                        // without notifying the server.
                        _fieldNozzleAccelerations.ClearInternal();
                    }
                }

                // First load of the camera list: unlike the dictionary, the list always gets an
                // association id and handlers, even for resource objects.
                if (_fieldCameras == null)
                {
                    _fieldCameras = new ListProxy<CameraType>(SessionInstance, this, AopType.AssociationId.NozzleCameraRel_m_spCameras, false, true);
                    _fieldCameras.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnCamerasAdding);
                    _fieldCameras.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnCamerasRemoving);
                    _fieldCameras.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnCamerasClearing);

                    // Cameras_CR_Long pairs each camera with a collection-record id; the key is
                    // passed to AddInternal so the list keeps that record id with the camera.
                    if (data.Cameras_CR_Long != null)
                    {
                        foreach (var r in data.Cameras_CR_Long)
                        {
                            var i = r.Value;
                            var k = r.Key;
                            // Cameras are shared static objects, so the same camera data resolves
                            // to the same proxy instance across relations.
                            var q = ProxyArch.ObjectInstanceHelper.GetOrCreateStatic<DataBus.CameraType, CameraType>(SessionInstance, i);
                            _fieldCameras.AddInternal(q, k);
                        }
                    }
                }
                else
                {

                    // On a reload, null record data empties the list (the else branch); otherwise
                    // the list is reconciled record by record.
                    if (data.Cameras_CR_Long != null)
                    {
                        // The removal set is computed from data.Cameras, before the per-record
                        // loop runs.
                        var itemsToBeRemoved = CollectionHelper.GetListItemsToBeRemoved<DataBus.CameraType, CameraType>(ref _fieldCameras, data.Cameras);

                        foreach (var r in data.Cameras_CR_Long)
                        {
                            var i = r.Value;
                            var k = r.Key;
                            var q = ProxyArch.ObjectInstanceHelper.GetOrCreateStatic<DataBus.CameraType, CameraType>(SessionInstance, i);
                            // A camera already present with the same record id is left alone; only
                            // a missing pair causes changes.
                            if (!_fieldCameras.ContainsCollectionRecord(q, k))
                            {
                                // A camera present under a different record id is removed and
                                // re-added with the new id, and taken out of the removal set so
                                // the final sweep does not drop it again. Example: camera C stored
                                // with record 3 and incoming C with record 7: C is removed,
                                // dropped from itemsToBeRemoved, then added with 7.
                                if (_fieldCameras.Contains(q))
                                {
                                    _fieldCameras.RemoveInternal(q);
                                    itemsToBeRemoved.Remove(q);
                                }

                                _fieldCameras.AddInternal(q, k);

                            }
                        }

                        // Cameras left in the set are removed only after all incoming records are
                        // in place.
                        foreach (var item in itemsToBeRemoved)
                        {
                            _fieldCameras.RemoveInternal(item);
                        }

                    }
                    else
                    {
                        // Null incoming record data on a reload empties the local list without
                        // notifying the server.
                        _fieldCameras.ClearInternal();
                    }
                }

                // Resource objects also go in the session's static cache, matching what
                // OnDeserialization does.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is reset on every load, after the collections have been rebuilt.
                UpdateObjectType(ObjectType.NozzleCameraRel);


                // The completion hook runs while the lock is still held and before IsLoaded is set
                // back to true.
                OnLoadDataComplete(data);

                // IsLoaded was cleared at the start, so it is false for the whole merge and true
                // only after a load that finished without throwing.
                IsLoaded = true;
            }
        }

        #endregion
        #endregion

        #region Process notifications

        #region SubObject Management

        /// <summary>
        /// The channel is not stored in the object; each call asks SessionManager for the
        /// INozzleCameraRel channel of this object's session.
        /// </summary>
        private ServBus.INozzleCameraRel GetChannel()
        {
            return SessionManager.GetChannel<ServBus.INozzleCameraRel>("INozzleCameraRel", SessionInstance);
        }

        /// <summary>
        /// Exposes the current service channel through the IProxy interface, resolved the same way
        /// as GetChannel.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Routes a create notification to the collection named by its association id; any other id
        /// goes to the custom hook. Both collections must already exist, or the matching case will
        /// fail on a null field.
        /// </summary>
        internal override void ProcessCreateNotification(DataArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
                case ProxyTypes.AssociationId.NozzleCameraRel_m_spCameras:    
                    _fieldCameras.ProcessCreateNotification(notificationCreate);
                    break;
                case ProxyTypes.AssociationId.NozzleCameraRel_m_spNozzleAccelerations:    
                    _fieldNozzleAccelerations.ProcessCreateNotification(notificationCreate);
                    break;
                // Unknown association ids are not errors here; they are left to
                // OnCustomProcessCreateNotification.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                     break;
            }  
        }

        /// <summary>
        /// Offers the deleted OID to each collection in turn; the first that handles it ends the
        /// search, and the custom hook is asked only when neither did.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {

            // Look internally for this object Id and if it is found , remove it and return true (otherwise return false);
            if (_fieldNozzleAccelerations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) 
                return true;
            // The camera list is asked only when the nozzle-acceleration dictionary did not handle
            // the OID.
            if (_fieldCameras.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) 
                return true;
            

            // Now look in any custom code
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// Applies each packet of an update notification in order; this class maps no property ids
        /// itself, so every packet goes to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(DataArch.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (DataArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nPacketVersion = packet.Version;
    
                var propId = (ProxyTypes.PropertyId)packet.PropertyId_Int;
                switch (propId)
                {
                    // With no specific cases, the switch sends every property id to
                    // OnCustomProcessUpdateNotification.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            } 
        }

        #endregion

        #region IObject methods, override from IObject

        /// <summary>
    /// Finds the object corresponding to the specified OID. If the associated <paramref name="oid"/> corresponds to this NonServerObjectBase, this instance will be returned.
        /// </summary>
        /// <param name="nOid">OID of the object to find. </param>
  /// <returns>The associated object, or <see langword="null"/> if there is no object with that OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is exact, so the obsolete overload returns the same result as
            // the long one.
            return FindObject((long) nOid);
        }

        /// <summary>
   /// Finds the object corresponding to the specified OID. If the associated <paramref name="oid"/> corresponds to this NonServerObjectBase, this instance will be returned.
        /// </summary>
        /// <param name="nOid">OID of the object to find. </param>
  /// <returns>The associated object, or <see langword="null"/> if there is no object with that OID.</returns>
        public override IObject FindObject(long nOid)
        {
            // Public wrapper around InternalFindObject that adds logging; the search itself is
            // done there.
            IObject objFindObject = null;
            if (CyretixLog.Logger.IsDebugEnabled) CyretixLog.Logger.DoLog("Starting NozzleCameraRel[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                objFindObject = InternalFindObject(nOid);
                return objFindObject;
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.FindObject(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {    
                // The outcome is logged in finally without a debug check, so it is written on
                // every call, and after an exception it reports that nothing was found because
                // objFindObjectDeep or objFindObject is still null.
                if (objFindObject != null)
                    CyretixLog.Logger.DoLog("NozzleCameraRel[{2}].FindObject({0}) found object type: {1}", nOid, objFindObject.GetType().Name, OID_Long);
                else
                    CyretixLog.Logger.DoLog("NozzleCameraRel[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
        }




        /// <summary>
        /// Finds a sub-object corresponding to the specified OID.
        /// </summary>
        /// <param name="nOid">OID of sub-object. </param>
  /// <returns>The associated object, or <see langword="null"/> if there is no object with that OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widening int to long is exact, so this returns what the long overload returns.
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Finds a sub-object corresponding to the specified OID.
        /// </summary>
        /// <param name="nOid">OID of sub-object. </param>
  /// <returns>The associated object, or <see langword="null"/> if there is no object with that OID.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Logging wrapper around InternalFindObjectDeep; the result and any exception pass
            // through unchanged.
            IObject objFindObjectDeep = null;

            if (CyretixLog.Logger.IsDebugEnabled) CyretixLog.Logger.DoLog("Starting NozzleCameraRel[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                objFindObjectDeep = InternalFindObjectDeep(nOid);
                return objFindObjectDeep;
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.FindObjectDeep(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFindObjectDeep != null)
                    CyretixLog.Logger.DoLog("NozzleCameraRel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFindObjectDeep.GetType().Name, OID_Long);
                else
                    CyretixLog.Logger.DoLog("NozzleCameraRel[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);

            }
        }



        /// <summary>
        /// Gets all the associated child ServerObjectBase objects contained by this instance.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If <b>true</b> returns only child objects that have been loaded.</param>
        /// <param name="nHierarchyLevel">This parameter should always be initialized to 0 by the calling method.</param>
        /// <param name="dictServerObjects">Dictionary with resulting server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs before the try block, so an ArgumentNullException is neither
            // logged nor caught by the handler below.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (CyretixLog.Logger.IsDebugEnabled) CyretixLog.Logger.DoLog("Starting NozzleCameraRel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                // Entries are added into the caller's dictionary; nothing is cleared first, so
                // results accumulate across calls.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.GetChildServerObjects(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The reported count is the dictionary's total size, including entries the caller
                // put in before this call.
                CyretixLog.Logger.DoLog("NozzleCameraRel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }

        }

        /// <summary>
        /// Gets all associated child NonserverObjectBase objects contained by this instance.
        /// </summary>
        /// <param name="childObjects">List of child objects, ordered by inheritance level.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The null check runs before the try, so a null list fails without being logged.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.GetChildSubObjects(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the object corresponding to the specified server OID. If the associated <paramref name="nServerObjectId"/> corresponds to this instance, this instance will be returned.
        /// </summary>
        /// <param name="nServerObjectId">OID of the object to find. </param>
  /// <returns>The associated object, or <see langword="null"/> if there is no object with that OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widening int to long is exact, so this delegates unchanged to the long overload.
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Finds the object corresponding to the specified server OID. If the associated <paramref name="nServerObjectId"/> corresponds to this instance, this instance will be returned.
        /// </summary>
        /// <param name="nServerObjectId">OID of the object to find. </param>
  /// <returns>The associated object, or <see langword="null"/> if there is no object with that OID.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject, which searches only the sub-objects
            // and custom code, not this object itself.
            IObject objFindServerObject = null;

            if (CyretixLog.Logger.IsDebugEnabled) CyretixLog.Logger.DoLog("Starting NozzleCameraRel[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                objFindServerObject = InternalFindServerObject(nServerObjectId);
                return objFindServerObject;
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.FindServerObject(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFindServerObject != null)
                    CyretixLog.Logger.DoLog("NozzleCameraRel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFindServerObject.GetType().Name, OID_Long);
                else
                    CyretixLog.Logger.DoLog("NozzleCameraRel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);

            }
        }

        /// <summary>
        /// Checks to see if the object with the specified OID is referenced anywhere within the object hierarchy rooted at this instance.
        /// </summary>
        /// <param name="nOid">OID to compare against</param>
        /// <returns><b>True</b> if the corresonding object is found within the object hierarchy; otherwise <b>false</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Checks to see if the object with the specified OID is referenced anywhere within the object hierarchy rooted at this instance.
        /// </summary>
        /// <param name="nOid">OID to compare against</param>
        /// <returns><b>True</b> if the corresonding object is found within the object hierarchy; otherwise <b>false</b>.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Logging wrapper around InternalIsReferencedInHierarchy; false is also what the
            // finally block logs if that call throws.
            bool bReturnValue = false;

            if (CyretixLog.Logger.IsDebugEnabled) CyretixLog.Logger.DoLog("Starting NozzleCameraRel[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                bReturnValue = InternalIsReferencedInHierarchy(nOid);
                return bReturnValue;
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.IsReferencedInHierarchy(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logged on every call, not just in debug mode, with the result last computed.
                CyretixLog.Logger.DoLog("NozzleCameraRel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, OID_Long);
            }
        }

        #endregion

        #region IUndo


        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read; any further entries are
            // ignored.
            UndoProperty undoProperty = operation[0];
            var propId = undoProperty.Id;
            var undoValue = undoProperty.Value;
            // The custom hook may change the value; the result is written back into the same
            // UndoProperty object, so the caller sees it through the operation.
            undoValue = OnCustomUndo(propId, undoValue);
            undoProperty.Value = undoValue;

        }

        #endregion

        #region IObject override internal methods, override from BaseClasses -> NonServerObjectBase


        /// <summary>
        /// Searches from this instance for the given OID to locate an item of type IObject.
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>Object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widening int to long is exact, so this returns the same object as the long overload.
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Searches from this instance for the given OID to locate an item of type IObject.
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>Object if found, otherwise null</returns>
        public override IObject InternalFindObject(long nOid)
        {
            IObject objectReturn;
            try 
            {
                // The search order is: this object, then the nozzle-acceleration dictionary and
                // its contents, then the camera list and its contents, then the custom hook; the
                // first match wins.
                if (OID_Long == nOid)
                {
                    objectReturn = this;
                    return objectReturn;
                }

                IObject objectFind = null;
    
                if (_fieldNozzleAccelerations != null)
                {
                    
                    // A collection proxy has its own OID, so a lookup can return the collection
                    // itself and not just an item in it.
                    if (_fieldNozzleAccelerations.OID_Long == nOid)
                    {
                        objectReturn = _fieldNozzleAccelerations;
                        return objectReturn;    
                    }

                    // The collection's own InternalFindObject searches its items; a null result
                    // moves the search on.
                    objectFind = ((InternalIObject) _fieldNozzleAccelerations).InternalFindObject(nOid);
                    if (objectFind != null)
                    {
                        objectReturn = objectFind;
                        return objectReturn;
                    }
                }
                if (_fieldCameras != null)
                {
                    
                    if (_fieldCameras.OID_Long == nOid)
                    {
                        objectReturn = _fieldCameras;
                        return objectReturn;    
                    }

                    objectFind = ((InternalIObject) _fieldCameras).InternalFindObject(nOid);
                    if (objectFind != null)
                    {
                        objectReturn = objectFind;
                        return objectReturn;
                    }
                }
                // Whatever the custom hook returns, including null, becomes the result.
                objectFind = OnInternalFindObject(nOid);
                objectReturn = objectFind;
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.InternalFindObject(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }

            return objectReturn;
        }

        /// <summary>
        /// Searches from this instance -including all sub-objects - for the given OID to locate an item of type IObject.
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>Object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Searches from this instance -including all sub-objects - for the given OID to locate an item of type IObject.
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>Object if found, otherwise null</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Same search order as InternalFindObject, but each collection is asked through
            // InternalFindObjectDeep, which may descend further into its items.
            try 
            {
                IObject objectFind = null;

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

                    objectFind = ((InternalIObject) _fieldNozzleAccelerations).InternalFindObjectDeep(nOid);
                    if (objectFind != null)
                    {
                        return objectFind;
                    }
                }
                if (_fieldCameras != null)
                {
                    if (_fieldCameras.OID_Long == nOid)
                    {
                        return _fieldCameras;     
                    }

                    objectFind = ((InternalIObject) _fieldCameras).InternalFindObjectDeep(nOid);
                    if (objectFind != null)
                    {
                        return objectFind;
                    }
                }

                // When nothing matched in the collections, the custom hook gives the final answer,
                // which may be null.
                objectFind = OnInternalFindObjectDeep(nOid);
                return objectFind;

            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.InternalFindObjectDeep(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches from this object -including sub-objects - for the server object corresponding to the given actual OID to locate an item of type IObject. This method is overridden and used primarily by ServerObjects, but must be included here since the ProcessUpdateNotification() method calls it using the originating object's instance
        /// </summary>
        /// <param name="nServerObjectId">The actual OID corresponding to the ServerObjectID in a ServerObjectBase.</param>
        /// <returns>Object if OID is found, corresponding to ServerObjectID in the original object instance.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Searches from this object -including sub-objects - for the server object corresponding to the given actual OID to locate an item of type IObject. This method is overridden and used primarily by ServerObjects, but must be included here since the ProcessUpdateNotification() method calls it using the originating object's instance
        /// </summary>
        /// <param name="nServerObjectId">The actual OID corresponding to the ServerObjectID in a ServerObjectBase.</param>
        /// <returns>Object if OID is found, corresponding to ServerObjectID in the original object instance.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try 
            {
    
                // This object's own OID is never compared here: only the dictionary, then the
                // camera list, then the custom hook are searched for the server object id.
                if (_fieldNozzleAccelerations != null)
                {
                    var objChildServer = ((InternalIObject) _fieldNozzleAccelerations).InternalFindServerObject(nServerObjectId);
                    if (objChildServer != null)
                    {
                        return objChildServer;
                    }
                }
                if (_fieldCameras != null)
                {
                    var objChildServer = ((InternalIObject) _fieldCameras).InternalFindServerObject(nServerObjectId);
                    if (objChildServer != null)
                    {
                        return objChildServer;
                    }
                }

                // Reached only when neither collection returned a match.
                IObject objectServerFind;
                objectServerFind = OnInternalFindServerObject(nServerObjectId);
                return objectServerFind;

            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.InternalFindServerObject(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the classes associated sub-objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true if only want loaded data</param>
        /// <param name="nHierarchyLevel">Level of hierarchy</param>
        /// <param name="dictServerObjects">Dictionary of server objects</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try 
            {
                // Children are reported one level deeper than this object; for example a call with
                // nHierarchyLevel 0 passes 1 to both collections and the hook.
                var nNewHierarchyLevel1 = nHierarchyLevel + 1;
                        
                if (_fieldNozzleAccelerations != null)
                {
                    // Collections that are resource objects are skipped, so their server objects
                    // are not reported.
                    if (!_fieldNozzleAccelerations.IsResourceObject)
                    {
                        ((InternalIObject) _fieldNozzleAccelerations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nNewHierarchyLevel1, dictServerObjects);
                    }
                }

                if (_fieldCameras != null)
                {
                    if (!_fieldCameras.IsResourceObject)
                    {
                        ((InternalIObject) _fieldCameras).InternalGetChildServerObjects(bOnlyIncludeLoaded, nNewHierarchyLevel1, dictServerObjects);
                    }
                }


                // The custom hook gets the same deeper level as the collections.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nNewHierarchyLevel1, dictServerObjects);
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.InternalGetChildServerObjects(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all of the object's sub-objects. 
        /// </summary>
        /// <param name="childObjects">List of child objects, ordered by hierarchy level.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try 
            {
                // This object is added before its children, so the list runs from parent to child.
                childObjects.Add(this);
                            
                if (_fieldNozzleAccelerations != null)
                {
                    // Collections that are resource or named objects are not walked, so their
                    // items are left out of the list.
                    if (!_fieldNozzleAccelerations.IsResourceObject && !_fieldNozzleAccelerations.IsNamedObject)
                    {
                        ((InternalIObject) _fieldNozzleAccelerations).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldCameras != null)
                {
                    if (!_fieldCameras.IsResourceObject && !_fieldCameras.IsNamedObject)
                    {
                        ((InternalIObject) _fieldCameras).InternalGetChildSubObjects(childObjects);
                    }
                }

                // The custom hook adds its objects after both collections.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.InternalGetChildSubObjects(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Checks to see if the object with the specified OID is referenced anywhere within the object hierarchy of this instance. 
        /// </summary>
        /// <param name="nOid">OID to compare against</param>
        /// <returns><b>True</b> if the corresponding object is found within the object hierarchy; otherwise <b>false</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widening int to long is exact, so this gives the same answer as the long overload.
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Checks to see if the object with the specified OID is referenced anywhere within the object hierarchy of this instance. 
        /// </summary>
        /// <param name="nOid">OID to compare against</param>
        /// <returns><b>True</b> if the corresponding object is found within the object hierarchy; otherwise <b>false</b>.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {

            try 
            {
                // Checks in the same order as InternalFindObject: this object, each collection's
                // own OID and then its contents, returning true at the first hit.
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
                    if (((InternalIObject) _fieldNozzleAccelerations).InternalIsReferencedInHierarchy(nOid))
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
                    if (((InternalIObject) _fieldCameras).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                }

                // When no collection holds the OID, the custom hook decides the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                CyretixLog.Logger.DoLog("NozzleCameraRel.InternalIsReferencedInHierarchy(): Got exception!", CyretixLog.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
        #endregion
    }
}
