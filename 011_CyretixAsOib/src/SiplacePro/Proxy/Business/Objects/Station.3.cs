/*
 * Client-side Station proxy that mirrors a server object. LoadData copies a StationData snapshot
 * into private fields and into the Comments dictionary proxy and the ExternalLinks list proxy. On
 * a first load it builds the proxies, and on later loads it merges into them. Reload and
 * ReloadInitialize fetch the snapshot by OID through the channel and pass it to LoadData. For
 * objects that are not resource objects, the collection proxies raise change events, and the
 * persistence handlers forward each change to the server inside a TransactionScope. The property
 * setters skip unchanged values, call the server setter with retries, record the old value with
 * RollbackManager and only then store the new value locally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using StationData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station;
using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IRestrictionTargetBase
    {
        #region - Public methods -
        /// <summary>
        /// Merges a server snapshot into this proxy. The whole body runs under LockObject, so two
        /// loads or reloads on the same station cannot interleave their field and collection
        /// updates. IsLoaded is cleared at the start and set again only as the last step, so an
        /// exception part way through leaves the object marked as not loaded.
        /// </summary>
        internal void LoadData(StationData data)
        {
            lock (LockObject)
            {
                // The log entry is written before the early-return check, so skipped loads are
                // logged as well.
                Logger.DoLog("Loading Station with OID: {0}", data.OID);

                // A resource object that has already been loaded keeps its current state. A later
                // snapshot is ignored completely, including the OID remapping and the collection
                // merge below.
                if (IsLoaded && IsResourceObject)
                {// data already loaded from GUI side so do not override by RC
                    return;
                }
                IsLoaded = false;
                // look up in map table if OID is temporary (has negative value) and is present
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before base.LoadData and before the cache registration, because
                // AddNamedObject is keyed by OID.
                SetOid(data.OID);
                
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(OID, this);
                // Scalar values are copied straight into the backing fields. Unlike the public
                // setters, this makes no server call and adds no rollback entry.
                _fieldCanScanComponentBarcodes = data.CanScanComponentBarcodes;
                _fieldHasPCBBarcodeReadingSystem = data.HasPCBBarcodeReadingSystem;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                // The integer wire values are cast to enums. A C# cast does not check the range,
                // so an int with no named member still produces an enum value.
                _fieldSkipPCB = (SkipBoardWithUnknownBarcode)data.SkipPCB_Int;
                _fieldIPName = data.IPName;
                _fieldIPAddress = data.IPAddress;
                _fieldFixedConveyorRailDefaultDistanceOffset = data.FixedConveyorRailDefaultDistanceOffset;
                _fieldAllow407TraceSOKO = data.Allow407TraceSOKO;
                _fieldMaxNumberOfPlacementsPerGantry = data.MaxNumberOfPlacementsPerGantry;
                _fieldTraceabilitySystem = data.TraceabilitySystem;
                _fieldEnableAlternativeComponents = data.EnableAlternativeComponents;
                _fieldOddShapedComponentOption = data.OddShapedComponentOption;
                _fieldSoftwareVersion = data.SoftwareVersion;
                _fieldDefaultStationTopologyConfiguration = (StationTopologyConfiguration)data.DefaultStationTopologyConfiguration_Int;
                _fieldWhisperDownTheLine = data.WhisperDownTheLine;

                // Only the first load creates the Comments proxy. Later loads merge into the same
                // instance, so the proxy object is kept across loads.
                if (_fieldComments == null)
                {
                    var indexesOfVolatileTranslatedValues = new List<Boolean> { false };
                    // A resource object gets a proxy with no association id and no change
                    // handlers, so this class does not forward edits to its comments to the
                    // server.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, indexesOfVolatileTranslatedValues);
                    }
                    else
                    {
                        // A non-resource proxy carries the Station_m_spComments association, and
                        // its adding, removing and clearing events are wired to the persistence
                        // handlers further down.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Station_m_spComments, false, indexesOfVolatileTranslatedValues);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    if (data.Comments_CR !=  null)
                    {
                        // Each Comments_CR entry is keyed by dictionary index, and its value is a
                        // pair of server record id and comment text. For example, entry 2 holding
                        // (77, "text") is added as key 2 with value "text" and record id 77.
                        foreach (var keyData in data.Comments_CR)
                        {
                            var collectionSort = keyData.Key;
                            int index = collectionSort;
                            var collectionObjectIdIsKey = keyData.Value;
                            string value = collectionObjectIdIsKey.Value;
                            collectionObjectIdIsKey = keyData.Value;
                            int collectionId = collectionObjectIdIsKey.Key;
                            string restoreValue = value;
                            _fieldComments.AddInternal(index, restoreValue, collectionId);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR != null)
                    {
                        // The helper returns the indexes it marks for deletion from the current
                        // proxy, given the incoming data. The loop below trims this list as
                        // entries are replaced, and whatever is left is removed afterwards.
                        var indexesToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);
                        foreach (var keyData in data.Comments_CR)
                        {
                            var collectionSort = keyData.Key;
                            int index = collectionSort;
                            var collectionObjectIdIsKey = keyData.Value;
                            string value = collectionObjectIdIsKey.Value;
                            collectionObjectIdIsKey = keyData.Value;
                            int collectionId = collectionObjectIdIsKey.Key;
                            string restoreValue = value;
                            // An entry whose index and record id already match is left as it is.
                            // If the index exists under a different record id, it is treated as a
                            // placeholder: the old value is removed first, because a key holds
                            // only one value. The index is also taken off the removal list, so the
                            // trailing loop does not delete the new entry.
                            if (!_fieldComments.ContainsCollectionRecord(index, collectionId))
                            {
                                if (_fieldComments.ContainsKey(index))
                                {// place holder found
                                    _fieldComments.RemoveInternal(index);
                                    indexesToBeRemoved.Remove(index);
                                }
                                _fieldComments.AddInternal(index, restoreValue, collectionId);
                            }
                        }
                        // Removals run after the add pass, so indexes freed here are only those
                        // that are absent from the snapshot or that the helper still reported.
                        foreach (var index in indexesToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(index);
                        }
                    }
                    else
                    {
                        // A null Comments_CR on a later load clears the local comments. On a first
                        // load, null simply leaves the new proxy empty.
                        _fieldComments.ClearInternal();
                    }
                }
                // The reference is kept as an id. The cached HardwareConfiguration object is
                // dropped, so it cannot keep pointing at an object loaded for an earlier id.
                _fieldHardwareConfigurationId.SetOID(data.HardwareConfiguration, SessionInstance);
                _fieldHardwareConfiguration = null;

                // ExternalLinks follows the same split between first load and merge as Comments,
                // but it is an ordered list of non-server objects rather than a keyed dictionary.
                if (_fieldExternalLinks == null)
                {
                    // As with comments, a resource object gets a list proxy with no association
                    // and no persistence handlers.
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // A non-resource list wires all five list operations to handlers that
                        // forward them to the server.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Station_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (var item in data.ExternalLinks)
                        {
                            // Each ExternalLinkData is resolved to a proxy bound to this list and
                            // association, then appended in the order of the snapshot.
                            var proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Station_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(proxyItem, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // The helper maps positions in the incoming list to proxies that already
                        // exist. Those proxies are refreshed in place with LoadData, and the other
                        // positions get a new or cached proxy. For example, with incoming [A, B]
                        // and B reported at index 1, position 0 resolves A and position 1 reloads
                        // the existing B. The rebuilt list then replaces the content in snapshot
                        // order.
                        var newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        var newArray = new List<ExternalLink>(data.ExternalLinks.Count);
                        // The index counts positions in data.ExternalLinks. It must advance once
                        // per item so that it lines up with the keys of newIndexesAndObjects.
                        var index = 0;
                        foreach (var item in data.ExternalLinks)
                        {
                            ExternalLink proxyItem = null;
                            if (newIndexesAndObjects.ContainsKey(index))
                            {// item already contained
                                proxyItem = newIndexesAndObjects[index];
                                proxyItem.LoadData(item);
                            }
                            else
                            {
                                proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Station_m_spExternalLinks, false);
                            }
                            newArray.Add(proxyItem);
                            index++;
                        }
                        // SyncInternal receives the complete list in the new order. Items missing
                        // from newArray are no longer part of the list afterwards.
                        _fieldExternalLinks.SyncInternal(newArray);
                    }
                    else
                    {
                        // A null ExternalLinks on a later load empties the local list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                // StaticVisionSystem uses the same pattern as HardwareConfiguration: the id is
                // updated and the cached object reference is reset.
                _fieldStaticVisionSystemId.SetOID(data.StaticVisionSystem, SessionInstance);
                _fieldStaticVisionSystem = null;
                // The closing steps run in order: the type update, then the completion hook with
                // the raw snapshot, and finally IsLoaded, so the hook runs while the object is
                // still marked as not loaded.
                UpdateObjectType(ObjectType.Station);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt load with no retry loop and no liveness check. Any exception is logged
        /// and rethrown unchanged. Only a successful load sets IsServiceAlive back to true.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                var localData = GetChannel().LoadNi(OID);
                LoadData(localData);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reload all information about this object from the server-side.
        /// </summary>
        public override void Reload()
        {
            // retryCount is passed by ref to the channel helpers, and only those helpers change
            // it. If the service is marked dead and the session is not initializing,
            // ForceCheckAlive runs and the loop restarts without trying the load. If
            // MaxNumberOfRetryAttempts is zero, nothing is attempted.
            var retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }
                    // On success the data is applied, the service is marked alive and the method
                    // returns. If the loop instead ends because the counter reached the maximum,
                    // Reload returns without having loaded, unless a helper has already thrown.
                    var data = GetChannel().LoadNi(OID);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (global::System.ServiceModel.CommunicationException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion
			
        #region - Persistence methods -
        /// <summary>
        /// Each handler forwards one dictionary change in its own TransactionScope and returns an
        /// int to the proxy. Only the adding handler returns a server value, the record id from
        /// CommentsAdd2; the others return -1. If the channel call throws, Commit is skipped and
        /// the scope is disposed without being committed.
        /// </summary>
        private global::System.Int32 OnCommentsAdding(Object sender, DictionaryChangeArgs args)
        {
            var collectionId = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {//is non-VData or first object for creation (only values)
                // The key is cast to int and the value to string. Args carrying other types throw
                // InvalidCastException before any server call is made.
                collectionId = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
                transaction.Commit();
            }
            return collectionId;
        }

        private global::System.Int32 OnCommentsRemoving(Object sender, DictionaryChangeArgs args)
        {
            var collectionId = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {//is non-VData or first object for creation (only values)
                // The server removal identifies the comment by its dictionary key only, not by its
                // record id.
                GetChannel().CommentsRemove(OID, (int)args.Key);
                transaction.Commit();
            }
            return collectionId;
        }

        private global::System.Int32 OnCommentsClearing(Object sender, DictionaryChangeArgs args)
        {
            var collectionId = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {//is non-VData or first object for creation (only values)
                // Clearing is a single server call for this OID, whatever the number of entries.
                GetChannel().CommentsClear(OID);
                transaction.Commit();
            }
            return collectionId;
        }
        /// <summary>
        /// The ExternalLinks handlers map list operations one to one onto channel calls. None of
        /// them produces a record id, so each returns -1.
        /// </summary>
        private global::System.Int32 OnExternalLinksAdding(Object sender, ListChangeArgs args)
        {
            var collectionId = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {//is non-VData or first object for creation (only values)
                // The item is checked against this object's session before its OID is sent, so a
                // link from another session is rejected before the server call.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
                transaction.Commit();
            }
            return collectionId;
        }

        private global::System.Int32 OnExternalLinksRemoving(Object sender, ListChangeArgs args)
        {
            var collectionId = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {//is non-VData or first object for creation (only values)
                // The position is taken from ExternalLinks at the moment the event fires, so the
                // item must still be in the list at that point. If it is missing, IndexOf gives -1
                // and that value is sent.
                GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
                transaction.Commit();
            }
            return collectionId;
        }

        private global::System.Int32 OnExternalLinksClearing(Object sender, ListChangeArgs args)
        {
            var collectionId = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {//is non-VData or first object for creation (only values)
                GetChannel().ExternalLinksClear(OID);
                transaction.Commit();
            }
            return collectionId;
        }

        private global::System.Int32 OnExternalLinksSwapping(Object sender, ListChangeArgs args)
        {
            var collectionId = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {//is non-VData or first object for creation (only values)
                // Value1 and Value2 are passed unchanged as the two list positions.
                GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
                transaction.Commit();
            }
            return collectionId;
        }

        private global::System.Int32 OnExternalLinksMoving(Object sender, ListChangeArgs args)
        {
            var collectionId = -1;
            using (var transaction = new TransactionScope(SessionInstance))
            {//is non-VData or first object for creation (only values)
                // The move passes its two positions in the same way as the swap, as supplied by
                // the list proxy.
                GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
                transaction.Commit();
            }
            return collectionId;
        }
        #endregion
        #region - Property persistence methods -
        /// <summary>
        /// (Get/Put values) If true, this property indicates the referenced station can scan component barcodes.  Default: False.
        /// </summary>
        /// <value>bool</value>
        [global::System.ComponentModel.DefaultValue(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If true, this property indicates the referenced station can scan component barcodes.  Default: False.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Boolean CanScanComponentBarcodes
        {
            get
            {
                return _fieldCanScanComponentBarcodes;
            }
            set
            {
                // An unchanged value returns early, with no transaction, no server call and no
                // rollback entry.
                if (_fieldCanScanComponentBarcodes.Equals(value))
                {
                    return;
                }
                // The transaction wraps the whole retry loop. Commit runs once the loop ends
                // without an exception, whether it ended by a successful break or by running out
                // of retries.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked dead outside initialization, the loop
                            // only probes liveness and skips the write.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            // The server write comes first. If it throws, neither the rollback log
                            // nor the local field has been touched, so the proxy keeps the value
                            // the server last accepted.
                            GetChannel().set_CanScanComponentBarcodes(OID, value);//is non-VData or first object for creation (only values)
                            // The old value is recorded before the assignment below. Swapping
                            // these two lines would log the new value, and a rollback would then
                            // restore nothing.
                            RollbackManager.Set(_fieldCanScanComponentBarcodes, PropertyId.Station_CanScanComponentBarcodes, this);
                            _fieldCanScanComponentBarcodes = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:bool CanScanComponentBarcodes: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// (Get/Put values) True indicates the placement machine can read PCB barcodes.
        /// </summary>
        /// <value>bool</value>
        [global::System.ComponentModel.DefaultValue(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True indicates the placement machine can read PCB barcodes.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Boolean HasPCBBarcodeReadingSystem
        {
            get
            {
                return _fieldHasPCBBarcodeReadingSystem;
            }
            set
            {
                // This setter works the same way as CanScanComponentBarcodes: early return on
                // equality, then the server write, the rollback entry and the local store inside a
                // retried transaction.
                if (_fieldHasPCBBarcodeReadingSystem.Equals(value))
                {
                    return;
                }
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            // The rollback entry is recorded only after the channel call has
                            // succeeded.
                            GetChannel().set_HasPCBBarcodeReadingSystem(OID, value);//is non-VData or first object for creation (only values)
                            RollbackManager.Set(_fieldHasPCBBarcodeReadingSystem, PropertyId.Station_HasPCBBarcodeReadingSystem, this);
                            _fieldHasPCBBarcodeReadingSystem = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:bool HasPCBBarcodeReadingSystem: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// (Get/Put values) Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        /// <value>double</value>
        [global::System.ComponentModel.DefaultValue(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // Double.Equals compares exact bits. NaN.Equals(NaN) is true, so setting NaN twice
                // makes no second call, while 0.1 + 0.2 compared with 0.3 counts as a change and
                // is sent.
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            // The value goes to the server unchecked on the client side, so any
                            // limits on the offset are left to the server.
                            GetChannel().set_OffsetX(OID, value);//is non-VData or first object for creation (only values)
                            RollbackManager.Set(_fieldOffsetX, PropertyId.Station_OffsetX, this);
                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// (Get/Put values) Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        /// <value>double</value>
        [global::System.ComponentModel.DefaultValue(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // Exact equality applies here as for OffsetX, so -0.0 and 0.0 are equal and
                // setting one after the other is skipped.
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            // As in the other setters, the channel write must succeed before the
                            // rollback entry and the local field change.
                            GetChannel().set_OffsetY(OID, value);//is non-VData or first object for creation (only values)
                            RollbackManager.Set(_fieldOffsetY, PropertyId.Station_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// (Get/Put values) Offset Z vector relative to the parent object.  Default: 0.0 mm
        /// </summary>
        /// <value>double</value>
        [global::System.ComponentModel.DefaultValue(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                // Same exact-equality short-circuit as the other offsets.
                if (_fieldOffsetZ.Equals(value))
                {
                    return;
                }
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            // A communication or socket failure here goes back through the retry
                            // loop. Any other exception is logged and rethrown, which disposes the
                            // transaction without committing it.
                            GetChannel().set_OffsetZ(OID, value);//is non-VData or first object for creation (only values)
                            RollbackManager.Set(_fieldOffsetZ, PropertyId.Station_OffsetZ, this);
                            _fieldOffsetZ = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        #endregion
    }
}
