/*
 * Maps a BoardSide data object from the contracts layer onto this client-side proxy in one locked
 * LoadData pass. The OID is settled first, with temporary negative ids swapped through the
 * session's map, and the object is then registered in the session object cache. After that it
 * copies scalar values, converts integer codes to proxy enums, and walks each nested member.
 * Single child objects are reloaded in place when OID and type match and are replaced otherwise,
 * and dictionary and list children are built on first load and reconciled on later loads. Plain
 * references keep only an id, and resource objects skip reloads once loaded, get collections
 * without association ids or change handlers, and are cached as static objects at the end.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary xml:lang="en">
    /// This class represents a physical board in the machine
    /// </summary>
    public sealed partial class BoardSide : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Fills this proxy from the given data and reconciles every child member against it, so it
        /// serves both the first load and later refreshes of the same instance. The data argument
        /// must not be null: the first dereference happens at the log call, before any state
        /// changes.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide data) {
            #region LockSection
            // The whole load runs under LockObject, so concurrent LoadData calls on the same
            // instance run one after the other. C# lock is reentrant, so a nested call from the
            // same thread that comes back to this instance is not blocked by it.
            lock (LockObject) {
                {
                    // Resource objects load only once: once IsLoaded is set, every later call
                    // returns here and leaves cached state as it is. Non-resource objects pass
                    // this check and are fully reloaded on each call.
                    if (IsLoaded && IsResourceObject) {
                        return;
                    }
                    // Debug log for proper loading.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading BoardSide with OID: {0}", data.OID_Long);
                    // Guard to prevent a recursion, only powerful when this loaddata called from different threads
                    IsLoaded = false;
                    #region Mapping OIDs
                    // Start: If we have a temporary OID (was created previously on the client)
                    if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                    // End: If we have a temporary OID (was created previously on the client)
                    #endregion
                    // Set OID!
                    SetOid(data.OID_Long);
                    // The base class loads its shared members from the same data before the
                    // BoardSide-specific fields are copied.
                    base.LoadData(data);
                    // The new object has to be added to the Reference cache
                    SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                    // Newly created are to be collected, so later the server can be informed of it
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                    #region Process data fields
                    // Scalar fields are copied straight from the data with no validation.
                    // Assigning the private fields directly means no property setters run during
                    // the load.
                    _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                    _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                    _fieldOmit = data.Omit;
                    _fieldColor = data.Color;
                    // The integer code is cast to the proxy enum. A C# cast to an enum does not
                    // check the value, so an undefined code is stored as-is rather than throwing.
                    // The same holds for every other _Int field below.
                    _fieldCoordSys = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys)(data.CoordSys_Int));
                    _fieldStandoff = data.Standoff;
                    _fieldPrintFrontLimit = data.PrintFrontLimit;
                    _fieldPrintRearLimit = data.PrintRearLimit;
                    _fieldGlobalInkSpotRef = data.GlobalInkSpotRef;
                    _fieldTransparent = data.Transparent;
                    _fieldDefaultBoardOrientation = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)(data.DefaultBoardOrientation_Int));
                    _fieldGlobalDetectionInkSpotRef = data.GlobalDetectionInkSpotRef;
                    _fieldInterferingEdgeZ = data.InterferingEdgeZ;
                    _fieldUseExtendedFiducialSet = data.UseExtendedFiducialSet;
                    _fieldUseCustomWarpage = data.UseCustomWarpage;
                    _fieldWarpageMaximum = data.WarpageMaximum;
                    _fieldComponentShortageTracking = data.ComponentShortageTracking;
                    _fieldBoardGrouping = data.BoardGrouping;
                    _fieldProductGroupName = data.ProductGroupName;
                    _fieldGroupGuid = data.GroupGuid;
                    _fieldCorrectionMethod = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod)(data.CorrectionMethod_Int));
                    _fieldProductionSequence = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence)(data.ProductionSequence_Int));
                    _fieldCountAsAssembledPCB = data.CountAsAssembledPCB;
                    _fieldBoardWeightClass = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass)(data.BoardWeightClass_Int));
                    _fieldFiducialMeasurementExpirationTime = data.FiducialMeasurementExpirationTime;
                    _fieldBarcodeLocatedOnTheOtherSide = data.BarcodeLocatedOnTheOtherSide;
                    _fieldEnforceMeasureOfHeightMeasurementPoints = data.EnforceMeasureOfHeightMeasurementPoints;
                    _fieldDualGantryAlignmentPositionCorrectionMode = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode)(data.DualGantryAlignmentPositionCorrectionMode_Int));
                    _fieldUseCustomVacuumToolingDelayTime = data.UseCustomVacuumToolingDelayTime;
                    _fieldCustomVacuumToolingDelayTime = data.CustomVacuumToolingDelayTime;
                    _fieldConveyorSupportToolMode = data.ConveyorSupportToolMode;
                    _fieldName = data.Name;
                    #endregion
                    #region Process finite object references
                    // Pattern for single owned child objects. If the current child has the same
                    // OID and object type as the incoming one, it is reloaded in place so existing
                    // references to it stay valid. Otherwise a proxy is obtained through
                    // GetOrCreateNonserver with this object as parent and the BoardDIB association
                    // id. A null in the data clears the field.
                    if (data.BoardDIB != null) {
                        // Both OID and object type must match. An equal OID with a different type
                        // falls through to the else branch and gets a new proxy instead of a
                        // reload.
                        if (_fieldBoardDIB != null && _fieldBoardDIB.OID_Long == data.BoardDIB.OID_Long && _fieldBoardDIB.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.BoardDIB.ObjectType_Int))) {
                            _fieldBoardDIB.LoadData(data.BoardDIB);
                        }
                        else {
                            _fieldBoardDIB = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB, BoardDIB>(SessionInstance, data.BoardDIB, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBoardDIB, false);
                        }
                    }
                    else {
                        _fieldBoardDIB = null;
                    }
                    #endregion
                    #region Process collection field ChildPanels
                    // The dictionary proxy is created only the first time; later loads reuse the
                    // same instance and reconcile its contents. containerConfiguration holds a
                    // single false entry and is passed through to the proxy as-is.
                    if (_fieldChildPanels == null) {
                        System.Collections.Generic.List<bool> containerConfiguration = new System.Collections.Generic.List<bool>();
                        containerConfiguration.Add(false);
                        // Resource objects get a collection with no association id and no change
                        // handlers. Non-resource objects get the BoardSide ChildPanels association
                        // and the add, remove and clear handlers.
                        if (IsResourceObject) {
                            _fieldChildPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, PanelMatrix>(SessionInstance, this, false, containerConfiguration);
                        }
                        else {
                            _fieldChildPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, PanelMatrix>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spChildPanels, false, containerConfiguration);
                            // Handlers are attached only here, when the collection is first
                            // created. That way repeated loads never subscribe the same handler
                            // twice.
                            _fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
                            _fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
                            _fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
                        }
                        // On first load each incoming panel is obtained with the collection, not
                        // this BoardSide, as its parent, and is added with AddInternal.
                        if (data.ChildPanels != null) {
                            foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix> keyValuePair in data.ChildPanels) {
                                string newKey = keyValuePair.Key;
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix item = keyValuePair.Value;
                                // The parent passed for a collection item is _fieldChildPanels
                                // itself, which ties the item to the container it lives in.
                                PanelMatrix newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, PanelMatrix>(SessionInstance, item, _fieldChildPanels, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spChildPanels, false);
                                _fieldChildPanels.AddInternal(newKey, newItem, -1);
                            }
                        }
                    }
                    else {
                        // On later loads the existing dictionary is merged with the incoming one
                        // instead of being rebuilt, so entries whose keys survive keep their place
                        // in the collection.
                        if (data.ChildPanels != null) {
                            System.Collections.Generic.Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix> existingItems;
                            // The helper compares the current proxy dictionary with the incoming
                            // data. It returns the entries it selects for removal and, through
                            // existingItems, the incoming entries that count as already present.
                            // Both sets decide what the loop below does with each key.
                            System.Collections.Generic.Dictionary<string, PanelMatrix> itemsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, PanelMatrix, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix>(_fieldChildPanels, data.ChildPanels, out existingItems);
                            foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix> keyValuePair in data.ChildPanels) {
                                string newKey = keyValuePair.Key;
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix item = keyValuePair.Value;
                                // A proxy is obtained for every incoming entry, even if the
                                // branches below end up keeping the entry that is already stored
                                // under that key.
                                PanelMatrix newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, PanelMatrix>(SessionInstance, item, _fieldChildPanels, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spChildPanels, false);
                                // Three cases per key. A key not yet present is added. A present
                                // key that is also in existingItems is replaced by removing it and
                                // adding the new proxy. A present key not in existingItems keeps
                                // its current value. For example, with current keys {A, B} and
                                // incoming {B, C}: C is added, and B is swapped only if
                                // existingItems contains B.
                                if (!_fieldChildPanels.ContainsKey(newKey)) {
                                    _fieldChildPanels.AddInternal(newKey, newItem, -1);
                                }
                                else {
                                    if (existingItems.ContainsKey(newKey)) {
                                        _fieldChildPanels.RemoveInternal(newKey);
                                        _fieldChildPanels.AddInternal(newKey, newItem, -1);
                                    }
                                }
                            }
                            // Removals run after all additions and replacements. Keys the helper
                            // selected are taken out of the dictionary here, after the incoming
                            // keys have been handled.
                            foreach (System.Collections.Generic.KeyValuePair<string, PanelMatrix> item in itemsToBeRemoved) {
                                _fieldChildPanels.RemoveInternal(item.Key);
                            }
                            // After removal, each removed non-null panel is given
                            // _fieldChildPanels as its parent again via SetParent(..., false,
                            // true) and passed to AddToServerObjectSubObjectCache. The order
                            // matters: the entries are already out of the dictionary when this
                            // runs.
                            foreach (System.Collections.Generic.KeyValuePair<string, PanelMatrix> keyValuePair in itemsToBeRemoved) {
                                if ((keyValuePair.Value != null)) {
                                    keyValuePair.Value.SetParent(_fieldChildPanels, false, true);
                                    keyValuePair.Value.AddToServerObjectSubObjectCache(_fieldChildPanels);
                                }
                            }
                        }
                        else {
                            // A null ChildPanels in the data empties the existing collection but
                            // keeps the proxy instance and its handlers. On first load, a null
                            // simply leaves the new collection empty.
                            _fieldChildPanels.ClearInternal();
                        }
                    }
                    #endregion
                    #region Process finite object references
                    // Same reload-or-replace pattern as for BoardDIB, using the FiducialList
                    // association id.
                    if (data.FiducialList != null) {
                        if (_fieldFiducialList != null && _fieldFiducialList.OID_Long == data.FiducialList.OID_Long && _fieldFiducialList.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.FiducialList.ObjectType_Int))) {
                            _fieldFiducialList.LoadData(data.FiducialList);
                        }
                        else {
                            _fieldFiducialList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.FiducialList, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spFiducialList, false);
                        }
                    }
                    else {
                        _fieldFiducialList = null;
                    }
                    #endregion
                    #region Process finite object references
                    // InkSpotList is materialized as a FiducialList proxy from FiducialList data,
                    // under its own InkSpotList association id. The reload-or-replace rule is the
                    // same as for the other single children.
                    if (data.InkSpotList != null) {
                        if (_fieldInkSpotList != null && _fieldInkSpotList.OID_Long == data.InkSpotList.OID_Long && _fieldInkSpotList.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.InkSpotList.ObjectType_Int))) {
                            _fieldInkSpotList.LoadData(data.InkSpotList);
                        }
                        else {
                            _fieldInkSpotList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.InkSpotList, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spInkSpotList, false);
                        }
                    }
                    else {
                        _fieldInkSpotList = null;
                    }
                    #endregion
                    #region Process collection field Barcodes
                    // Pattern for owned list children, like ChildPanels but ordered. The list
                    // proxy is created once; non-resource lists also subscribe the add, remove,
                    // clear, swap and move handlers at that point. Every incoming item is then
                    // appended in data order.
                    if (_fieldBarcodes == null) {
                        if (IsResourceObject) {
                            _fieldBarcodes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Barcode>(SessionInstance, this, false, false);
                        }
                        else {
                            _fieldBarcodes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Barcode>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBarcodes, false, false);
                            _fieldBarcodes.ListAdding += OnBarcodesAdding;
                            _fieldBarcodes.ListRemoving += OnBarcodesRemoving;
                            _fieldBarcodes.ListClearing += OnBarcodesClearing;
                            _fieldBarcodes.ListSwapping += OnBarcodesSwapping;
                            _fieldBarcodes.ListMoving += OnBarcodesMoving;
                        }
                        if (data.Barcodes != null) {
                            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode item in data.Barcodes) {
                                Barcode newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, item, _fieldBarcodes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBarcodes, false);
                                _fieldBarcodes.AddInternal(newItem, -1);
                            }
                        }
                    }
                    else {
                        if (data.Barcodes != null) {
                            // On reload, the helper maps a position in the incoming list to an
                            // existing proxy that can be reused there. Positions found in the map
                            // have that proxy reloaded with the item's data; all other positions
                            // get a proxy from GetOrCreateNonserver. For example, with three
                            // incoming barcodes and map keys {0, 2}, items 0 and 2 are reloaded
                            // and item 1 is newly obtained.
                            System.Collections.Generic.Dictionary<long, Barcode> newIndexesWithObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(_fieldBarcodes, data.Barcodes);
                            // The capacity is preset to the incoming count, since exactly one
                            // entry is added per incoming item.
                            System.Collections.Generic.List<Barcode> newList = new System.Collections.Generic.List<Barcode>(data.Barcodes.Count);
                            int index = 0;
                            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode item in data.Barcodes) {
                                Barcode alpha = null;
                                // The map is keyed by long and index is an int, so index is
                                // widened implicitly for the lookup.
                                if (newIndexesWithObjects.ContainsKey(index)) {
                                    alpha = newIndexesWithObjects[index];
                                    alpha.LoadData(item);
                                }
                                else {
                                    alpha = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, item, _fieldBarcodes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBarcodes, false);
                                }
                                newList.Add(alpha);
                                index = (index + 1);
                            }
                            // The fully built list is handed to SyncInternal in one call, so the
                            // proxy list ends up in the incoming order. The list is never left
                            // partly updated while items are still being built.
                            _fieldBarcodes.SyncInternal(newList);
                        }
                        else {
                            // A null Barcodes list clears the existing proxy list but keeps the
                            // instance and its handlers.
                            _fieldBarcodes.ClearInternal();
                        }
                    }
                    #endregion
                    #region Process finite object references
                    // GerberData uses the same reload-or-replace rule on OID and object type. A
                    // null in the data drops the current child.
                    if (data.GerberData != null) {
                        if (_fieldGerberData != null && _fieldGerberData.OID_Long == data.GerberData.OID_Long && _fieldGerberData.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.GerberData.ObjectType_Int))) {
                            _fieldGerberData.LoadData(data.GerberData);
                        }
                        else {
                            _fieldGerberData = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData, GerberData>(SessionInstance, data.GerberData, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spGerberData, false);
                        }
                    }
                    else {
                        _fieldGerberData = null;
                    }
                    #endregion
                    #region Process reference field SupportPinList
                    // Plain references are stored only as an OID. The resolved object field is
                    // reset to null so that an instance resolved under a previous id is not kept
                    // next to the new one.
                    _fieldSupportPinListId.SetOID(data.SupportPinList_Long, SessionInstance);
                    _fieldSupportPinList = null;
                    #endregion
                    #region Process collection field ProcessAttributes
                    // ProcessAttributes follows the same list pattern as Barcodes: created once
                    // with handlers for non-resource objects, then rebuilt in data order through
                    // the position map and SyncInternal.
                    if (_fieldProcessAttributes == null) {
                        if (IsResourceObject) {
                            _fieldProcessAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ProcessAttribute>(SessionInstance, this, false, false);
                        }
                        else {
                            _fieldProcessAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ProcessAttribute>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spProcessAttributes, false, false);
                            _fieldProcessAttributes.ListAdding += OnProcessAttributesAdding;
                            _fieldProcessAttributes.ListRemoving += OnProcessAttributesRemoving;
                            _fieldProcessAttributes.ListClearing += OnProcessAttributesClearing;
                            _fieldProcessAttributes.ListSwapping += OnProcessAttributesSwapping;
                            _fieldProcessAttributes.ListMoving += OnProcessAttributesMoving;
                        }
                        if (data.ProcessAttributes != null) {
                            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute item in data.ProcessAttributes) {
                                ProcessAttribute newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute, ProcessAttribute>(SessionInstance, item, _fieldProcessAttributes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spProcessAttributes, false);
                                _fieldProcessAttributes.AddInternal(newItem, -1);
                            }
                        }
                    }
                    else {
                        if (data.ProcessAttributes != null) {
                            System.Collections.Generic.Dictionary<long, ProcessAttribute> newIndexesWithObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute, ProcessAttribute>(_fieldProcessAttributes, data.ProcessAttributes);
                            System.Collections.Generic.List<ProcessAttribute> newList = new System.Collections.Generic.List<ProcessAttribute>(data.ProcessAttributes.Count);
                            int index = 0;
                            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute item in data.ProcessAttributes) {
                                // beta is either a reused proxy reloaded with this item's data or
                                // a newly obtained one. Either way it goes into newList at the
                                // same position as the incoming item.
                                ProcessAttribute beta = null;
                                if (newIndexesWithObjects.ContainsKey(index)) {
                                    beta = newIndexesWithObjects[index];
                                    beta.LoadData(item);
                                }
                                else {
                                    beta = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute, ProcessAttribute>(SessionInstance, item, _fieldProcessAttributes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spProcessAttributes, false);
                                }
                                newList.Add(beta);
                                index = (index + 1);
                            }
                            _fieldProcessAttributes.SyncInternal(newList);
                        }
                        else {
                            // A null ProcessAttributes list in the data empties the collection.
                            _fieldProcessAttributes.ClearInternal();
                        }
                    }
                    #endregion
                    #region Process finite object references
                    // HeightMeasurementPoints is also materialized as a FiducialList, under its
                    // own association id, with the same reload-or-replace rule.
                    if (data.HeightMeasurementPoints != null) {
                        if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == data.HeightMeasurementPoints.OID_Long && _fieldHeightMeasurementPoints.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.HeightMeasurementPoints.ObjectType_Int))) {
                            _fieldHeightMeasurementPoints.LoadData(data.HeightMeasurementPoints);
                        }
                        else {
                            _fieldHeightMeasurementPoints = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.HeightMeasurementPoints, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spHeightMeasurementPoints, false);
                        }
                    }
                    else {
                        _fieldHeightMeasurementPoints = null;
                    }
                    #endregion
                    #region Process collection field VacuumToolList
                    // VacuumToolList uses the same list handling. On first load items are appended
                    // in order; on reload the position map decides between reusing and reloading a
                    // proxy or obtaining a new one.
                    if (_fieldVacuumToolList == null) {
                        if (IsResourceObject) {
                            _fieldVacuumToolList = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<VacuumToolSettings>(SessionInstance, this, false, false);
                        }
                        else {
                            _fieldVacuumToolList = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<VacuumToolSettings>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spVacuumToolList, false, false);
                            _fieldVacuumToolList.ListAdding += OnVacuumToolListAdding;
                            _fieldVacuumToolList.ListRemoving += OnVacuumToolListRemoving;
                            _fieldVacuumToolList.ListClearing += OnVacuumToolListClearing;
                            _fieldVacuumToolList.ListSwapping += OnVacuumToolListSwapping;
                            _fieldVacuumToolList.ListMoving += OnVacuumToolListMoving;
                        }
                        if (data.VacuumToolList != null) {
                            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings item in data.VacuumToolList) {
                                VacuumToolSettings newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings, VacuumToolSettings>(SessionInstance, item, _fieldVacuumToolList, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spVacuumToolList, false);
                                _fieldVacuumToolList.AddInternal(newItem, -1);
                            }
                        }
                    }
                    else {
                        if (data.VacuumToolList != null) {
                            System.Collections.Generic.Dictionary<long, VacuumToolSettings> newIndexesWithObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings, VacuumToolSettings>(_fieldVacuumToolList, data.VacuumToolList);
                            System.Collections.Generic.List<VacuumToolSettings> newList = new System.Collections.Generic.List<VacuumToolSettings>(data.VacuumToolList.Count);
                            int index = 0;
                            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings item in data.VacuumToolList) {
                                // delta holds the proxy for the current position. The index
                                // counter advances once per incoming item, so it stays aligned
                                // with the keys of the position map.
                                VacuumToolSettings delta = null;
                                if (newIndexesWithObjects.ContainsKey(index)) {
                                    delta = newIndexesWithObjects[index];
                                    delta.LoadData(item);
                                }
                                else {
                                    delta = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings, VacuumToolSettings>(SessionInstance, item, _fieldVacuumToolList, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spVacuumToolList, false);
                                }
                                newList.Add(delta);
                                index = (index + 1);
                            }
                            _fieldVacuumToolList.SyncInternal(newList);
                        }
                        else {
                            // A null VacuumToolList in the data clears the list proxy without
                            // replacing it.
                            _fieldVacuumToolList.ClearInternal();
                        }
                    }
                    #endregion
                    #region Process reference field VariantSpecificStencilImage
                    // Only the id of the stencil image is kept. The cached instance is cleared,
                    // exactly as for SupportPinList.
                    _fieldVariantSpecificStencilImageId.SetOID(data.VariantSpecificStencilImage_Long, SessionInstance);
                    _fieldVariantSpecificStencilImage = null;
                    #endregion
                    #region Process reference field ConveyorSupportTool
                    // ConveyorSupportTool is handled as a reference by id. Note that
                    // ConveyorSupportToolMode was copied separately among the scalar fields.
                    _fieldConveyorSupportToolId.SetOID(data.ConveyorSupportTool_Long, SessionInstance);
                    _fieldConveyorSupportTool = null;
                    #endregion
                    #region Process finite object references
                    // PrecedenceCalculationParameters is an owned single child: reloaded in place
                    // on a matching OID and type, otherwise replaced, and cleared when the data
                    // holds null.
                    if (data.PrecedenceCalculationParameters != null) {
                        if (_fieldPrecedenceCalculationParameters != null && _fieldPrecedenceCalculationParameters.OID_Long == data.PrecedenceCalculationParameters.OID_Long && _fieldPrecedenceCalculationParameters.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.PrecedenceCalculationParameters.ObjectType_Int))) {
                            _fieldPrecedenceCalculationParameters.LoadData(data.PrecedenceCalculationParameters);
                        }
                        else {
                            _fieldPrecedenceCalculationParameters = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters, PrecedenceCalculationParameters>(SessionInstance, data.PrecedenceCalculationParameters, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spPrecedenceCalculationParameters, false);
                        }
                    }
                    else {
                        _fieldPrecedenceCalculationParameters = null;
                    }
                    #endregion
                    #region Process collection field BoardHoles
                    // BoardHoles repeats the list pattern: created once with handlers for
                    // non-resource objects, filled in order on first load, and synchronized
                    // through the position map afterwards.
                    if (_fieldBoardHoles == null) {
                        if (IsResourceObject) {
                            _fieldBoardHoles = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<BoardHole>(SessionInstance, this, false, false);
                        }
                        else {
                            _fieldBoardHoles = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<BoardHole>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBoardHoles, false, false);
                            _fieldBoardHoles.ListAdding += OnBoardHolesAdding;
                            _fieldBoardHoles.ListRemoving += OnBoardHolesRemoving;
                            _fieldBoardHoles.ListClearing += OnBoardHolesClearing;
                            _fieldBoardHoles.ListSwapping += OnBoardHolesSwapping;
                            _fieldBoardHoles.ListMoving += OnBoardHolesMoving;
                        }
                        if (data.BoardHoles != null) {
                            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole item in data.BoardHoles) {
                                BoardHole newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole, BoardHole>(SessionInstance, item, _fieldBoardHoles, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBoardHoles, false);
                                _fieldBoardHoles.AddInternal(newItem, -1);
                            }
                        }
                    }
                    else {
                        if (data.BoardHoles != null) {
                            System.Collections.Generic.Dictionary<long, BoardHole> newIndexesWithObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole, BoardHole>(_fieldBoardHoles, data.BoardHoles);
                            System.Collections.Generic.List<BoardHole> newList = new System.Collections.Generic.List<BoardHole>(data.BoardHoles.Count);
                            int index = 0;
                            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole item in data.BoardHoles) {
                                BoardHole epsilon = null;
                                // Position 0 of the incoming list is checked against key 0 of the
                                // map, and so on. A hole at a position the map does not list gets
                                // a fresh proxy, even if an equal hole exists elsewhere in the
                                // list.
                                if (newIndexesWithObjects.ContainsKey(index)) {
                                    epsilon = newIndexesWithObjects[index];
                                    epsilon.LoadData(item);
                                }
                                else {
                                    epsilon = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole, BoardHole>(SessionInstance, item, _fieldBoardHoles, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBoardHoles, false);
                                }
                                newList.Add(epsilon);
                                index = (index + 1);
                            }
                            _fieldBoardHoles.SyncInternal(newList);
                        }
                        else {
                            // A null BoardHoles list in the data empties the proxy list.
                            _fieldBoardHoles.ClearInternal();
                        }
                    }
                    #endregion
                    #region Process finite object references
                    // SpecialBoardHandlingData follows the same single-child rule, with this
                    // BoardSide as the parent when a new proxy is obtained.
                    if (data.SpecialBoardHandlingData != null) {
                        if (_fieldSpecialBoardHandlingData != null && _fieldSpecialBoardHandlingData.OID_Long == data.SpecialBoardHandlingData.OID_Long && _fieldSpecialBoardHandlingData.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.SpecialBoardHandlingData.ObjectType_Int))) {
                            _fieldSpecialBoardHandlingData.LoadData(data.SpecialBoardHandlingData);
                        }
                        else {
                            _fieldSpecialBoardHandlingData = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardHandlingData, SpecialBoardHandlingData>(SessionInstance, data.SpecialBoardHandlingData, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spSpecialBoardHandlingData, false);
                        }
                    }
                    else {
                        _fieldSpecialBoardHandlingData = null;
                    }
                    #endregion
                    #region Process reference field PlacementList
                    // PlacementList is the last reference kept only by id. Its cached instance is
                    // cleared so it is not paired with a new id.
                    _fieldPlacementListId.SetOID(data.PlacementList_Long, SessionInstance);
                    _fieldPlacementList = null;
                    #endregion
                    // Resource objects are added to the static cache only after every member has
                    // been loaded. Their early return at the top of the method then relies on this
                    // fully filled instance.
                    if (IsResourceObject) {
                        // Caching the static object locally
                        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                    }
                    // The object type is fixed to BoardSide after all members are mapped, before
                    // the completion hook runs.
                    UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardSide);
                    // The completion hook gets the same data object, whose OID may already have
                    // been replaced by the mapping step near the start.
                    this.OnLoadDataComplete(data);
                    // Marking the object loaded is the final step. From here on, a resource
                    // BoardSide returns early from any further LoadData call.
                    IsLoaded = true;
                }
            }
            #endregion
        }
    }
}
