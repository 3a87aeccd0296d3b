/*
 * Fills a Station proxy from data contracts fetched over a service channel, and sends local edits
 * back to the service. Load, Reload and ReloadInitialize fetch a Station contract by path or by
 * OID and hand it to LoadData. LoadData maps the OID, registers the proxy in the session's object
 * cache, copies scalar fields, and merges the Comments dictionary and ExternalLinks list into
 * their proxies. On client objects those proxies get change handlers that forward each add,
 * remove, clear, swap or move to the channel inside a TransactionScope. Property setters follow
 * the same pattern as the loads: skip unchanged values, call the channel under LockObject with
 * retries, record the old value with RollbackManager, then commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// A Station is a part of the Setup File.  It represents the instance of the station as it is loded and running in the machine.
    /// </summary>
    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation
    {
        #region Public Methods
        /// <summary>
        /// Fetches the station by path through LoadNi and loads the result, retrying on
        /// communication and socket errors. retryCount changes only through the helper calls that
        /// take it by ref, so how many passes the loop makes depends on those helpers.
        /// </summary>
        private void Load(string strPath)
        {
            int retryCount = 0;
            // LockObject is held across every attempt, so no setter, change handler or other load
            // on this object can interleave with the fetch and the LoadData that follows it.
            lock (LockObject)
            {

                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session has marked the service dead and is not initializing,
                        // this pass only checks liveness instead of calling the channel. While the
                        // session is initializing, the call is made even if the service is marked
                        // dead.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // Only a fetch and load that both finish without an exception mark the
                            // service alive and leave the loop.
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication and socket faults go to the shared helper together with
                        // the counter by ref. The loop then tests the counter against
                        // MaxNumberOfRetryAttempts again.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is not retried: it is logged at Error level and
                        // rethrown with its original stack.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion
        #region Internal methods
        /// <summary>
        /// When we encounter a method call on another object for a type we haven't deserialized -
        /// we need to load it from the base class just like we do for any other object reference.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Receives a base-typed contract. Anything that is not a Station contract, null
            // included, makes the as-cast yield null and is ignored without error.
            Contracts.Data.Business.Objects.Station dataObject = data as Contracts.Data.Business.Objects.Station;

            if ( null != dataObject)
            {
                LoadData(dataObject);
            }
        }
        internal void LoadData(Contracts.Data.Business.Objects.Station data)
        {
            lock (LockObject)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Station with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never refreshed: later loads return
                // here before any field, OID or collection is touched. Client objects are reloaded
                // on every call.
                if (IsLoaded && IsResourceObject) return;
                // IsLoaded stays false until the very end, so an exception part way through leaves
                // the object marked as not loaded.
                IsLoaded = false;
                // A negative OID that has an entry in the session's MapOids is replaced by its
                // mapped value. For example, -7 mapped to 4012 makes the object and its cache
                // entry use 4012. The contract itself is changed, so base.LoadData sees the mapped
                // OID too. Negative OIDs without an entry, and all non-negative OIDs, are kept as
                // they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered in the object cache under the final OID, after base loading, so later
                // lookups by that OID find this instance.
                SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

                //initialize the fields
                _fieldCanScanComponentBarcodes = data.CanScanComponentBarcodes;
                _fieldHasPCBBarcodeReadingSystem = data.HasPCBBarcodeReadingSystem;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                // SkipPCB arrives as an int and is cast to the enum without a range check. A
                // number with no matching enum member is kept as that number. The same holds for
                // the default topology configuration below.
                _fieldSkipPCB = (Types.SkipBoardWithUnknownBarcode)data.SkipPCB_Int;

                _fieldIPAddress = data.IPAddress;
                _fieldFixedConveyorRailDefaultDistanceOffset = data.FixedConveyorRailDefaultDistanceOffset;
                _fieldAllow407TraceSOKO = data.Allow407TraceSOKO;
                _fieldMaxNumberOfPlacementsPerGantry = data.MaxNumberOfPlacementsPerGantry;
                _fieldTraceabilitySystem = data.TraceabilitySystem;
                _fieldEnableAlternativeComponents = data.EnableAlternativeComponents;
                _fieldOddShapedComponentOption = data.OddShapedComponentOption;
                _fieldProvideVisionDumps = data.ProvideVisionDumps;
                _fieldSoftwareVersion = data.SoftwareVersion;
                _fieldDefaultStationTopologyConfiguration = (Types.StationTopologyConfiguration)data.DefaultStationTopologyConfiguration_Int;
                _fieldIPName = data.IPName;
                _fieldWhisperDownTheLine = data.WhisperDownTheLine;
                _fieldSetupCenterServicesWithoutVerification = data.SetupCenterServicesWithoutVerification;

                //Dictionary SerializationList

                List<bool> flags;

                // The first load creates the Comments proxy. A later load merges into the existing
                // proxy, so the same instance survives reloads.
                if (_fieldComments == null)
                {
                    flags = new List<bool> { false };
                    // Resource objects get a proxy with no change handlers, so edits to their
                    // comments are not forwarded anywhere. Client objects get the association id
                    // and the three handlers below.
                    if (IsResourceObject)
                    {
                        //OID and Association are not relevant for App Server
                        _fieldComments = new Architecture.Collections.DictionaryProxy<int , string>(SessionInstance, this , false, flags);
                    }
                    else
                    {
                        //OID is relevant for Client only
                        _fieldComments = new Architecture.Collections.DictionaryProxy<int , string>(SessionInstance, this , Proxy.Types.AssociationId.Station_m_spComments, false, flags);
                        // Handlers are subscribed only when the proxy is created, so repeated
                        // loads never add a second subscription.
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // A null Comments_CR_Long on first load leaves the dictionary empty. Each
                    // incoming entry maps a comment key to a pair of collection-record OID and
                    // text, and the record OID is stored with the entry.
                    if ( null != data.Comments_CR_Long)
                    {
                        // add the new items
                        foreach (KeyValuePair<int , KeyValuePair<long , string>> incommingItem in data.Comments_CR_Long)
                        {
                            int key = incommingItem.Key;
                            long _OidOfCollectionRecord = incommingItem.Value.Key;
                            string value = incommingItem.Value.Value;
                            _fieldComments.AddInternal(key, value, _OidOfCollectionRecord);
                        }
                    }  
                }
                else
                {
                    // we are reloading...
                    if ( null != data.Comments_CR_Long)
                    {
                        // The helper takes the proxy by ref together with the incoming entries and
                        // returns the keys that the final pass below removes.
                        List<int> itemsToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        //Remove all items that does not match the CR_OID
                        foreach (KeyValuePair<int , KeyValuePair<long, string>> incommingItem in data.Comments_CR_Long)
                        {
                            int key = incommingItem.Key;
                            long _OidOfCollectionRecord = incommingItem.Value.Key;
                            string value = incommingItem.Value.Value;
                            // An entry whose key already holds the same collection-record OID is
                            // left untouched. Otherwise any existing value under that key is
                            // removed and re-added with the new record and text. Example: held
                            // {1:(10,"a"), 2:(11,"b")}, incoming {1:(10,"a"), 2:(12,"c"),
                            // 3:(13,"d")}: key 1 is kept, key 2 is replaced with record 12, and
                            // key 3 is added.
                            if (!_fieldComments.ContainsCollectionRecord(key, _OidOfCollectionRecord))
                            {
                                //Just double check that we don't try to remove a non-existing key
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    // The re-added key is dropped from the pending removals so the
                                    // final pass does not delete it. List.Remove does nothing if
                                    // the key was not listed.
                                    itemsToBeRemoved.Remove(key);
                                }
                                _fieldComments.AddInternal(key, value, _OidOfCollectionRecord);
                            }
                        }
                        // remove the pending items (i.e. the ones which are no longer in the list)
                        foreach(int key in itemsToBeRemoved)
                        {
                            // Keys still pending after the merge are removed last.
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null incoming dictionary on reload empties the comments.
                        _fieldComments.ClearInternal();
                    }
                }



                // Only the referenced hardware configuration's OID is stored. The cached object is
                // cleared so it cannot still refer to the object of an earlier OID.
                _fieldHardwareConfigurationId.SetOID( data.HardwareConfiguration_Long, SessionInstance);
                _fieldHardwareConfiguration = null;

                //List SerializationList

                if (_fieldExternalLinks==null)
                {
                    // As with Comments, resource objects get no handlers, while client objects
                    // subscribe five list handlers, once, when the proxy is created.
                    if (IsResourceObject)
                    {
                        //OID and Association are not relevant for App Server
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this , false, false);
                    }
                    else
                    {
                        //OID is relevant for Client only
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this , Proxy.Types.AssociationId.Station_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    // add the new items
                    if ( null != data.ExternalLinks)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
                        {
                            // Each contract is resolved to an ExternalLink proxy through
                            // GetOrCreateNonserver, using this list and the association id, and
                            // appended with -1 as the index argument. A null ExternalLinks on
                            // first load leaves the list empty.
                            ExternalLink serverGrassObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, Proxy.Types.AssociationId.Station_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(serverGrassObject , -1);
                        }
                    }
                }
                else if (null != data.ExternalLinks)
                {
                    // we are reloading...
                    Dictionary<long, ExternalLink> newIndexes = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    // newIndexes, from the helper, maps positions in the incoming list to existing
                    // ExternalLink objects. The new list is built in incoming order. A position
                    // found in newIndexes reuses that object and reloads it from its contract. Any
                    // other position is resolved through GetOrCreateNonserver. Example: three
                    // incoming links with newIndexes holding 0 and 2 reuse two objects and resolve
                    // a new one for position 1.
                    List<ExternalLink> newList = new List<ExternalLink>(data.ExternalLinks.Count);
                    long currentIndex = 0;
                    foreach (Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
                    {
                        ExternalLink serverGrassObject = null;
                        if (newIndexes.ContainsKey(currentIndex))
                        {
                            serverGrassObject = newIndexes[currentIndex];
                            serverGrassObject.LoadData(dataObject);
                        }
                        else
                        {
                            serverGrassObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, Proxy.Types.AssociationId.Station_m_spExternalLinks, false);
                        }
                        newList.Add(serverGrassObject);
                        currentIndex++;
                    }
                    // The proxy is brought in line with the rebuilt list in one step, after every
                    // element has been resolved.
                    _fieldExternalLinks.SyncInternal(newList);
                }
                 else
                {
                    // On reload, a null ExternalLinks empties the list.
                    _fieldExternalLinks.ClearInternal();
                }


                // Same as the hardware configuration: store the new OID and drop the cached
                // object.
                _fieldStaticVisionSystemId.SetOID( data.StaticVisionSystem_Long, SessionInstance);
                _fieldStaticVisionSystem = null;

                // The object type is set and OnLoadDataComplete runs before IsLoaded becomes true,
                // so code reached from them still sees the object as not loaded.
                UpdateObjectType(Proxy.Types.ObjectType.Station);

                OnLoadDataComplete(data);
                IsLoaded = true;


            } //Lock
        }


        /// <summary>
        /// Reloads by OID in a single attempt. There is no liveness check and no retry, so any
        /// exception, communication faults included, is logged and rethrown. A successful reload
        /// marks the service alive.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Contracts.Data.Business.Objects.Station loadDataObject = GetChannel().LoadNi_Long(OID_Long);
                    this.LoadData(loadDataObject);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;

            }
        }

        /// <summary>
        /// Reloads this object by its current OID with the same retry and liveness handling as
        /// Load. The log context is tagged "Reload" for the whole call, every attempt included.
        /// </summary>
        public override void Reload()
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                int retryAttempt = 0;
                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // OID_Long is read inside the lock, so each attempt uses the OID
                                // set by the most recent LoadData.
                                Contracts.Data.Business.Objects.Station sPLoadd = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(sPLoadd);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }

                    }
                }
            }
        }
        #endregion

        #region Private handling of complex properties and association events

        /// <summary>
        /// Forwards a comment added on the client proxy to the channel and returns whatever
        /// CommentsAdd2_Long gives back. The key is unboxed to int, so a key that is not a boxed
        /// int throws before any call is made.
        /// </summary>
        private long OnCommentsAdding(object sender , Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long retVal = -1L;
                // Only the channel call is under LockObject; Commit runs after the lock is
                // released. An exception from the call skips Commit, and the scope is left through
                // Dispose alone.
                using ( Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                        retVal = GetChannel().CommentsAdd2_Long(OID_Long , (int)args.Key , (string)args.Value );
                    SessionTransaction.Commit();
                }
                return retVal;
            }
        }

        /// <summary>
        /// Sends only the key to the channel for removal; this handler always returns -1.
        /// </summary>
        private long OnCommentsRemoving(object sender , Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long retVal = -1L;
                using (Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {                
                    lock (LockObject)
                        GetChannel().CommentsRemove_Long(OID_Long , (int)args.Key);
                    SessionTransaction.Commit();
                }
                return retVal;
            }
        }

        /// <summary>
        /// Clears every comment of this OID on the service; the change args are not read, and -1 is
        /// returned.
        /// </summary>
        private long OnCommentsClearing(object sender , Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long retVal = -1L;
                using (Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                        GetChannel().CommentsClear_Long(OID_Long);
                    SessionTransaction.Commit();
                }
                return retVal;
            }
        }

        /// <summary>
        /// Forwards an added link by sending its OID. ValidateObjectSessionInstances is called with
        /// the item inside the transaction but outside the lock, before the channel call. The item
        /// must be an ExternalLink, or the cast throws.
        /// </summary>
        private long OnExternalLinksAdding(object sender , Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long retVal = -1L;
                using ( Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance) )
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    SessionTransaction.Commit();
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// The service receives the item's position in ExternalLinks rather than its OID. IndexOf
        /// yields -1 for an item not in the list, and that value is sent as it is.
        /// </summary>
        private long OnExternalLinksRemoving(object sender , Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long retVal = -1L;
                using ( Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance) )
                {
                    lock (LockObject)
                         GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    SessionTransaction.Commit();
                }
                return retVal;
            }
        }

        /// <summary>
        /// Clears all links of this OID on the service; the args are not read.
        /// </summary>
        private long OnExternalLinksClearing(object sender , Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long retVal = -1L;
                using ( Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance) )
                {
                    lock (LockObject)
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    SessionTransaction.Commit();
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// Value1 and Value2 from the change args are passed to the channel unchanged.
        /// </summary>
        private long OnExternalLinksSwapping(object sender , Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long retVal = -1L;
                using ( Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance) )
                {
                    lock (LockObject)
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    SessionTransaction.Commit();
                }
                return retVal;
            }
        }

        /// <summary>
        /// Same shape as the swapping handler; only the channel method differs.
        /// </summary>
        private long OnExternalLinksMoving(object sender , Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long retVal = -1L;
                using ( Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance) )
                {
                    lock (LockObject)
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    SessionTransaction.Commit();
                }
                return retVal;
            }
        }

        #endregion
       #region Public Properties
        /// <summary>
        /// If true, this property indicates the referenced station can scan component barcodes.  Default: False.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [ Architecture.Attributes.Documentation( "If true, this property indicates the referenced station can scan component barcodes.  Default: False.")]
        [ Architecture.Attributes.Model( true)]
        [ Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool CanScanComponentBarcodes
        {
            // Returns the locally held value without locking or contacting the service. The value
            // changes only through LoadData or a successful set.
            get
            {
                return _fieldCanScanComponentBarcodes;
            }

            // Setting the value already held returns at once, with no transaction and no service
            // call. Otherwise the new value is sent to the service first. Only after that succeeds
            // is the old value recorded with RollbackManager and the field updated, so a failed
            // call leaves both untouched. Communication and socket faults go through the same
            // retry loop as Load. Other exceptions are logged and rethrown, which skips Commit.
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool CanScanComponentBarcodes"))
                {
                    if (value.Equals(_fieldCanScanComponentBarcodes))
                    {
                        return;
                    }
            
                    using ( Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance) )
                    {
                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    {
                                        GetChannel().set_CanScanComponentBarcodes_Long(OID_Long, value);
                                        // RollbackManager receives the old value, read before the
                                        // field is overwritten on the next line. Swapping these
                                        // two lines would record the new value instead.
                                        RollbackManager.Set(_fieldCanScanComponentBarcodes, Proxy.Types.PropertyId.Station_CanScanComponentBarcodes, this);
                                        _fieldCanScanComponentBarcodes = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:bool CanScanComponentBarcodes: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the lock is released, whenever the loop ends without
                        // an exception.
                        SessionTransaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// True indicates the placement machine can read PCB barcodes.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [ Architecture.Attributes.Documentation( "True indicates the placement machine can read PCB barcodes.")]
        [ Architecture.Attributes.Model( true)]
        [ Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool HasPCBBarcodeReadingSystem
        {
            // Returns the cached value without contacting the service.
            get
            {
                return _fieldHasPCBBarcodeReadingSystem;
            }

            // Follows the same order as CanScanComponentBarcodes: compare, send to the service,
            // record the old value for rollback, update the field, then commit.
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool HasPCBBarcodeReadingSystem"))
                {
                    if (value.Equals(_fieldHasPCBBarcodeReadingSystem))
                    {
                        return;
                    }
            
                    using ( Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance) )
                    {
                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    {
                                        GetChannel().set_HasPCBBarcodeReadingSystem_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldHasPCBBarcodeReadingSystem, Proxy.Types.PropertyId.Station_HasPCBBarcodeReadingSystem, this);
                                        _fieldHasPCBBarcodeReadingSystem = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:bool HasPCBBarcodeReadingSystem: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        SessionTransaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 whereas IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [ Architecture.Attributes.Documentation( "Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 whereas IGroup's Max = 100.0 Min = -100.0)")]
        [ Architecture.Attributes.Model( true)]
        [ Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    // double.Equals treats NaN as equal to NaN, so setting NaN while NaN is held
                    // returns here, where == would not. It also counts 0.0 and -0.0 as equal, so
                    // changing one to the other is never sent.
                    if (value.Equals(_fieldOffsetX))
                    {
                        return;
                    }
            
                    using ( Architecture.Objects.TransactionScope SessionTransaction = new Architecture.Objects.TransactionScope(SessionInstance) )
                    {
                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    {
                                        // The value is sent as given. No check against the
                                        // documented minimum and maximum is made here.
                                        GetChannel().set_OffsetX_Long(OID_Long, value);
                                        // The old offset is recorded before the field is
                                        // overwritten, so a rollback can restore the previous
                                        // value.
                                        RollbackManager.Set(_fieldOffsetX, Proxy.Types.PropertyId.Station_OffsetX, this);
                                        _fieldOffsetX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        SessionTransaction.Commit();
                    }
                }
            }
        }

        #endregion
    }
}    // End of Namespace
