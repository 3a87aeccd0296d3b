/*
 * Acts as a client-side proxy for a vision-data manager. Each public operation turns proxy
 * arguments into nullable OIDs and integer enum values, calls the matching operation on an
 * IVisionDataManager service channel, and maps returned data contracts back to proxy objects
 * through ObjectInstanceHelper. Calls that change data run inside a session TransactionScope and a
 * bounded retry loop under LockObject, then invoke a per-operation business-rule hook. The only
 * local state is a dictionary of blob containers keyed by Identity: LoadData fills and merges it,
 * and its add, remove and clear events push edits back to the service. Notifications, hierarchy
 * lookups and undo go either through that dictionary or through the OnCustom and OnInternal hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Contracts;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;

    /// <summary>
    /// Proxy object bound to one session through its base class. LockObject serialises every
    /// service exchange and every load on one instance. Because C# lock uses a reentrant monitor,
    /// the Find and GetEffective methods can call Reload, which takes the same lock again, while
    /// they already hold it without blocking themselves.
    /// </summary>
    [Serializable]
    public sealed class VisionDataManager : NamedObjectBase, IProxy, IUndo
    {
        /// <summary>
        /// Blob containers keyed by Identity. It stays null until the first LoadData creates it,
        /// and later loads merge into the same instance. It also serves as the owner passed to
        /// ObjectInstanceHelper.GetOrCreateNonserver when the default-query methods build
        /// CameraBlob proxies. The notification and hierarchy-lookup methods all route through it.
        /// </summary>
        private DictionaryProxy<Identity, CameraBlobContainer> _fieldBlobContainers;

        /// <summary>
        /// Asks the service which camera types and vision types exist for a component shape. The
        /// answer comes back as contract camera types paired with raw integers, and this method
        /// converts it into pairs of proxy CameraType and BlobVisionType. Pairs whose camera type
        /// cannot be turned into a proxy are left out, so the result can be shorter than the
        /// service list.
        /// </summary>
        public List<KeyValuePair<CameraType, BlobVisionType>> GetCameraTypes(ComponentShape pCompShape)
        {
            using (new Log4NetRuntimeContextScope("GetCameraTypes"))
            {
                // A null shape becomes a null OID, and the service is still called with that null
                // rather than the method returning early.
                long? compShapeOid = pCompShape?.OID_Long;
                lock (this.LockObject)
                {
                    // The channel method and the shape OID go to
                    // ReliableChannelHelper.ExecuteDelegate, which makes the call for this
                    // session. The lock covers both the call and the mapping loop below, so two
                    // threads using the same manager cannot interleave their proxy creation.
                    List<KeyValuePair<Contracts.Data.Business.Objects.CameraType, int>> list = ReliableChannelHelper.ExecuteDelegate<List<KeyValuePair<Contracts.Data.Business.Objects.CameraType, int>>, long?>(this, base.SessionInstance, new ReliableMethodDelegate<List<KeyValuePair<Contracts.Data.Business.Objects.CameraType, int>>, long?>(this.GetChannel().GetCameraTypes_Int_Long), compShapeOid);
                    List<KeyValuePair<CameraType, BlobVisionType>> result = new List<KeyValuePair<CameraType, BlobVisionType>>();
                    foreach (KeyValuePair<Contracts.Data.Business.Objects.CameraType, int> pair in list)
                    {
                        // GetOrCreateStatic resolves each contract camera type to its session
                        // proxy. An entry that resolves to null is skipped. If the service returns
                        // three pairs and one camera type resolves to null, the caller gets two
                        // pairs.
                        CameraType cameraType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.CameraType, CameraType>(base.SessionInstance, pair.Key);
                        if (cameraType != null)
                        {
                            // Casting to an enum does no range check in C#. Any integer the
                            // service sends is kept, even one that matches no named BlobVisionType
                            // member.
                            result.Add(new KeyValuePair<CameraType, BlobVisionType>(cameraType, (BlobVisionType) pair.Value));
                        }
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Returns the per-line default blobs stored for one component shape, camera type and
        /// vision type. Each result pair holds a server-side Line proxy and a CameraBlob proxy.
        /// Either the shape or the camera type may be null, and each then travels to the service as
        /// a null OID.
        /// </summary>
        public List<KeyValuePair<Line, CameraBlob>> GetLineDefaults(ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            using (new Log4NetRuntimeContextScope("GetLineDefaults"))
            {
                long? compShapeOid = pCompShape?.OID_Long;
                long? cameraTypeOid = pCameraType?.OID_Long;
                // The service contract takes the vision type as an int, so the enum is cast to its
                // underlying value before the call.
                int visionTypeValue = (int) nVisionType;
                lock (this.LockObject)
                {
                    List<KeyValuePair<Contracts.Data.Business.Objects.Line, Contracts.Data.Business.Objects.CameraBlob>> list = ReliableChannelHelper.ExecuteDelegate<List<KeyValuePair<Contracts.Data.Business.Objects.Line, Contracts.Data.Business.Objects.CameraBlob>>, long?, long?, int>(this, base.SessionInstance, new ReliableMethodDelegate<List<KeyValuePair<Contracts.Data.Business.Objects.Line, Contracts.Data.Business.Objects.CameraBlob>>, long?, long?, int>(this.GetChannel().GetLineDefaults_Int_Long), compShapeOid, cameraTypeOid, visionTypeValue);
                    List<KeyValuePair<Line, CameraBlob>> result = new List<KeyValuePair<Line, CameraBlob>>();
                    foreach (KeyValuePair<Contracts.Data.Business.Objects.Line, Contracts.Data.Business.Objects.CameraBlob> pair in list)
                    {
                        // Blobs are built as non-server objects owned by the blob-container
                        // dictionary with the flag set to false. Lines are resolved as server
                        // objects in the session. Both conversions run for every pair before the
                        // null check below.
                        CameraBlob nonserver = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(base.SessionInstance, pair.Value, this._fieldBlobContainers, false);
                        Line server = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Line, Line>(base.SessionInstance, pair.Key);
                        // A pair is kept only when both sides resolve. If the service returns four
                        // pairs and one line cannot be resolved, three pairs are returned and the
                        // blob built for the fourth is not included.
                        if ((nonserver != null) && (server != null))
                        {
                            result.Add(new KeyValuePair<Line, CameraBlob>(server, nonserver));
                        }
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Station counterpart of GetLineDefaults. It calls GetStationDefaults_Int_Long with the
        /// same three arguments and resolves the key side as Station server objects. Null-argument
        /// handling, the lock, and the rule of dropping pairs that do not fully resolve are the
        /// same.
        /// </summary>
        public List<KeyValuePair<Station, CameraBlob>> GetStationDefaults(ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            using (new Log4NetRuntimeContextScope("GetStationDefaults"))
            {
                long? compShapeOid = pCompShape?.OID_Long;
                long? cameraTypeOid = pCameraType?.OID_Long;
                int visionTypeValue = (int) nVisionType;
                lock (this.LockObject)
                {
                    List<KeyValuePair<Contracts.Data.Business.Objects.Station, Contracts.Data.Business.Objects.CameraBlob>> list = ReliableChannelHelper.ExecuteDelegate<List<KeyValuePair<Contracts.Data.Business.Objects.Station, Contracts.Data.Business.Objects.CameraBlob>>, long?, long?, int>(this, base.SessionInstance, new ReliableMethodDelegate<List<KeyValuePair<Contracts.Data.Business.Objects.Station, Contracts.Data.Business.Objects.CameraBlob>>, long?, long?, int>(this.GetChannel().GetStationDefaults_Int_Long), compShapeOid, cameraTypeOid, visionTypeValue);
                    List<KeyValuePair<Station, CameraBlob>> result = new List<KeyValuePair<Station, CameraBlob>>();
                    foreach (KeyValuePair<Contracts.Data.Business.Objects.Station, Contracts.Data.Business.Objects.CameraBlob> pair in list)
                    {
                        // Station-level blobs are attached to the same blob-container dictionary
                        // as line-level and system-level blobs. All three default queries
                        // therefore share one owner for the CameraBlob proxies they create.
                        CameraBlob nonserver = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(base.SessionInstance, pair.Value, this._fieldBlobContainers, false);
                        Station server = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Station, Station>(base.SessionInstance, pair.Key);
                        if ((nonserver != null) && (server != null))
                        {
                            result.Add(new KeyValuePair<Station, CameraBlob>(server, nonserver));
                        }
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Returns the system-wide default blobs for a shape. Each entry is keyed by a camera type
        /// and vision type pair, so one shape can contribute several blobs, one per combination the
        /// service reports. The outer and inner pairs are both rebuilt from contract types into
        /// proxy types.
        /// </summary>
        public List<KeyValuePair<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>> GetSystemDefaults(ComponentShape pCompShape)
        {
            using (new Log4NetRuntimeContextScope("GetSystemDefaults"))
            {
                long? compShapeOid = pCompShape?.OID_Long;
                lock (this.LockObject)
                {
                    List<KeyValuePair<KeyValuePair<Contracts.Data.Business.Objects.CameraType, int>, Contracts.Data.Business.Objects.CameraBlob>> systemDefaults = ReliableChannelHelper.ExecuteDelegate<List<KeyValuePair<KeyValuePair<Contracts.Data.Business.Objects.CameraType, int>, Contracts.Data.Business.Objects.CameraBlob>>, long?>(this, base.SessionInstance, new ReliableMethodDelegate<List<KeyValuePair<KeyValuePair<Contracts.Data.Business.Objects.CameraType, int>, Contracts.Data.Business.Objects.CameraBlob>>, long?>(this.GetChannel().GetSystemDefaults_Int_Long), compShapeOid);
                    List<KeyValuePair<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>> result = new List<KeyValuePair<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>>();
                    foreach (KeyValuePair<KeyValuePair<Contracts.Data.Business.Objects.CameraType, int>, Contracts.Data.Business.Objects.CameraBlob> pair in systemDefaults)
                    {
                        KeyValuePair<Contracts.Data.Business.Objects.CameraType, int> key = pair.Key;
                        // The camera type and the blob are both resolved before either is tested.
                        // A null camera type therefore still causes a blob proxy to be created or
                        // looked up.
                        CameraType cameraType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.CameraType, CameraType>(base.SessionInstance, key.Key);
                        CameraBlob nonserver = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(base.SessionInstance, pair.Value, this._fieldBlobContainers, false);
                        if ((cameraType != null) && (nonserver != null))
                        {
                            key = pair.Key;
                            // The inner key is rebuilt with the proxy camera type and the integer
                            // cast to BlobVisionType. Any integer value is accepted, as in
                            // GetCameraTypes.
                            KeyValuePair<CameraType, BlobVisionType> cameraAndVisionType = new KeyValuePair<CameraType, BlobVisionType>(cameraType, (BlobVisionType) key.Value);
                            KeyValuePair<KeyValuePair<CameraType, BlobVisionType>, CameraBlob> item = new KeyValuePair<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(cameraAndVisionType, nonserver);
                            result.Add(item);
                        }
                    }
                    return result;
                }
            }
        }

        #region Business Rule Checks
        /// <summary>
        /// The hooks for operations that change data call BusinessRuleReload. Each public method
        /// calls its hook only after its TransactionScope has been disposed and only if no
        /// exception escaped, so the hook runs outside LockObject. An exception thrown by the hook
        /// reaches the public method's outer catch, where it is logged and rethrown.
        /// </summary>
        private void OnRemoveBlob_IntBusinessRuleCheck(Line IdLine, Station IdStation, ComponentShape IdCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Gives back the blob it was handed, without any change. The caller's result is exactly
        /// what the service mapping produced.
        /// </summary>
        private CameraBlob OnGetVisionData_IntBusinessRuleCheck(CameraBlob proxyReturn, Line IdLine, Station IdStation, ComponentShape IdCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            return proxyReturn;
        }

        /// <summary>
        /// Runs after PutVisionData has committed its scope. All six arguments are passed in, but
        /// only the reload is performed.
        /// </summary>
        private void OnPutVisionData_IntBusinessRuleCheck(Line IdLine, Station IdStation, ComponentShape IdCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after MakeLineDefault has committed. It triggers the same reload as the other hooks
        /// for operations that change data.
        /// </summary>
        private void OnMakeLineDefault_IntBusinessRuleCheck(Line pLine, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after MakeSystemDefault. The arguments are passed in but not read.
        /// </summary>
        private void OnMakeSystemDefault_IntBusinessRuleCheck(ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after MakeStationDefault, with the same reload as its line and system counterparts.
        /// </summary>
        private void OnMakeStationDefault_IntBusinessRuleCheck(Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Passes the vision type through unchanged. The camera type is taken by ref, so a hook
        /// could replace the out value that FindSystemDefault returns, but this one leaves it as
        /// resolved.
        /// </summary>
        private BlobVisionType OnFindSystemDefault_IntBusinessRuleCheck(BlobVisionType proxyReturn, CameraBlob pCameraBlob, ComponentShape pCompShape, ref CameraType ppCameraType)
        {
            return proxyReturn;
        }

        /// <summary>
        /// Line-level counterpart of the system-default finder hook. It returns proxyReturn and
        /// does not touch ppCameraType.
        /// </summary>
        private BlobVisionType OnFindLineDefault_IntBusinessRuleCheck(BlobVisionType proxyReturn, CameraBlob pCameraBlob, ComponentShape pCompShape, Line pLine, ref CameraType ppCameraType)
        {
            return proxyReturn;
        }

        /// <summary>
        /// Runs after the proxy-typed PutSystemDefault. The Identity overload uses a separate hook
        /// with its own reload.
        /// </summary>
        private void OnPutSystemDefault_IntBusinessRuleCheck(ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after the proxy-typed PutLineDefault, which names its line parameter spLine.
        /// </summary>
        private void OnPutLineDefault_IntBusinessRuleCheck(Line spLine, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after the proxy-typed PutStationDefault.
        /// </summary>
        private void OnPutStationDefault_IntBusinessRuleCheck(Station spStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Station-level finder hook. The vision type and camera type both pass through as the
        /// service produced them.
        /// </summary>
        private BlobVisionType OnFindStationDefault_IntBusinessRuleCheck(BlobVisionType proxyReturn, CameraBlob pCameraBlob, ComponentShape pCompShape, Station pStation, ref CameraType ppCameraType)
        {
            return proxyReturn;
        }

        /// <summary>
        /// Receives the blob proxy and, by ref, the scope decoded from the service. It returns the
        /// blob unchanged and leaves the scope as it is.
        /// </summary>
        private CameraBlob OnGetEffectiveVisionData_IntBusinessRuleCheck(CameraBlob proxyReturn, Line pLine, Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionTyp, ref ObjectServerType ostBlob)
        {
            return proxyReturn;
        }

        /// <summary>
        /// Runs after the Identity overload of RemoveBlob, which sends the same service call as the
        /// proxy overload.
        /// </summary>
        private void OnRemoveBlob2_IntBusinessRuleCheck(Identity idLine, Identity idStation, Identity idCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after ClearAllLineBlobs for the line and shape identities given.
        /// </summary>
        private void OnClearAllLineBlobsBusinessRuleCheck(Identity idLine, Identity idCompShape)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after ClearAllStationBlobs.
        /// </summary>
        private void OnClearAllStationBlobsBusinessRuleCheck(Identity idStation, Identity idCompShape)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after ClearAllSystemBlobs. Only the shape identity is passed in.
        /// </summary>
        private void OnClearAllSystemBlobsBusinessRuleCheck(Identity idCompShape)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after ClearAllNonSystemBlobs.
        /// </summary>
        private void OnClearAllNonSystemBlobsBusinessRuleCheck(Identity idCompShape)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after the Identity overload of PutSystemDefault.
        /// </summary>
        private void OnPutSystemDefault2_IntBusinessRuleCheck(Identity idCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after the Identity overload of PutLineDefault.
        /// </summary>
        private void OnPutLineDefault2_IntBusinessRuleCheck(Identity idLine, Identity idCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Runs after the Identity overload of PutStationDefault.
        /// </summary>
        private void OnPutStationDefault2_IntBusinessRuleCheck(Identity idStation, Identity idCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            this.BusinessRuleReload();
        }
        #endregion

        /// <summary>
        /// The base constructor stores the session first, so LoadData can read SessionInstance for
        /// OID mapping, identity lookup and dictionary construction. A fresh instance is not yet
        /// loaded, so this first LoadData always passes its guard and creates the dictionary.
        /// </summary>
        internal VisionDataManager(Contracts.Data.Business.Objects.VisionDataManager data, Session session)
            : base(session)
        {
            this.LoadData(data);
        }

        /// <summary>
        /// Entry point used by the base class for generic contract data. Data of any other contract
        /// type, or null, fails the as-cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.VisionDataManager manager = data as Contracts.Data.Business.Objects.VisionDataManager;
            if (manager != null)
            {
                this.LoadData(manager);
            }
        }

        /// <summary>
        /// Copies a manager data contract into this proxy under the lock. The first call builds the
        /// blob-container dictionary and fills it. Later calls merge the incoming containers into
        /// the existing dictionary, so proxy instances that callers already hold stay valid when
        /// the data is equal.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.VisionDataManager data)
        {
            lock (this.LockObject)
            {
                // Logs before the guard below, so a call that ends up skipping the load is still
                // logged with the incoming OID.
                Logger.DoLog("Loading VisionDataManager with OID: {0}", new object[] { data.OID_Long });
                // The load is skipped only when the proxy is already loaded and is also a resource
                // object. Every non-resource proxy reloads on each call, and a resource proxy
                // loads once.
                if (!this.IsLoaded || !base.IsResourceObject)
                {
                    // IsLoaded is cleared here and set again only as the last step. If any step in
                    // between throws, the proxy is left marked as not loaded.
                    this.IsLoaded = false;
                    // A negative OID is replaced with its mapped value when the session has one.
                    // For example, with MapOids holding -5 mapped to 1234, incoming data with OID
                    // -5 is rewritten to 1234. The contract object itself is modified, so the
                    // caller's data carries the new OID afterwards.
                    if ((data.OID_Long < 0L) && base.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = base.SessionInstance.MapOids[data.OID_Long];
                    }
                    // SetOid runs before base.LoadData, so the base class already sees the mapped
                    // OID.
                    base.SetOid(data.OID_Long);
                    base.LoadData(data);
                    // A null dictionary means this is the first load, and the entries are added to
                    // a new dictionary. Otherwise they are merged into the existing one.
                    if (this._fieldBlobContainers == null)
                    {
                        // The same one-element list is passed to both dictionary constructors
                        // below.
                        List<bool> bypassConfig = new List<bool>();
                        bypassConfig.Add(false);
                        // A resource dictionary is created without an association id and gets no
                        // change handlers. Edits made to it are therefore never sent to the
                        // service by the handlers in this class.
                        if (base.IsResourceObject)
                        {
                            this._fieldBlobContainers = new DictionaryProxy<Identity, CameraBlobContainer>(base.SessionInstance, this, false, bypassConfig);
                        }
                        else
                        {
                            this._fieldBlobContainers = new DictionaryProxy<Identity, CameraBlobContainer>(base.SessionInstance, this, AssociationId.VisionDataManager_m_spBlobContainers, false, bypassConfig);
                            // For non-resource managers, adding, removing and clearing through the
                            // dictionary raise these events. The handlers then call
                            // BlobContainersAdd_Long, BlobContainersRemove_Long or
                            // BlobContainersClear_Long on the service.
                            this._fieldBlobContainers.DictionaryAdding += new DictionaryChangeEvent(this.OnBlobContainersAdding);
                            this._fieldBlobContainers.DictionaryRemoving += new DictionaryChangeEvent(this.OnBlobContainersRemoving);
                            this._fieldBlobContainers.DictionaryClearing += new DictionaryChangeEvent(this.OnBlobContainersClearing);
                        }
                        if (data.BlobContainers != null)
                        {
                            foreach (KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.CameraBlobContainer> pair in data.BlobContainers)
                            {
                                Contracts.Data.Architecture.Objects.Identity identityFromDataContract = pair.Key;
                                // Each contract identity is resolved through the session's
                                // identity cache. The container proxy is built before the null
                                // check, so a null identity still creates or looks up a container,
                                // but no entry is added for it.
                                Identity item = base.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(identityFromDataContract);
                                Contracts.Data.Business.Objects.CameraBlobContainer containerData = pair.Value;
                                CameraBlobContainer nonserver = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlobContainer, CameraBlobContainer>(base.SessionInstance, containerData, this._fieldBlobContainers, AssociationId.VisionDataManager_m_spBlobContainers, false);
                                if (item != null)
                                {
                                    // Entries loaded from the service are added through
                                    // AddInternal, passing -1L, the same form the merge path uses.
                                    this._fieldBlobContainers.AddInternal(item, nonserver, -1L);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A null container collection on a later load clears the dictionary. A
                        // non-null one is merged in three steps: collect stale keys, add or
                        // replace, then remove.
                        if (data.BlobContainers != null)
                        {
                            // The stale keys are computed from the dictionary as it stands before
                            // any additions. Keys that the loop below adds or replaces therefore
                            // cannot affect this list.
                            List<Identity> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.CameraBlobContainer, Identity, CameraBlobContainer>(ref this._fieldBlobContainers, data.BlobContainers);
                            foreach (KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.CameraBlobContainer> pair2 in data.BlobContainers)
                            {
                                Contracts.Data.Architecture.Objects.Identity identity3 = pair2.Key;
                                Identity identity4 = base.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(identity3);
                                Contracts.Data.Business.Objects.CameraBlobContainer dataObject = pair2.Value;
                                CameraBlobContainer container2 = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlobContainer, CameraBlobContainer>(base.SessionInstance, dataObject, this._fieldBlobContainers, AssociationId.VisionDataManager_m_spBlobContainers, false);
                                if (identity4 != null)
                                {
                                    // A key that is already present is replaced only when the
                                    // container proxy differs by reference. If the cache returns
                                    // the same instance, the entry is left alone and no remove and
                                    // add pair happens. For example, with local keys A and B and
                                    // incoming keys B and C, B is kept or swapped and C is added.
                                    bool containsKey = this._fieldBlobContainers.ContainsKey(identity4);
                                    if (containsKey && !ReferenceEquals(container2, this._fieldBlobContainers[identity4]))
                                    {
                                        this._fieldBlobContainers.RemoveInternal(identity4);
                                        this._fieldBlobContainers.AddInternal(identity4, container2, -1L);
                                    }
                                    else if (!containsKey)
                                    {
                                        this._fieldBlobContainers.AddInternal(identity4, container2, -1L);
                                    }
                                }
                            }
                            // Removal happens after the adds and replacements. The keys reported
                            // earlier are then dropped from the dictionary.
                            foreach (Identity identity5 in itemsToBeRemoved)
                            {
                                this._fieldBlobContainers.RemoveInternal(identity5);
                            }
                        }
                        else
                        {
                            // ClearInternal runs only on the merge path. On a first load with no
                            // containers, the new dictionary simply stays empty.
                            this._fieldBlobContainers.ClearInternal();
                        }
                    }
                    // The object type is set and OnLoadDataComplete is called before IsLoaded
                    // becomes true. Code reacting to load completion still sees the proxy as not
                    // yet loaded.
                    base.UpdateObjectType(ObjectType.VisionDataManager);
                    base.OnLoadDataComplete(data);
                    this.IsLoaded = true;
                }
            }
        }

        /// <summary>
        /// Fetches this manager's data from the service by its own OID and passes it to LoadData,
        /// retrying communication failures. The whole loop holds LockObject. If the attempts run
        /// out without success, the loop ends and the method returns without having loaded new
        /// data.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                int retryAttempt = 0;
                lock (this.LockObject)
                {
                    // The session's MaxNumberOfRetryAttempts bounds the loop. retryAttempt is
                    // passed by reference to the helpers below, so they can change the counter
                    // that this condition tests.
                    while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session marks the service as down and is not initialising,
                            // no call is made. The liveness helper runs instead, and the loop
                            // checks again.
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // LoadNi_Long returns the manager contract, which LoadData then
                            // applies, merging the blob containers as described above.
                            this.LoadData(this.GetChannel().LoadNi_Long(base.OID_Long));
                            // A successful call marks the service as alive again, so other proxies
                            // in the session skip their liveness checks.
                            base.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                            continue;
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                            continue;
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("VisionDataManager.Reload(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        #region DictionaryProxyEventHandler
        /// <summary>
        /// Handles a new entry in the blob-container dictionary by telling the service about it.
        /// Both key and value are checked against this session before anything is sent. The method
        /// always returns -1, because newSubObjectOid is never reassigned.
        /// </summary>
        private long OnBlobContainersAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBlobContainersAdding"))
            {
                long newSubObjectOid = -1L;
                using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                {
                    // Both objects are validated before the lock is taken and before the service
                    // call, so objects from another session fail before any service traffic.
                    this.ValidateObjectSessionInstances((Identity)args.Key);
                    this.ValidateObjectSessionInstances(args.Value);
                    lock (this.LockObject)
                        this.GetChannel().BlobContainersAdd_Long((long?)((Identity)args.Key).OID_Long, (long?)((CameraBlobContainer)args.Value).OID_Long);
                    // There is no retry loop here. A communication exception escapes through the
                    // using block without reaching Commit and propagates to whoever changed the
                    // dictionary.
                    scope.Commit();
                }
                return newSubObjectOid;
            }
        }

        /// <summary>
        /// Reports a removed key to the service. Only the key's OID is sent, and the removed
        /// container is not passed on.
        /// </summary>
        private long OnBlobContainersRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBlobContainersRemoving"))
            {
                long newSubObjectOid = -1L;
                using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                {
                    lock (this.LockObject)
                        this.GetChannel().BlobContainersRemove_Long((long?)((Identity)args.Key).OID_Long);
                    scope.Commit();
                }
                return newSubObjectOid;
            }
        }

        /// <summary>
        /// Reports a cleared dictionary to the service with a call that takes no arguments. As with
        /// add and remove, the returned value is always -1.
        /// </summary>
        private long OnBlobContainersClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBlobContainersClearing"))
            {
                long newSubObjectOid = -1L;
                using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                {
                    lock (this.LockObject)
                        this.GetChannel().BlobContainersClear_Long();
                    scope.Commit();
                }
                return newSubObjectOid;
            }
        }
        #endregion DictionaryProxyEventHandler


        #region Sub Objects

        /// <summary>
        /// Exposes the live dictionary instance rather than a copy. Changes made through it on a
        /// non-resource manager are forwarded to the service by the handlers wired in LoadData. The
        /// attributes describe the collection as Identity keys mapped to CameraBlobContainer
        /// objects.
        /// </summary>
        [Documentation("Collection of Component Shapes and their associated vision data collections."), CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity, PropertyId.BlobContainerCollection_Token1), TypeConverter(typeof(ExpandableObjectConverter)), CollectionType("CameraBlobContainer", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BlobContainerCollection_Token2), PropertyStereoType(PropertyType.Collection), Model(true)]
        public DictionaryProxy<Identity, CameraBlobContainer> BlobContainers
        {
            get
            {
                return this._fieldBlobContainers;
            }
        }

        #endregion Sub Objects


        #region Methods
        /// <summary>
        /// Stores a blob for a combination of line, station, shape, camera type and vision type.
        /// Every reference argument may be null and is then sent as a null OID. After the service
        /// call, the scope is committed, and only then does the put hook run.
        /// </summary>
        public void PutVisionData(Line pLine, Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("PutVisionData_Int_Long"))
            {
                try
                {
                    // All OIDs are read before the transaction and the lock, so the proxies'
                    // OID_Long values are taken once.
                    long? lineOid = (pLine != null) ? new long?(pLine.OID_Long) : null;
                    long? stationOid = (pStation != null) ? new long?(pStation.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    // The TransactionScope wraps the lock. Commit therefore runs after LockObject
                    // has been released but before the scope is disposed.
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Same liveness gate as Reload: while the service is marked
                                    // down, no put is attempted and the helper may change
                                    // retryAttempt.
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    // The blob is sent by OID only, so the service must already
                                    // know the blob object with that OID.
                                    this.GetChannel().PutVisionData_Int_Long(lineOid, stationOid, compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        // An exception of any other type inside the loop leaves through the using
                        // block before this Commit is reached.
                        scope.Commit();
                    }
                    // The hook runs outside both the lock and the scope. An exception from it
                    // reaches the catch below and is logged as a put failure.
                    this.OnPutVisionData_IntBusinessRuleCheck(pLine, pStation, pCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.PutVisionData_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Marks a blob as the default for a line, shape, camera type and vision type. It uses the
        /// same OID conversion, scope, lock and retry pattern as PutVisionData, calls
        /// MakeLineDefault_Int_Long, and then runs the line-default hook.
        /// </summary>
        public void MakeLineDefault(Line pLine, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("MakeLineDefault_Int_Long"))
            {
                try
                {
                    long? lineOid = (pLine != null) ? new long?(pLine.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    // A null line or blob is sent as a null OID. The call is not
                                    // skipped for missing arguments.
                                    this.GetChannel().MakeLineDefault_Int_Long(lineOid, compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnMakeLineDefault_IntBusinessRuleCheck(pLine, pCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.MakeLineDefault_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// System-wide version of MakeLineDefault, with no line or station argument. It sends the
        /// shape, camera type, vision type and blob OIDs to MakeSystemDefault_Int_Long.
        /// </summary>
        public void MakeSystemDefault(ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("MakeSystemDefault_Int_Long"))
            {
                try
                {
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().MakeSystemDefault_Int_Long(compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnMakeSystemDefault_IntBusinessRuleCheck(pCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.MakeSystemDefault_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes the blob stored for a combination of line, station, shape, camera type and
        /// vision type. No blob argument is needed, because the combination identifies the entry.
        /// The Identity overload below sends the same service call.
        /// </summary>
        public void RemoveBlob(Line pLine, Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            using (new Log4NetRuntimeContextScope("RemoveBlob_Int_Long"))
            {
                try
                {
                    long? lineOid = (pLine != null) ? new long?(pLine.OID_Long) : null;
                    long? stationOid = (pStation != null) ? new long?(pStation.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().RemoveBlob_Int_Long(lineOid, stationOid, compShapeOid, cameraTypeOid, visionTypeValue);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnRemoveBlob_IntBusinessRuleCheck(pLine, pStation, pCompShape, pCameraType, nVisionType);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.RemoveBlob_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads one stored blob for an exact combination of line, station, shape, camera type and
        /// vision type. Unlike the methods that change data, it opens no TransactionScope and calls
        /// no business-rule hook. It returns null when the service returns no blob or when the
        /// retry loop ends without a successful call.
        /// </summary>
        public CameraBlob GetVisionData(Line pLine, Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            using (new Log4NetRuntimeContextScope("GetVisionData_Int_Long"))
            {
                try
                {
                    long? lineOid = (pLine != null) ? new long?(pLine.OID_Long) : null;
                    long? stationOid = (pStation != null) ? new long?(pStation.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    CameraBlob pProxy = null;
                    Contracts.Data.Business.Objects.CameraBlob data = null;
                    int retryAttempt = 0;
                    lock (this.LockObject)
                    {
                        while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                data = this.GetChannel().GetVisionData_Int_Long(lineOid, stationOid, compShapeOid, cameraTypeOid, visionTypeValue);
                                base.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                continue;
                            }
                            catch (SocketException exception2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                continue;
                            }
                        }
                    }
                    // The proxy is built only for non-null data and outside the lock. The lock
                    // covers only the service exchange.
                    if (data != null)
                    {
                        // This blob is owned by the manager itself with the flag set to true. The
                        // list queries instead attach their blobs to the blob-container dictionary
                        // with the flag set to false.
                        pProxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(base.SessionInstance, data, this, true);
                    }
                    return pProxy;
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.GetVisionData_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Station counterpart of MakeLineDefault. It sends the station, shape, camera type, vision
        /// type and blob OIDs to MakeStationDefault_Int_Long, then runs the station-default hook.
        /// </summary>
        public void MakeStationDefault(Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("MakeStationDefault_Int_Long"))
            {
                try
                {
                    long? stationOid = (pStation != null) ? new long?(pStation.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().MakeStationDefault_Int_Long(stationOid, compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnMakeStationDefault_IntBusinessRuleCheck(pStation, pCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.MakeStationDefault_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the service which camera type and vision type a blob is the system default for, for
        /// a given shape. The vision type is the return value, and the camera type comes back
        /// through the out parameter. After the call, the manager reloads itself while still
        /// holding the lock, and then resolves the camera type.
        /// </summary>
        public BlobVisionType FindSystemDefault(CameraBlob pCameraBlob, ComponentShape pCompShape, out CameraType ppCameraType)
        {
            using (new Log4NetRuntimeContextScope("FindSystemDefault_Int_Long"))
            {
                try
                {
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    Contracts.Data.Business.Objects.CameraType type = null;
                    // The out parameter is assigned up front, which C# requires before any normal
                    // return. This also defines its value if an exception escapes later.
                    ppCameraType = null;
                    BlobVisionType nVisionType = BlobVisionType.Undefined;
                    // If every attempt fails, visionTypeValue stays 0 and type stays null. The result is then
                    // vision type 0 with whatever GetOrCreateServer yields for a null contract.
                    int visionTypeValue = 0;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    // The service returns the vision type as an int and fills the
                                    // contract camera type through its own out parameter. Both
                                    // locals keep their initial values when no attempt succeeds.
                                    visionTypeValue = this.GetChannel().FindSystemDefault_Int_Long(cameraBlobOid, compShapeOid, out type);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                            // Reload runs after the retry loop while LockObject is still held. The
                            // reentrant monitor lets Reload take the same lock, and the manager's
                            // containers are refreshed before the results are mapped.
                            this.Reload();
                        }
                        // The camera type is resolved with GetOrCreateServer. FindCameraTypes uses
                        // GetOrCreateStatic for the same contract type.
                        ppCameraType = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.CameraType, CameraType>(base.SessionInstance, type);
                        // The int from the service is cast to the enum without checking its range.
                        nVisionType = (BlobVisionType)visionTypeValue;
                        scope.Commit();
                    }
                    // The finder hook gets the mapped values and can replace both the return value
                    // and, by ref, the camera type. This hook returns them unchanged.
                    nVisionType = this.OnFindSystemDefault_IntBusinessRuleCheck(nVisionType, pCameraBlob, pCompShape, ref ppCameraType);
                    return nVisionType;
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.FindSystemDefault_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Line-scoped version of FindSystemDefault. The line OID is sent along with the blob and
        /// shape, and the same reload-inside-lock, GetOrCreateServer mapping and pass-through hook
        /// follow.
        /// </summary>
        public BlobVisionType FindLineDefault(CameraBlob pCameraBlob, ComponentShape pCompShape, Line pLine, out CameraType ppCameraType)
        {
            using (new Log4NetRuntimeContextScope("FindLineDefault_Int_Long"))
            {
                try
                {
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? lineOid = (pLine != null) ? new long?(pLine.OID_Long) : null;
                    Contracts.Data.Business.Objects.CameraType type = null;
                    ppCameraType = null;
                    BlobVisionType nVisionType = BlobVisionType.Undefined;
                    int visionTypeValue = 0;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    visionTypeValue = this.GetChannel().FindLineDefault_Int_Long(cameraBlobOid, compShapeOid, lineOid, out type);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                            // As in the system finder, the reload happens inside the lock, after
                            // the loop and before the out camera type is mapped.
                            this.Reload();
                        }
                        ppCameraType = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.CameraType, CameraType>(base.SessionInstance, type);
                        nVisionType = (BlobVisionType)visionTypeValue;
                        scope.Commit();
                    }
                    nVisionType = this.OnFindLineDefault_IntBusinessRuleCheck(nVisionType, pCameraBlob, pCompShape, pLine, ref ppCameraType);
                    return nVisionType;
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.FindLineDefault_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Station-scoped version of the default finder. It calls FindStationDefault_Int_Long with
        /// the blob, shape and station OIDs and then follows the same steps as FindLineDefault.
        /// </summary>
        public BlobVisionType FindStationDefault(CameraBlob pCameraBlob, ComponentShape pCompShape, Station pStation, out CameraType ppCameraType)
        {
            using (new Log4NetRuntimeContextScope("FindStationDefault_Int_Long"))
            {
                try
                {
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? stationOid = (pStation != null) ? new long?(pStation.OID_Long) : null;
                    Contracts.Data.Business.Objects.CameraType type = null;
                    ppCameraType = null;
                    BlobVisionType nVisionType = BlobVisionType.Undefined;
                    int visionTypeValue = 0;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    visionTypeValue = this.GetChannel().FindStationDefault_Int_Long(cameraBlobOid, compShapeOid, stationOid, out type);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                            this.Reload();
                        }
                        ppCameraType = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.CameraType, CameraType>(base.SessionInstance, type);
                        nVisionType = (BlobVisionType)visionTypeValue;
                        scope.Commit();
                    }
                    nVisionType = this.OnFindStationDefault_IntBusinessRuleCheck(nVisionType, pCameraBlob, pCompShape, pStation, ref ppCameraType);
                    return nVisionType;
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.FindStationDefault_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Stores a blob as the system default for a shape, camera type and vision type. It shares
        /// its service call, PutSystemDefault_Int_Long, with the Identity overload, which differs
        /// only in taking the shape as an Identity and using a separate hook and log context.
        /// </summary>
        public void PutSystemDefault(ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("PutSystemDefault_Int_Long"))
            {
                try
                {
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().PutSystemDefault_Int_Long(compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnPutSystemDefault_IntBusinessRuleCheck(pCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.PutSystemDefault_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Stores a blob as a line default. The line argument may be null, and it then goes to
        /// PutLineDefault_Int_Long as a null OID.
        /// </summary>
        public void PutLineDefault(Line spLine, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("PutLineDefault_Int_Long"))
            {
                try
                {
                    long? lineOid = (spLine != null) ? new long?(spLine.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().PutLineDefault_Int_Long(lineOid, compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnPutLineDefault_IntBusinessRuleCheck(spLine, pCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.PutLineDefault_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Stores a blob as a station default through PutStationDefault_Int_Long, followed by the
        /// station-default hook.
        /// </summary>
        public void PutStationDefault(Station spStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("PutStationDefault_Int_Long"))
            {
                try
                {
                    long? stationOid = (spStation != null) ? new long?(spStation.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().PutStationDefault_Int_Long(stationOid, compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnPutStationDefault_IntBusinessRuleCheck(spStation, pCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.PutStationDefault_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the service for the blob that actually applies to a combination of line, station,
        /// shape, camera type and vision type. It also reports, through ostBlobScope, the scope the
        /// blob was found at. Unlike GetVisionData, it runs in a TransactionScope, reloads the
        /// manager after the call, and passes the result through a hook.
        /// </summary>
        public CameraBlob GetEffectiveVisionData(Line pLine, Station pStation, ComponentShape pCompShape, CameraType pCameraType, BlobVisionType nVisionType, out ObjectServerType ostBlobScope)
        {
            using (new Log4NetRuntimeContextScope("GetEffectiveVisionData_Int_Long"))
            {
                try
                {
                    long? lineOid = (pLine != null) ? new long?(pLine.OID_Long) : null;
                    long? stationOid = (pStation != null) ? new long?(pStation.OID_Long) : null;
                    long? compShapeOid = (pCompShape != null) ? new long?(pCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    int blobScopeValue = 0;
                    // The scope starts as ObjectServerType.Null and is only overwritten after the
                    // loop. A failed or exhausted call therefore reports the value cast from blobScopeValue,
                    // which is 0.
                    ostBlobScope = ObjectServerType.Null;
                    CameraBlob pProxy = null;
                    Contracts.Data.Business.Objects.CameraBlob data = null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    // The scope travels as an int out parameter. It stays at its
                                    // initial value when no attempt succeeds.
                                    data = this.GetChannel().GetEffectiveVisionData_Int_Long(lineOid, stationOid, compShapeOid, cameraTypeOid, visionTypeValue, out blobScopeValue);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                            // The reload happens inside the lock and before the blob proxy is
                            // built, as in the Find methods.
                            this.Reload();
                        }
                        // Casting the integer to ObjectServerType does no range check.
                        ostBlobScope = (ObjectServerType)blobScopeValue;
                        if (data != null)
                        {
                            // As in GetVisionData, the blob proxy is owned by the manager with the
                            // flag set to true, and it is built only when the service returned
                            // data.
                            pProxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(base.SessionInstance, data, this, true);
                        }
                        scope.Commit();
                    }
                    // The hook can replace both the blob and the scope. The one in this class
                    // returns the blob as given and leaves the scope unchanged.
                    pProxy = this.OnGetEffectiveVisionData_IntBusinessRuleCheck(pProxy, pLine, pStation, pCompShape, pCameraType, nVisionType, ref ostBlobScope);
                    return pProxy;
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.GetEffectiveVisionData_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Identity-keyed overload of GetVisionData. The line, station and shape are given as
        /// Identity objects, and their OIDs are sent to the same GetVisionData_Int_Long call. The
        /// camera type is still a proxy, and the result is mapped the same way, with no scope or
        /// hook.
        /// </summary>
        public CameraBlob GetVisionData(Identity idLine, Identity idStation, Identity idCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            using (new Log4NetRuntimeContextScope("GetVisionData2_Int_Long"))
            {
                try
                {
                    long? lineOid = (idLine != null) ? new long?(idLine.OID_Long) : null;
                    long? stationOid = (idStation != null) ? new long?(idStation.OID_Long) : null;
                    long? compShapeOid = (idCompShape != null) ? new long?(idCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    CameraBlob pProxy = null;
                    Contracts.Data.Business.Objects.CameraBlob data = null;
                    int retryAttempt = 0;
                    lock (this.LockObject)
                    {
                        while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                data = this.GetChannel().GetVisionData_Int_Long(lineOid, stationOid, compShapeOid, cameraTypeOid, visionTypeValue);
                                base.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                continue;
                            }
                            catch (SocketException exception2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                continue;
                            }
                        }
                    }
                    if (data != null)
                    {
                        pProxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(base.SessionInstance, data, this, true);
                    }
                    return pProxy;
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.GetVisionData2_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Identity-keyed overload of RemoveBlob that sends the same RemoveBlob_Int_Long call. It
        /// runs its own hook, OnRemoveBlob2_IntBusinessRuleCheck, which also calls
        /// BusinessRuleReload.
        /// </summary>
        public void RemoveBlob(Identity idLine, Identity idStation, Identity idCompShape, CameraType pCameraType, BlobVisionType nVisionType)
        {
            using (new Log4NetRuntimeContextScope("RemoveBlob2_Int_Long"))
            {
                try
                {
                    long? lineOid = (idLine != null) ? new long?(idLine.OID_Long) : null;
                    long? stationOid = (idStation != null) ? new long?(idStation.OID_Long) : null;
                    long? compShapeOid = (idCompShape != null) ? new long?(idCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().RemoveBlob_Int_Long(lineOid, stationOid, compShapeOid, cameraTypeOid, visionTypeValue);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnRemoveBlob2_IntBusinessRuleCheck(idLine, idStation, idCompShape, pCameraType, nVisionType);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.RemoveBlob2_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Clears every line-level blob for a line and shape, given as identities. Both may be null
        /// and are then sent as null OIDs.
        /// </summary>
        public void ClearAllLineBlobs(Identity idLine, Identity idCompShape)
        {
            using (new Log4NetRuntimeContextScope("ClearAllLineBlobs_Long"))
            {
                try
                {
                    long? lineOid = (idLine != null) ? new long?(idLine.OID_Long) : null;
                    long? compShapeOid = (idCompShape != null) ? new long?(idCompShape.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().ClearAllLineBlobs_Long(lineOid, compShapeOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnClearAllLineBlobsBusinessRuleCheck(idLine, idCompShape);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.ClearAllLineBlobs(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Clears every station-level blob for a station and shape through
        /// ClearAllStationBlobs_Long.
        /// </summary>
        public void ClearAllStationBlobs(Identity idStation, Identity idCompShape)
        {
            using (new Log4NetRuntimeContextScope("ClearAllStationBlobs_Long"))
            {
                try
                {
                    long? stationOid = (idStation != null) ? new long?(idStation.OID_Long) : null;
                    long? compShapeOid = (idCompShape != null) ? new long?(idCompShape.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().ClearAllStationBlobs_Long(stationOid, compShapeOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnClearAllStationBlobsBusinessRuleCheck(idStation, idCompShape);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.ClearAllStationBlobs(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Clears every system-level blob for a shape. Only the shape identity's OID is sent.
        /// </summary>
        public void ClearAllSystemBlobs(Identity idCompShape)
        {
            using (new Log4NetRuntimeContextScope("ClearAllSystemBlobs_Long"))
            {
                try
                {
                    long? compShapeOid = (idCompShape != null) ? new long?(idCompShape.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().ClearAllSystemBlobs_Long(compShapeOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnClearAllSystemBlobsBusinessRuleCheck(idCompShape);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.ClearAllSystemBlobs(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Clears the blobs of a shape at the levels other than system, through
        /// ClearAllNonSystemBlobs_Long. Only the shape identity's OID is sent.
        /// </summary>
        public void ClearAllNonSystemBlobs(Identity idCompShape)
        {
            using (new Log4NetRuntimeContextScope("ClearAllNonSystemBlobs_Long"))
            {
                try
                {
                    long? compShapeOid = (idCompShape != null) ? new long?(idCompShape.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().ClearAllNonSystemBlobs_Long(compShapeOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnClearAllNonSystemBlobsBusinessRuleCheck(idCompShape);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.ClearAllNonSystemBlobs(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Overload of PutSystemDefault that takes the shape as an Identity. Its OID goes to the
        /// same PutSystemDefault_Int_Long call as the proxy overload.
        /// </summary>
        public void PutSystemDefault(Identity idCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("PutSystemDefault2_Int_Long"))
            {
                try
                {
                    long? compShapeOid = (idCompShape != null) ? new long?(idCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().PutSystemDefault_Int_Long(compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnPutSystemDefault2_IntBusinessRuleCheck(idCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.PutSystemDefault2_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Identity-keyed PutLineDefault, sending the same PutLineDefault_Int_Long call as the
        /// proxy overload.
        /// </summary>
        public void PutLineDefault(Identity idLine, Identity idCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("PutLineDefault2_Int_Long"))
            {
                try
                {
                    long? lineOid = (idLine != null) ? new long?(idLine.OID_Long) : null;
                    long? compShapeOid = (idCompShape != null) ? new long?(idCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().PutLineDefault_Int_Long(lineOid, compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnPutLineDefault2_IntBusinessRuleCheck(idLine, idCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.PutLineDefault2_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// Identity-keyed PutStationDefault, sending the same PutStationDefault_Int_Long call as
        /// the proxy overload.
        /// </summary>
        public void PutStationDefault(Identity idStation, Identity idCompShape, CameraType pCameraType, BlobVisionType nVisionType, CameraBlob pCameraBlob)
        {
            using (new Log4NetRuntimeContextScope("PutStationDefault2_Int_Long"))
            {
                try
                {
                    long? stationOid = (idStation != null) ? new long?(idStation.OID_Long) : null;
                    long? compShapeOid = (idCompShape != null) ? new long?(idCompShape.OID_Long) : null;
                    long? cameraTypeOid = (pCameraType != null) ? new long?(pCameraType.OID_Long) : null;
                    int visionTypeValue = (int) nVisionType;
                    long? cameraBlobOid = (pCameraBlob != null) ? new long?(pCameraBlob.OID_Long) : null;
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (retryAttempt < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().PutStationDefault_Int_Long(stationOid, compShapeOid, cameraTypeOid, visionTypeValue, cameraBlobOid);
                                    base.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception, base.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exception2, base.SessionInstance);
                                    continue;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnPutStationDefault2_IntBusinessRuleCheck(idStation, idCompShape, pCameraType, nVisionType, pCameraBlob);
                }
                catch (Exception exception3)
                {
                    Logger.DoLog("VisionDataManager.PutStationDefault2_Int(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                    throw;
                }
            }
        }

        /// <summary>
        /// The channel is looked up from SessionManager by interface name and session on every call
        /// rather than cached. Each retry attempt therefore gets whatever channel the session
        /// currently provides.
        /// </summary>
        private IVisionDataManager GetChannel()
        {
            return SessionManager.GetChannel<IVisionDataManager>("IVisionDataManager", base.SessionInstance);
        }

        /// <summary>
        /// IProxy callers receive the service channel itself, not this proxy object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        #endregion Methods


        #region Notifications

        /// <summary>
        /// A creation notification with this association id is handed to the blob-container
        /// dictionary, and every other id goes to the custom hook. The dictionary must already
        /// exist, so a notification arriving before the first LoadData would dereference null.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == 0x128)
            {
                this._fieldBlobContainers.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        /// <summary>
        /// The dictionary is asked first, and the custom hook is consulted only when the dictionary
        /// did not handle the OID. The result is true if either one handled it.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (this._fieldBlobContainers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Every update packet goes to the custom hook in order. This class keeps no scalar
        /// properties of its own to update here.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                this.OnCustomProcessUpdateNotification(packet);
            }
        }

        #endregion Notifications


        #region Find Methods

        /// <summary>
        /// Widening an int to long is exact for every int value, so this overload gives the same
        /// result as the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Looks up an object by OID in this manager's hierarchy and logs the outcome. The start
        /// message is gated on debug logging, while the found and not-found messages are written
        /// without that check.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject iObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", new object[] { nOid, this.ToString()});
            }
            try
            {
                iObject = this.InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("VisionDataManager.FindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                // The finally block also runs when the lookup throws. In that case iObject is
                // still null, so a "did not find" line is logged before the exception is rethrown.
                if (iObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[]
                    {
                        nOid, iObject.GetType().Name, this.ToString()
                    });
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[]
                    {
                        nOid, this.ToString()
                    });
                }
            }
            return iObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging wrapper as FindObject, around InternalFindObjectDeep. The deep search also
        /// looks inside the blob-container dictionary's own sub-objects.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject iObject = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] { nOid, this.ToString()});
                }
                try
                {
                    iObject = this.InternalFindObjectDeep(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("VisionDataManager.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
                finally
                {
                    if (iObject != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[]
                        {
                            nOid, iObject.GetType().Name, this.ToString()
                        });
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[]
                        {
                            nOid, this.ToString()
                        });
                    }
                }
                return iObject;
            }
        }

        /// <summary>
        /// Collects the server objects below this manager into the caller's dictionary, keyed by
        /// object with its hierarchy level. A null dictionary is rejected before anything is logged
        /// or searched.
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
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, this.ToString()});
                }
                try
                {
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("VisionDataManager.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
                finally
                {
                    // The count logged is the dictionary's total size, which includes entries the
                    // caller had already added before this call.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[]
                    {
                        bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count
                    });
                }
            }
        }

        /// <summary>
        /// Adds this manager's sub-objects to the caller's list. The list must not be null, and
        /// entries are appended rather than replacing its contents.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("VisionDataManager.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Looks up a server object by id, with the same debug-gated start message and
        /// unconditional outcome logging as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject iObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] { nServerObjectId, this.ToString()});
            }
            try
            {
                iObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("VisionDataManager.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (iObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[]
                    {
                        nServerObjectId, iObject.GetType().Name, this.ToString()
                    });
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[]
                    {
                        nServerObjectId, this.ToString()
                    });
                }
            }
            return iObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Reports whether an OID is this manager or something reachable below it. If the search
        /// throws, the finally block logs false and the exception is then rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool isReferenced = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] { nOid, this.ToString()});
                }
                try
                {
                    isReferenced = this.InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("VisionDataManager.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, isReferenced, this.ToString()});
                }
                return isReferenced;
            }
        }

        #endregion Find Methods


        #region IUndo Members

        /// <summary>
        /// Applies only the first property of the undo operation. Its value is passed through
        /// OnCustomUndo, and whatever that returns is written back to the same property. Any
        /// further properties in the operation are not read here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId token = property.Id;
            object value = property.Value;
            value = this.OnCustomUndo(token, value);
            property.Value = value;
        }

        #endregion IUndo Members


        #region Internals

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches this manager's own OID first. Any other OID is left to InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return this.InternalFindSubObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("VisionDataManager.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches in a fixed order, and the first match wins: this manager, then the dictionary
        /// object itself, then the dictionary's own deep search, then the custom hook. An OID
        /// matching both a container and a custom object therefore resolves to the container.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject iObject = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // When the dictionary has not been created yet, the search goes straight to the
                // custom hook.
                if (this._fieldBlobContainers != null)
                {
                    if (this._fieldBlobContainers.OID_Long == nOid)
                    {
                        return this._fieldBlobContainers;
                    }
                    iObject = ((InternalIObject)this._fieldBlobContainers).InternalFindObjectDeep(nOid);
                    if (iObject != null)
                    {
                        return iObject;
                    }
                }
                iObject = this.OnInternalFindObjectDeep(nOid);
                return iObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("VisionDataManager.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, this does not compare the dictionary's own OID. It only asks the
        /// dictionary to search its contents, then falls back to the custom hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject iObject = null;
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (this._fieldBlobContainers != null)
                {
                    iObject = ((InternalIObject)this._fieldBlobContainers).InternalFindServerObject(nServerObjectId);
                    if (iObject != null)
                    {
                        return iObject;
                    }
                }
                iObject = this.OnInternalFindServerObject(nServerObjectId);
                return iObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("VisionDataManager.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// The level is incremented before descending, so the dictionary and the custom hook both
        /// see the caller's level plus one. For example, a call made with level 0 records children
        /// at level 1.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                // A resource dictionary is skipped, so its containers are never reported as child
                // server objects. The custom hook runs in either case.
                if ((this._fieldBlobContainers != null) && !this._fieldBlobContainers.IsResourceObject)
                {
                    ((InternalIObject)this._fieldBlobContainers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("VisionDataManager.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The dictionary's children are included only when it is neither a resource object
                // nor a named object. Otherwise only the custom hook contributes entries.
                if (((this._fieldBlobContainers != null) && !this._fieldBlobContainers.IsResourceObject) && !this._fieldBlobContainers.IsNamedObject)
                {
                    ((InternalIObject)this._fieldBlobContainers).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("VisionDataManager.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true on the first match, checking in this order: this manager, the dictionary
        /// itself, anything under the dictionary, then the custom hook. It returns false only when
        /// all of these miss or the dictionary is absent and the hook also misses.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (this._fieldBlobContainers != null)
                {
                    if (this._fieldBlobContainers.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldBlobContainers).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this.OnInternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                Logger.DoLog("VisionDataManager.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        #endregion Internals
    }
}
