/*
 * Fills a Table proxy from a server data contract, reloads it from the server by OID, and forwards
 * edits made to its child collections back to the server. LoadData runs under LockObject. It maps
 * a temporary negative OID, registers the object in the session cache and copies the scalar
 * fields. Then, for each of four child collections, it either builds a new proxy (wiring change
 * handlers unless this is a resource object) or reconciles the existing proxy with the incoming
 * data. Reload and ReloadInitialize fetch the contract through GetChannel and pass it to LoadData.
 * The Comments, TrackInformations and ExternalLinks handlers make their server calls inside a
 * TransactionScope; the TrackAreas handlers refuse every change.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Merges a server data contract into this proxy and can be called repeatedly: the first
        /// call creates the collection proxies, and later calls update them in place so that
        /// existing proxy instances stay valid. IsLoaded is false for the whole run and becomes
        /// true only at the very end, so if an exception escapes partway through, the object stays
        /// marked as not loaded.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table data)
        {
            // Reload, ReloadInitialize and every server-calling change handler in this class take
            // the same LockObject, so a load cannot interleave with those server calls on another
            // thread.
            lock (LockObject)
            {
                Logger.DoLog("Loading Table with OID: {0}", data.OID_Long);
                // A resource object is filled once and then never refreshed; a non-resource object
                // is reloaded in full on every call.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // Cleared before any state changes, so OnLoadDataComplete and any code running
                // during the load see the object as not loaded.
                IsLoaded = false;
                // A negative OID is looked up in the session's MapOids and, if found, replaced by
                // the mapped value. For example, -5 mapped to 1200 gives this object OID 1200. The
                // contract itself is changed in place, so base.LoadData below also sees 1200. A
                // negative OID with no mapping is kept unchanged.
                if (data.OID_Long < 0L)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                // The final OID is set before base.LoadData and before the cache registration, so
                // the object cache is keyed by the mapped OID, not the temporary one.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // Scalar values are written straight to the backing fields, with no change
                // handlers and no server calls involved.
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldFrozen = data.Frozen;
                _fieldSplitLevel = data.SplitLevel;
                // A null field means this is the first load for this collection, so a proxy is
                // built. Otherwise the else branch reconciles the existing proxy, and no handlers
                // are subscribed a second time.
                if (_fieldTrackAreas == null)
                {
                    List<bool> loadCollection = new List<bool> { false };
                    // Resource objects get a proxy with no association id and no change handlers.
                    // Non-resource objects get the TrackAreas association id and the three
                    // handlers below, which reject modification.
                    if (IsResourceObject == (true))
                    {
                        _fieldTrackAreas = new DictionaryProxy<int, TrackArea>(SessionInstance, this, false, loadCollection);
                    }
                    else
                    {
                        _fieldTrackAreas = new DictionaryProxy<int, TrackArea>(SessionInstance, this, AssociationId.Table_m_spTrackAreas, false, loadCollection);
                        _fieldTrackAreas.DictionaryAdding += OnTrackAreasAdding;
                        _fieldTrackAreas.DictionaryRemoving += OnTrackAreasRemoving;
                        _fieldTrackAreas.DictionaryClearing += OnTrackAreasClearing;
                    }
                    // If the data carries no TrackAreas, the new proxy is simply left empty.
                    if (data.TrackAreas != null)
                    {
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea> kvp in data.TrackAreas)
                        {
                            int childKey = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea childItemFromDataObject = kvp.Value;
                            TrackArea childItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea, TrackArea>(SessionInstance, childItemFromDataObject, _fieldTrackAreas, AssociationId.Table_m_spTrackAreas, false);
                            // Track areas are added with -1L as the collection record, unlike
                            // comments, which pass the record that comes with the data.
                            _fieldTrackAreas.AddInternal(childKey, childItem, -1L);
                        }
                    }
                }
                else
                {
                    if (data.TrackAreas != null)
                    {
                        // The helper returns, as oldItems, the entries that are removed after the
                        // merge, and, through out newItems, a set of keys that are replaced even
                        // when they are already present.
                        Dictionary<int, TrackArea> oldItems = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldTrackAreas, data.TrackAreas, out Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea> newItems);
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea> kvp in data.TrackAreas)
                        {
                            int childKey = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea childItemFromDataObject = kvp.Value;
                            TrackArea childItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea, TrackArea>(SessionInstance, childItemFromDataObject, _fieldTrackAreas, AssociationId.Table_m_spTrackAreas, false);
                            // There are three cases. A key missing from the proxy is added. A
                            // present key that is listed in newItems is removed and then re-added
                            // with the freshly resolved child. Any other present key is left
                            // untouched, and the child resolved for it on this pass is not stored.
                            if (_fieldTrackAreas.ContainsKey(childKey) == false)
                            {
                                _fieldTrackAreas.AddInternal(childKey, childItem, -1L);
                            }
                            else if (newItems.ContainsKey(childKey))
                            {
                                _fieldTrackAreas.RemoveInternal(childKey);
                                _fieldTrackAreas.AddInternal(childKey, childItem, -1L);
                            }
                        }
                        // Removals happen only after the add/replace loop has finished walking the
                        // incoming data.
                        foreach (KeyValuePair<int, TrackArea> kvp in oldItems)
                        {
                            _fieldTrackAreas.RemoveInternal(kvp.Key);
                        }
                        // A second pass over the removed entries calls SetParent and
                        // AddToServerObjectSubObjectCache on each non-null child, with the
                        // collection proxy as the argument. This runs only after all removals are
                        // done.
                        foreach (KeyValuePair<int, TrackArea> kvp in oldItems)
                        {
                            if (kvp.Value != null)
                            {
                                kvp.Value.SetParent(_fieldTrackAreas, false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(_fieldTrackAreas);
                            }
                        }
                    }
                    else
                    {
                        // On a reload, a null TrackAreas in the data empties the existing proxy.
                        // On a first load, a null simply leaves the new proxy empty.
                        _fieldTrackAreas.ClearInternal();
                    }
                }
                if (_fieldComments == null)
                {
                    List<bool> loadCollection = new List<bool> { false };
                    if (IsResourceObject == (true))
                    {
                        _fieldComments = new DictionaryProxy<int, String>(SessionInstance, this, false, loadCollection);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, String>(SessionInstance, this, AssociationId.Table_m_spComments, false, loadCollection);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    // Each comment value is a pair: its Key is the collection record stored
                    // alongside the entry, and its Value is the comment text.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int childKey = kvp.Key;
                            String Value = kvp.Value.Value;
                            long collectionRecord = kvp.Value.Key;
                            {
                                string valueToBeAdded = Value;
                                _fieldComments.AddInternal(childKey, valueToBeAdded, collectionRecord);
                            }
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // The helper takes the field by ref and returns the keys still pending
                        // deletion. Any key that the loop below replaces is taken off this list.
                        var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int childKey = kvp.Key;
                            String Value = kvp.Value.Value;
                            long collectionRecord = kvp.Value.Key;
                            {
                                string valueToBeAdded = Value;
                                // An entry whose key and collection record both match is kept as
                                // it is. If the record differs, the entry is replaced. For
                                // example, if the proxy holds key 3 with record 40 and the data
                                // brings key 3 with record 41, the old entry is removed, key 3
                                // leaves the pending list, and key 3 is added with record 41. If
                                // the data brings key 3 with record 40, nothing changes.
                                if (_fieldComments.ContainsCollectionRecord(childKey, collectionRecord) == false)
                                {
                                    if (_fieldComments.ContainsKey(childKey))
                                    {
                                        _fieldComments.RemoveInternal(childKey);
                                        // Without this step, the final loop would delete the entry
                                        // that was just re-added under the same key.
                                        itemsToBeRemoved.Remove(childKey);
                                    }
                                    _fieldComments.AddInternal(childKey, valueToBeAdded, collectionRecord);
                                }
                            }
                        }
                        // Whatever is left on the list, meaning keys held locally but no longer
                        // matched by the data, is deleted.
                        foreach (int childToBeRemoved in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(childToBeRemoved);
                        }
                    }
                    else
                    {
                        // A null Comments_CR_Long on reload clears every comment held by the
                        // proxy.
                        _fieldComments.ClearInternal();
                    }
                }
                // Track informations follow the same create-or-reconcile pattern as track areas.
                // Non-resource objects subscribe handlers that forward adds, removes and clears to
                // the server.
                if (_fieldTrackInformations == null)
                {
                    List<bool> loadCollection = new List<bool> { false };
                    if (IsResourceObject == (true))
                    {
                        _fieldTrackInformations = new DictionaryProxy<int, TrackInformation>(SessionInstance, this, false, loadCollection);
                    }
                    else
                    {
                        _fieldTrackInformations = new DictionaryProxy<int, TrackInformation>(SessionInstance, this, AssociationId.Table_m_spTrackInformations, false, loadCollection);
                        _fieldTrackInformations.DictionaryAdding += OnTrackInformationsAdding;
                        _fieldTrackInformations.DictionaryRemoving += OnTrackInformationsRemoving;
                        _fieldTrackInformations.DictionaryClearing += OnTrackInformationsClearing;
                    }
                    if (data.TrackInformations != null)
                    {
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation> kvp in data.TrackInformations)
                        {
                            int childKey = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation childItemFromDataObject = kvp.Value;
                            TrackInformation childItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation, TrackInformation>(SessionInstance, childItemFromDataObject, _fieldTrackInformations, AssociationId.Table_m_spTrackInformations, false);
                            _fieldTrackInformations.AddInternal(childKey, childItem, -1L);
                        }
                    }
                }
                else
                {
                    if (data.TrackInformations != null)
                    {
                        // This is the same reconciliation as for track areas: entries absent from
                        // the proxy are added, keys listed in newItems are replaced, and oldItems
                        // are removed and then re-parented.
                        Dictionary<int, TrackInformation> oldItems = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldTrackInformations, data.TrackInformations, out Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation> newItems);
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation> kvp in data.TrackInformations)
                        {
                            int childKey = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation childItemFromDataObject = kvp.Value;
                            TrackInformation childItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation, TrackInformation>(SessionInstance, childItemFromDataObject, _fieldTrackInformations, AssociationId.Table_m_spTrackInformations, false);
                            if (_fieldTrackInformations.ContainsKey(childKey) == false)
                            {
                                _fieldTrackInformations.AddInternal(childKey, childItem, -1L);
                            }
                            else if (newItems.ContainsKey(childKey))
                            {
                                _fieldTrackInformations.RemoveInternal(childKey);
                                _fieldTrackInformations.AddInternal(childKey, childItem, -1L);
                            }
                        }
                        foreach (KeyValuePair<int, TrackInformation> kvp in oldItems)
                        {
                            _fieldTrackInformations.RemoveInternal(kvp.Key);
                        }
                        foreach (KeyValuePair<int, TrackInformation> kvp in oldItems)
                        {
                            if (kvp.Value != null)
                            {
                                kvp.Value.SetParent(_fieldTrackInformations, false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(_fieldTrackInformations);
                            }
                        }
                    }
                    else
                    {
                        _fieldTrackInformations.ClearInternal();
                    }
                }
                // External links are held in an ordered list rather than a dictionary.
                // Non-resource objects also forward swap and move operations, which depend on
                // element positions.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject == (true))
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Table_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink element in data.ExternalLinks)
                        {
                            ExternalLink item = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, element, _fieldExternalLinks, AssociationId.Table_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(item, -1L);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // The helper maps positions in the incoming list to existing local
                        // objects. The int counter idx is looked up as a long key.
                        Dictionary<long, ExternalLink> dataIndexAndItems = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> LoadedExternalLinks = new List<ExternalLink>(data.ExternalLinks.Count);
                        int idx = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink element in data.ExternalLinks)
                        {
                            ExternalLink TmpItem = null;
                            // A position found in the map reuses the existing local object and
                            // reloads it in place with the element. For example, with three
                            // incoming elements and mapped positions 0 and 2, the objects at those
                            // two positions are updated, and element 1 is resolved through
                            // GetOrCreateNonserver.
                            if (dataIndexAndItems.ContainsKey(idx))
                            {
                                TmpItem = dataIndexAndItems[idx];
                                TmpItem.LoadData(element);
                            }
                            else
                            {
                                TmpItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, element, _fieldExternalLinks, AssociationId.Table_m_spExternalLinks, false);
                            }
                            LoadedExternalLinks.Add(TmpItem);
                            ++idx;
                        }
                        // The assembled list, in the same order as the data, is handed to
                        // SyncInternal in one call rather than element by element.
                        _fieldExternalLinks.SyncInternal(LoadedExternalLinks);
                    }
                    else
                    {
                        // A null ExternalLinks on reload clears the list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                // Only the type's OID comes from the data. The cached _fieldType is reset to null
                // alongside it, so it does not stay paired with the new id.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;
                {
                    UpdateObjectType(ObjectType.Table);
                }
                // OnLoadDataComplete runs before IsLoaded is set, so it still sees IsLoaded as
                // false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Makes a single attempt to load: no retry loop and no liveness check. The session is
        /// marked alive only after LoadData succeeds. Any exception is logged and rethrown with a
        /// bare throw, which keeps the original stack trace.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table loadedObject = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(loadedObject);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Table.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Retries the load while retryCount is below the session's MaxNumberOfRetryAttempts.
        /// retryCount is changed here only by the ReliableChannelHelper calls, which receive it by
        /// ref. If the loop ends without a successful load, the method returns without updating the
        /// object and without throwing.
        /// </summary>
        public override void Reload()
        {
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked down and the session is not initializing, an
                        // iteration only runs the liveness check and then loops again, without
                        // loading.
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table loadedObject = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(loadedObject);
                            SessionInstance.IsServiceAlive = true;
                            // Leaving the loop on success is the only path that skips the
                            // remaining retry iterations.
                            return; // success
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Table.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// All three TrackAreas handlers throw NotSupportedException. A change raised through these
        /// events therefore fails, and in this file the dictionary is filled only by LoadData's
        /// Internal calls.
        /// </summary>
        private static long OnTrackAreasAdding(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }
        private static long OnTrackAreasRemoving(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }
        private static long OnTrackAreasClearing(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }
        /// <summary>
        /// The only handler here that returns a value from the server: whatever CommentsAdd2_Long
        /// returns becomes the result, whereas every other handler returns -1L. The key is cast to
        /// int and the value to string, so arguments of other types throw InvalidCastException.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long effectiveOid = -1L;
            // Commit is reached only if the server call returns normally. If the call throws, the
            // scope is disposed without being committed.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    effectiveOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// Sends only the comment's key to the server; the removed text is not sent.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// Clears all comments of this table on the server in a single call.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// The session check on the value runs inside the transaction but before the lock is taken.
        /// Only the child's OID is sent, not the object itself.
        /// </summary>
        private long OnTrackInformationsAdding(object sender, DictionaryChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);
                lock (LockObject)
                {
                    GetChannel().TrackInformationsAdd_Long(OID_Long, (int)args.Key, (((TrackInformation)args.Value).OID_Long));
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// Removes the track information stored under the given key on the server.
        /// </summary>
        private long OnTrackInformationsRemoving(object sender, DictionaryChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().TrackInformationsRemove_Long(OID_Long, (int)args.Key);
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// Clears all track informations of this table on the server in a single call.
        /// </summary>
        private long OnTrackInformationsClearing(object sender, DictionaryChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().TrackInformationsClear_Long(OID_Long);
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// Validates the item's session first, then sends only the ExternalLink's OID to the
        /// server.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().ExternalLinksAdd_Long(OID_Long, (((ExternalLink)args.Item).OID_Long));
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// The server identifies the element by its position, which is computed from the current
        /// ExternalLinks list at the moment the event fires.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)(args.Item)));
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// Clears all external links of this table on the server in a single call.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// Value1 and Value2 are cast to int and passed to the server as the two positions to
        /// exchange.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(OID_Long, ((int)args.Value1), ((int)args.Value2));
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        /// <summary>
        /// Value1 and Value2 are cast to int and passed to the server in that order.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long effectiveOid = -1L;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(OID_Long, ((int)args.Value1), ((int)args.Value2));
                }
                transactionScope.Commit();
            }
            return effectiveOid;
        }
        #region Public properties
        /// <summary>
        /// Returns the proxy instance that LoadData creates on the first load and afterwards
        /// reconciles in place, so a caller holding the reference sees later reloads. For
        /// non-resource objects, changes made through its events are rejected by the TrackAreas
        /// handlers.
        /// </summary>
        [Documentation("Link to TrackAreaCollection")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.TrackAreaCollection_Token1)]
        [CollectionType("TrackArea", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.TrackAreaCollection_Token2)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<int, TrackArea> TrackAreas
        {
            get
            {
                return _fieldTrackAreas;
            }
        }
        #endregion
    }
}
