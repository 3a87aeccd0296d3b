/*
 * Loads a Table proxy object from server data and keeps its child collections in step with later
 * loads. LoadData copies the scalar fields, then handles each of four collections one of two ways:
 * on the first call it builds the collection proxy and fills it, and on later calls it merges the
 * incoming data into the proxy it already has, using internal add, remove and sync calls. Reload
 * and ReloadInitialize fetch fresh data over the channel and pass it to LoadData; only Reload
 * retries on communication errors. The change handlers turn edits made through the proxies into
 * channel calls inside a TransactionScope, except the TrackAreas handlers, which refuse every
 * edit. Loading and all server calls hold LockObject.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Design;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using TableData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table;
using TrackAreaData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea;
using TrackInformationData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation;
using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Table : ServerObjectBase
    {
        /// <summary>
        /// Applies one server snapshot to this table under LockObject. Scalar fields are
        /// overwritten outright. Each collection proxy is created on the first call and merged on
        /// later calls, so existing child entries and objects can be kept across reloads. IsLoaded
        /// stays false for the whole body and is set to true only at the very end.
        /// </summary>
        internal void LoadData( TableData data )
        {
            lock ( LockObject )
            {
                Logger.DoLog( "Loading Table with OID: {0}", data.OID_Long );
                // A resource object that is already loaded is never refreshed. The method returns
                // before it touches the OID, the cache or any field, and IsLoaded stays true.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                IsLoaded = false; // We need to reload it (not use cache)
                // A negative incoming OID that has an entry in MapOids is replaced by the mapped
                // value, and the data object itself is changed. Example: OID -7 with MapOids[-7] =
                // 1500 makes SetOid, the base loading and the cache registration all use 1500.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid( data.OID_Long );
                base.LoadData( data ); // Base members

                // This runs after SetOid, so the cache key is the final OID, including a remapped
                // one.
                SessionInstance.ObjectCache.AddNamedObject( OID_Long, this );

                // These fields are replaced wholesale on every load, with no comparison against
                // the old values.
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldFrozen = data.Frozen;
                _fieldSplitLevel = data.SplitLevel;

                // On the first load the proxy is built and filled straight from the data. Because
                // of this null check, the event handlers are attached only once per proxy, however
                // often LoadData runs.
                if (_fieldTrackAreas == null)
                {
                    var dictionaryAccessors = new List<Boolean> { false };
                    // Resource objects get a proxy with no association id and no change handlers,
                    // so edits through it never reach the OnTrackAreas handlers below. For every
                    // other table, each add, remove or clear through the proxy goes through those
                    // handlers.
                    if( IsResourceObject )
                    {
                        _fieldTrackAreas = new DictionaryProxy<Int32, TrackArea>( SessionInstance, this, false, dictionaryAccessors );
                    }
                    else
                    {
                        _fieldTrackAreas = new DictionaryProxy<Int32, TrackArea>( SessionInstance, this, AssociationId.Table_m_spTrackAreas, false, dictionaryAccessors );
                        _fieldTrackAreas.DictionaryAdding += OnTrackAreasAdding;
                        _fieldTrackAreas.DictionaryRemoving += OnTrackAreasRemoving;
                        _fieldTrackAreas.DictionaryClearing += OnTrackAreasClearing;
                    }
                
                    if( data.TrackAreas != null )
                    {
                        foreach (var kvPair in data.TrackAreas)
                        {
                            var key = kvPair.Key;
                            var value = kvPair.Value;
                            var newInstance = ObjectInstanceHelper.GetOrCreateNonserver<TrackAreaData, TrackArea>( SessionInstance, value, _fieldTrackAreas, AssociationId.Table_m_spTrackAreas, false );
                            // Server entries are inserted with AddInternal and a time of -1. Only
                            // the Comments collection carries real modification times.
                            _fieldTrackAreas.AddInternal( key, newInstance, -1 );
                        }
                    }
                }
                else
                {
                    // Later loads merge instead of rebuilding. A null TrackAreas in the data
                    // empties the proxy, while an empty dictionary goes through the merge path.
                    if (data.TrackAreas != null)
                    {
                        Dictionary<int, TrackAreaData> dataItemsToBeAdded;
                        // Note: there is no need to keep them in a list
                        var dataItemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<Int32,TrackArea, TrackAreaData>( _fieldTrackAreas, data.TrackAreas, out dataItemsToBeAdded );

                        // check for duplicates
                        foreach (var kvPair in data.TrackAreas)
                        {
                            var key = kvPair.Key;
                            var value = kvPair.Value;
                            // An instance is obtained for every incoming pair before the key
                            // check, so GetOrCreateNonserver runs even for keys whose current
                            // entry is kept.
                            var newInstance = ObjectInstanceHelper.GetOrCreateNonserver<TrackAreaData, TrackArea>( SessionInstance, value, _fieldTrackAreas, AssociationId.Table_m_spTrackAreas, false );
                            // Each key falls into one of three cases. A key missing from the proxy
                            // is added. A present key that the helper returned in
                            // dataItemsToBeAdded has its entry swapped for the new instance. Any
                            // other present key keeps its current entry.
                            if( !_fieldTrackAreas.ContainsKey(key) )
                            {
                                _fieldTrackAreas.AddInternal( key, newInstance, -1 );
                            }
                            else
                            {
                                if( dataItemsToBeAdded.ContainsKey(key) )		// key will be deleted thus we can switch.
                                {
                                    _fieldTrackAreas.RemoveInternal(key);
                                    _fieldTrackAreas.AddInternal(key, newInstance, -1);
                                }
                                else		// Not necessarily an error since delete index-0 shifts the rest down one
                                {
                                    _fieldTrackAreas.ContainsKey(key);
                                }
                            }
                        }
                    
                        // Removals run only after the add and replace pass has covered every
                        // incoming pair.
                        foreach (var keyvalusePair in dataItemsToBeRemoved)
                        {
                            _fieldTrackAreas.RemoveInternal(keyvalusePair.Key);
                        }

                        // After all removals, each removed instance that is not null is given the
                        // proxy as its parent again and added to the table's sub-object cache.
                        foreach (var dataItem in dataItemsToBeRemoved)
                        {
                            if (dataItem.Value != null)
                            {
                                dataItem.Value.SetParent( _fieldTrackAreas, false, true );
                                dataItem.Value.AddToServerObjectSubObjectCache( _fieldTrackAreas );
                            }
                        }
                    }
                    else
                    {
                        // Null incoming data clears the whole proxy.
                        _fieldTrackAreas.ClearInternal();
                    }
                }

                if (_fieldComments == null)
                {
                    var dictionaryAccessors = new List<Boolean> { false };
                    if( IsResourceObject )
                    {
                        _fieldComments = new DictionaryProxy<Int32, String>( SessionInstance, this, false, dictionaryAccessors );
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<Int32, String>( SessionInstance, this, AssociationId.Table_m_spComments, false, dictionaryAccessors );
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                
                    // Each comment entry is a pair whose Key is the last modification time and
                    // whose Value is the text. The time is stored with the entry through
                    // AddInternal, unlike the -1 used for the other collections.
                    if( data.Comments_CR_Long != null )
                    {
                        foreach (var kvPair in data.Comments_CR_Long)
                        {
                            var value = kvPair.Value.Value;
                            var lastModificationTime = kvPair.Value.Key;
                            var key = kvPair.Key;
                            String newInstance = value;
                            _fieldComments.AddInternal( key, newInstance, lastModificationTime );
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // These are the keys currently in the proxy that the helper marks for
                        // removal. The proxy is passed by ref, so the helper may assign a
                        // different proxy to the field.
                        var keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple( ref _fieldComments, data.Comments_CR_Long );
                        foreach (var keyValuePair in data.Comments_CR_Long)
                        {
                            var key = keyValuePair.Key;
                            var value = keyValuePair.Value.Value;
                            var lastModificationTime = keyValuePair.Value.Key;
                            string newInstance = value;

                            // since new timestamp is available and the old collection timestamp is not available then the structure of the collection has been changed in the database
                            // Structure changed. Remove index that was previously inserted. Insert new index with new timestamp. We don't care about collection synce here. 
                            // Load() function will handle it efficiently.

                            if( !_fieldComments.ContainsCollectionRecord(key, lastModificationTime) )
                            {
                                // An entry is replaced only when the proxy has no record for this
                                // key at this exact time. Example: the proxy holds key 3 at time
                                // 100 and the data brings key 3 at time 200, so key 3 is removed,
                                // dropped from keysToBeRemoved, and added back with the new text
                                // at time 200. At time 100 it would be left alone.
                                if( _fieldComments.ContainsKey(key) )
                                {
                                    _fieldComments.RemoveInternal(key);
                                    // Dropping the key here keeps the final removal pass from
                                    // deleting the entry that is added just below.
                                    keysToBeRemoved.Remove(key);
                                }
                                _fieldComments.AddInternal(key, newInstance, lastModificationTime );
                            }
                        }

                        // Keys still in the list are removed last.
                        foreach (var keyToBeRemoved in keysToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(keyToBeRemoved);
                        }
                    }
                    else
                    {
                        _fieldComments.ClearInternal();
                    }
                }

                // TrackInformations is built, filled and merged exactly like TrackAreas, with its
                // own association id and handlers.
                if (_fieldTrackInformations == null)
                {
                    var dictionaryAccessors = new List<Boolean> { false };
                    if( IsResourceObject )
                    {
                        _fieldTrackInformations = new DictionaryProxy<Int32, TrackInformation>( SessionInstance, this, false, dictionaryAccessors );
                    }
                    else
                    {
                        _fieldTrackInformations = new DictionaryProxy<Int32, TrackInformation>( SessionInstance, this, AssociationId.Table_m_spTrackInformations, false, dictionaryAccessors );
                        _fieldTrackInformations.DictionaryAdding += OnTrackInformationsAdding;
                        _fieldTrackInformations.DictionaryRemoving += OnTrackInformationsRemoving;
                        _fieldTrackInformations.DictionaryClearing += OnTrackInformationsClearing;
                    }
                
                    if( data.TrackInformations != null )
                    {
                        foreach (var kvPair in data.TrackInformations)
                        {
                            var key = kvPair.Key;
                            var value = kvPair.Value;
                            // As with TrackAreas, each incoming value becomes an instance through
                            // GetOrCreateNonserver, and its parent collection is the
                            // TrackInformations proxy.
                            var newInstance = ObjectInstanceHelper.GetOrCreateNonserver<TrackInformationData, TrackInformation>( SessionInstance, value, _fieldTrackInformations, AssociationId.Table_m_spTrackInformations, false );
                            _fieldTrackInformations.AddInternal( key, newInstance, -1 );
                        }
                    }
                }
                else
                {
                    // In the merge path each key again falls into one of three cases: missing keys
                    // are added, keys listed in dataItemsToBeAdded are swapped for the new
                    // instance, and other present keys are kept. Removals follow afterwards.
                    if (data.TrackInformations != null)
                    {
                        Dictionary<int, TrackInformationData> dataItemsToBeAdded;
                        // Note: there is no need to keep them in a list
                        var dataItemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<Int32,TrackInformation, TrackInformationData>( _fieldTrackInformations, data.TrackInformations, out dataItemsToBeAdded );

                        // check for duplicates
                        foreach (var kvPair in data.TrackInformations)
                        {
                            var key = kvPair.Key;
                            var value = kvPair.Value;
                            var newInstance = ObjectInstanceHelper.GetOrCreateNonserver<TrackInformationData, TrackInformation>( SessionInstance, value, _fieldTrackInformations, AssociationId.Table_m_spTrackInformations, false );
                            if( !_fieldTrackInformations.ContainsKey(key) )
                            {
                                _fieldTrackInformations.AddInternal( key, newInstance, -1 );
                            }
                            else
                            {
                                if( dataItemsToBeAdded.ContainsKey(key) )		// key will be deleted thus we can switch.
                                {
                                    _fieldTrackInformations.RemoveInternal(key);
                                    _fieldTrackInformations.AddInternal(key, newInstance, -1);
                                }
                                else		// Not necessarily an error since delete index-0 shifts the rest down one
                                {
                                    _fieldTrackInformations.ContainsKey(key);
                                }
                            }
                        }
                    
                        foreach (var keyvalusePair in dataItemsToBeRemoved)
                        {
                            _fieldTrackInformations.RemoveInternal(keyvalusePair.Key);
                        }

                        foreach (var dataItem in dataItemsToBeRemoved)
                        {
                            if (dataItem.Value != null)
                            {
                                dataItem.Value.SetParent( _fieldTrackInformations, false, true );
                                dataItem.Value.AddToServerObjectSubObjectCache( _fieldTrackInformations );
                            }
                        }
                    }
                    else
                    {
                        _fieldTrackInformations.ClearInternal();
                    }
                }

                // ExternalLinks is an ordered list rather than a dictionary, so non-resource
                // tables also wire swap and move handlers alongside add, remove and clear.
                if (_fieldExternalLinks == null)
                {
                    if( IsResourceObject )
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>( SessionInstance, this, false, false );
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>( SessionInstance, this, AssociationId.Table_m_spExternalLinks, false, false );
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    // Items are appended in data order, each with a time of -1.
                    if( data.ExternalLinks != null )
                    {
                        foreach (var item in data.ExternalLinks)
                        {
                            var newInstance = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>( SessionInstance, item, _fieldExternalLinks, AssociationId.Table_m_spExternalLinks, false );
                            _fieldExternalLinks.AddInternal( newInstance, -1 );
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // get the new items dictionary and all the corresponding objects index wise
                    // items/objects which have new index will be in this dictionary
                    var dataItemsCorrespondingToNewIndexValues = CollectionHelper.GetNewIndexesAndObjects<ExternalLinkData, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                    
                    // create a new list which will replace the old list
                    // this list will have all the items as is from the old list but for those shifted items, we will get new objecs from the dictionary 
                    // and add it to this new list
                    // the remaining items from the dictionary which are actually new will be get converted to objects and added to this list
                    // synchornize the old list with the new list.
                    var tmpList = new List<ExternalLink>(data.ExternalLinks.Count);
                    // dataItemIndex tracks the position in the incoming list and is matched
                    // against the dictionary's keys. Example: with three incoming links and a
                    // dictionary holding only index 1, positions 0 and 2 get instances from
                    // GetOrCreateNonserver, while position 1 reuses the existing ExternalLink
                    // after reloading it with the data at that position.
                    int dataItemIndex = 0;
                    foreach (var newDataItem in data.ExternalLinks)
                    {
                        ExternalLink dataItem = null;
                        if (dataItemsCorrespondingToNewIndexValues.ContainsKey(dataItemIndex))
                        {
                            dataItem = dataItemsCorrespondingToNewIndexValues[dataItemIndex];
                            // A reused object is refreshed in place, so the object the list
                            // already holds ends up with the new content.
                            dataItem.LoadData(newDataItem);
                        }
                        else
                        {
                            dataItem = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>( SessionInstance, newDataItem, _fieldExternalLinks, AssociationId.Table_m_spExternalLinks, false );
                        }
                        // tmpList ends up with exactly one object per incoming item, in incoming
                        // order.
                        tmpList.Add(dataItem);
                        dataItemIndex++;
                    }

                    // The complete new order is handed over in a single SyncInternal call instead
                    // of item by item.
                    _fieldExternalLinks.SyncInternal(tmpList);
                }
                else
                {
                    // Null ExternalLinks in the data clears the list.
                    _fieldExternalLinks.ClearInternal();
                }
                // Only the type id is updated here. _fieldType is reset to null, so no type object
                // tied to the previous id stays in the field.
                _fieldTypeId.SetOID( data.Type_Long, SessionInstance );
                _fieldType = null;

                UpdateObjectType( ObjectType.Table );

                // The base notification runs while IsLoaded is still false. If an exception is
                // thrown anywhere above, it skips the assignment below and the table stays marked
                // as not loaded.
                OnLoadDataComplete( data ); //Notify base

                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Makes a single attempt to fetch and apply this table's data, with no retry, and any
        /// exception is logged and rethrown. LoadData is called while LockObject is already held,
        /// which works because a C# lock taken again by the same thread does not block.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock ( LockObject )
                {
                    var loadResult = GetChannel().LoadNi_Long( OID_Long );
                    LoadData( loadResult );
                    // The service is marked alive only after a load has succeeded.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "Table.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }
        
        /// <summary>
        /// A retry loop. tries is passed by ref into the ReliableChannelHelper calls, which are the
        /// only places in this method that can change it, and a successful load breaks out.
        /// Communication and socket failures go to the helper and the loop runs again, while any
        /// other exception is logged and rethrown. Once tries reaches MaxNumberOfRetryAttempts, the
        /// loop ends and the method returns without an exception.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                var tries = 0;
                lock ( LockObject )
                {
                    while ( tries < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            // When the service is known to be down and the session is not
                            // initializing, a liveness check takes the place of the load attempt
                            // on this pass. continue returns to the loop condition, so the loop
                            // moves on only as the helper advances tries.
                            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref tries );
                                continue;
                            }

                            var loadResult = GetChannel().LoadNi_Long( OID_Long );
                            LoadData( loadResult );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                            // If connection to server is down then try to recover it,
                            // otherwise we will get exception after several retries!
                            // Handle WCF exception - retry to create a new Session and retry to execute the command.
                        catch ( System.ServiceModel.CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref tries, ex, SessionInstance );
                        }
                        catch ( System.Net.Sockets.SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref tries, ex, SessionInstance );
                        }
                        catch ( Exception ex )
                        {
                            Logger.DoLog( "Table.Reload(): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// These TrackAreas handlers are static and refuse every add, remove and clear through the
        /// proxy by throwing NotSupportedException. They are attached only for tables that are not
        /// resource objects.
        /// </summary>
        private static Int64 OnTrackAreasAdding(System.Object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }
        
        private static Int64 OnTrackAreasRemoving(System.Object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }

        private static Int64 OnTrackAreasClearing(System.Object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
        }
        
        /// <summary>
        /// Sends the new comment to the server inside a TransactionScope. The channel call runs
        /// under LockObject, and Commit runs after the lock is released. If the call throws, Commit
        /// is skipped and the scope is disposed without it. This handler returns the server's
        /// result, while the other handlers here return -1.
        /// </summary>
        private Int64 OnCommentsAdding(System.Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Key and value are cast to int and string, so an argument of another type
                        // throws InvalidCastException before the server is called.
                        result = GetChannel().CommentsAdd2_Long(OID_Long, (Int32) args.Key, (String) args.Value);
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        /// <summary>
        /// The removal is sent by key only, and the result stays -1.
        /// </summary>
        private Int64 OnCommentsRemoving(System.Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (Int32) args.Key);
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        /// <summary>
        /// The whole comment collection is cleared on the server with one call that carries only
        /// the table OID.
        /// </summary>
        private Int64 OnCommentsClearing(System.Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        /// <summary>
        /// The added value's session is validated before the lock is taken. Then only the key and
        /// the TrackInformation's OID are sent, not its data.
        /// </summary>
        private Int64 OnTrackInformationsAdding(System.Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnTrackInformationsAdding"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Value);
                    lock (LockObject)
                    {
                        GetChannel().TrackInformationsAdd_Long(OID_Long, (Int32) args.Key, ((TrackInformation) args.Value).OID_Long);
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        /// <summary>
        /// The removal is sent by key, with the same transaction, lock and commit order as the
        /// other handlers.
        /// </summary>
        private Int64 OnTrackInformationsRemoving(System.Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnTrackInformationsRemoving"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().TrackInformationsRemove_Long(OID_Long, (Int32) args.Key);
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        /// <summary>
        /// The server clears all track informations with one call that carries only the table OID.
        /// </summary>
        private Int64 OnTrackInformationsClearing(System.Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnTrackInformationsClearing"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().TrackInformationsClear_Long(OID_Long);
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        /// <summary>
        /// The session is validated first, then the link is appended on the server by OID alone; no
        /// index is sent.
        /// </summary>
        private Int64 OnExternalLinksAdding(System.Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink) args.Item).OID_Long);
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        private Int64 OnExternalLinksRemoving(System.Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server removes by position, so the item's current index in
                        // ExternalLinks is looked up while the lock is held and sent with the
                        // table OID.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink) args.Item));
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        private Int64 OnExternalLinksClearing(System.Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The whole external link list is cleared on the server with one call.
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        private Int64 OnExternalLinksSwapping(System.Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed on unchanged, and nothing here checks them
                        // against the list's bounds.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }

                return result;
            }
        }
        
        private Int64 OnExternalLinksMoving(System.Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                var result = -1L;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // As with swapping, the two values from the args are sent unchanged, and
                        // the server applies the move.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }

                return result;
            }
        }

        /// <summary>
        /// These attributes describe the dictionary's int key part and TrackArea part for the
        /// model, and ExpandableObjectConverter lets a property grid expand the collection.
        /// </summary>
        [Documentation( "Link to TrackAreaCollection" )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [Model( true )]
        [CollectionType( "int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.TrackAreaCollection_Token1 )]
        [CollectionType( "TrackArea", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.TrackAreaCollection_Token2 )]
        [PropertyStereoType( PropertyType.Collection )]
        public DictionaryProxy<Int32, TrackArea> TrackAreas
        {
            get
            {
                // This is null until LoadData has run once. After that the same proxy instance is
                // kept, and only its contents change across reloads.
                return _fieldTrackAreas;
            }
        }
    }
}
