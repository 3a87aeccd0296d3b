/*
 * Mirrors a service-side container of camera blobs with three dictionaries of CameraBlob proxies.
 * The line and station dictionaries are keyed by an Identity, a CameraType and a BlobVisionType,
 * and the general one by a CameraType and a BlobVisionType. A data contract comes from the
 * channel's Create or Reload, from a parent, or from a create notification. LoadData, holding
 * LockObject, either builds the dictionaries from it or reconciles them by key. When a dictionary
 * raises its Adding, Removing or Clearing event, the handler here forwards the change over the
 * ICameraBlobContainer channel inside a TransactionScope. Notifications and hierarchy searches
 * visit the line, station and general dictionaries in that order, then a custom hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    #region Code Documentation
    /// <summary>
    /// CameraBlobContainer is a store of CameraBlob objects for Lines and Stations.
    /// </summary>
    #endregion
    #region MemberOf
    [Serializable]
    #endregion
    public sealed class CameraBlobContainer : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Line blobs, keyed by a nested pair: the inner pair is an Identity and a CameraType, and
        /// the outer value is a BlobVisionType. The field is null until a constructor or the first
        /// LoadData creates it. On the non-resource path it is registered under
        /// AssociationId.CameraBlobContainer_m_spLineCameraBlobs and gets the three
        /// OnLineCameraBlobs handlers; a resource object gets neither.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ > _fieldLineCameraBlobs;

        /// <summary>
        /// Station blobs, with the same key shape as the line field but their own association id
        /// and OnStationCameraBlobs handlers. The two collections are loaded, sent to the service
        /// and searched separately, even when their keys are equal.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ > _fieldStationCameraBlobs;

        /// <summary>
        /// General blobs, keyed only by a CameraType and BlobVisionType pair. Its loaded list has
        /// two entries instead of three because the key has two parts.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ > _fieldCameraBlobs;

        #region CYRETIX Code
        /// <summary>
        /// Runs once the serializer has rebuilt the object graph. The session is set first because
        /// both the cache registration and the parent fixing reach through it. Only resource
        /// objects go into the static cache, keyed by the integer form of OID, and that step is
        /// skipped when _session is null.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if ((null != _session) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer((int)OID, this);
            }
            // Runs whether or not caching happened, so non-resource objects also get their parent
            // links back after deserialization.
            SetParentsAfterDeserialization();
        }

        #region THIS IS THE URL REDIRECT WE ADDED FOR OPTIONAL URL CONSTRUCTOR
        /// <summary>
        /// Builds a new container on whatever session the parameterless base constructor provides
        /// and asks the service to create its server-side counterpart, retrying on connection
        /// errors. The Obsolete attribute steers callers that use several adapters toward the
        /// session constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CameraBlobContainer(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        #endregion
        public CameraBlobContainer() :
            base()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CameraBlobContainer()");
            }
            // Retry counter. This constructor never increments it itself; it advances only through
            // the ref parameter of the ReliableChannelHelper calls, so the real number of attempts
            // depends on how those helpers count.
            int nRetryCount = 0;
            // When the counter reaches MaxNumberOfRetryAttempts the loop ends and the constructor
            // returns with nothing loaded and the dictionary fields still null. A successful
            // Create leaves earlier through break.
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A service known to be down is only probed, not called. While the session is
                    // initializing the alive check is skipped and Create is attempted directly.
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        // Probes the service and may change nRetryCount. The next pass re-reads
                        // IsServiceAlive to decide whether to call Create.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // Create returns the data contract of the new server object. LoadData then
                        // maps its OID, registers this object in the cache and builds all three
                        // dictionaries, because the fields are still null at this point.
                        LoadData(GetChannel().Create());
                        // Set only after LoadData returns, so a failure while loading never marks
                        // the service alive.
                        SessionInstance.IsServiceAlive = true;
                        // Leaving here is the only way out of the loop that means the object was
                        // loaded.
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    // Communication failures go to the helper together with the counter, and the
                    // helper decides how far the count advances. The loop then starts again from
                    // the alive check.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    // Socket failures are treated exactly like communication failures: same
                    // helper, same counter.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception e)
                {
                    // Any other exception is logged at error level and rethrown unchanged.
                    // Construction ends on the first such failure, without a retry.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw ;
                }
            }
        }

        #region THIS IS THE URL REDIRECT WE ADDED FOR 2-ARGUMENT CONSTRUCTOR
        /// <param name="session">
        /// The current session to the SiplaceProApiAdapter
        /// </param>
        #endregion
        public CameraBlobContainer(ProxyArch.Objects.Session session) :
            base(session)
        {
            // Same create-and-load retry protocol as the parameterless constructor. The difference
            // is that all channel traffic, the retry limit and the cache registrations use the
            // session passed in.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CameraBlobContainer(ProxyArch.Session session)");
            }
            // Starts at zero for each construction; only the ReliableChannelHelper calls change it
            // through ref.
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Same rule as the parameterless constructor: probe when the service is known
                    // down, otherwise call Create, and skip the check while initializing.
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // On success all three dictionaries are built from the returned contract,
                        // because the fields are still null here.
                        LoadData(GetChannel().Create());
                        // Marked alive only after the load has completed without an exception.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    // Communication failures are retried after the helper has updated the counter.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception e)
                {
                    // Non-communication failures are logged with this constructor's own name and
                    // rethrown, so no retry happens for them.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw ;
                }
            }
        }

        #region THIS IS THE URL REDIRECT WE ADDED FOR DATA/PARENT/SESSION CONSTRUCTOR
        /// <param name="data">
        /// The data contract is used when creating an object from deserialization.
        /// </param>
        /// <param name="parent">
        /// The parent or owner of the current CameraBlobContainer object that must be set upon creation
        /// </param>
        /// <param name="session">
        /// The current session to the SiplaceProApiAdapter
        /// </param>
        #endregion
        internal CameraBlobContainer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer /* This is the data contract class name */ data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Objects.Session session) :
            base(session)
        {
            // Attaches the parent first. LoadData then assigns the OID and builds the dictionaries
            // from the contract.
            SetParent(parent, false, true);
            // The dictionary fields are null in a freshly constructed object, so LoadData takes
            // its first-load path for all three.
            LoadData(data);
            // Registered in the parent's sub-object cache last, once LoadData has given the object
            // its final, possibly remapped OID.
            AddToServerObjectSubObjectCache(parent);
        }

        #region THIS IS THE URL REDIRECT WE ADDED FOR DATA/PARENT/AID/SESSION CONSTRUCTOR
        /// <param name="data">
        /// The data contract is used when creating an object from deserialization.
        /// </param>
        /// <param name="parent">
        /// The parent or owner of the current CameraBlobContainer object that must be set upon creation
        /// </param>
        /// <param name="aid">
        /// Contains relationship identifier and is used when creating resource object from deserialization.
        /// </param>
        /// <param name="session">
        /// The current session to the SiplaceProApiAdapter
        /// </param>
        #endregion
        internal CameraBlobContainer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer /* This is the data contract class name */ data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) :
            base(session)
        {
            // Same order as the three-argument constructor, with the association id stored once
            // loading is done.
            SetParent(parent, false, true);
            LoadData(data);
            // LoadData never reads _aid, so storing it afterwards does not affect loading. It must
            // be set before OnUpdatedAssociation runs, because that method sends it to the
            // service.
            _aid = aid;
            // Registration happens after both the OID and _aid are set.
            AddToServerObjectSubObjectCache(parent);
        }

        #region THIS IS THE URL REDIRECT WE ADDED FOR PARENT/NOTIFICATIONCREATE/SESSION CONSTRUCTOR
        /// <param name="parent">
        /// The parent or owner of the current CameraBlobContainer object that must be set upon creation
        /// </param>
        /// <param name="notificationCreate">
        /// The notification create data for deserializing the object.
        /// </param>
        /// <param name="session">
        /// The current session to the SiplaceProApiAdapter
        /// </param>
        #endregion
        internal CameraBlobContainer(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : 
            base(session, notificationCreate)
        {
            // Builds the container from a server notification rather than a data contract. The
            // parent is attached and the object type is set before any update packet is processed.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.CameraBlobContainer);
            // A create notification may carry no update. When it does, the update is processed
            // now, before the dictionaries exist. ProcessUpdateNotification hands every packet to
            // OnCustomProcessUpdateNotification and never touches the dictionary fields.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // loaded : list storing the loaded state of the multi-index properties
            List<bool> loaded;
            
            #region LineCameraBlobs
            // One false flag per key part: three flags for the Identity, CameraType and
            // BlobVisionType key, so none of its levels counts as loaded yet.
            loaded = new List<bool>();
            loaded.Add(false);
            loaded.Add(false);
            loaded.Add(false);

            // Created empty, with its association id, so that ProcessCreateNotification can later
            // route create notifications to it. The handlers attached next forward changes to the
            // service.
            _fieldLineCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false, loaded);
            _fieldLineCameraBlobs.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnLineCameraBlobsAdding);
            _fieldLineCameraBlobs.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnLineCameraBlobsRemoving);
            _fieldLineCameraBlobs.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnLineCameraBlobsClearing);
            #endregion
            
            #region StationCameraBlobs
            // Three flags, like the line dictionary, because the station key has the same three
            // parts.
            loaded = new List<bool>();
            loaded.Add(false);
            loaded.Add(false);
            loaded.Add(false);

            // Uses the station association id, which keeps its create notifications apart from the
            // line dictionary even though the key types match.
            _fieldStationCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false, loaded);
            _fieldStationCameraBlobs.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnStationCameraBlobsAdding);
            _fieldStationCameraBlobs.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnStationCameraBlobsRemoving);
            _fieldStationCameraBlobs.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnStationCameraBlobsClearing);
            #endregion
            
            #region CameraBlobs
            // Only two flags, matching the two-part CameraType and BlobVisionType key.
            loaded = new List<bool>();
            loaded.Add(false);
            loaded.Add(false);

            // Registered under CameraBlobContainer_m_spCameraBlobs, the third id that
            // ProcessCreateNotification switches on.
            _fieldCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs, false, loaded);
            _fieldCameraBlobs.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCameraBlobsAdding);
            _fieldCameraBlobs.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCameraBlobsRemoving);
            _fieldCameraBlobs.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCameraBlobsClearing);
            #endregion
            // Marked loaded even though all three dictionaries start empty. For a resource object
            // this also makes any later LoadData return at once.
            IsLoaded = true;
            // Registered with the parent's sub-object cache only once all three fields exist.
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion CYRETIX Code

        #region THIS IS THE URL REDIRECT WE ADDED FOR PARENT/AID/SESSION CONSTRUCTOR
        /// <param name="parent">
        /// The parent or owner of the current CameraBlobContainer object that must be set upon creation
        /// </param>
        /// <param name="aid">
        /// Contains relationship identifier and is used when created resource object in resources service.
        /// </param>
        /// <param name="session">
        /// The current session to the SiplaceProApiAdapter
        /// </param>
        #endregion
        internal CameraBlobContainer(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : 
            base(session)
        {
            // Creates an empty container for a new association. It attaches the parent, sets the
            // object type and builds three empty dictionaries with their handlers, without calling
            // the service.
            SetParent(parent, false, true); 
            UpdateObjectType(ObjectType.CameraBlobContainer);
            // loaded : list storing the loaded state of the multi-index properties
            List<bool> loaded;
            
            #region LineCameraBlobs
            // Same flag layout as in the notification constructor: three entries for the
            // three-part key.
            loaded = new List<bool>();
            loaded.Add(false);
            loaded.Add(false);
            loaded.Add(false);


            // Every dictionary built here is the variant with an association id and change
            // handlers, whatever the object's resource state. LoadData would choose the bare
            // variant for a resource object.
            _fieldLineCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false, loaded); 
            _fieldLineCameraBlobs.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnLineCameraBlobsAdding);
            _fieldLineCameraBlobs.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnLineCameraBlobsRemoving);
            _fieldLineCameraBlobs.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnLineCameraBlobsClearing);
            #endregion
            
            #region StationCameraBlobs
            loaded = new List<bool>();
            loaded.Add(false);
            loaded.Add(false);
            loaded.Add(false);


            // The station dictionary gets its own association id and handlers, just like the line
            // one.
            _fieldStationCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false, loaded); 
            _fieldStationCameraBlobs.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnStationCameraBlobsAdding);
            _fieldStationCameraBlobs.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnStationCameraBlobsRemoving);
            _fieldStationCameraBlobs.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnStationCameraBlobsClearing);
            #endregion
            
            #region CameraBlobs
            // Two entries for the two-part key.
            loaded = new List<bool>();
            loaded.Add(false);
            loaded.Add(false);


            // The general dictionary is built last, matching the order used everywhere else in the
            // class.
            _fieldCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs, false, loaded); 
            _fieldCameraBlobs.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCameraBlobsAdding);
            _fieldCameraBlobs.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCameraBlobsRemoving);
            _fieldCameraBlobs.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCameraBlobsClearing);
            #endregion
            // Stored before IsLoaded and the cache registration, so the association id is in place
            // when the object becomes visible in the cache.
            _aid = aid;
            // With IsLoaded true, a later LoadData on a resource object returns without applying
            // any data.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #region LoadDataFromBase
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // Accepts any ObjectBase but loads it only when it is this container's data contract.
            // Any other type, or null, is ignored without an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer;
            if (castData != null)
            {
                LoadData(castData);
            }
        }


        /// <summary>
        /// Brings this proxy in line with a data contract. It maps a temporary OID to its server
        /// OID and registers the object. Then, for each dictionary, it either builds and fills it
        /// (first load) or reconciles the existing entries by key (later loads).
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer data)
        {
            // The whole load holds LockObject, so two loads of the same object cannot interleave
            // their dictionary changes.
            lock (LockObject)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading CameraBlobContainer with OID: {0}", data.OID);

                // A resource object is loaded once. After the first complete load, every further
                // call returns here without reading the data, including calls that come from
                // Reload.
                if (IsLoaded && IsResourceObject)
                    return;

                // Cleared for the duration of the load and set again only at the very end, so
                // IsLoaded stays false if anything below throws.
                IsLoaded = false;
                // Fix up the OIDs.  if their server object are created before they
                // were sent to the server, and the server is storing a map of
                // local OIDs that they must receive server OIDs or the create fails.
                if (data.OID < 0)
                {
                    // A negative OID is a local id, and MapOids translates it to the server's id.
                    // For example, data.OID -7 with MapOids[-7] = 4120 becomes 4120, and the
                    // contract itself is overwritten with it. A negative id that is missing from
                    // the map is kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // SetOid comes before base.LoadData and the cache registration, so both see the
                // mapped OID.
                SetOid(data.OID);
                base.LoadData(data);
                // Uses the 32-bit OID, taken after mapping, as the cache key for a newly created
                // non-server object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated((Int32)OID, this);
                #region LineCameraBlobs Dictionary Property
                // loaded : list storing the loaded state of the multi-index properties
                List<bool> loaded;
                // A null field means this is the first load of this dictionary. Later loads take
                // the else branch and reconcile instead of rebuilding, so the existing handlers
                // and entries survive reloads.
                if (_fieldLineCameraBlobs == null)
                {
                    loaded = new List<bool>();
                    loaded.Add(false);
                    loaded.Add(false);
                    loaded.Add(false);
                    // A resource object gets a dictionary with no association id and no change
                    // handlers, so the OnLineCameraBlobs methods are never attached to it.
                    if (IsResourceObject)
                    {
                        _fieldLineCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, false, loaded);
                    }
                    else
                    {
                        // The non-resource variant carries the association id used by
                        // ProcessCreateNotification and forwards changes through the three
                        // OnLineCameraBlobs handlers.
                        _fieldLineCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false, loaded);
                        _fieldLineCameraBlobs.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnLineCameraBlobsAdding);
                        _fieldLineCameraBlobs.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnLineCameraBlobsRemoving);
                        _fieldLineCameraBlobs.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnLineCameraBlobsClearing);
                    }
                    // A null collection in the contract leaves the new dictionary empty.
                    if (data.LineCameraBlobs_Int != null)
                    {
                    
                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, Int32>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> elem in data.LineCameraBlobs_Int)
                        {
                            // Each contract key part becomes a proxy. The Identity comes through
                            // the session's identity cache and the CameraType as a shared server
                            // object.
                            Identity lineCameraBlobsKey0 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(elem.Key.Key.Key);
                            CameraType lineCameraBlobsKey1 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, elem.Key.Key.Value);
                            // A plain enum cast: C# does not check the integer against
                            // BlobVisionType's defined members, so any value in the contract
                            // becomes a BlobVisionType.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType lineCameraBlobsKey2 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType) elem.Key.Value;
                            // The CameraBlob proxy is created or fetched with the dictionary as
                            // its parent and the line association id, which ties it to this
                            // collection rather than to the container itself.
                            CameraBlob lineCameraBlobsValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, elem.Value, _fieldLineCameraBlobs, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false);
                            // The key is assembled as the nested pair ((Identity, CameraType),
                            // BlobVisionType) that the field's type requires.
                            _fieldLineCameraBlobs.AddInternal(new KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(new KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >(lineCameraBlobsKey0, lineCameraBlobsKey1), lineCameraBlobsKey2), lineCameraBlobsValue, -1);
                    
                        }
                    }
                }
                else
                {
                    // On a later load a non-null collection is reconciled by key. A null one
                    // empties the dictionary through ClearInternal in the else branch.
                    if (data.LineCameraBlobs_Int != null)
                    {
                        #region Remove Items Not Loaded in Data
                        // The keys to drop are worked out before anything is added, by comparing
                        // the current dictionary with the incoming contract entries. Entries added
                        // in the next loop can therefore never be scheduled for removal.
                        List<KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved3<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ , Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType, CameraBlob /* CameraBlob */ , 
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, 
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, /* m_genlineCameraType */ 
                                    Int32, /* Cyretix::As::Oib::SiplacePro::API::Types::BlobVisionType */ 
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob /* Cyretix::As::Oib::SiplacePro::Configuration::Business::Objects::CameraBlob */ >(ref _fieldLineCameraBlobs, data.LineCameraBlobs_Int);
                        #endregion

                        // Converts each incoming entry exactly as the first-load path does, so
                        // both paths produce identical keys.
                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, Int32>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> elem in data.LineCameraBlobs_Int)
                        {
                            Identity lineCameraBlobsKey0 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(elem.Key.Key.Key);
                            CameraType lineCameraBlobsKey1 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, elem.Key.Key.Value);
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType lineCameraBlobsKey2 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType) elem.Key.Value;
                            CameraBlob lineCameraBlobsValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, elem.Value, _fieldLineCameraBlobs, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false);
                            KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> lineCameraBlobsKey = new KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(new KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >(lineCameraBlobsKey0, lineCameraBlobsKey1), lineCameraBlobsKey2);
                            // Only unknown keys are added. When a key is already present, the
                            // stored CameraBlob stays in the dictionary and the value resolved
                            // above does not replace it.
                            if (!_fieldLineCameraBlobs.ContainsKey(lineCameraBlobsKey))
                            {
                                _fieldLineCameraBlobs.AddInternal(lineCameraBlobsKey, lineCameraBlobsValue, -1);
                            } 
                            else
                            {
                            }
                        }
                        #region Removed Removed Items
                        // Removal runs only after all additions are done.
                        foreach (KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> id in itemsToBeRemoved)
                        {
                            // Removes each key that is no longer present in the contract.
                            _fieldLineCameraBlobs.RemoveInternal(id);
                        }
                        #endregion
                    }
                    else 
                    {
                        // A null collection on reload means there are no line blobs, so every
                        // entry is dropped.
                        _fieldLineCameraBlobs.ClearInternal();
                    }
                }
                #endregion
                
                #region StationCameraBlobs Dictionary Property
                // loaded : list storing the loaded state of the multi-index properties
                if (_fieldStationCameraBlobs == null)
                {
                    // Same first-load procedure as the line dictionary, but with the station
                    // association id and the OnStationCameraBlobs handlers.
                    loaded = new List<bool>();
                    loaded.Add(false);
                    loaded.Add(false);
                    loaded.Add(false);
                    // Resource objects again get the bare dictionary without handlers.
                    if (IsResourceObject)
                    {
                        _fieldStationCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, false, loaded);
                    }
                    else
                    {
                        _fieldStationCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false, loaded);
                        _fieldStationCameraBlobs.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnStationCameraBlobsAdding);
                        _fieldStationCameraBlobs.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnStationCameraBlobsRemoving);
                        _fieldStationCameraBlobs.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnStationCameraBlobsClearing);
                    }
                    // A null station collection leaves the new dictionary empty.
                    if (data.StationCameraBlobs_Int != null)
                    {
                    
                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, Int32>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> elem in data.StationCameraBlobs_Int)
                        {
                            Identity stationCameraBlobsKey0 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(elem.Key.Key.Key);
                            CameraType stationCameraBlobsKey1 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, elem.Key.Key.Value);
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType stationCameraBlobsKey2 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType) elem.Key.Value;
                            // The station CameraBlob proxies are parented to the station
                            // dictionary under the station association id.
                            CameraBlob stationCameraBlobsValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, elem.Value, _fieldStationCameraBlobs, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false);
                            _fieldStationCameraBlobs.AddInternal(new KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(new KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >(stationCameraBlobsKey0, stationCameraBlobsKey1), stationCameraBlobsKey2), stationCameraBlobsValue, -1);
                    
                        }
                    }
                }
                else
                {
                    // Reconciles by key on later loads. A null collection clears the dictionary in
                    // the else branch.
                    if (data.StationCameraBlobs_Int != null)
                    {
                        #region Remove Items Not Loaded in Data
                        // Removal candidates are computed against the station dictionary before
                        // anything is added.
                        List<KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved3<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ , Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType, CameraBlob /* CameraBlob */ , 
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, 
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, /* m_genlineCameraType */ 
                                    Int32, /* Cyretix::As::Oib::SiplacePro::API::Types::BlobVisionType */ 
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob /* Cyretix::As::Oib::SiplacePro::Configuration::Business::Objects::CameraBlob */ >(ref _fieldStationCameraBlobs, data.StationCameraBlobs_Int);
                        #endregion

                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, Int32>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> elem in data.StationCameraBlobs_Int)
                        {
                            Identity stationCameraBlobsKey0 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(elem.Key.Key.Key);
                            CameraType stationCameraBlobsKey1 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, elem.Key.Key.Value);
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType stationCameraBlobsKey2 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType) elem.Key.Value;
                            CameraBlob stationCameraBlobsValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, elem.Value, _fieldStationCameraBlobs, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false);
                            KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> stationCameraBlobsKey = new KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(new KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >(stationCameraBlobsKey0, stationCameraBlobsKey1), stationCameraBlobsKey2);
                            // Existing station keys keep their current value; only new keys are
                            // inserted.
                            if (!_fieldStationCameraBlobs.ContainsKey(stationCameraBlobsKey))
                            {
                                _fieldStationCameraBlobs.AddInternal(stationCameraBlobsKey, stationCameraBlobsValue, -1);
                            } 
                            else
                            {
                            }
                        }
                        #region Removed Removed Items
                        // Stale station keys are removed after all additions.
                        foreach (KeyValuePair<KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> id in itemsToBeRemoved)
                        {
                            _fieldStationCameraBlobs.RemoveInternal(id);
                        }
                        #endregion
                    }
                    else 
                    {
                        // No station blobs in the contract means the dictionary is emptied.
                        _fieldStationCameraBlobs.ClearInternal();
                    }
                }
                #endregion
                
                #region CameraBlobs Dictionary Property
                // loaded : list storing the loaded state of the multi-index properties
                if (_fieldCameraBlobs == null)
                {
                    // Two flags here, because this dictionary's key has only a CameraType and a
                    // BlobVisionType.
                    loaded = new List<bool>();
                    loaded.Add(false);
                    loaded.Add(false);
                    // Resource objects get the general dictionary without an association id or
                    // handlers.
                    if (IsResourceObject)
                    {
                        _fieldCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, false, loaded);
                    }
                    else
                    {
                        _fieldCameraBlobs = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob /* CameraBlob */ >(SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs, false, loaded);
                        _fieldCameraBlobs.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCameraBlobsAdding);
                        _fieldCameraBlobs.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCameraBlobsRemoving);
                        _fieldCameraBlobs.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCameraBlobsClearing);
                    }
                    // A null general collection leaves the new dictionary empty.
                    if (data.CameraBlobs_Int != null)
                    {
                    
                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Int32>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> elem in data.CameraBlobs_Int)
                        {
                            // There is no Identity part here: the CameraType becomes a server
                            // object and the integer is cast to BlobVisionType.
                            CameraType cameraBlobsKey0 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, elem.Key.Key);
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType cameraBlobsKey1 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType) elem.Key.Value;
                            // The value is parented to the general dictionary under
                            // CameraBlobContainer_m_spCameraBlobs.
                            CameraBlob cameraBlobsValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, elem.Value, _fieldCameraBlobs, AssociationId.CameraBlobContainer_m_spCameraBlobs, false);
                            // The key is a flat (CameraType, BlobVisionType) pair rather than a
                            // nested one.
                            _fieldCameraBlobs.AddInternal(new KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(cameraBlobsKey0, cameraBlobsKey1), cameraBlobsValue, -1);
                    
                        }
                    }
                }
                else
                {
                    // Reconciles by key on later loads. A null collection clears the dictionary.
                    if (data.CameraBlobs_Int != null)
                    {
                        #region Remove Items Not Loaded in Data
                        // Uses the helper for an object key plus an enum key instead of the
                        // three-part GetItemsToBeRemoved3 used above. As before, it runs before
                        // any addition.
                        List<KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedIObjectKeyAndEnumKey<
                                /* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType, CameraBlob /* CameraBlob */ , 
                                
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, /* Cyretix::As::Oib::SiplacePro::API::Types::CameraType */ 
                                Int32, /* Cyretix::As::Oib::SiplacePro::API::Types::BlobVisionType */ 
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob /* Cyretix::As::Oib::SiplacePro::Configuration::Business::Objects::CameraBlob */ >(ref _fieldCameraBlobs, data.CameraBlobs_Int);
                        #endregion

                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Int32>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> elem in data.CameraBlobs_Int)
                        {
                            CameraType cameraBlobsKey0 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, elem.Key.Key);
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType cameraBlobsKey1 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType) elem.Key.Value;
                            CameraBlob cameraBlobsValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, elem.Value, _fieldCameraBlobs, AssociationId.CameraBlobContainer_m_spCameraBlobs, false);
                            KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> cameraBlobsKey = new KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(cameraBlobsKey0, cameraBlobsKey1);
                            // Keys already present keep their stored CameraBlob.
                            if (!_fieldCameraBlobs.ContainsKey(cameraBlobsKey))
                            {
                                _fieldCameraBlobs.AddInternal(cameraBlobsKey, cameraBlobsValue, -1);
                            } 
                            else
                            {
                            }
                        }
                        #region Removed Removed Items
                        // Stale keys are removed last.
                        foreach (KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> id in itemsToBeRemoved)
                        {
                            _fieldCameraBlobs.RemoveInternal(id);
                        }
                        #endregion
                    }
                    else 
                    {
                        // No general blobs in the contract means the dictionary is emptied.
                        _fieldCameraBlobs.ClearInternal();
                    }
                }
                #endregion
                
                // A resource object is also registered as a static non-server object, the same
                // registration that OnDeserialization performs.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer((Int32) OID, this);
                }
                UpdateObjectType(ObjectType.CameraBlobContainer);
                // OnLoadDataComplete runs only after all three dictionaries have reached their
                // final state for this contract.
                OnLoadDataComplete(data);
                // Set last, which closes the window opened when IsLoaded was cleared.
                IsLoaded = true;
            }
	

        }

        #endregion

        #region Reload
        /// <summary>
        /// This command is used to reload all the object's properties to their latest values stored in the configuration database.
        /// </summary>
        public override void Reload()
        {
            // Asks the service for this object's current state by OID, ParentId and ServerObjectId
            // and feeds the answer through LoadData. It uses the same alive check and retry loop
            // as the constructors. For a resource object that is already loaded, LoadData ignores
            // the answer.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CameraBlobContainer.Reload()");
            }
            // The counter advances only inside the ReliableChannelHelper calls. Once it reaches
            // the limit, Reload returns without changing anything.
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // The service is addressed by this object's own OID, its parent and its
                        // server object, which is why OID must already be set.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // The dictionaries exist by now, so LoadData reconciles them by key
                        // instead of rebuilding them.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    // Communication and socket errors are retried; every other exception is logged
                    // and rethrown at once.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw ;
                }
            }
        }
    #endregion
	
        #region Dictionary Property Accessors
        /// <summary>
        /// Runs when the line dictionary raises its adding event. It checks the key parts and the
        /// value against this session and sends the entry to the service. It always returns -1;
        /// failures surface as exceptions.
        /// </summary>
        int OnLineCameraBlobsAdding(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;
            // The channel call runs inside a TransactionScope on this session. Commit is reached
            // only if the call returns; an exception leaves the using block without committing.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // args.Key arrives as object and must be exactly the line key's nested pair type;
                // anything else makes the unboxing cast throw InvalidCastException.
                System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> keyPair = (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>) args.Key;
                // The Identity, the CameraType and the CameraBlob are each checked against this
                // object's session before their OIDs are sent.
                ValidateObjectSessionInstances(keyPair.Key.Key);
                ValidateObjectSessionInstances(keyPair.Key.Value);
                ValidateObjectSessionInstances(args.Value);
                // Everything goes over the wire as numbers, in this order: container OID, ParentId
                // and ServerObjectId, then the Identity OID, the CameraType OID, the
                // BlobVisionType as int and the CameraBlob OID.
                GetChannel().LineCameraBlobs_IntAdd(OID, ParentId, ServerObjectId, keyPair.Key.Key.OID, keyPair.Key.Value.OID, (int) keyPair.Value, ((CameraBlob) args.Value).OID);
                transactionScope.Commit();
            }
            return retValue;
        }
    
        /// <summary>
        /// Removing sends only the three key parts and no value, because the key alone identifies
        /// the entry. No session check is made on this path.
        /// </summary>
        int OnLineCameraBlobsRemoving(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> keyPair = (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>) args.Key;
                // Same id order as the add call, minus the CameraBlob OID.
                GetChannel().LineCameraBlobs_IntRemove(OID, ParentId, ServerObjectId, keyPair.Key.Key.OID, keyPair.Key.Value.OID, (int) keyPair.Value);
                transactionScope.Commit();
            }
            return retValue;
        }

        /// <summary>
        /// Clearing needs no key; only the container's three ids go to the service.
        /// </summary>
        int OnLineCameraBlobsClearing(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().LineCameraBlobs_IntClear(OID, ParentId, ServerObjectId);
                transactionScope.Commit();
            }
            return retValue;
        }
    
        /// <summary>
        /// Station counterpart of OnLineCameraBlobsAdding. The checks are identical, but the entry
        /// goes to StationCameraBlobs_IntAdd.
        /// </summary>
        int OnStationCameraBlobsAdding(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> keyPair = (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>) args.Key;
                ValidateObjectSessionInstances(keyPair.Key.Key);
                ValidateObjectSessionInstances(keyPair.Key.Value);
                ValidateObjectSessionInstances(args.Value);
                // The argument layout matches the line add call exactly; only the target operation
                // differs.
                GetChannel().StationCameraBlobs_IntAdd(OID, ParentId, ServerObjectId, keyPair.Key.Key.OID, keyPair.Key.Value.OID, (int) keyPair.Value, ((CameraBlob) args.Value).OID);
                transactionScope.Commit();
            }
            return retValue;
        }
    
        /// <summary>
        /// Sends the station key parts to StationCameraBlobs_IntRemove, without a session check or
        /// a value.
        /// </summary>
        int OnStationCameraBlobsRemoving(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> keyPair = (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Identity /* m_spLineIdent */, CameraType /* m_genlineCameraType */ >, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>) args.Key;
                GetChannel().StationCameraBlobs_IntRemove(OID, ParentId, ServerObjectId, keyPair.Key.Key.OID, keyPair.Key.Value.OID, (int) keyPair.Value);
                transactionScope.Commit();
            }
            return retValue;
        }

        /// <summary>
        /// Empties the station collection on the service through the container's ids alone.
        /// </summary>
        int OnStationCameraBlobsClearing(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().StationCameraBlobs_IntClear(OID, ParentId, ServerObjectId);
                transactionScope.Commit();
            }
            return retValue;
        }
    
        /// <summary>
        /// Adding to the general dictionary checks the CameraType and the CameraBlob against the
        /// session. With no Identity part there are two checks instead of three.
        /// </summary>
        int OnCameraBlobsAdding(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The key must be the flat (CameraType, BlobVisionType) pair; a nested pair would
                // make this cast throw.
                System.Collections.Generic.KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> keyPair = (System.Collections.Generic.KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>) args.Key;
                ValidateObjectSessionInstances(keyPair.Key);
                ValidateObjectSessionInstances(args.Value);
                // Sends the container ids, the CameraType OID, the BlobVisionType as int and the
                // CameraBlob OID.
                GetChannel().CameraBlobs_IntAdd(OID, ParentId, ServerObjectId, keyPair.Key.OID, (int) keyPair.Value, ((CameraBlob) args.Value).OID);
                transactionScope.Commit();
            }
            return retValue;
        }
    
        /// <summary>
        /// Removes a general entry by its CameraType OID and BlobVisionType alone.
        /// </summary>
        int OnCameraBlobsRemoving(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                System.Collections.Generic.KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> keyPair = (System.Collections.Generic.KeyValuePair</* m_genCameraType */ CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>) args.Key;
                GetChannel().CameraBlobs_IntRemove(OID, ParentId, ServerObjectId, keyPair.Key.OID, (int) keyPair.Value);
                transactionScope.Commit();
            }
            return retValue;
        }

        /// <summary>
        /// Clears the general collection on the service.
        /// </summary>
        int OnCameraBlobsClearing(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().CameraBlobs_IntClear(OID, ParentId, ServerObjectId);
                transactionScope.Commit();
            }
            return retValue;
        }
    #endregion
		//========================================
		#region Dictionary Properties

        #region Code Documentation
        /// <summary>
        /// Reference to the interface of ILineCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant for all Stations in the Line that is associated to this collection.
        /// </summary>
        #endregion
		#region MemberOf
		[Documentation
		(
			"Reference to the interface of ILineCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant for all Stations in the Line that is associated to this collection."
		)]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Identity)]
		[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)] // Server-Object
		[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 3, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
		[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        #endregion
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob> LineCameraBlobs
		{
			// Returns the field itself, so it is null until a constructor or LoadData has created
			// it. The OnLineCameraBlobs handlers are attached only on the non-resource
			// construction paths.
			get { return _fieldLineCameraBlobs;}
		}
        #region Code Documentation
        /// <summary>
        /// Reference to the interface of IStationCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant only for the Station that is associated to this collection.
        /// </summary>
        #endregion
		#region MemberOf
		[Documentation
		(
			"Reference to the interface of IStationCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant only for the Station that is associated to this collection."
		)]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Identity)]
		[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)] // Server-Object
		[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 3, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
		[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        #endregion
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob> StationCameraBlobs
		{
			// Returns the station field as is; the same null and handler rules apply as for
			// LineCameraBlobs.
			get { return _fieldStationCameraBlobs;}
		}
        #region Code Documentation
        /// <summary>
        /// A blob is a large binary file for storing different image types.  Use this property to work with camera images.The blobs stored here are relevant for all Stations and Lines that the associated Component Shape may be downloaded to.
        /// </summary>
        #endregion
		#region MemberOf
		[Documentation
		(
			"A blob is a large binary file for storing different image types.  Use this property to work with camera images.The blobs stored here are relevant for all Stations and Lines that the associated Component Shape may be downloaded to."
		)]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)] // Server-Object
		[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
		[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        #endregion
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair</* Cyretix::As::Oib::SiplacePro::Configuration::Business::Objects::CameraType */ Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob> CameraBlobs
		{
			// Returns the general field as is; it is null before the first load or construction.
			get { return _fieldCameraBlobs;}
		}
		#endregion
		//========================================


        protected override void OnUpdatedAssociation()
        {
            // Tells the service that this object's association changed and passes _aid as an
            // integer, using the same alive check and retry loop as Reload. _aid is set only by
            // the two constructors that take an AssociationId.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CameraBlobContainer.OnUpdatedAssociation()");
            }
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // A single call per success; the loop ends right after it.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int) _aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw ;
                }
            }
        }

        #region IProxy Returning generic WCF client object.
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraBlobContainer GetChannel()
        {
            // Fetches the ICameraBlobContainer channel from SessionManager, keyed by the contract
            // name and this object's session. Every operation in this class therefore talks to the
            // adapter of the session it belongs to.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraBlobContainer>("ICameraBlobContainer", SessionInstance);
        }

        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Exposes the same channel through IProxy, for code that handles proxies generically.
            return GetChannel();
        }
        #endregion

        /// <summary>
        /// This method implements the NotificationCreate after the construction of the ICameraBlobContainer object.
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Routes a sub-object create notification to the dictionary registered under its
            // association id. The dictionaries must already exist when this runs.
            switch ((AssociationId) notificationCreate.AID_Int)
            {
                #region LineCameraBlobs Dictionary Associations
                case AssociationId.CameraBlobContainer_m_spLineCameraBlobs:
                {
                    _fieldLineCameraBlobs.ProcessCreateNotification(notificationCreate);
                    break;
                }
                #endregion
                #region StationCameraBlobs Dictionary Associations
                case AssociationId.CameraBlobContainer_m_spStationCameraBlobs:
                {
                    _fieldStationCameraBlobs.ProcessCreateNotification(notificationCreate);
                    break;
                }
                #endregion
                #region CameraBlobs Dictionary Associations
                case AssociationId.CameraBlobContainer_m_spCameraBlobs:
                {
                    _fieldCameraBlobs.ProcessCreateNotification(notificationCreate);
                    break;
                }
                #endregion
                default:
                {
                    // An association id that belongs to none of the three dictionaries is left to
                    // the custom hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
                }
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Offers the deleted OID to each dictionary in turn and stops at the first one that
            // claims it. When none does, the custom hook decides the result.
            if (_fieldLineCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            else if (_fieldStationCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            else if (_fieldCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// This method implements the NotificationUpdate after the construction of the CameraBlobContainer object.  This method is called whenever a notification is received.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // The switch below has only a default branch, so every packet goes to
            // OnCustomProcessUpdateNotification; this container handles no property packets
            // itself.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId completePropertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int;
                switch (completePropertyId)
                {
                    default:
                    {
                        OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }
        }

        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {

            Architecture.Interfaces.IObject foundObject = null;
            #region begin logging
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CameraBlobContainer[{1}]:FindObject({0})", nOid, OID);
            }
            #endregion
            try
            {
                // Public wrapper around InternalFindObject that adds logging. The start message
                // appears only in debug mode, and errors are logged and rethrown.
                foundObject = InternalFindObject( nOid);
            }
            catch (Exception e)
            {
                #region logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
            finally
            {
                #region logging
                // Runs on success and on exception. After an exception foundObject is still null,
                // so "did not find" is logged before the exception propagates.
                if (null != foundObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
                #endregion
            }

            return foundObject;
        }

        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {

            Architecture.Interfaces.IObject foundObject = null;
            #region begin logging
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CameraBlobContainer[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            #endregion
            try
            {
                // Same logging wrapper as FindObject, around the deep search.
                foundObject = InternalFindObjectDeep( nOid);
            }
            catch (Exception e)
            {
                #region logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
            finally
            {
                #region logging
                if (null != foundObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
                #endregion
            }

            return foundObject;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before any logging, so a null dictionary throws ArgumentNullException
            // without a log entry.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            #region begin logging
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CameraBlobContainer[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            #endregion
            try
            {
                // Children add themselves to the caller's dictionary; this method returns nothing.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                #region logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
            finally
            {
                #region logging
                // The count is the total size of the shared dictionary, including entries added
                // before this call, not only the ones found below this container.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
                #endregion
            }
        }

        public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                // Null check first. Unlike the other wrappers, this one logs nothing on success.
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                #region logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
        }

        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Architecture.Interfaces.IObject foundObject = null;
            #region begin logging
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CameraBlobContainer[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            #endregion
            try
            {
                // Same logging wrapper, around the server-object search, which does not compare
                // this container's own ids.
                foundObject = InternalFindServerObject( nServerObjectId);
            }
            catch (Exception e)
            {
                #region logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
            finally
            {
                #region logging
                if (null != foundObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
                #endregion
            }

            return foundObject;
        }

        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReferenced = false;
            #region begin logging
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CameraBlobContainer[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            #endregion
            try
            {
                // Stays false if the search throws, and false is what the finally block then logs.
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                #region logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
            finally
            {
                #region logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID);
                #endregion
            }

            return bReferenced;
        }

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is used.
            UndoProperty prop = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId tempPropertyId = (PropertyId) prop.Id;
            object value = (object) prop.Value;
            switch (tempPropertyId)
            {
                default:
                {
                    // The switch has only a default branch, so OnCustomUndo computes the value for
                    // every property id.
                    value = OnCustomUndo(tempPropertyId, value);
                    break;
                }
            }
            // Writes the hook's result back into the operation, replacing the recorded value.
            prop.Value = value;
        }

        #region InternalFindObject
        /// <summary>
        /// Search order: this object first, then for each dictionary its contents followed by its
        /// own OID (line, station, general), and finally OnInternalFindObject. An OID owned by a
        /// CameraBlob in StationCameraBlobs misses the line contents and the line dictionary's OID,
        /// then is returned by the station search. If two objects share an OID, the earlier one
        /// wins.
        /// </summary>
        public override Architecture.Interfaces.IObject  InternalFindObject(int nOid )
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                Architecture.Interfaces.IObject foundObject = null;
                #region LineCameraBlobs Dictionary Property
                if (null != _fieldLineCameraBlobs)
                {
                    // Contents are searched before the dictionary's own OID is compared, so an
                    // entry with the same OID would be returned instead of the dictionary.
                    foundObject = (_fieldLineCameraBlobs as Architecture.Interfaces.InternalIObject).InternalFindObject(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                    if ((_fieldLineCameraBlobs as Architecture.Interfaces.IObject).OID == nOid)
                    {
                        return _fieldLineCameraBlobs;
                    }
                }
                #endregion
                #region StationCameraBlobs Dictionary Property
                if (null != _fieldStationCameraBlobs)
                {
                    foundObject = (_fieldStationCameraBlobs as Architecture.Interfaces.InternalIObject).InternalFindObject(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                    if ((_fieldStationCameraBlobs as Architecture.Interfaces.IObject).OID == nOid)
                    {
                        return _fieldStationCameraBlobs;
                    }
                }
                #endregion
                #region CameraBlobs Dictionary Property
                if (null != _fieldCameraBlobs)
                {
                    foundObject = (_fieldCameraBlobs as Architecture.Interfaces.InternalIObject).InternalFindObject(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                    if ((_fieldCameraBlobs as Architecture.Interfaces.IObject).OID == nOid)
                    {
                        return _fieldCameraBlobs;
                    }
                }
                #endregion
                // Reached only when nothing matched; the hook's result, null included, is returned
                // unchanged.
                foundObject = OnInternalFindObject( nOid);

                return foundObject;
            }
            catch (Exception e)
            {
                #region begin logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
        }
        #endregion

        #region InternalFindObjectDeep
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Architecture.Interfaces.IObject foundObject = null;
                // Checked before the dictionaries, so asking for this container's own OID never
                // descends into them.
                if (OID == nOid)
                {
                    return this;
                }
                #region LineCameraBlobs Dictionary Property
                if (null != _fieldLineCameraBlobs)
                {
                    // Each dictionary runs its deep search, otherwise the order matches
                    // InternalFindObject.
                    foundObject = (_fieldLineCameraBlobs as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                    if ((_fieldLineCameraBlobs as Architecture.Interfaces.IObject).OID == nOid)
                    {
                        return _fieldLineCameraBlobs;
                    }
                }
                #endregion
                #region StationCameraBlobs Dictionary Property
                if (null != _fieldStationCameraBlobs)
                {
                    foundObject = (_fieldStationCameraBlobs as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                    if ((_fieldStationCameraBlobs as Architecture.Interfaces.IObject).OID == nOid)
                    {
                        return _fieldStationCameraBlobs;
                    }
                }
                #endregion
                #region CameraBlobs Dictionary Property
                if (null != _fieldCameraBlobs)
                {
                    foundObject = (_fieldCameraBlobs as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                    if ((_fieldCameraBlobs as Architecture.Interfaces.IObject).OID == nOid)
                    {
                        return _fieldCameraBlobs;
                    }
                }
                #endregion
                // The deep hook gets the last word when nothing in the dictionaries matched.
                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception e)
            {
                #region begin logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
        }
        #endregion

        #region InternalFindServerObject
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId )
        {
            try
            {
                // Only the contents of the three dictionaries are searched, in order, before the
                // hook. Neither this container nor the dictionaries' own ids are compared.
                Architecture.Interfaces.IObject foundObject = null;
                #region LineCameraBlobs Dictionary Property
                if (null != _fieldLineCameraBlobs)
                {
                    foundObject = (_fieldLineCameraBlobs as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                }
                #endregion
                #region StationCameraBlobs Dictionary Property
                if (null != _fieldStationCameraBlobs)
                {
                    foundObject = (_fieldStationCameraBlobs as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                }
                #endregion
                #region CameraBlobs Dictionary Property
                if (null != _fieldCameraBlobs)
                {
                    foundObject = (_fieldCameraBlobs as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                }
                #endregion
                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception e)
            {
                #region begin logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
        }
        #endregion

        #region InternalGetChildServerObjects
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Incremented once before descending, so all three dictionaries and the hook get
                // the same level. For example, a call with 2 passes 3 to each of them.
                nHierarchyLevel++;
                #region LineCameraBlobs Dictionary Property
                // Dictionaries that are resource objects are skipped and contribute nothing.
                if ((null != _fieldLineCameraBlobs) && (!(_fieldLineCameraBlobs as Architecture.Interfaces.IObject).IsResourceObject) )
                {
                    (_fieldLineCameraBlobs as Architecture.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                #endregion
                #region StationCameraBlobs Dictionary Property
                if ((null != _fieldStationCameraBlobs) && (!(_fieldStationCameraBlobs as Architecture.Interfaces.IObject).IsResourceObject) )
                {
                    (_fieldStationCameraBlobs as Architecture.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                #endregion
                #region CameraBlobs Dictionary Property
                if ((null != _fieldCameraBlobs) && (!(_fieldCameraBlobs as Architecture.Interfaces.IObject).IsResourceObject) )
                {
                    (_fieldCameraBlobs as Architecture.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                #endregion
                // The hook runs after the dictionaries, with the already incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                #region begin logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
        }
        #endregion

        #region InternalGetChildSubObjects
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Added before descending, so this container always comes before anything added
                // from its dictionaries.
                childObjects.Add(this);
                #region LineCameraBlobs Dictionary Property
                // A dictionary is skipped when it is a resource object or a named object.
                if ((null != _fieldLineCameraBlobs) && (!(_fieldLineCameraBlobs as Architecture.Interfaces.IObject).IsResourceObject) && (!(_fieldLineCameraBlobs as Architecture.Interfaces.IObject).IsNamedObject) )
                {
                    (_fieldLineCameraBlobs as Architecture.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                #endregion
                #region StationCameraBlobs Dictionary Property
                if ((null != _fieldStationCameraBlobs) && (!(_fieldStationCameraBlobs as Architecture.Interfaces.IObject).IsResourceObject) && (!(_fieldStationCameraBlobs as Architecture.Interfaces.IObject).IsNamedObject) )
                {
                    (_fieldStationCameraBlobs as Architecture.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                #endregion
                #region CameraBlobs Dictionary Property
                if ((null != _fieldCameraBlobs) && (!(_fieldCameraBlobs as Architecture.Interfaces.IObject).IsResourceObject) && (!(_fieldCameraBlobs as Architecture.Interfaces.IObject).IsNamedObject) )
                {
                    (_fieldCameraBlobs as Architecture.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                #endregion
                // The hook can add further sub-objects after the dictionaries.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                #region begin logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
        }

        #endregion

        #region InternalIsReferencedInHierarchy
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // True as soon as nOid is this object, something inside a dictionary, or a
                // dictionary itself, checked in the line, station, general order.
                if (OID == nOid)
                {
                    return true;
                }
                #region LineCameraBlobs Dictionary Property
                if (null != _fieldLineCameraBlobs)
                {
                    if ((_fieldLineCameraBlobs as Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if ((_fieldLineCameraBlobs as Architecture.Interfaces.IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                #endregion
                #region StationCameraBlobs Dictionary Property
                if (null != _fieldStationCameraBlobs)
                {
                    if ((_fieldStationCameraBlobs as Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if ((_fieldStationCameraBlobs as Architecture.Interfaces.IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                #endregion
                #region CameraBlobs Dictionary Property
                if (null != _fieldCameraBlobs)
                {
                    if ((_fieldCameraBlobs as Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if ((_fieldCameraBlobs as Architecture.Interfaces.IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                #endregion
                // When nothing matched, the hook's answer is returned as is.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                #region begin logging
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CameraBlobContainer.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                #endregion
                throw ;
            }
        }
        #endregion
    }
}
