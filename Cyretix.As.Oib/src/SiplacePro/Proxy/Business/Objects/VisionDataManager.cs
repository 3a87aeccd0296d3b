using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Vision Data for component shapes. 
    /// 
    /// For each component shape used in the system, a shape specific data container is stored in this object. This container 
    /// may contain up to 9 different blob defaults, which are used by the AOI inspection process of the components during 
    /// placement. 
    /// 
    /// Blob defaults are stored at three scopes: system, line and station. At each respective level of scope, defaults from 
    /// the higher scope may be overridden. E.g., a default for a particular color camera stored at the system scope may be
    /// overridden at the line scope. The lowest available scope is always returned. 
    /// 
    /// Defaults may be stored at the system, line, and station scopes for each combination of component shape and vision 
    /// type. Component shape of 'Undefined' handles generic vision defaults. Available vision types are  defined by the 
    /// BlobVisionType Enumeration. 
    /// 
    /// Component specific defaults are defined as the defaults where the component shape is not 'Undefined.'
    /// 
    /// All vision data methods enabled for client retrieval and modification will work on 
    /// both component-specific and generic defaults. Clients may use any available method to 
    /// store, retrieve, and remove vision data, both generic and component-specific. 
    /// </summary>
    [Serializable()] 
    public sealed class VisionDataManager : NamedObjectBase, IProxy, IUndo
    {
        //member variables

        private DictionaryProxy<Identity, CameraBlobContainer> _fieldBlobContainers;

        //constructor

        #region Construction/Destruction

        /// <summary>
        /// Global object instantiator, used by ObjectInstanceHelper.
        /// Do not call directly, use ObjectInstanceHelper and InstantiateObject
        /// </summary>
        /// <param name="data">Data Contract version of object</param>
        /// <param name="session"> </param>
        internal VisionDataManager(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager data, Session session) : base(session)
        {
            // make sure data is loaded
            LoadData(data);
        }

        /// <summary>
        /// Global object data loader, used by ObjectInstanceHelper. Do not call directly.
        /// </summary>
        /// <param name="data">Data Contract version of object</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // convert base data to actual type
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager actual_data = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager;

            if (actual_data != null)
                LoadData(actual_data);
        }

        
        #endregion

        #region Load Data Internal

        /// <summary>
        /// Internal data loader for class instance object. Do not call directly.
        /// </summary>
        /// <param name="data">Data Contract version of object</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager data)
        {
            // enter critical section before any operation
            lock (LockObject)
            {
                // is loading necessary?
                Logger.DoLog("Loading VisionDataManager with OID: {0}",data.OID_Long);
                // A resource object is loaded only once and later calls return here. Any other
                // object reloads every time, so fresh server data always replaces the local copy.
                if (IsLoaded &&  IsResourceObject) return;
                // IsLoaded stays false until the end of this method. If any step below throws, the
                // object is left marked as not loaded, and the next LoadData call runs the full
                // load again.
                IsLoaded = false;

                //Check if the Proxy still knows the OID and if so, replace it.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The data contract itself is changed here, so later readers of the same
                    // contract object also see the mapped OID.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // set oid if necessary
                SetOid(data.OID_Long);

                // load base class data
                base.LoadData(data);

                // load BlobContainers
                if (_fieldBlobContainers == null)
                {
                    // The collection gets one control flag, set to false. The list is built fresh
                    // for each new collection, so no two collections share it.
                    List<bool> lstControlProperties = new List<bool>();
                    lstControlProperties.Add(false);

                    // instantiate collection
                    if (IsResourceObject)
                    {
                        // A resource object's collection has no association id and no event
                        // handlers. Adding to or removing from it locally never reaches the
                        // service through the handlers in this class.
                        _fieldBlobContainers = new DictionaryProxy<Identity, CameraBlobContainer>(SessionInstance, this, false, lstControlProperties);
                    }
                    else
                    {
                        // Only here is the collection tied to the
                        // VisionDataManager_m_spBlobContainers association. That same id is used
                        // to route create notifications and to create child containers below.
                        _fieldBlobContainers = new DictionaryProxy<Identity, CameraBlobContainer>
                            (SessionInstance, this, AssociationId.VisionDataManager_m_spBlobContainers, false, lstControlProperties);

                        // add event handlers 
                        _fieldBlobContainers.DictionaryAdding += this.OnBlobContainersAdding;
                        // Each handler sends the matching change to the service inside its own
                        // transaction scope. Detaching any one of them would leave that kind of
                        // change on the client only.
                        _fieldBlobContainers.DictionaryRemoving += this.OnBlobContainersRemoving;
                        _fieldBlobContainers.DictionaryClearing += this.OnBlobContainersClearing;
                    }

                    // load new collection values if available
                    if (data.BlobContainers != null)
                    {
                        // First load. Every pair from the contract is turned into a proxy identity
                        // key and a container proxy, and then added.
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer> Key_pairInstance1 in data.BlobContainers)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity newId1 = Key_pairInstance1.Key;
                            // The identity comes from the session cache, so equal contract
                            // identities resolve to the same proxy key object.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity newObject1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(newId1);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer CameraBlobContainerInstance1 = Key_pairInstance1.Value;
                            // The container proxy is created as a non-server child of this
                            // collection under the same association id, and the trailing false is
                            // passed on as given.
                            CameraBlobContainer CameraBlobContainerProxyInstance1 = ObjectInstanceHelper.GetOrCreateNonserver
                                <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer, CameraBlobContainer>
                                (SessionInstance, CameraBlobContainerInstance1, 
                                _fieldBlobContainers, AssociationId.VisionDataManager_m_spBlobContainers, false);
                                                
                            // If the cache returns no identity for a contract key, the pair is
                            // skipped and the container proxy built for it is not added.
                            if( newObject1 != null )
                                _fieldBlobContainers.AddInternal(newObject1, CameraBlobContainerProxyInstance1, -1);
                        }
                    }
                    
                }
                else
                {
                    // This is a reload of an existing collection. It is brought in line with the
                    // new data in three steps: find the stale keys, add or replace the current
                    // pairs, then drop the stale keys. The removal list is computed before
                    // anything changes, so it reflects the state prior to this load.
                    if (data.BlobContainers != null)
                    {
                        // remove any objects not available in new data

                        List<Identity> liIdentityRemoveInstance1 = CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer, Identity, CameraBlobContainer>
                        (ref _fieldBlobContainers, data.BlobContainers);

                        // This loop repeats the key and proxy lookup from the first load, so
                        // reused identities and containers resolve to the same proxies.
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer> Key_pairInstance1 in data.BlobContainers)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity newId1 = Key_pairInstance1.Key;
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity newObject1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(newId1);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer CameraBlobContainerInstance1 = Key_pairInstance1.Value;
                            CameraBlobContainer CameraBlobContainerProxyInstance1 = ObjectInstanceHelper.GetOrCreateNonserver
                                <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer, CameraBlobContainer>
                                (SessionInstance, CameraBlobContainerInstance1, _fieldBlobContainers, 
                                AssociationId.VisionDataManager_m_spBlobContainers, false);
                                

                            // As in the first load, a pair whose identity cannot be resolved is
                            // left out.
                            if (newObject1 != null)
                            {
                                //Ignore override setter and assign directly
                                if (_fieldBlobContainers.ContainsKey(newObject1) && CameraBlobContainerProxyInstance1 != _fieldBlobContainers[newObject1])
                                {
                                    // When the key exists but points at a different container
                                    // proxy, the old entry is removed and the new one inserted.
                                    // The Internal methods are used here rather than the
                                    // service-bound event handlers wired above.
                                    _fieldBlobContainers.RemoveInternal(newObject1);
                                    // The -1 position is passed exactly as in the first load.
                                    _fieldBlobContainers.AddInternal(newObject1, CameraBlobContainerProxyInstance1,-1);
                                }
                                else if (_fieldBlobContainers.ContainsKey(newObject1) == false)
                                    _fieldBlobContainers.AddInternal(newObject1, CameraBlobContainerProxyInstance1, -1);
                            }
                        }
                        // Stale keys are dropped only after all current pairs are in place. A key
                        // that appears in both the removal list and the new data would be removed
                        // here, so the removal list must exclude current keys.
                        foreach (Identity newObjectRemove in liIdentityRemoveInstance1)
                            _fieldBlobContainers.RemoveInternal(newObjectRemove);
                    }
                    else
                    {
                        // A null BlobContainers in the data means no containers at all, and the
                        // local collection is emptied. An empty but non-null collection goes
                        // through the branch above instead.
                        _fieldBlobContainers.ClearInternal();
                    }
                }

                // The object type is set after the collection is loaded and before the custom hook
                // runs, so the hook sees the final type.
                UpdateObjectType(ObjectType.VisionDataManager ); 

                // for user customized code for load data.
                OnLoadDataComplete(data);

                // This is set only once all steps have succeeded. See the note on the IsLoaded
                // reset above.
                IsLoaded = true;

            }
        }

        /// <summary>
        /// reload object from the service to get the last values of all properties
        /// </summary>
        public override void Reload()
        {
            // This counter is advanced only by the ReliableChannelHelper calls, which take it by
            // ref. The loop stops once the counter reaches the session's MaxNumberOfRetryAttempts.
            // If that limit is zero, the loop body never runs and nothing is loaded.
            int nReconnectCount = 0;

            // The lock is held for the whole retry sequence, including any waits inside the helper
            // calls, so other calls on this object block until it ends.
            lock (LockObject)
            {
                // The loop ends on a successful load (break), when the retries are used up, or
                // when an unexpected exception is rethrown.
                while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the session already knows the service is down, and it is not
                        // initializing, it probes for the connection instead of calling. During
                        // initialization the call is tried even while the service is marked as
                        // down.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                        
                           // ForceCheckAlive may raise the counter, and that is what lets the loop
                           // end when the service never comes back.
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                        }
                        else
                        {
                            // LoadData takes the same LockObject. Because the lock is re-entrant
                            // for the same thread, it can be entered again here.
                            LoadData(GetChannel().LoadNi_Long(OID_Long));
                            // The service is marked alive only after the load has succeeded, so
                            // other calls on the session stop probing.
                            SessionInstance.IsServiceAlive = true; 
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket errors are handed to the helper, which counts
                        // the attempt and may mark the service as down before the next pass.
                        ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown at once with no retry. Only
                        // the two network exception types above are treated as retryable.
                        Logger.DoLog("VisionDataManager.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        ///Handler for DictionaryAdding event of BlobContainers
        /// </summary>
        /// <param name="sender">DictionaryProxy which raised this event</param>
        /// <param name="args">This event arguments contain information about the key and value to be added </param>
        /// <returns>This handler returns OID of the object added</returns>
        private long OnBlobContainersAdding(object sender, DictionaryChangeArgs args)
        {
            // The handler returns -1 whether or not the add succeeds.
            long objOID=-1;

            // The transaction is committed only after the service call returns. If the call or a
            // validation throws, the scope is disposed without a commit and the exception reaches
            // the DictionaryProxy that raised the event.
            using ( TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Both the key and the value are checked to belong to this session before any
                // channel call is made. This check runs outside the lock.
                ValidateObjectSessionInstances((Identity)args.Key);
                ValidateObjectSessionInstances(args.Value);

                // enter critical section before any operation
                lock (LockObject)
                {
                    // The service gets only the OIDs of the key and the container. The key must be
                    // an Identity and the value a CameraBlobContainer; otherwise the cast throws
                    // InvalidCastException before any call is sent.
                    GetChannel().BlobContainersAdd_Long(((Identity)args.Key).OID_Long, ((CameraBlobContainer)args.Value).OID_Long);
                }

                transactionScope.Commit();
            }

            return objOID;
        }

        /// <summary>
        ///Handler for DictionaryRemoving event of BlobContainers
        /// </summary>
        /// <param name="sender">DictionaryProxy which raised this event</param>
        /// <param name="args">This event arguments contain information about the key and value to be removed </param>
        /// <returns>This handler returns OID of the object removed</returns>
        private long OnBlobContainersRemoving(object sender, DictionaryChangeArgs args)
        {
            // Returns -1 in the same way as the adding handler.
            long objOID=-1;

            using ( TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // enter critical section before any operation
                lock (LockObject)
                {
                    // Only the key's OID is sent, so the removal is identified by key alone. This
                    // handler has no session validation step.
                    GetChannel().BlobContainersRemove_Long(((Identity)args.Key).OID_Long);
                }

                transactionScope.Commit();
            }

            return objOID;
        }


        /// <summary>
        ///Handler for DictionaryClearing event of BlobContainers
        /// </summary>
        /// <param name="sender">DictionaryProxy which raised this event</param>
        /// <param name="args">This event arguments contain information about the key and value to be removed </param>
        /// <returns>This handler returns OID of the object removed</returns>
        private long OnBlobContainersClearing(object sender, DictionaryChangeArgs args)
        {
            // Returns -1 in the same way as the other handlers.
            long objOID=-1;

            using ( TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // enter critical section before any operation
                lock (LockObject)
                {
                    // Clearing takes no arguments. The service clears the collection of this
                    // manager's channel, and the event arguments are not read.
                    GetChannel().BlobContainersClear_Long();
                }

                transactionScope.Commit();
            }

            return objOID;
        }

        #endregion

        #region Attributes

        #region BlobContainers

        /// <summary>
        /// Collection of Component Shapes and their associated vision data collections.
        /// </summary>
        /// <exception cref="System.Exception">When data has not been loaded.</exception>
        [DocumentationAttribute("Collection of Component Shapes and their associated vision data collections.")]
        [TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)] 
        [CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, 
            ObjectStereotype.Identity, PropertyId.BlobContainerCollection_Token1)]
        [CollectionType("CameraBlobContainer", CollectionTypeAttribute.PartType.Key, 1, 
            ObjectStereotype.Object, PropertyId.BlobContainerCollection_Token2)]
        [PropertyStereoTypeAttribute(PropertyType.Collection)]

        public DictionaryProxy<Identity, CameraBlobContainer> BlobContainers
        {
            // The getter does not check or trigger loading. Before the first LoadData it returns
            // null.
            get
            {
                
                return  _fieldBlobContainers  ;
            }
            


        }


        #endregion

        #endregion


        #region Member Functions

        #region PutVisionData

        /// <summary>
        /// <para> This function puts the blob default data supplied to the database. </para>
        /// 
        /// <para> pLine may not be NULL. </para>
        /// 
        /// <para> pStation may not be NULL. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision datais retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pCameraType may not be NULL. </para>
        /// 
        /// <para> nVisionType may not be undefined; valid vision types are defined in BlobVisionType 
        /// enumeration. </para>
        /// 
        /// <para> pCameraBlob may not be NULL. </para>
        /// </summary>
        /// <param name="pLine">class Object of type Line</param>
        /// <param name="pStation">class Object of type Station</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType Enum</param>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        public void PutVisionData(
            Line pLine,
            Station pStation,
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType,
            CameraBlob pCameraBlob)
        {
            try
            {
                // A null argument is sent as a null OID and is not rejected on the client. Whether
                // it is accepted is up to the service, even though the summary says these
                // arguments may not be null.
                long? Key_pLineOid = pLine != null ? (long?)pLine.OID_Long : null;
                long? Key_pStationOid = pStation != null ? (long?)pStation.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                // The vision type goes over the wire as its int value, so any int cast to
                // BlobVisionType, including one outside the enum, is passed through unchanged.
                int Valuenvision_type1 = (int)nVisionType;
                long? Value_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;

                // One transaction scope covers the whole retry sequence. The scope is opened
                // before the lock is taken.
                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    // This counter works the same way as in Reload. Its upper bound is the
                    // session's MaxNumberOfRetryAttempts.
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // This is the same probe-or-call decision as in Reload. While the
                                // service is marked down outside initialization, no write is sent;
                                // the connection is only probed.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    GetChannel().PutVisionData_Int_Long(Key_pLineOid, Key_pStationOid, 
                                        Key_pCompShapeOid, Key_pCameraTypeOid, Valuenvision_type1, Value_pCameraBlobOid);
                                    // The service is marked alive only after the write has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                    }
                    // The commit follows the retry loop. An exception from the loop skips it, so
                    // the scope is disposed uncommitted.
                    transactionScope.Commit();
                }
                // The rule-check hook runs after the commit, with the original proxy arguments
                // rather than the OIDs.
                OnPutVisionData_IntBusinessRuleCheck(pLine, pStation, pCompShape, pCameraType, nVisionType, pCameraBlob);
        
            }
            catch (Exception ex)
            {
                // Every exception, including the ones the retry loop passes on, is logged here and
                // rethrown unchanged.
                Logger.DoLog("VisionDataManager.PutVisionData_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region MakeLineDefault

        /// <summary>
        /// <para> This function makes the supplied blob default data the default for the supplied shape 
        /// throughout the entire line. </para>
        /// 
        /// <para> pLine may not be NULL. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision datais retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pCameraType may not be NULL. </para>
        /// 
        /// <para> nVisionType may not be undefined; valid vision types are defined in BlobVisionType 
        /// enumeration. </para>
        /// 
        /// <para> pCameraBlob may not be NULL. </para>
        /// </summary>
        /// <param name="pLine">class Object of type Line</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType Enum</param>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        public void MakeLineDefault(
            Line pLine,
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType,
            CameraBlob pCameraBlob)
        {
            try
            {
                // Null arguments become null OIDs, as in PutVisionData. No station is sent,
                // because the line is the scope of this default.
                long? Key_pLineOid = pLine != null ? (long?)pLine.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                // The vision type is sent as its int value.
                int Valuenvision_type1 = (int)nVisionType;
                long? Value_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;

                // The scope and retry structure is the same as in PutVisionData: one transaction,
                // lock held across all retries.
                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    GetChannel().MakeLineDefault_Int_Long(Key_pLineOid, Key_pCompShapeOid, 
                                        Key_pCameraTypeOid, Valuenvision_type1, 
                                        Value_pCameraBlobOid);
                                    // The service is marked alive only after the line default has
                                    // been written.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                    }
                    // The commit is reached only when the loop ends without an exception.
                    transactionScope.Commit();
                }
                // The hook runs after the commit.
                OnMakeLineDefault_IntBusinessRuleCheck(pLine, pCompShape, pCameraType, nVisionType, pCameraBlob);
        
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.MakeLineDefault_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region MakeSystemDefault

        /// <summary>
        /// <para> This function makes the supplied blob default data the default for the supplied shape 
        /// throughout the entire system. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision datais retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pCameraType may not be NULL. </para>
        /// 
        /// <para> nVisionType may not be undefined; valid vision types are defined in BlobVisionType 
        /// enumeration. </para>
        /// 
        /// <para> pCameraBlob may not be NULL. </para>
        /// </summary>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType Enum</param>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        public void MakeSystemDefault(
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType,
            CameraBlob pCameraBlob)
        {
            try
            {
                // The system scope takes neither line nor station; only the shape, camera type,
                // vision type and blob OIDs are sent.
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                // The vision type is sent as its int value.
                int Valuenvision_type1 = (int)nVisionType;
                long? Value_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;

                // The transaction and lock pattern is the same as for the other write calls.
                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    GetChannel().MakeSystemDefault_Int_Long(Key_pCompShapeOid, Key_pCameraTypeOid, 
                                        Valuenvision_type1, Value_pCameraBlobOid);
                                    // The service is marked alive only after the system default
                                    // has been written.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                    }
                    // The commit is reached only when the loop ends without an exception.
                    transactionScope.Commit();
                }
                // The hook runs after the commit.
                OnMakeSystemDefault_IntBusinessRuleCheck(pCompShape, pCameraType, nVisionType, pCameraBlob);
        
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.MakeSystemDefault_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region RemoveBlob

        /// <summary>
        /// <para> This function removes a blob default data for a given line, station, shape, camera type 
        /// and vision type. </para>
        /// 
        /// <para> pLine may not be NULL. </para>
        /// 
        /// <para> pStation may not be NULL. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision datais retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pCameraType may not be NULL. </para>
        /// 
        /// <para> nVisionType may not be undefined; valid vision types are defined in BlobVisionType 
        /// enumeration. </para>
        /// </summary>
        /// <param name="pLine">class Object of type Line</param>
        /// <param name="pStation">class Object of type Station</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType enum</param>
        public void RemoveBlob(
            Line pLine,
            Station pStation,
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType)
        {
            try
            {
                // Removal is addressed by line, station, shape, camera type and vision type. No
                // blob is passed, so the combination alone picks the entry.
                long? Key_pLineOid = pLine != null ? (long?)pLine.OID_Long : null;
                long? Key_pStationOid = pStation != null ? (long?)pStation.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                // The vision type is sent as its int value.
                int Valuenvision_type1 = (int)nVisionType;

                // The transaction and lock pattern is the same as for the write calls.
                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    GetChannel().RemoveBlob_Int_Long(Key_pLineOid, Key_pStationOid, 
                                        Key_pCompShapeOid, Key_pCameraTypeOid, 
                                        Valuenvision_type1);
                                    // The service is marked alive only after the removal has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                    }
                    // The commit is reached only when the loop ends without an exception.
                    transactionScope.Commit();
                }
                // The hook runs after the commit.
                OnRemoveBlob_IntBusinessRuleCheck(pLine, pStation, pCompShape, pCameraType, nVisionType);
        
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.RemoveBlob_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region GetVisionData

        /// <summary>
        /// <para> This function retrieves the blob default data (the data that was set as defaults at station scope) 
        /// for the supplied combination of line, station, shape, camera and vision type, but only it explicitly 
        /// exists as such for that particular station. </para>
        /// 
        /// <para> pLine may not be NULL. </para>
        /// 
        /// <para> pStation may not be NULL. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision datais retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pCameraType may not be NULL. </para>
        /// 
        /// <para> nVisionType may not be undefined; valid vision types are defined in BlobVisionType 
        /// enumeration. </para>
        /// </summary>
        /// <param name="pLine">class Object of type Line</param>
        /// <param name="pStation">class Object of type Station</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType Enum</param>
        /// <returns>class Object of type CameraBlob</returns>
        public CameraBlob GetVisionData(
            Line pLine,
            Station pStation,
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType)
        {
            try
            {
                // Null arguments are sent as null OIDs; the service decides how to treat them.
                long? Key_pLineOid = pLine != null ? (long?)pLine.OID_Long : null;
                long? Key_pStationOid = pStation != null ? (long?)pStation.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                // The vision type is sent as its int value.
                int Valuenvision_type1 = (int)nVisionType;
                // declare new proxy return value
                CameraBlob proxyReturn = null;

                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    //declare data contract return value
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataContractReturn = null;

                    // The retry loop here is the same one used by the write calls.
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    // A null result is a legitimate answer, meaning no data exists
                                    // at station scope for this combination. It leaves proxyReturn
                                    // null.
                                    dataContractReturn = GetChannel().GetVisionData_Int_Long(Key_pLineOid, Key_pStationOid, 
                                        Key_pCompShapeOid, Key_pCameraTypeOid, 
                                        Valuenvision_type1);
                                    // The service is marked alive only after the query has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                // Reload runs after the retry loop, still under the same lock, and refreshes this
                // manager's own data from the service. Reload has its own retry loop and may
                // throw.
                Reload();
                    }
                    // convert data contract result into proxy version
                    if (dataContractReturn != null)
                        // find/create proxy to data contract child item and set return value
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, dataContractReturn, this, true);

                    // The commit happens after the proxy conversion, so a failure there leaves the
                    // scope uncommitted.
                    transactionScope.Commit();
                }
                // The hook may replace the returned blob. As shown, it returns the value
                // unchanged.
                proxyReturn = OnGetVisionData_IntBusinessRuleCheck(proxyReturn, pLine, pStation, pCompShape, pCameraType, nVisionType);
                // return something
                return proxyReturn;
        
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged.
                Logger.DoLog("VisionDataManager.GetVisionData_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region MakeStationDefault

        /// <summary>
        /// <para> This function makes the supplied blob default data the default for the supplied shape 
        /// throughout the entire line. </para>
        /// 
        /// <para> pLine may not be NULL. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision datais retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pCameraType may not be NULL. </para>
        /// 
        /// <para> nVisionType may not be undefined; valid vision types are defined in BlobVisionType 
        /// enumeration. </para>
        /// 
        /// <para> pCameraBlob may not be NULL. </para>
        /// </summary>
        /// <param name="pStation">class Object of type Station</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType Enum</param>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        public void MakeStationDefault(
            Station pStation,
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType,
            CameraBlob pCameraBlob)
        {
            try
            {
                // The station alone sets the scope here; no line OID is sent.
                long? Key_pStationOid = pStation != null ? (long?)pStation.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                // The vision type is sent as its int value.
                int Valuenvision_type1 = (int)nVisionType;
                long? Value_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;

                // The transaction and lock pattern is the same as for the other write calls.
                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    GetChannel().MakeStationDefault_Int_Long(Key_pStationOid, Key_pCompShapeOid, 
                                        Key_pCameraTypeOid, Valuenvision_type1, 
                                        Value_pCameraBlobOid);
                                    // The service is marked alive only after the station default
                                    // has been written.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                    }
                    // The commit is reached only when the loop ends without an exception.
                    transactionScope.Commit();
                }
                // The hook runs after the commit.
                OnMakeStationDefault_IntBusinessRuleCheck(pStation, pCompShape, pCameraType, nVisionType, pCameraBlob);
        
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.MakeStationDefault_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region FindSystemDefault
        
        /// <summary>
        /// <para> This function attempts to locate a system-wide default using the BlobKey of the blob and the
        /// supplied Component Shape. </para>
        /// 
        /// <para> pCameraBlob may not be NULL. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision data is retrieved for the 
        /// general uses. </para>
        /// </summary>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="ppCameraType">returns class Object of type CameraType</param>
        /// <returns>VisionType Enum</returns>
        public BlobVisionType FindSystemDefault(
            CameraBlob pCameraBlob,
            ComponentShape pCompShape,
            out CameraType ppCameraType)
        {
            try
            {
                // The blob comes first in this query: the service locates a default from the blob
                // and the shape.
                long? Key_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                // The out value from the contract starts as null, so it stays null if no call
                // succeeds.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType datacontractoutParameter = null;
                // The out parameter must be assigned before any early exit. Setting it to null
                // here guarantees that.
                ppCameraType = null;
                // declare new proxy return value
                BlobVisionType proxyReturn = new BlobVisionType();
                // The raw result starts at 0. If no call succeeds, the cast below yields the enum
                // member whose value is 0.
                int intDataContractReturn = 0;

                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    

                    // The retry loop here is the same one used by the other calls.
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    // The camera type comes back through an out parameter and the
                                    // vision type as the int return value.
                                    intDataContractReturn = GetChannel().FindSystemDefault_Int_Long(Key_pCameraBlobOid, Key_pCompShapeOid, 
                                        out datacontractoutParameter);
                                    // The service is marked alive only after the query has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                        // This Reload call is the same as in GetVisionData.
                        Reload();

                    }
                    // convert OID's returned by reference into proxy versions
                    // find/create proxy to data contract item and set return value
                    ppCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, datacontractoutParameter);

                    // convert value returned via data contract ref parameter
                    proxyReturn = (BlobVisionType)intDataContractReturn;

                    // The commit follows both conversions.
                    transactionScope.Commit();
                }
                // The hook receives the camera type by ref and may replace it as well as the
                // return value.
                proxyReturn = OnFindSystemDefault_IntBusinessRuleCheck(proxyReturn, pCameraBlob, pCompShape, ref ppCameraType);
                // return something
                return proxyReturn;
        
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged.
                Logger.DoLog("VisionDataManager.FindSystemDefault_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region FindLineDefault
        
        /// <summary>
        /// <para> This function attempts to locate a line-wide default using the BlobKey of the blob for the 
        /// supplied Component Shape and Line Ids. </para>
        /// 
        /// <para> pCameraBlob may not be NULL. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision datais retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pLine may not be NULL. </para>
        /// </summary>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pLine">class Object of type Line</param>
        /// <param name="ppCameraType">returns class Object of type CameraType</param>
        /// <returns>VisionType enum</returns>
        public BlobVisionType FindLineDefault(
            CameraBlob pCameraBlob,
            ComponentShape pCompShape,
            Line pLine,
            out CameraType ppCameraType)
        {
            try
            {
                // Same as FindSystemDefault, with the line OID added to narrow the search to line
                // scope.
                long? Key_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pLineOid = pLine != null ? (long?)pLine.OID_Long : null;
                // The out value starts as null.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType datacontractoutParameter = null;
                // The out parameter is assigned before any path can exit.
                ppCameraType = null;
                // declare new proxy return value
                BlobVisionType proxyReturn = new BlobVisionType();
                // If no call succeeds, the 0 cast below gives the enum member with value 0.
                int intDataContractReturn = 0;

                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    

                    // The retry loop is the same one used by the other calls.
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    // The argument order is blob, shape, line, matching the
                                    // service method and not this method's parameter list.
                                    intDataContractReturn = GetChannel().FindLineDefault_Int_Long(Key_pCameraBlobOid, Key_pCompShapeOid, 
                                        Key_pLineOid, out datacontractoutParameter);
                                    // The service is marked alive only after the query has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                        // This Reload call is the same as in GetVisionData.
                        Reload();

                    }
                    // convert OID's returned by reference into proxy versions
                    // find/create proxy to data contract item and set return value
                    ppCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, datacontractoutParameter);

                    // convert value returned via data contract ref parameter
                    proxyReturn = (BlobVisionType)intDataContractReturn;

                    // The commit follows both conversions.
                    transactionScope.Commit();
                }
                // The hook may replace the return value and the camera type.
                proxyReturn = OnFindLineDefault_IntBusinessRuleCheck(proxyReturn, pCameraBlob, pCompShape, pLine, ref ppCameraType);
                // return something
                return proxyReturn;
        
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged.
                Logger.DoLog("VisionDataManager.FindLineDefault_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region FindStationDefault
        
        /// <summary>
        /// <para> This function attempts to locate a station-wide default using the BlobKey of the blob for the 
        /// supplied Component Shape and Station Ids. </para>
        /// 
        /// <para> pCameraBlob may not be NULL. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision datais retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pStation may not be NULL. </para>
        /// </summary>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pStation">class Object of type Station</param>
        /// <param name="ppCameraType">returns class Object of type CameraType</param>
        /// <returns>VisionType enum</returns>
        public BlobVisionType FindStationDefault(
            CameraBlob pCameraBlob,
            ComponentShape pCompShape,
            Station pStation,
            out CameraType ppCameraType)
        {
            try
            {
                // Same as FindLineDefault, with the station OID in place of the line.
                long? Key_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pStationOid = pStation != null ? (long?)pStation.OID_Long : null;
                // The out value starts as null.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType datacontractoutParameter = null;
                // The out parameter is assigned before any path can exit.
                ppCameraType = null;
                // declare new proxy return value
                BlobVisionType proxyReturn = new BlobVisionType();
                // If no call succeeds, the 0 cast below gives the enum member with value 0.
                int intDataContractReturn = 0;

                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    

                    // The retry loop is the same one used by the other calls.
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    // The argument order is blob, shape, station.
                                    intDataContractReturn = GetChannel().FindStationDefault_Int_Long(Key_pCameraBlobOid, Key_pCompShapeOid, 
                                        Key_pStationOid, out datacontractoutParameter);
                                    // The service is marked alive only after the query has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                        // This Reload call is the same as in GetVisionData.
                        Reload();

                    }
                    // convert OID's returned by reference into proxy versions
                    // find/create proxy to data contract item and set return value
                    ppCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, datacontractoutParameter);

                    // convert value returned via data contract ref parameter
                    proxyReturn = (BlobVisionType)intDataContractReturn;

                    // The commit follows both conversions.
                    transactionScope.Commit();
                }
                // The hook may replace the return value and the camera type.
                proxyReturn = OnFindStationDefault_IntBusinessRuleCheck(proxyReturn, pCameraBlob, pCompShape, pStation, ref ppCameraType);
                // return something
                return proxyReturn;
        
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged.
                Logger.DoLog("VisionDataManager.FindStationDefault_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region PutSystemDefault

        /// <summary>
        /// <para> This function puts the blob default data supplied in the supplied scope to 
        /// the database. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision data is retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pCameraType may not be NULL. </para>
        /// 
        /// <para> nVisionType may not be undefined; valid vision types are defined in BlobVisionType 
        /// enumeration. </para>
        /// 
        /// <para> pCameraBlob may not be NULL. </para>
        /// </summary>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType Enum</param>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        public void PutSystemDefault(
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType,
            CameraBlob pCameraBlob)
        {
            try
            {
                // Like MakeSystemDefault, this sends only the shape, camera type, vision type and
                // blob OIDs, but it calls the PutSystemDefault service method instead.
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                // The vision type is sent as its int value.
                int Valuenvision_type1 = (int)nVisionType;
                long? Value_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;

                // The transaction and lock pattern is the same as for the other write calls.
                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    GetChannel().PutSystemDefault_Int_Long(Key_pCompShapeOid, Key_pCameraTypeOid, 
                                        Valuenvision_type1, Value_pCameraBlobOid);
                                    // The service is marked alive only after the write has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                    }
                    // The commit is reached only when the loop ends without an exception.
                    transactionScope.Commit();
                }
                // The hook runs after the commit.
                OnPutSystemDefault_IntBusinessRuleCheck(pCompShape, pCameraType, nVisionType, pCameraBlob);
        
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.PutSystemDefault_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region PutLineDefault

        /// <summary>
        /// This method Puts a Line-Wide generic default blob with the supplied vision type.
        /// </summary>
        /// <param name="spLine">class Object of type Line</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType enum</param>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        public void PutLineDefault(
            Line spLine,
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType,
            CameraBlob pCameraBlob)
        {
            try
            {
                // The line parameter is named spLine here, but it is converted the same way as
                // pLine elsewhere; null is sent as a null OID.
                long? Key_spLineOid = spLine != null ? (long?)spLine.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                // The vision type is sent as its int value.
                int Valuenvision_type1 = (int)nVisionType;
                long? Value_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;

                // The transaction and lock pattern is the same as for the other write calls.
                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    GetChannel().PutLineDefault_Int_Long(Key_spLineOid, Key_pCompShapeOid, 
                                        Key_pCameraTypeOid, Valuenvision_type1, 
                                        Value_pCameraBlobOid);
                                    // The service is marked alive only after the write has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                    }
                    // The commit is reached only when the loop ends without an exception.
                    transactionScope.Commit();
                }
                // The hook runs after the commit.
                OnPutLineDefault_IntBusinessRuleCheck(spLine, pCompShape, pCameraType, nVisionType, pCameraBlob);
        
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.PutLineDefault_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region PutStationDefault

        /// <summary>
        /// This method Puts a Station-Wide generic default blob with the supplied vision type.
        /// 
        /// </summary>
        /// <param name="spStation">class Object of type Station</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType enum</param>
        /// <param name="pCameraBlob">class Object of type CameraBlob</param>
        public void PutStationDefault(
            Station spStation,
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType,
            CameraBlob pCameraBlob)
        {
            try
            {
                // The station alone sets the scope; null is sent as a null OID.
                long? Key_spStationOid = spStation != null ? (long?)spStation.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                // The vision type is sent as its int value.
                int Valuenvision_type1 = (int)nVisionType;
                long? Value_pCameraBlobOid = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;

                // The transaction and lock pattern is the same as for the other write calls.
                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    GetChannel().PutStationDefault_Int_Long(Key_spStationOid, Key_pCompShapeOid, 
                                        Key_pCameraTypeOid, Valuenvision_type1, 
                                        Value_pCameraBlobOid);
                                    // The service is marked alive only after the write has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                    }
                    // The commit is reached only when the loop ends without an exception.
                    transactionScope.Commit();
                }
                // The hook runs after the commit.
                OnPutStationDefault_IntBusinessRuleCheck(spStation, pCompShape, pCameraType, nVisionType, pCameraBlob);
        
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.PutStationDefault_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region GetEffectiveVisionData

        /// <summary>
        /// <para> Finds the highest-level scope in which a blob with the given characteristics exists. The
        /// scope is determined in the following order: station, line, system. This method must be used at the
        /// time a blob is required for use; i.e. when inspection must be made. </para>
        /// 
        /// <para> pLine may not be NULL. </para>
        /// 
        /// <para> pStation may not be NULL. </para>
        /// 
        /// <para> pCompShape may not be NULL; if it is an Undefined shape vision datais retrieved for the 
        /// general uses. </para>
        /// 
        /// <para> pCameraType may not be NULL. </para>
        /// 
        /// <para> nVisionType may not be undefined; valid vision types are defined in BlobVisionType 
        /// enumeration. </para>
        /// </summary>
        /// <param name="pLine">class Object of type Line</param>
        /// <param name="pStation">class Object of type Station</param>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType Enum</param>
        /// <param name="ostBlobScope">returns ObjectServerType</param>
        /// <returns>class Object of type CameraBlob</returns>
        public CameraBlob GetEffectiveVisionData(
            Line pLine,
            Station pStation,
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType,
            out ObjectServerType ostBlobScope)
        {
            try
            {
                long? Key_pLineOid = pLine != null ? (long?)pLine.OID_Long : null;
                long? Key_pStationOid = pStation != null ? (long?)pStation.OID_Long : null;
                long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
                long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                int Valuenvision_type1 = (int)nVisionType;
                // The scope comes back as an int through the out parameter and is cast after the
                // loop. If no call succeeds, it stays 0 and that is what gets cast.
                int intDataContractReturnostBlobScope = 0;
                // The out scope is set to Null before anything can throw, so callers never see it
                // unassigned.
                ostBlobScope = ObjectServerType.Null;
                // declare new proxy return value
                CameraBlob proxyReturn = null;

                using ( TransactionScope transactionScope= new TransactionScope(SessionInstance))
                {
                    //declare data contract return value
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataContractReturn = null;

                    // The retry loop is the same one used by the other calls.
                    int nReconnectCount = 0;
                    // enter critical section before any operation
                    lock (LockObject)
                    {
                        while (nReconnectCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is probed instead of called while it is marked down
                                // and the session is not initializing.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                
                                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nReconnectCount);
                                }
                                else
                                {
                                
                                    // The service resolves the scope, and the resolved scope comes
                                    // back alongside the blob.
                                    dataContractReturn = GetChannel().GetEffectiveVisionData_Int_Long(Key_pLineOid, Key_pStationOid, 
                                        Key_pCompShapeOid, Key_pCameraTypeOid, 
                                        Valuenvision_type1, out intDataContractReturnostBlobScope);
                                    // The service is marked alive only after the query has
                                    // returned.
                                    SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nReconnectCount, ex, SessionInstance);
                            }
                        }
                        // This Reload call is the same as in GetVisionData.
                        Reload();
                    }
                    // convert value returned from method
                    ostBlobScope = (ObjectServerType)intDataContractReturnostBlobScope;
                    // convert data contract result into proxy version
                    if (dataContractReturn != null)
                        // find/create proxy to data contract child item and set return value
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, dataContractReturn, this, true);

                    // The commit follows the scope and blob conversions.
                    transactionScope.Commit();
                }
                // The hook receives the scope by ref and may change it as well as the blob.
                proxyReturn = OnGetEffectiveVisionData_IntBusinessRuleCheck(proxyReturn, pLine, pStation, pCompShape, pCameraType, nVisionType, ref ostBlobScope);
                // return something
                return proxyReturn;
        
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged.
                Logger.DoLog("VisionDataManager.GetEffectiveVisionData_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion

        #region GetCameraTypes

        /// <summary>
        /// Returns all camera types and vision types for which vision data of the supplied shape exists.
        /// </summary>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <returns>list of camera types with their vision types</returns>
        public List<KeyValuePair<CameraType, BlobVisionType>> GetCameraTypes(ComponentShape pCompShape)
        {
            // A null shape is sent as a null OID.
            long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;

            // enter critical section before any operation
            lock (LockObject)
            {
                // The retry handling sits inside ExecuteDelegate, not in this method, and no
                // transaction scope is opened. Unlike the try/catch blocks elsewhere, exceptions
                // are not logged here.
                List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>> dataContractReturn =
                    ReliableChannelHelper.ExecuteDelegate<List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>>, long?>(
                        this, SessionInstance,
                        new ReliableMethodDelegate<List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>>, long?>(GetChannel().GetCameraTypes_Int_Long),
                        Key_pCompShapeOid);

                // The result is a new list, so changing it does not affect any cached data.
                List<KeyValuePair<CameraType, BlobVisionType>> proxyReturn = new List<KeyValuePair<CameraType, BlobVisionType>>();
                foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int> pairInstance in dataContractReturn)
                {
                    // Camera types are resolved as static objects, not as server or child objects.
                    CameraType cameraTypeProxy = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, pairInstance.Key);
                    // A camera type that cannot be resolved is left out, so the result can be
                    // shorter than the service reply.
                    if (cameraTypeProxy != null)
                        proxyReturn.Add(new KeyValuePair<CameraType, BlobVisionType>(cameraTypeProxy, (BlobVisionType)pairInstance.Value));
                }
                // Returning inside the lock releases it as the method exits.
                return proxyReturn;
            }
        }

        #endregion

        #region GetLineDefaults

        /// <summary>
        /// Returns all line defaults stored for the supplied shape, camera type and vision type.
        /// </summary>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType Enum</param>
        /// <returns>list of lines with their camera blobs</returns>
        public List<KeyValuePair<Line, CameraBlob>> GetLineDefaults(
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType)
        {
            // Null arguments become null OIDs.
            long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
            long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
            // The vision type is sent as its int value.
            int Valuenvision_type1 = (int)nVisionType;

            // enter critical section before any operation
            lock (LockObject)
            {
                // ExecuteDelegate handles retries; no transaction scope is opened here.
                List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> dataContractReturn =
                    ReliableChannelHelper.ExecuteDelegate<List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, long?, long?, int>(
                        this, SessionInstance,
                        new ReliableMethodDelegate<List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, long?, long?, int>(GetChannel().GetLineDefaults_Int_Long),
                        Key_pCompShapeOid, Key_pCameraTypeOid, Valuenvision_type1);

                List<KeyValuePair<Line, CameraBlob>> proxyReturn = new List<KeyValuePair<Line, CameraBlob>>();
                foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> pairInstance in dataContractReturn)
                {
                    // The blobs are created as non-server children of this manager's container
                    // collection.
                    CameraBlob cameraBlobProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, pairInstance.Value, _fieldBlobContainers, false);
                    // The lines are resolved as server objects.
                    Line lineProxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Line>(SessionInstance, pairInstance.Key);
                    // A pair is added only when both proxies resolve.
                    if (cameraBlobProxy != null && lineProxy != null)
                        proxyReturn.Add(new KeyValuePair<Line, CameraBlob>(lineProxy, cameraBlobProxy));
                }
                return proxyReturn;
            }
        }

        #endregion

        #region GetStationDefaults

        /// <summary>
        /// Returns all station defaults stored for the supplied shape, camera type and vision type.
        /// </summary>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <param name="pCameraType">class Object of type CameraType</param>
        /// <param name="nVisionType">VisionType Enum</param>
        /// <returns>list of stations with their camera blobs</returns>
        public List<KeyValuePair<Station, CameraBlob>> GetStationDefaults(
            ComponentShape pCompShape,
            CameraType pCameraType,
            BlobVisionType nVisionType)
        {
            // Null arguments become null OIDs.
            long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;
            long? Key_pCameraTypeOid = pCameraType != null ? (long?)pCameraType.OID_Long : null;
            // The vision type is sent as its int value.
            int Valuenvision_type1 = (int)nVisionType;

            // enter critical section before any operation
            lock (LockObject)
            {
                // ExecuteDelegate handles retries; no transaction scope is opened here.
                List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> dataContractReturn =
                    ReliableChannelHelper.ExecuteDelegate<List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, long?, long?, int>(
                        this, SessionInstance,
                        new ReliableMethodDelegate<List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, long?, long?, int>(GetChannel().GetStationDefaults_Int_Long),
                        Key_pCompShapeOid, Key_pCameraTypeOid, Valuenvision_type1);

                List<KeyValuePair<Station, CameraBlob>> proxyReturn = new List<KeyValuePair<Station, CameraBlob>>();
                foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> pairInstance in dataContractReturn)
                {
                    // The blobs are parented to the container collection in the same way as in
                    // GetLineDefaults.
                    CameraBlob cameraBlobProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, pairInstance.Value, _fieldBlobContainers, false);
                    Station stationProxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Station>(SessionInstance, pairInstance.Key);
                    // A pair is added only when both the station and the blob proxies resolve.
                    if (cameraBlobProxy != null && stationProxy != null)
                        proxyReturn.Add(new KeyValuePair<Station, CameraBlob>(stationProxy, cameraBlobProxy));
                }
                return proxyReturn;
            }
        }

        #endregion

        #region GetSystemDefaults

        /// <summary>
        /// Returns all system defaults stored for the supplied shape.
        /// </summary>
        /// <param name="pCompShape">class Object of type ComponentShape</param>
        /// <returns>list of camera type / vision type pairs with their camera blobs</returns>
        public List<KeyValuePair<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>> GetSystemDefaults(ComponentShape pCompShape)
        {
            // A null shape is sent as a null OID.
            long? Key_pCompShapeOid = pCompShape != null ? (long?)pCompShape.OID_Long : null;

            // enter critical section before any operation
            lock (LockObject)
            {
                // ExecuteDelegate handles retries; no transaction scope is opened here.
                List<KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> dataContractReturn =
                    ReliableChannelHelper.ExecuteDelegate<List<KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, long?>(
                        this, SessionInstance,
                        new ReliableMethodDelegate<List<KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, long?>(GetChannel().GetSystemDefaults_Int_Long),
                        Key_pCompShapeOid);

                List<KeyValuePair<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>> proxyReturn = new List<KeyValuePair<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>>();
                foreach (KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> pairInstance in dataContractReturn)
                {
                    // Camera types are resolved as static objects, as in GetCameraTypes.
                    CameraType cameraTypeProxy = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, pairInstance.Key.Key);
                    CameraBlob cameraBlobProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, pairInstance.Value, _fieldBlobContainers, false);
                    // An entry is added only when both the camera type and the blob resolve.
                    if (cameraTypeProxy != null && cameraBlobProxy != null)
                    {
                        // The vision type comes back as an int and is cast back to the enum here.
                        KeyValuePair<CameraType, BlobVisionType> cameraKey = new KeyValuePair<CameraType, BlobVisionType>(cameraTypeProxy, (BlobVisionType)pairInstance.Key.Value);
                        proxyReturn.Add(new KeyValuePair<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(cameraKey, cameraBlobProxy));
                    }
                }
                return proxyReturn;
            }
        }

        #endregion

        #endregion

        #region Business Rule Checks

        /// <summary>
        /// These hooks are called after each commit. Hooks with a return value may replace the
        /// result before it reaches the caller.
        /// </summary>
        private void OnRemoveBlob_IntBusinessRuleCheck(Line pLine, Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
        }

        private CameraBlob OnGetVisionData_IntBusinessRuleCheck(CameraBlob proxyReturn, Line pLine, Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            return proxyReturn;
        }

        private void OnPutVisionData_IntBusinessRuleCheck(Line pLine, Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
        }

        private void OnMakeLineDefault_IntBusinessRuleCheck(Line pLine, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
        }

        private void OnMakeSystemDefault_IntBusinessRuleCheck(ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
        }

        private void OnMakeStationDefault_IntBusinessRuleCheck(Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
        }

        private BlobVisionType OnFindSystemDefault_IntBusinessRuleCheck(BlobVisionType proxyReturn, CameraBlob pCameraBlob, ComponentShape pCompShape, ref CameraType ppCameraType)
        {
            return proxyReturn;
        }

        private BlobVisionType OnFindLineDefault_IntBusinessRuleCheck(BlobVisionType proxyReturn, CameraBlob pCameraBlob, ComponentShape pCompShape, Line pLine, ref CameraType ppCameraType)
        {
            return proxyReturn;
        }

        private void OnPutSystemDefault_IntBusinessRuleCheck(ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
        }

        private void OnPutLineDefault_IntBusinessRuleCheck(Line spLine, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
        }

        private void OnPutStationDefault_IntBusinessRuleCheck(Station spStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
        }

        private BlobVisionType OnFindStationDefault_IntBusinessRuleCheck(BlobVisionType proxyReturn, CameraBlob pCameraBlob, ComponentShape pCompShape, Station pStation, ref CameraType ppCameraType)
        {
            return proxyReturn;
        }

        private CameraBlob OnGetEffectiveVisionData_IntBusinessRuleCheck(CameraBlob proxyReturn, Line pLine, Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, ref ObjectServerType ostBlobScope)
        {
            return proxyReturn;
        }

        #endregion

        #region IProxy Members

        /// <summary>
        /// Gets the remote channel (proxy) to the remote object.
        /// </summary>
        /// <returns>Proxy to remote object.</returns>
        private IVisionDataManager GetChannel()
        {
            //returns channel for remote object
            return SessionManager.GetChannel<IVisionDataManager>("IVisionDataManager", SessionInstance);
        }

        /// <summary>
        /// Allows special casting in C# to get the underlying session proxy.
        /// </summary>
        /// <returns>Object as channel proxy of type ServiceContract (use before casting in code).</returns>
        object IProxy.GetProxy()
        {
            // Each call asks SessionManager for a channel again; the proxy is not cached in this
            // class.
            return GetChannel();
        }

        #endregion


        #region Process Notification

        /// <summary>
        /// Process create sub object notifications received by appropriate session.
        /// </summary>
        /// <param name="notificationCreate">NotificationCreateSubObject instance</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                // Only notifications for the blob container association go to the collection.
                // Everything else is handed to the custom hook.
                case (int)AssociationId.VisionDataManager_m_spBlobContainers:
                    _fieldBlobContainers.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Process delete sub object notifications received by appropriate session.
        /// </summary>
        /// <param name="nDeleteSubObjectOid"></param>
        /// <returns>indicator if notification was handled</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            
			// The collection gets the first chance to handle a delete. The custom hook runs only
			// if the collection does not handle it.
			if( _fieldBlobContainers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
				return true;

            if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            
            return false;
        }

        /// <summary>
        /// Process update notifications received by appropriate session.
        /// </summary>
        /// <param name="notificationUpdate">NotificationUpdate instance</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            
			// Update packets go only to the custom hook, since this class has no plain properties
			// to update itself.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packetInstance in notificationUpdate.Packets)
			{
				OnCustomProcessUpdateNotification(packetInstance);
            }

        }

        #endregion



        #region IsReferencedInHierarchy / Internal Finds

        /// <summary>
        /// Recursively check all references in the hierarchy for the given OID.
        /// </summary>
        /// <param name="nOid">OID to be checked</param>
        /// <returns>true when OID is a subobject any level deeper</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {            
            // The int overloads widen the id to long and delegate, so both overloads behave the
            // same.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Recursively check all references in the hierarchy for the given OID.
        /// </summary>
        /// <param name="nOid">OID to be checked</param>
        /// <returns>true when OID is a subobject any level deeper</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            // The start message is logged only at debug level, but the result is logged at any
            // level in the finally block.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            try
            {

                // execute internal find object
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
            return foundObject;
        }


        /// <summary>
        /// Recursively check all references in the hierarchy for the given OID.
        /// </summary>
        /// <param name="nOid">OID to be checked</param>
        /// <returns>true when OID is a subobject any level deeper</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Recursively check all references in the hierarchy for the given OID.
        /// </summary>
        /// <param name="nOid">OID to be checked</param>
        /// <returns>true when OID is a subobject any level deeper</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            try
            {

                // execute internal find object deep
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
            }
            return foundObject;
        }

        /// <summary>
        /// Get all referenced child server objects and possibly unreferenced objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only load the already loaded objects</param>
        /// <param name="nHierarchyLevel">Level in hierarchy</param>
        /// <param name="dictServerObjects">Returned dictionary of the server objects as references and their hierarchy levels.</param>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // This check runs before the try block, so the finally block can read
            // dictServerObjects.Count without a null reference.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            try
            {
                
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total, including entries that were already
                // there before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets all referenced child partial SUB objects.
        /// </summary>
        /// <param name="childObjects">Returned list of the partial-sub objects.</param>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // The null check runs before the try block, so this argument error is not logged as an
            // exception.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                
                // execute internal get child sub objects
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// Tries to find the server object with the given ID and returns it, even if it 
        /// resides in either the own object's OwnedObjects or ResourceObjects.
        /// </summary>
        /// <param name="nServerObjectId">OID of the desired object</param>
        /// <returns>Server object of requested OID</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Tries to find the server object with the given ID and returns it, even if it 
        /// resides in either the own object's OwnedObjects or ResourceObjects.
        /// </summary>
        /// <param name="nServerObjectId">OID of the desired object</param>
        /// <returns>Server object of requested OID</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            try
            {


                // execute internal find object
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
            return foundObject;
        }


        /// <summary>
        /// Recursively check all references in the hierarchy for the given OID.
        /// </summary>
        /// <param name="nOid">OID to be checked</param>
        /// <returns>true when OID is a subobject any level deeper</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Recursively check all references in the hierarchy for the given OID.
        /// </summary>
        /// <param name="nOid">OID to be checked</param>
        /// <returns>true when OID is a subobject any level deeper</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bRet = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            try
            {

                // execute internal IsReferenced
                bRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // show success
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, ToString());
            }
            return bRet;
        }
        #endregion


        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the undo operation is used. The custom hook may replace
            // its value before it is written back.
            UndoProperty property = operation[0];
            PropertyId propId = property.Id;
            object value = property.Value;
            value = OnCustomUndo(propId, value);
            property.Value = value;
        }

        #endregion







        #region Internal methods

        /// <summary>
        /// This method finds subobjects or server object with the given oid stored in 
        /// the object or any object below. It returns the object found or null if the 
        /// object cannot be found.
        /// </summary>
        /// <param name="nOid">OID of the requested object</param>
        /// <returns>InstantiationType IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// This method finds subobjects or server object with the given oid stored in 
        /// the object or any object below. It returns the object found or null if the 
        /// object cannot be found.
        /// </summary>
        /// <param name="nOid">OID of the requested object</param>
        /// <returns>InstantiationType IObject</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                //check if is this  object
                if (OID_Long == nOid) 
                    return this;

                 //Get the containing object - or NULL
                 return InternalFindSubObject(nOid);

            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// This method finds server object with the given oid stored in 
        /// the object or any object below. It returns the object found or null if the 
        /// object cannot be found.
        /// </summary>
        /// <param name="nOid">OID of the requested object</param>
        /// <returns>InstantiationType IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This method finds server object with the given oid stored in 
        /// the object or any object below. It returns the object found or null if the 
        /// object cannot be found.
        /// </summary>
        /// <param name="nOid">OID of the requested object</param>
        /// <returns>InstantiationType IObject</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                //check if is this  object
                if (OID_Long == nOid)
                    return this;
                else
                {
                    // The collection is null until the first LoadData, so the deep search falls
                    // through to the custom hook.
                    if (_fieldBlobContainers != null)
                    {
                        //check if is this  object
                        if (_fieldBlobContainers.OID_Long == nOid)
                            return _fieldBlobContainers;

                        //not this - go to the next level
                        foundObject = ((InternalIObject)_fieldBlobContainers).InternalFindObjectDeep(nOid);
                        if (foundObject != null)
                            return foundObject;
                    }
                    // The custom hook is the last resort and may return null.
                    foundObject = OnInternalFindObjectDeep(nOid);

                    return foundObject;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// This method finds subobjects or server object with the given oid stored in 
        /// the object or any object below. It returns the object found or null if the 
        /// object cannot be found.
        /// </summary>
        /// <param name="nServerObjectId">OID of the requested object</param>
        /// <returns>InstantiationType IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This method finds subobjects or server object with the given oid stored in 
        /// the object or any object below. It returns the object found or null if the 
        /// object cannot be found.
        /// </summary>
        /// <param name="nServerObjectId">OID of the requested object</param>
        /// <returns>InstantiationType IObject</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                //check if is this  object
                if (OID_Long == nServerObjectId)
                    return this;
                else
                {
                    // Server object lookup goes through the collection, but unlike the deep search
                    // it does not compare the collection's own OID.
                    if (_fieldBlobContainers != null)
                    {
                        //not this - go to the next level
                        foundObject = ((InternalIObject)_fieldBlobContainers).InternalFindServerObject(nServerObjectId);
                        if (foundObject != null)
                            return foundObject;
                    }
                    //Object not found
                    foundObject = OnInternalFindServerObject(nServerObjectId);

                    return foundObject;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// This method finds all child server objects below the current one using the 
        /// given hierarchical level of all child objects up to to the given boundaries.
        /// Returns a dictionary of server objects and their hierarchical levels from the root.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only load the already loaded objects</param>
        /// <param name="nHierarchyLevel">Level in hierarchy</param>
        /// <param name="dictServerObjects">Returned dictionary of the server objects as references and their hierarchy levels.</param>
        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded, 
            int nHierarchyLevel, 
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                //increase hierarchy level for any sub-objects.
                nHierarchyLevel ++;

                // The collection is skipped while null or when it is a resource object.
                if (_fieldBlobContainers != null && _fieldBlobContainers.IsResourceObject == false)
                    ((InternalIObject)_fieldBlobContainers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method finds all child sub objects below the current one using the given hierarchical level of all child objects up to to the 
        /// given boundaries. Returns a list of sub objects and their hierarchical levels from the root.
        /// </summary>
        /// <param name="childObjects">Child objects list</param>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Named collections are also excluded here, unlike in
                // InternalGetChildServerObjects.
                if (_fieldBlobContainers != null && _fieldBlobContainers.IsResourceObject == false && _fieldBlobContainers.IsNamedObject == false)
                    ((InternalIObject)_fieldBlobContainers).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Recursively check all references in the hierarchy for the given OID.
        /// </summary>
        /// <param name="nOid">OID to be checked</param>
        /// <returns>true when OID is a subobject any level deeper</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Recursively check all references in the hierarchy for the given OID.
        /// </summary>
        /// <param name="nOid">OID to be checked</param>
        /// <returns>true when OID is a subobject any level deeper</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // The order is this object first, then the collection itself, then its members, and
            // last the custom hook.
            try
            {

                //check if is this  object
                if (OID_Long == nOid)
                    return true;

                //check this objects and all children
                if (_fieldBlobContainers != null)
                {
                    //check if is this  object
                    if (_fieldBlobContainers.OID_Long == nOid)
                        return true;

                    //no references to check so go to next level
                    if (((InternalIObject)_fieldBlobContainers).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                //not found
                return OnInternalIsReferencedInHierarchy(nOid);

            }
            catch (Exception ex)
            {
                Logger.DoLog("VisionDataManager.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }
        #endregion
    }
}
