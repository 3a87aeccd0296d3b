/*
 * Station keeps a local copy of its server-side data, refreshes it from the server, and sends
 * local edits back to the server. LoadData runs under LockObject: it maps a temporary negative OID
 * to its server OID, copies the scalar fields, and reconciles the Comments dictionary and
 * ExternalLinks list proxies against the incoming data. It also resets the two cached references
 * so they can be looked up again from their new IDs. Reload and every property setter share one
 * retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts, which checks IsServiceAlive
 * first and passes communication and socket failures to ReliableChannelHelper. The typed handlers
 * forward collection edits to the server, and LoadData attaches them only to non-resource objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Contracts.Data.Repositories;
using Cyretix.As.Oib.Contracts.Service.Handler;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Server;
using GeneratedResources = Cyretix.As.Oib.SiplacePro.Proxy.Resources.GeneratedResources;
using Cyretix.As.Oib.SiplacePro.Proxy;
using StationData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station;
using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Object representing the Station element.  
    /// 
    /// A station represents a SIPLACE/SPI/ZENVERIX/ESTEC machine or other kind of device in the SMT line
    /// configuration.  
    /// 
    /// In addition to defining the location of the
    /// components being placed/printed/placed, a station also defines the data communication parameters
    /// in order to access the underlying components exposing the machine/device functionality at a 
    /// lower level.
    /// </summary>
    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation
    {
        #region Load, Reload
        /// <summary>
        /// Copies a server data object into this proxy while holding LockObject, so a concurrent
        /// load or reload cannot interleave with it. Callers are Reload and ReloadInitialize here,
        /// which pass the result of LoadNi_Long.
        /// </summary>
        internal void LoadData(StationData data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading Station with OID: {0}", data.OID_Long);

                // A resource object is loaded once and then kept as it is; later loads of an
                // already loaded resource object return before any field changes.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false for the whole load and is set true only at the very end, so
                // an exception partway through leaves the object marked as not loaded.
                IsLoaded = false;

                {
                    // A negative OID is a temporary client-side ID. If the session has already
                    // mapped it, for example -7 to 4123, the data object's own OID_Long is
                    // overwritten with 4123 before it is used anywhere else.
                    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                    // The OID is set before base.LoadData and before the cache registration below,
                    // so both see the final, mapped ID.
                    SetOid(data.OID_Long);

                    base.LoadData(data);

                    // Registers this instance in the session cache under its final OID, so later
                    // lookups by that OID find this same object.
                    SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                    _fieldCanScanComponentBarcodes = data.CanScanComponentBarcodes;
                    _fieldHasPCBBarcodeReadingSystem = data.HasPCBBarcodeReadingSystem;
                    _fieldOffsetX = data.OffsetX;
                    _fieldOffsetY = data.OffsetY;
                    _fieldOffsetZ = data.OffsetZ;
                    // The integer is cast straight to the enum, and C# does not check the value,
                    // so a number with no matching member is kept as it is.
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
                    // Same unchecked integer-to-enum cast as SkipPCB above.
                    _fieldDefaultStationTopologyConfiguration = (StationTopologyConfiguration)data.DefaultStationTopologyConfiguration_Int;

                    _fieldWhisperDownTheLine = data.WhisperDownTheLine;

                    {
                        // The first load builds the Comments proxy and fills it. Every later load
                        // reconciles the existing proxy in place so that the same instance is
                        // kept.
                        if (_fieldComments == null)
                        {
                            List<bool> readOnlyTable = new List<bool>() { false, };

                            // A resource object gets a proxy without an association ID and without
                            // the change handlers, so edits to its comments are not forwarded by
                            // the handlers in this class.
                            if (IsResourceObject)
                            {
                                _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, readOnlyTable);
                            }
                            else
                            {
                                _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Station_m_spComments, false, readOnlyTable);
                                // The Adding, Removing and Clearing events are routed to the typed
                                // handlers below, which send each change to the server inside a
                                // transaction.
                                _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                                _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                                _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                            }

                            // Each entry maps a comment key to a pair of (creation request number,
                            // text), and both are stored together in the proxy.
                            if (data.Comments_CR_Long != null)
                            {
                                foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                                {
                                    int key = item.Key;
                                    string value = item.Value.Value;
                                    long cr = item.Value.Key;

                                    _fieldComments.AddInternal(key, value, cr);
                                }
                            }
                        }
                        else
                        {
                            if (data.Comments_CR_Long != null)
                            {
                                // Starts with a list of keys that may need removing. Keys that are
                                // replaced in the loop below are taken out of this list, and
                                // whatever is left is removed after the loop.
                                List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                                foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                                {
                                    int key = item.Key;
                                    string value = item.Value.Value;
                                    long cr = item.Value.Key;

                                    // An entry changes only when the exact (key, creation request
                                    // number) pair is not already present. Example: the proxy
                                    // holds key 3 with number 10 and the data has key 3 with
                                    // number 11, so key 3 is removed and added again with 11.
                                    if (!_fieldComments.ContainsCollectionRecord(key, cr))
                                    {
                                        if (_fieldComments.ContainsKey(key))
                                        {
                                            _fieldComments.RemoveInternal(key);
                                            // Dropping the replaced key from the removal list
                                            // keeps the final loop from removing the entry that
                                            // was just added again under that key.
                                            itemsToBeRemoved.Remove(key);
                                        }
                                        _fieldComments.AddInternal(key, value, cr);
                                    }
                                }
                                foreach (int item in itemsToBeRemoved)
                                    _fieldComments.RemoveInternal(item);
                            }
                            else
                            {
                                // Null comment data from the server empties the local dictionary
                                // instead of leaving the old entries.
                                _fieldComments.ClearInternal();
                            }
                        }
                    }
                    // Only the ID of the hardware configuration is stored. The cached object is
                    // cleared so that a later access cannot return an object that belongs to the
                    // previous ID.
                    _fieldHardwareConfigurationId.SetOID(data.HardwareConfiguration_Long, SessionInstance);
                    _fieldHardwareConfiguration = null;

                    {
                        // ExternalLinks follows the same pattern as Comments: build and fill on
                        // the first load, reconcile in place on later loads.
                        if (_fieldExternalLinks == null)
                        {
                            if (IsResourceObject)
                            {
                                // As with Comments, a resource object's list has no association ID
                                // and no handlers.
                                _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                            }
                            else
                            {
                                _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Station_m_spExternalLinks, false, false);
                                _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                                _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                                _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                                // Swapping and Moving are wired as well as Adding, Removing and
                                // Clearing, because the server keeps this list in order.
                                _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                                _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                            }

                            if (data.ExternalLinks != null)
                            {
                                foreach (ExternalLinkData item in data.ExternalLinks)
                                {
                                    // Each incoming link data item is turned into an ExternalLink
                                    // proxy bound to this list's association before it is appended
                                    // in data order.
                                    ExternalLink element = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Station_m_spExternalLinks, false);
                                    _fieldExternalLinks.AddInternal(element, -1);
                                }
                            }
                        }
                        else
                        {
                            if (data.ExternalLinks != null)
                            {
                                // Finds existing link objects that can be reused, keyed by their
                                // position in the new data. The int index below is widened to long
                                // for the lookup.
                                Dictionary<long, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                                List<ExternalLink> newCollectionList = new List<ExternalLink>(data.ExternalLinks.Count);

                                int index = 0;
                                foreach (ExternalLinkData item in data.ExternalLinks)
                                {
                                    ExternalLink element = null;
                                    if (newIndexesAndObjects.ContainsKey(index))
                                    {
                                        // A reused element is updated in place from its new data,
                                        // so references to it held elsewhere stay valid.
                                        element = newIndexesAndObjects[index];                                        
                                        element.LoadData(item);
                                    }
                                    else
                                        element = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Station_m_spExternalLinks, false);

                                    newCollectionList.Add(element);
                                    ++index;
                                }
                                // The list is replaced in one step with the rebuilt sequence, so
                                // its final order matches data.ExternalLinks exactly.
                                _fieldExternalLinks.SyncInternal(newCollectionList);
                            }
                            else
                            {
                                // Null link data empties the list, in the same way null comment
                                // data clears Comments.
                                _fieldExternalLinks.ClearInternal();
                            }
                        }
                    }
                    // Same ID-only storage and cache reset as the hardware configuration above.
                    _fieldStaticVisionSystemId.SetOID(data.StaticVisionSystem_Long, SessionInstance);
                    _fieldStaticVisionSystem = null;
                }
                
                UpdateObjectType(ObjectType.Station);

                // The completion hook runs while IsLoaded is still false; the flag is set only
                // after the hook returns without an exception.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads with a single attempt. Unlike Reload, it has no alive check and no retry: any
        /// exception is logged and thrown again. On success the service is marked alive.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                StationData data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Retries until the load succeeds or numberOfRetryAttempts reaches
        /// SessionInstance.MaxNumberOfRetryAttempts. If that maximum is 0 or less, the loop body
        /// never runs and nothing is reloaded.
        /// </summary>
        public override void Reload()
        {
            int numberOfRetryAttempts = 0;
            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the session is marked dead and not initializing, the loop asks the
                    // helper to probe the service and then starts over. The attempt counter is
                    // passed by reference so the helper can update it.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        continue;
                    }

                    // Fetch and load happen in the same try block, so a communication failure
                    // inside either one falls into the retry handling below.
                    StationData data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    // Communication and socket failures go to the helper with the counter by
                    // reference, and the loop then tries again while the counter is below the
                    // limit.
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception is treated as fatal: it is logged and thrown again
                    // without a retry.
                    Logger.DoLog("Station.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion Load, Reload
        #region Typed Event Handlers

        /// <summary>
        /// Sends a new comment to the server inside a committed transaction. Unlike the other
        /// handlers, it hands the server's returned number back to whoever raised the event.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long creationRequestNumber = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                creationRequestNumber = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                transaction.Commit();
            }
            return creationRequestNumber;
        }

        /// <summary>
        /// Removes a comment on the server by its key. The returned value is always -1 because the
        /// server call returns nothing to pass on.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long creationRequestNumber = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);                
                transaction.Commit();
            }
            return creationRequestNumber;
        }

        /// <summary>
        /// Clears every comment of this station on the server in one call, and always returns -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long creationRequestNumber = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear_Long(OID_Long);
                transaction.Commit();
            }

            return creationRequestNumber;
        }

        /// <summary>
        /// Checks that the added link belongs to a valid session before the server link call, so a
        /// failed check sends nothing to the server.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long creationRequestNumber = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                transaction.Commit();
            }
            return creationRequestNumber;
        }

        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long creationRequestNumber = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // The server removes links by position, so the index of the item in ExternalLinks
                // at the moment the event is raised is what gets sent.
                GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));                
                transaction.Commit();
            }
            return creationRequestNumber;
        }

        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long creationRequestNumber = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long(OID_Long);
                transaction.Commit();
            }

            return creationRequestNumber;
        }

        /// <summary>
        /// Value1 and Value2 from the event arguments are passed unchanged as the two positions to
        /// swap.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long creationRequestNumber = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                transaction.Commit();
            }

            return creationRequestNumber;
        }

        /// <summary>
        /// Value1 and Value2 are passed unchanged to the server's move call as the two positions.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long creationRequestNumber = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                transaction.Commit();
            }

            return creationRequestNumber;
        }
        #endregion Typed Event Handlers
        #region Properties
        /// <summary>
        /// If true, this property indicates the referenced station can scan component barcodes.  Default: False.
        /// </summary>
        [Documentation("If true, this property indicates the referenced station can scan component barcodes.  Default: False.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public bool CanScanComponentBarcodes
        {
            // Returns the cached value without calling the server; the value is refreshed only by
            // LoadData or by this property's setter.
            get
            {
                return _fieldCanScanComponentBarcodes;
            }
            set
            {
                // Setting the value the field already holds does nothing: no transaction, no
                // server call and no rollback entry.
                if (_fieldCanScanComponentBarcodes.Equals(value))
                    return;

                // The whole retry loop runs inside one transaction, which is committed after the
                // loop.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same alive check and restart as in Reload, using its own attempt
                            // counter.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }

                            // The server is updated first. If this call throws, the rollback
                            // record and the cached field stay untouched.
                            GetChannel().set_CanScanComponentBarcodes_Long(OID_Long, value);
                            // The old value is recorded for rollback before the field is
                            // overwritten; reversing these two lines would record the new value
                            // instead.
                            RollbackManager.Set(_fieldCanScanComponentBarcodes, PropertyId.Station_CanScanComponentBarcodes, this);
                            _fieldCanScanComponentBarcodes = value;

                            SessionInstance.IsServiceAlive = true;
                            // Success marks the session alive and leaves the retry loop.
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:bool CanScanComponentBarcodes: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit is reached whether the loop ended by break or by running out of
                    // attempts. In the second case the field still holds its old value.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// True indicates the placement machine can read PCB barcodes.
        /// </summary>
        [Documentation("True indicates the placement machine can read PCB barcodes.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public bool HasPCBBarcodeReadingSystem
        {
            get
            {
                return _fieldHasPCBBarcodeReadingSystem;
            }
            set
            {
                // Uses the same write-through pattern as CanScanComponentBarcodes: skip if equal,
                // update the server, record rollback, then set the field.
                if (_fieldHasPCBBarcodeReadingSystem.Equals(value))
                    return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }

                            GetChannel().set_HasPCBBarcodeReadingSystem_Long(OID_Long, value);
                            // As above, the previous value is captured before the assignment on
                            // the next line.
                            RollbackManager.Set(_fieldHasPCBBarcodeReadingSystem, PropertyId.Station_HasPCBBarcodeReadingSystem, this);
                            _fieldHasPCBBarcodeReadingSystem = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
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
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // For doubles, Equals treats NaN as equal to NaN, unlike ==, so setting NaN over
                // an existing NaN is skipped.
                if (_fieldOffsetX.Equals(value))
                    return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }

                            // The new offset goes to the server before any local change. A thrown
                            // communication error leaves _fieldOffsetX as it was and retries.
                            GetChannel().set_OffsetX_Long(OID_Long, value);
                            RollbackManager.Set(_fieldOffsetX, PropertyId.Station_OffsetX, this);
                            _fieldOffsetX = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits the transaction that holds the server write and the rollback entry
                    // for OffsetX.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // Same equality skip as OffsetX, including the NaN behaviour of double.Equals.
                if (_fieldOffsetY.Equals(value))
                    return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }

                            GetChannel().set_OffsetY_Long(OID_Long, value);
                            // The rollback entry stores the Y offset held before this call.
                            RollbackManager.Set(_fieldOffsetY, PropertyId.Station_OffsetY, this);
                            _fieldOffsetY = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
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
        /// Offset Z vector relative to the parent object.  Default: 0.0 mm
        /// </summary>
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                // Same write-through and retry sequence as OffsetX, applied to the Z offset.
                if (_fieldOffsetZ.Equals(value))
                    return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }

                            GetChannel().set_OffsetZ_Long(OID_Long, value);
                            // The old Z value is captured for rollback just before it is replaced.
                            RollbackManager.Set(_fieldOffsetZ, PropertyId.Station_OffsetZ, this);
                            _fieldOffsetZ = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Station:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after the loop ends, with the same outcome on exhausted retries as
                    // the other setters.
                    transaction.Commit();
                }
            }
        }
        #endregion Properties
    }
}
