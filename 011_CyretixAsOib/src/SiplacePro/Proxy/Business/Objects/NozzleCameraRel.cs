using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;

using NH = Cyretix.As.Oib.Common.Proxy.Logging;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyCommon = Cyretix.As.Oib.SiplacePro.Proxy.Common;
using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Relationship between nozzle and camera types and their reduced accelerations. reworked CDTEX-1308: 
    /// reduced inherited from ResourceObject to NonServerObjectBase 
    /// </summary>
    [Serializable()]
    public sealed class NozzleCameraRel : ProxyArchBase.NonServerObjectBase, IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
    {
        #region Properties

        /// <summary>
        /// Link to access read-only information about reduced nozzle acceleration.
        /// </summary>
        [ProxyArchAttributes.Model(true)]
        [ProxyArchAttributes.CollectionType ("NozzleType", ProxyArchAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object)]
        [ProxyArchAttributes.CollectionType("MachineNozzleAcceleration", ProxyArchAttributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
        [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        [ProxyArchAttributes.Documentation("Link to access read-only information about reduced nozzle acceleration.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyArchCollections.DictionaryProxy<NozzleType, MachineNozzleAcceleration> NozzleAccelerations { get { return _fieldNozzleAccelerations; } }
        /// <summary>
        /// Null until LoadData or a server-side constructor builds the dictionary. Keys are nozzle
        /// types; values are owned by this dictionary.
        /// </summary>
        private ProxyArchCollections.DictionaryProxy<NozzleType, MachineNozzleAcceleration> _fieldNozzleAccelerations;


        /// <summary>
        /// Link to access a list of cameras to be used with associated component shapes.
        /// </summary>
        [ProxyArchAttributes.Model(true)]
        [ProxyArchAttributes.CollectionType ("CameraType", ProxyArchAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.StaticObject)]
        [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        [ProxyArchAttributes.Documentation("Link to access a list of cameras to be used with associated component shapes.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyArchCollections.ListProxy<CameraType> Cameras { get { return _fieldCameras; } }
        /// <summary>
        /// Null until LoadData or a server-side constructor builds the list. Each entry is stored
        /// at a function index.
        /// </summary>
        private ProxyArchCollections.ListProxy<CameraType> _fieldCameras;


        #endregion

        #region Method Declarations

        /// <summary>
        /// Rule checks for BusinessRule OnAddComponentSensorsBusinessRuleCheck
        /// </summary>
        /// <param name="proxyReturn"></param>
        /// <returns></returns>
        private bool OnAddComponentSensorsBusinessRuleCheck(bool proxyReturn)
        {
            return false;
        }


        #endregion

        #region IDeserializationCallback Members

        /// <summary>
        /// custom deserialization logic
        /// </summary>
        /// <param name="sender">The object that initiated the callback.</param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session must be set first, because the cache step below reads _session.
            this.SetSessionInstance(ProxyArchObjects.Session.InitializingSessionForDeserialization);

            // If this object is resource object, the serialized data includes all of its sub-objects
            // Finally, add this object to the cache
            if ((this._session != null) && (this.IsResourceObject))
            {
                // Resource objects are put in the static non-server cache by OID. Other objects
                // are not cached here.
                this._session.ObjectCache.AddStaticNonServer(this.OID, this);
            }

            // Set Parents after Deserialization...
            this.SetParentsAfterDeserialization();
        }

        #endregion

        #region ResourceObject construction



        /// <summary>
        /// Created new.
        /// Default Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCameraRel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleCameraRel()
        {
            if (NH.Logger.IsDebugEnabled) NH.Logger.DoLog("Starting NozzleCameraRel()");

            int nRetry = 0;
            // nRetry is passed by ref to the helpers, so they can count attempts against
            // MaxNumberOfRetryAttempts. Communication and socket errors are retried; any other
            // exception is logged and rethrown.
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is marked dead and the session is not initializing, only
                    // the alive check runs. continue goes back to the loop condition, so this
                    // attempt does not call the server.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        continue;
                    }
                    LoadData(GetChannel().Create());
                    // The service is marked alive only after the server call and LoadData have
                    // both succeeded.
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException exception)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    NH.Logger.DoLog("NozzleCameraRel(): Got exception!", NH.Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Created new.
        /// Default Constructor
        /// </summary>
        public NozzleCameraRel(ProxyArchObjects.Session session)
            : base(session)
        {
            if (NH.Logger.IsDebugEnabled) NH.Logger.DoLog("Starting NozzleCameraRel(ProxyArch.Session session)");

            int nRetry = 0;
            // Same retry pattern as the constructor without arguments, but on the given session.
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        continue;
                    }
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException exception)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    NH.Logger.DoLog("NozzleCameraRel(ProxyArch.Session session): Got exception!", NH.Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }


        /// <summary>
        /// Client constructor
        /// </summary>
        internal NozzleCameraRel (ProxyData.NozzleCameraRel data, ProxyArchInterfaces.IObject parent, ProxyArchObjects.Session session)
            : base(session)
        {
            // The parent is set before LoadData. The object is registered in the parent's
            // sub-object cache only after its data is loaded.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Client constructor
        /// </summary>
        internal NozzleCameraRel (ProxyData.NozzleCameraRel data, ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArchObjects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is set after LoadData and before the cache registration. OnUpdatedAssociation
            // sends it to the server as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Serverside constructor
        /// </summary>
        internal NozzleCameraRel (ProxyArchInterfaces.IObject parent, ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArchObjects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The update notification is processed before the collections exist. This is sound
            // only while ProcessUpdateNotification sends every packet to the custom hook and does
            // not touch the collections.
            UpdateObjectType (ProxyTypes.ObjectType.NozzleCameraRel);

            // Process the update in the create notification
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Only create "stat" collections
            List<bool> aUpdatePackets = new List<bool>();
            // One false flag is passed to the dictionary. Every place that builds this dictionary
            // uses the same list.
            aUpdatePackets.Add (false);
            // With these handlers wired, local adds, removes and clears on the dictionary are sent
            // to the server.
            _fieldNozzleAccelerations = new ProxyArchCollections.DictionaryProxy<NozzleType, MachineNozzleAcceleration> (SessionInstance, this, ProxyTypes.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false, aUpdatePackets);
            _fieldNozzleAccelerations.DictionaryAdding += OnNozzleAccelerationsAdding;
            _fieldNozzleAccelerations.DictionaryRemoving += OnNozzleAccelerationsRemoving;
            _fieldNozzleAccelerations.DictionaryClearing += OnNozzleAccelerationsClearing;
            // Same for the camera list. Its add handler returns the function index given by the
            // server.
            _fieldCameras = new ProxyArchCollections.ListProxy<CameraType> (SessionInstance, this, ProxyTypes.AssociationId.NozzleCameraRel_m_spCameras, false, true);
            _fieldCameras.ListAdding += OnCamerasAdding;
            _fieldCameras.ListRemoving += OnCamerasRemoving;
            _fieldCameras.ListClearing += OnCamerasClearing;

            // The object is marked loaded with empty collections. Their contents arrive through
            // later create notifications.
            this.IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Serverside constructor
        /// </summary>
        internal NozzleCameraRel (ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArchObjects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);			
            UpdateObjectType (ProxyTypes.ObjectType.NozzleCameraRel);
            List<bool> aUpdatePackets = new List<bool>();
            aUpdatePackets.Add (false);
            _fieldNozzleAccelerations = new ProxyArchCollections.DictionaryProxy<NozzleType, MachineNozzleAcceleration> (SessionInstance, this, ProxyTypes.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false, aUpdatePackets);
            _fieldNozzleAccelerations.DictionaryAdding += OnNozzleAccelerationsAdding;
            _fieldNozzleAccelerations.DictionaryRemoving += OnNozzleAccelerationsRemoving;
            _fieldNozzleAccelerations.DictionaryClearing += OnNozzleAccelerationsClearing;
            _fieldCameras = new ProxyArchCollections.ListProxy<CameraType> (SessionInstance, this, ProxyTypes.AssociationId.NozzleCameraRel_m_spCameras, false, true);
            _fieldCameras.ListAdding += OnCamerasAdding;
            _fieldCameras.ListRemoving += OnCamerasRemoving;
            _fieldCameras.ListClearing += OnCamerasClearing;

            // The association id is kept so it can be sent to the server later as an int.
            this._aid = aid;
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }




        /// <summary>
        /// Loads the data if it is of this object's data type.
        /// </summary>
        internal override void LoadDataFromBase(ProxyData.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored without an error.
            ProxyData.NozzleCameraRel loadData = data as ProxyData.NozzleCameraRel;
            if (loadData != null)
            {
                LoadData (loadData);
            }
        }



        /// <summary>
        /// Loads the data received from the server into this object.
        /// </summary>
        internal void LoadData (ProxyData.NozzleCameraRel data)
        {
            // Loads of the same object run one at a time. The early return and the collection
            // merge below all run inside this lock.
            lock (this.LockObject)
            {
                NH.Logger.DoLog("Loading NozzleCameraRel with OID: {0}", data.OID);

                // If resource object and loaded once we are done
                if (this.IsLoaded && this.IsResourceObject)
                    return;

                // IsLoaded stays false for the whole load and is set true only at the end. If an
                // exception leaves this method part way, the object stays marked as not loaded.
                this.IsLoaded = false;
                
                // Do Temp Id Mapping
                // if OID < 0 then we have TempId
                if (data.OID < 0)
                {
                    // Check if OID is already mapped --> if so, use mapped OID
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // A negative OID is a temporary id. If the session already maps it, the
                        // permanent OID is written back into data itself, so the caller's data
                        // object also sees the new OID. Example: with -5 mapped to 1234, this
                        // object and data.OID both become 1234. An unmapped negative OID is kept
                        // as it is.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }			

                // The OID must be final before base.LoadData and before the cache registration
                // below, because the cache is keyed by this.OID.
                this.SetOid(data.OID);
			
                base.LoadData (data);
            			
                // Always add non server object to cache if not a static object
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
            			
                // The first load builds the collections and fills them from data. Later loads
                // merge into the existing collections, so references already handed out stay
                // valid.
                if (this._fieldNozzleAccelerations == null)
                {
                    // OK, the state of the recorded data that is received from the OIB server (or: the new state which we want to set) is the ONLY TRUTH!
                    List<bool> aUpdatePackets = new List<bool>();
                    aUpdatePackets.Add (false);
                    // A resource object gets a dictionary with no association id and no change
                    // handlers. Local changes to it are therefore not forwarded to the server.
                    if (this.IsResourceObject)
                    {
                        _fieldNozzleAccelerations = new ProxyArchCollections.DictionaryProxy<NozzleType, MachineNozzleAcceleration> (SessionInstance, this, false, aUpdatePackets);
                    }
                    else
                    {
                        _fieldNozzleAccelerations = new ProxyArchCollections.DictionaryProxy<NozzleType, MachineNozzleAcceleration> (SessionInstance, this, ProxyTypes.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false, aUpdatePackets);
                        _fieldNozzleAccelerations.DictionaryAdding += OnNozzleAccelerationsAdding;
                        _fieldNozzleAccelerations.DictionaryRemoving += OnNozzleAccelerationsRemoving;
                        _fieldNozzleAccelerations.DictionaryClearing += OnNozzleAccelerationsClearing;					
                    }

                    if (data.NozzleAccelerations != null)
                    {
                        foreach(KeyValuePair <ProxyData.NozzleType, ProxyData.MachineNozzleAcceleration> nozzledata in data.NozzleAccelerations)
                        {
                            ProxyData.NozzleType pKey = nozzledata.Key;
                            // Keys are resolved as server objects. Values are resolved as
                            // non-server objects owned by this dictionary under its association
                            // id.
                            NozzleType pKey2 = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServer<ProxyData.NozzleType, NozzleType>(SessionInstance, pKey);
                            ProxyData.MachineNozzleAcceleration pValue = nozzledata.Value;
                            MachineNozzleAcceleration pValue2 = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.MachineNozzleAcceleration, MachineNozzleAcceleration>(SessionInstance, pValue, _fieldNozzleAccelerations, ProxyTypes.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false);
                            _fieldNozzleAccelerations.AddInternal (pKey2, pValue2, -1);
                        }
                    }
                }
                else
                {
                    if (data.NozzleAccelerations != null)
                    {
                        List<NozzleType> pRemoveItems;
                        // The keys to remove are worked out before any add, from the keys held now
                        // compared with the keys received. Keys added in the loop below are
                        // therefore never in this list.
                        pRemoveItems = ProxyArchCollections.CollectionHelper.GetItemsToBeRemoved(ref this._fieldNozzleAccelerations, data.NozzleAccelerations);
                        foreach(KeyValuePair <ProxyData.NozzleType, ProxyData.MachineNozzleAcceleration> nozzledata in data.NozzleAccelerations)
                        {
                            ProxyData.NozzleType pKey = nozzledata.Key;
                            NozzleType pKey2 = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServer<ProxyData.NozzleType, NozzleType>(SessionInstance, pKey);
                            ProxyData.MachineNozzleAcceleration pValue = nozzledata.Value;
                            MachineNozzleAcceleration pValue2 = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.MachineNozzleAcceleration, MachineNozzleAcceleration>(SessionInstance, pValue, _fieldNozzleAccelerations, ProxyTypes.AssociationId.NozzleCameraRel_m_spNozzleAccelerations, false);
                            // A key that is already present keeps its stored value, even if the
                            // received value differs. A reload only adds keys that are new and
                            // removes keys that were not received.
                            if (!this._fieldNozzleAccelerations.ContainsKey(pKey2))
                            {
                                _fieldNozzleAccelerations.AddInternal (pKey2, pValue2, -1);
                            }
                            else
                            {
                                // CDTEX-1130: Dictionary has never change notifications (only "Changed" notification)...
                            }
                        }

                        // Remove all that we had in our collection, but nor received...
                        foreach(NozzleType key in pRemoveItems)
                        {
                            // Removal runs after all adds, so a key that was received is never
                            // removed here.
                            this._fieldNozzleAccelerations.RemoveInternal (key);
                        }
                    }
                    else
                    {
                        // On a reload, a null NozzleAccelerations empties the dictionary. On the
                        // first load (branch above), null leaves a new, empty dictionary.
                        this._fieldNozzleAccelerations.ClearInternal();
                    }
                }

                if (this._fieldCameras == null)
                {
                    // OK, the state of the recorded data that is received from the OIB server (or: the new state which we want to set) is the ONLY TRUTH!
                    _fieldCameras = new ProxyArchCollections.ListProxy<CameraType> (SessionInstance, this, ProxyTypes.AssociationId.NozzleCameraRel_m_spCameras, false, true);
                    _fieldCameras.ListAdding += OnCamerasAdding;
                    _fieldCameras.ListRemoving += OnCamerasRemoving;
                    _fieldCameras.ListClearing += OnCamerasClearing;

                    if (data.Cameras_CR != null)
                    {
                        foreach(KeyValuePair<int, ProxyData.CameraType> cameradata in data.Cameras_CR)
                        {
                            ProxyData.CameraType value = cameradata.Value;
                            int nFunctionIndex = cameradata.Key;
                            // Cameras are resolved as static objects. The key of Cameras_CR is the
                            // function index at which the camera is stored.
                            CameraType value2 = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateStatic<ProxyData.CameraType, CameraType>(SessionInstance, value);
                            _fieldCameras.AddInternal (value2, nFunctionIndex);
                        }
                    }
                }
                else
                {
                    if (data.Cameras_CR != null)
                    {
                        List<CameraType> pRemoveItems;
                        pRemoveItems = ProxyArchCollections.CollectionHelper.GetListItemsToBeRemoved(ref this._fieldCameras, data.Cameras);
                        foreach(KeyValuePair <int, ProxyData.CameraType> cameradata in data.Cameras_CR)
                        {
                            ProxyData.CameraType value = cameradata.Value;
                            int nFunctionIndex = cameradata.Key;
                            CameraType value2 = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateStatic<ProxyData.CameraType, CameraType>(SessionInstance, value);
                            // A camera already stored at the same function index is left alone. If
                            // it is stored at another index, it is taken out, dropped from
                            // pRemoveItems and added again at the received index. Example: camera
                            // C is held at index 2 and the server sends C at 3; C is removed,
                            // added at 3, and the removal loop below does not remove it a second
                            // time.
                            if (!this._fieldCameras.ContainsCollectionRecord (value2, nFunctionIndex))
                            {
                                if (_fieldCameras.Contains (value2)) // if obj exists on other functionindex, remove old
                                {
                                    _fieldCameras.RemoveInternal(value2);
                                    // Without this line the removal loop below would delete the
                                    // entry just re-added at its new index.
                                    pRemoveItems.Remove(value2); // the filled list pRemoveItems is not the complete list of the final server set
                                }
                                _fieldCameras.AddInternal (value2, nFunctionIndex);
                            }
                        }

                        // Remove all that we had in our collection, but nor received...
                        foreach(CameraType pObject in pRemoveItems)
                        {
                            this._fieldCameras.RemoveInternal (pObject);
                        }
                    }
                    else
                    {
                        // On a reload, a null Cameras_CR empties the camera list. On the first
                        // load, null leaves the list empty.
                        this._fieldCameras.ClearInternal();
                    }
                }


                if (this.IsResourceObject)
                {
                    // A resource object is put in the static cache only after both collections are
                    // filled.
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }

                UpdateObjectType (ProxyTypes.ObjectType.NozzleCameraRel);

                // Execute on load complete for user code...
                this.OnLoadDataComplete(data);
				
                // The object is marked loaded only after OnLoadDataComplete has returned.
                this.IsLoaded = true;
            }
        }




        /// <summary>
        /// Reload
        /// </summary>
        public override void Reload ()
        {
            if (NH.Logger.IsDebugEnabled) NH.Logger.DoLog("Starting NozzleCameraRel.Reload()");

            int nRetry = 0;
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        continue;
                    }
                    ProxyData.NozzleCameraRel proxyReturn;
                    // The result goes through LoadData. A resource object that has already been
                    // loaded returns from LoadData without change, so Reload does not refresh it.
                    proxyReturn = GetChannel().Reload (this.OID, this.ParentId, ServerObjectId);
                    LoadData(proxyReturn);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exception)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    NH.Logger.DoLog("NozzleCameraRel.Reload(): Got exception!", NH.Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        /// <summary>
        /// OnNozzleAccelerationsAdding
        /// Called when NozzleAccelerations is added from the proxy.
        /// </summary>
        private int OnNozzleAccelerationsAdding(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            // Dictionary handlers always return -1. Only the camera add handler returns a value
            // from the server.
            int retVal = -1;
            // Commit is reached only if the server call returns. If it throws, the scope is left
            // without a commit. These handlers do not retry, so a communication error passes on to
            // the code that changed the collection.
            using (ProxyArchObjects.TransactionScope transaction = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // Key and value are checked against this object's session before the server is
                // called. Only the add handler does this check.
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
                // The key must be a NozzleType and the value a MachineNozzleAcceleration,
                // otherwise the cast throws. Only their OIDs are sent.
                GetChannel().NozzleAccelerationsAdd (this.OID, this.ParentId, ServerObjectId, ((NozzleType)args.Key).OID, ((MachineNozzleAcceleration)args.Value).OID);
                transaction.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// OnNozzleAccelerationsRemoving
        /// Called when NozzleAccelerations is removed from the proxy.
        /// </summary>
        private int OnNozzleAccelerationsRemoving(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (ProxyArchObjects.TransactionScope transaction = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                GetChannel().NozzleAccelerationsRemove (this.OID, this.ParentId, ServerObjectId, ((NozzleType)args.Key).OID);
                transaction.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// OnNozzleAccelerationsClearing
        /// Called when NozzleAccelerations is cleared from the proxy.
        /// </summary>
        private int OnNozzleAccelerationsClearing(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (ProxyArchObjects.TransactionScope transaction = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                GetChannel().NozzleAccelerationsClear (this.OID, this.ParentId, ServerObjectId);
                transaction.Commit();
            }
            return retVal;
        }
        /// <summary>
        /// OnCamerasAdding
        /// Called when Cameras is added from the proxy.
        /// </summary>
        private int OnCamerasAdding(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            int nFunctionIndex = -1;
            using (ProxyArchObjects.TransactionScope transaction = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                // The server assigns the function index for the new camera, and that index is the
                // handler's result.
                nFunctionIndex = GetChannel().CamerasAdd2 (this.OID, this.ParentId, ServerObjectId, ((CameraType)args.Item).OID);
                transaction.Commit();
            }
            return nFunctionIndex;
        }

        /// <summary>
        /// OnCamerasRemoving
        /// Called when Cameras is removed from the proxy.
        /// </summary>
        private int OnCamerasRemoving(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            int nFunctionIndex = -1;
            using (ProxyArchObjects.TransactionScope transaction = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // Only the camera's OID is sent; the function index is not.
                GetChannel().CamerasRemove (this.OID, this.ParentId, ServerObjectId, ((CameraType)args.Item).OID);
                transaction.Commit();
            }
            return nFunctionIndex;
        }

        /// <summary>
        /// OnCamerasClearing
        /// Called when Cameras is cleared from the proxy.
        /// </summary>
        private int OnCamerasClearing(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            int nFunctionIndex = -1;
            using (ProxyArchObjects.TransactionScope transaction = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                GetChannel().CamerasClear (this.OID, this.ParentId, ServerObjectId);
                transaction.Commit();
            }
            return nFunctionIndex;
        }



        /// <summary>
        /// returns HasAtLeastOneComponentSensorConfigured
        /// </summary>
        [ProxyArchAttributes.Model(false)]
        public bool HasAtLeastOneComponentSensorConfigured
        {
            get
            {
                // Each read calls the server; no value is cached. If the loop ends without a
                // successful call, false is returned.
                bool proxyReturn = false;

                int nRetry = 0;
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                        proxyReturn = GetChannel().get_HasAtLeastOneComponentSensorConfigured(this.OID, this.ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        NH.Logger.DoLog("NozzleCameraRel:bool HasAtLeastOneComponentSensorConfigured: Got exception!", NH.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return proxyReturn;
            }
        }

        /// <summary>
        /// AddComponentSensors
        /// </summary>
        public bool AddComponentSensors()
        {
            try
            {
                bool proxyReturn = false;
                bool proxyReturnTemp = false;
                // The whole retry loop runs inside one transaction. Commit is reached only after
                // the loop ends. An exception other than a communication or socket error leaves
                // without a commit and is logged and rethrown by the outer catch.
                using (ProxyArchObjects.TransactionScope transaction = new ProxyArchObjects.TransactionScope(SessionInstance))
                {

                    int nRetry = 0;
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                continue;
                            }
                            proxyReturnTemp = GetChannel().AddComponentSensors(this.OID, this.ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                        }
                    }

                    proxyReturn = proxyReturnTemp;
                    transaction.Commit();
                }
                // The caller gets the value from OnAddComponentSensorsBusinessRuleCheck, not the
                // raw server result.
                proxyReturn = OnAddComponentSensorsBusinessRuleCheck(proxyReturn);
                return proxyReturn;
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.AddComponentSensors(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion

        #region Links
        /// <summary>
        /// Updates the association...
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
             if (NH.Logger.IsDebugEnabled) NH.Logger.DoLog("Starting NozzleCameraRel.OnUpdatedAssociation()");

            int nRetry = 0;
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        continue;
                    }
                    GetChannel().AssociationChanged_Int (this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true; 					
                    break;
                }
                catch (CommunicationException exception)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    NH.Logger.DoLog("NozzleCameraRel.OnUpdatedAssociation(): Got exception!", NH.Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Gets the service channel for this object type.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleCameraRel GetChannel()
        {
            // A channel is fetched on every call, by contract name and this object's session.
            // Every server call in this class goes through it.
            return ProxyArchObjects.SessionManager.GetChannel<ProxyService.INozzleCameraRel>("INozzleCameraRel", this.SessionInstance);
        }
        #endregion

        #region IProxy Members

        /// <summary>
        /// GetProxy
        /// </summary>
        /// <returns>The Proxy</returns>
        object ProxyArchInterfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Notification

        /// <summary>
        /// Called when notification from server is received for this object instance.
        /// </summary>
        internal override void ProcessCreateNotification(ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // AID_Int is cast to an association id. The two own collections handle their own ids,
            // and any other id goes to the custom hook.
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
                case ProxyTypes.AssociationId.NozzleCameraRel_m_spNozzleAccelerations:
                    this._fieldNozzleAccelerations.ProcessCreateNotification(notificationCreate);
                    break;
                case ProxyTypes.AssociationId.NozzleCameraRel_m_spCameras:
                    this._fieldCameras.ProcessCreateNotification(notificationCreate);
                    break;


                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }


        /// <summary>
        /// ProcessDeleteSubObjectNotification
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Deleted object Oid</param>
        /// <returns>True if object was deleted</returns>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {



			// The dictionary is asked first, then the camera list. The first one that claims the
			// OID ends the search; the custom hook only sees OIDs that neither claims.
			if (this._fieldNozzleAccelerations.ProcessDeleteSubObjectNotification (nDeleteSubObjectOid))
				return true;
			if (this._fieldCameras.ProcessDeleteSubObjectNotification (nDeleteSubObjectOid))
				return true;


            //-------------------------------------------------------------------------
            // Let user process custom notifications
            //-------------------------------------------------------------------------
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);

        }


        /// <summary>
        /// Handle Update Notification packet
        /// </summary>
        internal override void ProcessUpdateNotification(ProxyData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Go through packets in notifyUpdate
            foreach (ProxyData.Architecture.Notifications.NotificationUpdatePacket notifyPacket in notificationUpdate.Packets)
            {
                // Get the version of the packet
                int nVersion = notifyPacket.Version;

                // Get Property Id from packet
                ProxyTypes.PropertyId ePropertyId = (ProxyTypes.PropertyId)notifyPacket.PropertyId_Int;

                // call the virtual function
                switch( ePropertyId )
                {




                // This class has no properties of its own, so every packet goes to the custom
                // hook.
                default:
                    OnCustomProcessUpdateNotification(notifyPacket);
                    break;
                }
            }
        }


        #endregion

        #region Server Objects

		/// <summary>
		/// Find child server object by Oid.  This method only searches one level down in the hierarchy.
		/// </summary>
		/// <param name="nOid">The Oid to be found.</param>
		/// <returns>The child server object if found, otherwise, null.</returns>
		public override ProxyArchInterfaces.IObject FindObject(int nOid)
		{
            if (NH.Logger.IsDebugEnabled) NH.Logger.DoLog("Starting NozzleCameraRel[{1}]:FindObject({0})", nOid, this.OID);

            ProxyArchInterfaces.IObject retVal = null;
            try
            {
                retVal = this.InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.FindObject(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The result is logged even when debug logging is off, and also when the search
                // throws.
                if (retVal != null) NH.Logger.DoLog("NozzleCameraRel[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID);
                else NH.Logger.DoLog("NozzleCameraRel[{1}].FindObject({0}) did not find Object", nOid, this.OID);
            }

            return retVal;
		}

		/// <summary>
		/// Deep find child server object by Oid.
		/// This method only searches all levels down in the hierarchy.
		/// </summary>
		/// <param name="nOid">The Oid to be found.</param>
		/// <returns>The child server object if found, otherwise, null.</returns>
		public override ProxyArchInterfaces.IObject FindObjectDeep(int nOid)
		{
            if (NH.Logger.IsDebugEnabled) NH.Logger.DoLog("Starting NozzleCameraRel[{1}]:FindObjectDeep({0})", nOid, this.OID);

            ProxyArchInterfaces.IObject retVal = null;
            try
            {
                retVal = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.FindObjectDeep(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (retVal != null) NH.Logger.DoLog("NozzleCameraRel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID);
                else NH.Logger.DoLog("NozzleCameraRel[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
            }
			
			return retVal;
		}
		/// <summary>
		/// Fills dictionary of ALL child servers objects.  
		/// This method only searches one level down in the hierarchy.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if true, will include only loaded child objects.</param>
		/// <param name="nHierarchyLevel">
		/// Count of the hierarchy level that this initial call was made from.
		/// If this is an initial call to get immediate relations, pass in 0.
		/// </param>
		/// <param name="dictServerObjects">Dictionary of child server objects (the Oid and hierarchy level in that is the key).</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBase.ServerObjectBase, int> dictServerObjects)
		{
            // The null check must come before the try, because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
			
            if (NH.Logger.IsDebugEnabled) NH.Logger.DoLog("Starting NozzleCameraRel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);

            try
            {
                // Find all child server objects
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.GetChildServerObjects(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // This runs even when the search throws, and reports the count as it stands at
                // that point.
                NH.Logger.DoLog("NozzleCameraRel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
		}

        /// <summary>
        /// Fills the list of children.
        /// </summary>
        /// <param name="childObjects">The child list.</param>
        public override void GetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.GetChildSubObjects(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Find child server object by Server Only Id.  This method only searches one level down in the hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">The Server Only Id to be found.</param>
        /// <returns>The child server object if found, otherwise, null.</returns>
        public override ProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
        {
            if (NH.Logger.IsDebugEnabled) NH.Logger.DoLog("Starting NozzleCameraRel[{1}]:FindServerObject({0})", nServerObjectId, this.OID);

            ProxyArchInterfaces.IObject retVal = null;
            try
            {
                retVal = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.FindServerObject(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (retVal != null) NH.Logger.DoLog("NozzleCameraRel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID);
                else NH.Logger.DoLog("NozzleCameraRel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
            }

            return retVal;
        }


        /// <summary>
        /// Determines if the specified Oid is referenced by an object in the hierarchy structure
        /// </summary>
        /// <param name="nOid">The Oid to search for</param>
        /// <returns>Flag whether reference was found</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retVal = false;
            if (NH.Logger.IsDebugEnabled) NH.Logger.DoLog("Starting NozzleCameraRel[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            try
            {
                retVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.IsReferencedInHierarchy(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                NH.Logger.DoLog("NozzleCameraRel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID);
            }

            return retVal;
        }

        #endregion

        #region IUndo Members

        /// <summary>
        /// Method to roll the state of this object back to a prior state.
        /// </summary>
        void ProxyArchInterfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
        {
            // Only the first property of the operation is rolled back. The value returned by
            // OnCustomUndo is written back into that same UndoProperty.
            ProxyArchRollback.UndoProperty undoProperty = operation[0];
            ProxyTypes.PropertyId ePropertyId = undoProperty.Id;
            object propertyTempValue = undoProperty.Value;

            switch (ePropertyId)
            {
                //-------------------------------------------------------------------------
                // Let user process custom notifications
                //-------------------------------------------------------------------------
                default:
                    {
                        propertyTempValue = OnCustomUndo(ePropertyId, propertyTempValue);
                        break;
                    }
            }
            undoProperty.Value = propertyTempValue;
        }

        #endregion


        #region Find, Get, InternalFind, InternalGet

        /// <summary>
        /// Internal method to find child non-server object by Oid. 
        /// </summary>
        /// <param name="nOid">The Oid to be found.</param>
        /// <returns>The child non-server object if found, otherwise, null.</returns>
        public override ProxyArchInterfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // If this is the object
                if (this.OID == nOid)
                {
                    // This object's own OID is checked first. Then each collection's contents are
                    // searched before the collection itself is compared, and the custom hook is
                    // asked last.
                    return this;
                }

                // Call internal find to collections if not null
                {
                    ProxyArchInterfaces.IObject retVal = null;

                    if (this._fieldNozzleAccelerations != null)
                    {
                        retVal = ((ProxyArchInterfaces.InternalIObject)this._fieldNozzleAccelerations).InternalFindObject(nOid);
                        if (retVal != null)
                        {
                            return retVal;
                        }

                        // A collection has its own OID, so the match can be the collection object
                        // itself.
                        if (((ProxyArchInterfaces.IObject)this._fieldNozzleAccelerations).OID == nOid)
                        {
                            return this._fieldNozzleAccelerations;
                        }
                    }

                    if (this._fieldCameras != null)
                    {
                        retVal = ((ProxyArchInterfaces.InternalIObject)this._fieldCameras).InternalFindObject(nOid);
                        if (retVal != null)
                        {
                            return retVal;
                        }

                        if (((ProxyArchInterfaces.IObject)this._fieldCameras).OID == nOid)
                        {
                            return this._fieldCameras;
                        }
                    }

                    retVal = OnInternalFindObject(nOid);
                    return retVal;
                }
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.InternalFindObject(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Internal deep method to find child non-server object by Oid.
        /// This method called from composite object to start finding process.
        /// </summary>
        /// <param name="nOid">The Oid to be found.</param>
        /// <returns>The child non-server object if found, otherwise, null.</returns>
        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                // Call internal find to collections if not null
                ProxyArchInterfaces.IObject retVal = null;

                // If this is the object
                if (this.OID == nOid)
                {
                    return this;
                }

                if (this._fieldNozzleAccelerations != null)
                {
                    retVal = ((ProxyArchInterfaces.InternalIObject)this._fieldNozzleAccelerations).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (((ProxyArchInterfaces.IObject)this._fieldNozzleAccelerations).OID == nOid)
                    {
                        return this._fieldNozzleAccelerations;
                    }
                }

                if (this._fieldCameras != null)
                {
                    retVal = ((ProxyArchInterfaces.InternalIObject)this._fieldCameras).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (((ProxyArchInterfaces.IObject)this._fieldCameras).OID == nOid)
                    {
                        return this._fieldCameras;
                    }
                }

                // Let user supply more child objects in OnInternalFindObjectDeep()
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.InternalFindObjectDeep(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Internal method to find child server object by Server Only Id (not OID). This will almost never be needed in a user object.
        /// </summary>
        /// <param name="nServerObjectId">The Server Only Id to be found.</param>
        /// <returns>The child server object if found, otherwise, null.</returns>
        public override ProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // Call internal find to collections if not null
                ProxyArchInterfaces.IObject retVal = null;

                // Unlike InternalFindObject, this object's own id is not compared; only the
                // collections and the custom hook are searched.
                if (this._fieldNozzleAccelerations != null)
                {
                    retVal = ((ProxyArchInterfaces.InternalIObject)this._fieldNozzleAccelerations).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                if (this._fieldCameras != null)
                {
                    retVal = ((ProxyArchInterfaces.InternalIObject)this._fieldCameras).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                //-------------------------------------------------------------------------
                // Let user supply more child objects in OnInternalFindServerObject()
                //-------------------------------------------------------------------------
                retVal = OnInternalFindServerObject(nServerObjectId);

                return retVal;
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.InternalFindServerObject(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Get all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if true, will include only loaded child objects.</param>
        /// <param name="nHierarchyLevel"> 
        /// Count of the hierarchy level that this initial call was made from.
        /// If this is an initial call to get all children, pass in 0.
        /// </param>
        /// <param name="dictServerObjects">Dictionary of child server objects (the Oid and hierarchy level in that is the key).</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBase.ServerObjectBase, int> dictServerObjects)
        {
            // The level is raised by one before it is passed down. An initial call with 0 gives
            // children at level 1.
            try
            {
                // Increment hierarchy counter
                nHierarchyLevel++;

                // OK, as we know that this is one of the objects we can make the InternalFind call (if we are not a resource object.
                // For Resource objects, we cannot find the true parent, and this will cause an error in the bottom side
                // (that is no resource object can have a parent)).
                if ((this._fieldNozzleAccelerations != null) && ! ((ProxyArchInterfaces.IObject)this._fieldNozzleAccelerations).IsResourceObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)this._fieldNozzleAccelerations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Resource collections are skipped here as well, for the reason given above.
                if ((this._fieldCameras != null) && ! ((ProxyArchInterfaces.IObject)this._fieldCameras).IsResourceObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)this._fieldCameras).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                //-------------------------------------------------------------------------
                // Let user supply more child objects in OnInternalGetChildServerObjects()
                //-------------------------------------------------------------------------
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.InternalGetChildServerObjects(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Internal: Fills the list of children.
        /// </summary>
        /// <param name="childObjects">The child non-server object list.</param>
        public override void InternalGetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
        {

            // This object is always added first, so the list is never empty after a successful
            // call. Collections that are resource or named objects are not walked.
            try
            {
                // Add myself
                childObjects.Add (this);

                // OK, as we know that this is one of the objects we can make the InternalFind call (if we are not a resource object.
                // For Resource objects, we cannot find the true parent, and this will cause an error in the bottom side
                // (that is no resource object can have a parent)).
                if ((this._fieldNozzleAccelerations != null) && ! ((ProxyArchInterfaces.IObject)this._fieldNozzleAccelerations).IsResourceObject
                    && ! ((ProxyArchInterfaces.IObject)this._fieldNozzleAccelerations).IsNamedObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)this._fieldNozzleAccelerations).InternalGetChildSubObjects(childObjects);
                }
                // Named or resource camera lists are not walked.
                if ((this._fieldCameras != null) && ! ((ProxyArchInterfaces.IObject)this._fieldCameras).IsResourceObject
                    && ! ((ProxyArchInterfaces.IObject)this._fieldCameras).IsNamedObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)this._fieldCameras).InternalGetChildSubObjects(childObjects);
                }

                //-------------------------------------------------------------------------
                // Let user supply more child objects in OnInternalGetChildSubObjects()
                //-------------------------------------------------------------------------
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.InternalGetChildSubObjects(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Determines if the specified Oid is referenced by an object in the hierarchy structure
        /// </summary>
        /// <param name="nOid">The Oid to search for</param>
        /// <returns>Flag whether reference was found</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // True for this object's own OID. After that the collections' contents are checked,
            // then the collections' own OIDs, then the custom hook.
            try
            {
                // If this is the object
                if (this.OID == nOid)
                {
                    return true;
                }

                if (this._fieldNozzleAccelerations != null)
                {
                    if (((ProxyArchInterfaces.InternalIObject)this._fieldNozzleAccelerations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (((ProxyArchInterfaces.IObject)this._fieldNozzleAccelerations).OID == nOid)
                    {
                        return true;
                    }
                }

                if (this._fieldCameras != null)
                {
                    if (((ProxyArchInterfaces.InternalIObject)this._fieldCameras).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (((ProxyArchInterfaces.IObject)this._fieldCameras).OID == nOid)
                    {
                        return true;
                    }
                }

                // Not found in hierarchy
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                NH.Logger.DoLog("NozzleCameraRel.InternalIsReferencedInHierarchy(): Got exception!", NH.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion



	}
}
