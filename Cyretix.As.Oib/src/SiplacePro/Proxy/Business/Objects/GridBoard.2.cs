/*
 * Copies a GridBoard data contract into this proxy object while holding the object's lock, and
 * turns plain contract values into proxy state. LoadData first settles the object's identity: it
 * remaps a negative OID through the session map, sets the OID, loads the base class and registers
 * the object in the session object cache. It then copies the scalar and enum fields and
 * synchronises each complex member. These are two FiducialList references, three keyed
 * dictionaries, three ordered lists and two id-based references. On the first load each collection
 * proxy is created and filled; on later loads the existing proxies are reconciled with the
 * incoming data rather than rebuilt.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// <para>
    /// This partial class contains methods which are related to sync data from
    /// the contract endpoint of the data objects given to the proxy objects.
    /// </para>
    /// </summary>
    public sealed partial class GridBoard : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        #region InternalAccessedMethods
        
        /// <summary>
        /// <para>
        /// This method copies the data from the instance of the data contract object and stores
        /// it in the instance of this class. This method is called by the framework during the
        /// creation of a proxy instance.
        /// </para>
        /// <para>NOTE: This method is NOT published and should only be called by the framework.</para>
        /// </summary>
        /// <param name="data">
        /// <para>
        /// The object that this method gets the data from and copies it to the instance of this
        /// object.
        /// </para>
        /// </param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard data) {
            // critical region protected code
            lock(LockObject) {
                // The log call runs before the early-return check, so a call that is skipped still
                // writes a log entry.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading GridBoard with OID: {0}", data.OID_Long);
                // Do not load data again if it is already loaded.
                if ((this.IsLoaded && this.IsResourceObject)) {
                    // A resource object that is already loaded is never reloaded. Returning from
                    // inside the lock statement still releases the lock, and IsLoaded stays true.
                    return;
                }
                // IsLoaded stays false for the whole load. If any later step throws, the lock is
                // released but the flag is never set back to true, because the only assignment to
                // true is the last statement of the method.
                this.IsLoaded = false;
                // Try to workaround broken OIDs
                if (((data.OID_Long < 0) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    // Only negative OIDs found in the session's MapOids are replaced; every other
                    // OID passes through unchanged. The new value is written into the contract
                    // object itself, so the caller's data sees it too. For example, if -5 maps to
                    // 1200, SetOid receives 1200 instead of -5.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // Set the OID in the base class
                SetOid(data.OID_Long);
                // Load the data in the base class
                base.LoadData(data);
                // Add the object to the object cache
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // Scalar values are copied straight from the contract. This happens after the
                // object is already in the object cache, so the cached instance is filled in while
                // the lock is still held.
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldHeight = data.Height;
                _fieldRequiresTraceInformation = data.RequiresTraceInformation;
                _fieldRequiresPCBBarcodeForTraceability = data.RequiresPCBBarcodeForTraceability;
                _fieldColor = data.Color;
                _fieldTransparent = data.Transparent;
                // Enum-typed fields come from the contract's integer members by a plain cast. C#
                // does not range-check such a cast, so an integer with no named member is stored
                // as that raw value.
                _fieldDefaultBoardOrientation = ((Types.BoardOrientation)(data.DefaultBoardOrientation_Int));
                _fieldTransparencyLevel = data.TransparencyLevel;
                // Same integer-to-enum cast as the board orientation above.
                _fieldCorrectionMethod = ((Types.PositionCorrectionMethod)(data.CorrectionMethod_Int));
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                // Same integer-to-enum cast; the value is not checked against the defined members.
                _fieldEnforcedFiducialCount = ((Types.EnforcedFiducialCount)(data.EnforcedFiducialCount_Int));
                _fieldUseExtendedFiducialSet = data.UseExtendedFiducialSet;
                // Same integer-to-enum cast.
                _fieldBoardWeightClass = ((Types.BoardWeightClass)(data.BoardWeightClass_Int));
                _fieldFiducialMeasurementExpirationTime = data.FiducialMeasurementExpirationTime;
                _fieldEnforceMeasureOfHeightMeasurementPoints = data.EnforceMeasureOfHeightMeasurementPoints;
                // Same integer-to-enum cast.
                _fieldDualGantryAlignmentPositionCorrectionMode = ((Types.DualGantryPositionCorrectionAlignmentMode)(data.DualGantryAlignmentPositionCorrectionMode_Int));
                _fieldUsePlacementsAsFiducials = data.UsePlacementsAsFiducials;
                _fieldUseCustomWarpage = data.UseCustomWarpage;
                _fieldWarpageMaximum = data.WarpageMaximum;
                _fieldUseCustomVacuumToolingDelayTime = data.UseCustomVacuumToolingDelayTime;
                _fieldCustomVacuumToolingDelayTime = data.CustomVacuumToolingDelayTime;
                // Unlike the fields above, ConveyorSupportToolMode is assigned without a cast.
                _fieldConveyorSupportToolMode = data.ConveyorSupportToolMode;
                // Set the complex property fiducials.
                if ((data.Fiducials != null)) {
                    // Check, if the 'normal' loading procedure or the update procedure have to be executed.
                    if (((this._fieldFiducials != null) 
                                && ((this._fieldFiducials.OID_Long == data.Fiducials.OID_Long) 
                                && (((int)(this._fieldFiducials.ObjectType)) == data.Fiducials.ObjectType_Int)))) {
                        // Just update the data.
                        _fieldFiducials.LoadData(data.Fiducials);
                    }
                    else {
                        // Create or get and load the new object from the shared repository.
                        _fieldFiducials = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.Fiducials, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spFiducials, false);
                    }
                }
                else {
                    // A null Fiducials in the contract drops the current reference. This differs
                    // from the collections below, which are emptied but never set to null.
                    _fieldFiducials = null;
                }
                // Get or create a dictionary.
                if (this._fieldGridPanelTypes == null) {
                    // The one-entry list holding false is passed to the dictionary proxy's
                    // constructor, as for every dictionary this method creates.
                    System.Collections.Generic.List<bool> _Param1 = new System.Collections.Generic.List<bool>();
                    _Param1.Add(false);
                    // Resource objects get a proxy built without an association id and with no
                    // event handlers attached. Non-resource objects get the GridPanelTypes
                    // association and the Adding, Removing and Clearing handlers.
                    if (this.IsResourceObject) {
                        this._fieldGridPanelTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, GridPanelType>(SessionInstance, this, false, _Param1);
                    }
                    else {
                        this._fieldGridPanelTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, GridPanelType>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spGridPanelTypes, false, _Param1);
                        // Handlers are attached only on the branch that creates the dictionary.
                        // Later calls to LoadData reuse the same proxy and so do not attach the
                        // handlers a second time.
                        this._fieldGridPanelTypes.DictionaryAdding += this.OnGridPanelTypesAdding;
                        this._fieldGridPanelTypes.DictionaryRemoving += this.OnGridPanelTypesRemoving;
                        this._fieldGridPanelTypes.DictionaryClearing += this.OnGridPanelTypesClearing;
                    }
                    // Add the records of the data object to the dictionary.
                    if ((data.GridPanelTypes != null)) {
                        // First-load path: every contract record is turned into a proxy whose
                        // parent is the dictionary proxy, then added under its key. The record id
                        // passed is -1.
                        foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType> kvp in data.GridPanelTypes) {
                            string _tmpKey = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType _tmpRecord = kvp.Value;
                            GridPanelType _loadRecord = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType, GridPanelType>(SessionInstance, _tmpRecord, this._fieldGridPanelTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spGridPanelTypes, false);
                            // AddInternal is used on every load path in this method, both here and
                            // below.
                            this._fieldGridPanelTypes.AddInternal(_tmpKey, _loadRecord, -1);
                        }
                    }
                }
                else {
                    // Update path: the existing dictionary is reconciled with the incoming one
                    // instead of being replaced. This keeps the same proxy instance and its
                    // subscribed handlers.
                    if ((data.GridPanelTypes != null)) {
                        // The helper returns the entries to remove after the loop, plus a
                        // temporary dictionary through its out parameter. The loop below consults
                        // that temporary dictionary to decide which existing keys get their value
                        // replaced.
                        System.Collections.Generic.Dictionary<string, GridPanelType> _dictRecordsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(this._fieldGridPanelTypes, data.GridPanelTypes, out System.Collections.Generic.Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType> _syncRecordsTemporaryDictionary);
                        foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType> kvp in data.GridPanelTypes) {
                            string _dataObjectIndexInfo = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType _contractObject = kvp.Value;
                            // A proxy is obtained for every incoming record, including records
                            // whose key already exists and which the checks below leave untouched.
                            GridPanelType _gridPanelTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType, GridPanelType>(SessionInstance, _contractObject, this._fieldGridPanelTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spGridPanelTypes, false);
                            // There are three cases. A new key is added. An existing key that is
                            // also in the temporary dictionary is removed and re-added with the
                            // new proxy. Any other existing key keeps its current value.
                            if ((this._fieldGridPanelTypes.ContainsKey(_dataObjectIndexInfo) == false)) {
                                this._fieldGridPanelTypes.AddInternal(_dataObjectIndexInfo, _gridPanelTypes, -1);
                            }
                            else if (_syncRecordsTemporaryDictionary.ContainsKey(_dataObjectIndexInfo)) {
                                // The old entry is removed before the add, so the key is never
                                // present twice.
                                this._fieldGridPanelTypes.RemoveInternal(_dataObjectIndexInfo);
                                this._fieldGridPanelTypes.AddInternal(_dataObjectIndexInfo, _gridPanelTypes, -1);
                            }
                        }
                        // Remove all items that should not be in the dictionary anymore.
                        foreach (System.Collections.Generic.KeyValuePair<string, GridPanelType> kvp in _dictRecordsToBeRemoved) {
                            // Removal runs only after every add and replace, so the entries the
                            // helper listed go last.
                            this._fieldGridPanelTypes.RemoveInternal(kvp.Key);
                        }
                        // Keep detached objects in the sub object cache
                        foreach (System.Collections.Generic.KeyValuePair<string, GridPanelType> kvp in _dictRecordsToBeRemoved) {
                            // The removed proxies are re-parented to the dictionary proxy and put
                            // in the sub-object cache. This happens only after all of them have
                            // left the dictionary; null values are skipped.
                            if ((kvp.Value != null)) {
                                kvp.Value.SetParent(this._fieldGridPanelTypes, false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(this._fieldGridPanelTypes);
                            }
                        }
                    }
                    else {
                        // A null incoming dictionary empties the existing proxy through
                        // ClearInternal; the field itself keeps its instance.
                        this._fieldGridPanelTypes.ClearInternal();
                    }
                }
                // Get or create a dictionary.
                if (this._fieldGridPanels == null) {
                    // GridPanels follows the same create-or-reconcile pattern as GridPanelTypes,
                    // using its own association id and handlers.
                    System.Collections.Generic.List<bool> _Param2 = new System.Collections.Generic.List<bool>();
                    _Param2.Add(false);
                    if (this.IsResourceObject) {
                        this._fieldGridPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, GridPanel>(SessionInstance, this, false, _Param2);
                    }
                    else {
                        // For a non-resource object, a GridPanels dictionary uses the GridPanels
                        // association and the OnGridPanels handlers.
                        this._fieldGridPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, GridPanel>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spGridPanels, false, _Param2);
                        this._fieldGridPanels.DictionaryAdding += this.OnGridPanelsAdding;
                        this._fieldGridPanels.DictionaryRemoving += this.OnGridPanelsRemoving;
                        this._fieldGridPanels.DictionaryClearing += this.OnGridPanelsClearing;
                    }
                    // Add the records of the data object to the dictionary.
                    if ((data.GridPanels != null)) {
                        // First load: each contract GridPanel becomes a proxy parented to the
                        // dictionary and is added under its key with record id -1.
                        foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel> kvp in data.GridPanels) {
                            string _tmpKey = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel _tmpRecord = kvp.Value;
                            GridPanel _loadRecord = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel, GridPanel>(SessionInstance, _tmpRecord, this._fieldGridPanels, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spGridPanels, false);
                            this._fieldGridPanels.AddInternal(_tmpKey, _loadRecord, -1);
                        }
                    }
                }
                else {
                    // Update: the existing dictionary is reconciled with the incoming one, as
                    // described for GridPanelTypes above.
                    if ((data.GridPanels != null)) {
                        System.Collections.Generic.Dictionary<string, GridPanel> _dictRecordsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(this._fieldGridPanels, data.GridPanels, out System.Collections.Generic.Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel> _syncRecordsTemporaryDictionary);
                        foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel> kvp in data.GridPanels) {
                            string _dataObjectIndexInfo = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel _contractObject = kvp.Value;
                            GridPanel _gridPanels = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel, GridPanel>(SessionInstance, _contractObject, this._fieldGridPanels, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spGridPanels, false);
                            // New keys are added. Existing keys present in the temporary
                            // dictionary are replaced by removing and then adding. All other
                            // existing keys are kept.
                            if ((this._fieldGridPanels.ContainsKey(_dataObjectIndexInfo) == false)) {
                                this._fieldGridPanels.AddInternal(_dataObjectIndexInfo, _gridPanels, -1);
                            }
                            else if (_syncRecordsTemporaryDictionary.ContainsKey(_dataObjectIndexInfo)) {
                                this._fieldGridPanels.RemoveInternal(_dataObjectIndexInfo);
                                this._fieldGridPanels.AddInternal(_dataObjectIndexInfo, _gridPanels, -1);
                            }
                        }
                        // Remove all items that should not be in the dictionary anymore.
                        foreach (System.Collections.Generic.KeyValuePair<string, GridPanel> kvp in _dictRecordsToBeRemoved) {
                            // Removal happens after all adds and replacements.
                            this._fieldGridPanels.RemoveInternal(kvp.Key);
                        }
                        // Keep detached objects in the sub object cache
                        foreach (System.Collections.Generic.KeyValuePair<string, GridPanel> kvp in _dictRecordsToBeRemoved) {
                            // Detached panels are re-parented and cached once every one of them is
                            // out of the dictionary; null values are skipped.
                            if ((kvp.Value != null)) {
                                kvp.Value.SetParent(this._fieldGridPanels, false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(this._fieldGridPanels);
                            }
                        }
                    }
                    else {
                        // A null GridPanels in the contract empties the dictionary without
                        // discarding the proxy.
                        this._fieldGridPanels.ClearInternal();
                    }
                }
                // Get or create a dictionary of plain values.
                if (this._fieldComments == null) {
                    // Comments hold plain strings keyed by int, so no child proxies are created;
                    // each value is stored as given.
                    System.Collections.Generic.List<bool> _Param3 = new System.Collections.Generic.List<bool>();
                    _Param3.Add(false);
                    if (this.IsResourceObject) {
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, _Param3);
                    }
                    else {
                        // For a non-resource object, the Comments association and its three
                        // handlers are attached, once, when the dictionary is created.
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spComments, false, _Param3);
                        this._fieldComments.DictionaryAdding += this.OnCommentsAdding;
                        this._fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
                        this._fieldComments.DictionaryClearing += this.OnCommentsClearing;
                    }
                    // Each contract value is a pair whose Key is a record id and whose Value is
                    // the comment text. Unlike the object dictionaries, the real record id is
                    // passed to AddInternal instead of -1.
                    if ((data.Comments_CR_Long != null)) {
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> kvp in data.Comments_CR_Long) {
                            int _tmpKey = kvp.Key;
                            string _tmpRecord = kvp.Value.Value;
                            long _recordId = kvp.Value.Key;
                            string _loadRecord = _tmpRecord;
                            this._fieldComments.AddInternal(_tmpKey, _loadRecord, _recordId);
                        }
                    }
                }
                else {
                    // Update path: entries are matched by key and record id together, and the
                    // helper returns the list of keys that are candidates for removal.
                    if ((data.Comments_CR_Long != null)) {
                        // The dictionary field is passed by ref to the helper.
                        System.Collections.Generic.List<int> _keysToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR_Long);
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> kvp in data.Comments_CR_Long) {
                            int _tmpKey = kvp.Key;
                            string _tmpRecord = kvp.Value.Value;
                            long _recordId = kvp.Value.Key;
                            string _loadRecord = _tmpRecord;
                            // add only if not already added
                            if ((this._fieldComments.ContainsCollectionRecord(_tmpKey, _recordId) == false)) {
                                if (this._fieldComments.ContainsKey(_tmpKey)) {
                                    this._fieldComments.RemoveInternal(_tmpKey);
                                    // remove only from temporary list if there was an item with the same key to prevent from
                                    // wrong rebuilding of the dictionary in case there are two items with the same key (issue
                                    // if item B with key x is added in front of item 1 with the same key x)
                                    _keysToBeRemoved.Remove(_tmpKey);
                                }
                                // The incoming text is added with its record id, either as a new
                                // key or after the old entry under the same key was removed.
                                this._fieldComments.AddInternal(_tmpKey, _loadRecord, _recordId);
                            }
                        }
                        // remove all items that are not in the current record set
                        foreach (int _key in _keysToBeRemoved) {
                            // The keys left in the list are removed last, after every add and
                            // replacement.
                            this._fieldComments.RemoveInternal(_key);
                        }
                    }
                    else {
                        // A null Comments map in the contract empties the existing dictionary.
                        this._fieldComments.ClearInternal();
                    }
                }
                // ExternalLinks is an ordered list proxy. For non-resource objects it also gets
                // Swapping and Moving handlers besides Adding, Removing and Clearing, and all five
                // are attached only when the list is created.
                if (this._fieldExternalLinks == null) {
                    if (this.IsResourceObject) {
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else {
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
                    }
                    // First load: each contract record becomes a proxy parented to the list proxy
                    // and is appended in contract order with record id -1.
                    if ((data.ExternalLinks != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink _tmpDataRecord in data.ExternalLinks) {
                            ExternalLink _loadRecord = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, _tmpDataRecord, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal(_loadRecord, -1);
                        }
                    }
                }
                else if ((data.ExternalLinks != null)) {
                    // The helper returns a map from an incoming position to an existing proxy.
                    // Positions found in the map reuse that proxy; the int index converts
                    // implicitly to the long key.
                    System.Collections.Generic.Dictionary<long, ExternalLink> _index2ObjectDictionary = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(this._fieldExternalLinks, data.ExternalLinks);
                    // The capacity is preset to the incoming count, because exactly one entry is
                    // added per contract record.
                    System.Collections.Generic.List<ExternalLink> _syncedRecords = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
                    int _index = 0;
                    // For example, with three incoming records and a map holding positions 0 and
                    // 2, positions 0 and 2 reload their existing proxies and position 1 gets a
                    // fresh proxy. The synced list then holds three entries in incoming order.
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink _tmpDataRecord in data.ExternalLinks) {
                        ExternalLink _loadRecord = null;
                        if (_index2ObjectDictionary.ContainsKey(_index)) {
                            _loadRecord = _index2ObjectDictionary[_index];
                            // A reused proxy is refreshed from the contract record at the same
                            // position.
                            _loadRecord.LoadData(_tmpDataRecord);
                        }
                        else {
                            _loadRecord = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, _tmpDataRecord, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spExternalLinks, false);
                        }
                        _syncedRecords.Add(_loadRecord);
                        // The index counts positions in the contract list so that it lines up with
                        // the map keys.
                        _index++;
                    }
                    // SyncInternal receives the complete ordered set of proxies for the list.
                    this._fieldExternalLinks.SyncInternal(_syncedRecords);
                }
                else {
                    // A null ExternalLinks in the contract empties the list; the proxy instance is
                    // kept.
                    this._fieldExternalLinks.ClearInternal();
                }
                // Set the complex property heightMeasurementPoints.
                if ((data.HeightMeasurementPoints != null)) {
                    // Check, if the 'normal' loading procedure or the update procedure have to be executed.
                    if (((this._fieldHeightMeasurementPoints != null) 
                                && ((this._fieldHeightMeasurementPoints.OID_Long == data.HeightMeasurementPoints.OID_Long) 
                                && (((int)(this._fieldHeightMeasurementPoints.ObjectType)) == data.HeightMeasurementPoints.ObjectType_Int)))) {
                        // Just update the data.
                        _fieldHeightMeasurementPoints.LoadData(data.HeightMeasurementPoints);
                    }
                    else {
                        // Create or get and load the new object from the shared repository.
                        _fieldHeightMeasurementPoints = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.HeightMeasurementPoints, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spHeightMeasurementPoints, false);
                    }
                }
                else {
                    // As with Fiducials, a null value drops the reference. HeightMeasurementPoints
                    // is also held as a FiducialList, under its own association id.
                    _fieldHeightMeasurementPoints = null;
                }
                // VacuumToolList uses the same ordered-list pattern as ExternalLinks: fill on
                // first load, then position-matched reuse and SyncInternal on later loads.
                if (this._fieldVacuumToolList == null) {
                    if (this.IsResourceObject) {
                        this._fieldVacuumToolList = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<VacuumToolSettings>(SessionInstance, this, false, false);
                    }
                    else {
                        // For a non-resource object, all five list handlers are attached once,
                        // together with the VacuumToolList association.
                        this._fieldVacuumToolList = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<VacuumToolSettings>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spVacuumToolList, false, false);
                        this._fieldVacuumToolList.ListAdding += this.OnVacuumToolListAdding;
                        this._fieldVacuumToolList.ListRemoving += this.OnVacuumToolListRemoving;
                        this._fieldVacuumToolList.ListClearing += this.OnVacuumToolListClearing;
                        this._fieldVacuumToolList.ListSwapping += this.OnVacuumToolListSwapping;
                        this._fieldVacuumToolList.ListMoving += this.OnVacuumToolListMoving;
                    }
                    // First load: contract entries are appended in order with record id -1.
                    if ((data.VacuumToolList != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings _tmpDataRecord in data.VacuumToolList) {
                            VacuumToolSettings _loadRecord = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings, VacuumToolSettings>(SessionInstance, _tmpDataRecord, this._fieldVacuumToolList, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spVacuumToolList, false);
                            this._fieldVacuumToolList.AddInternal(_loadRecord, -1);
                        }
                    }
                }
                else if ((data.VacuumToolList != null)) {
                    // The map decides, by position, which existing VacuumToolSettings proxies are
                    // reused and reloaded.
                    System.Collections.Generic.Dictionary<long, VacuumToolSettings> _index2ObjectDictionary = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(this._fieldVacuumToolList, data.VacuumToolList);
                    System.Collections.Generic.List<VacuumToolSettings> _syncedRecords = new System.Collections.Generic.List<VacuumToolSettings>(data.VacuumToolList.Count);
                    int _index = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings _tmpDataRecord in data.VacuumToolList) {
                        VacuumToolSettings _loadRecord = null;
                        // A position found in the map reuses and reloads that proxy; any other
                        // position gets a proxy from the object helper.
                        if (_index2ObjectDictionary.ContainsKey(_index)) {
                            _loadRecord = _index2ObjectDictionary[_index];
                            _loadRecord.LoadData(_tmpDataRecord);
                        }
                        else {
                            _loadRecord = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings, VacuumToolSettings>(SessionInstance, _tmpDataRecord, this._fieldVacuumToolList, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spVacuumToolList, false);
                        }
                        _syncedRecords.Add(_loadRecord);
                        _index++;
                    }
                    // The rebuilt list, in contract order, replaces the contents through
                    // SyncInternal.
                    this._fieldVacuumToolList.SyncInternal(_syncedRecords);
                }
                else {
                    // A null VacuumToolList in the contract empties the list.
                    this._fieldVacuumToolList.ClearInternal();
                }
                // The barcode fiducial is held by id. The id holder takes the new OID, and the
                // object reference is then cleared so that no object stays paired with a different
                // id.
                this._fieldBarcodeFiducialId.SetOID(data.BarcodeFiducial_Long, SessionInstance);
                this._fieldBarcodeFiducial = null;
                // The conveyor support tool follows the same id-then-clear-reference order.
                this._fieldConveyorSupportToolId.SetOID(data.ConveyorSupportTool_Long, SessionInstance);
                this._fieldConveyorSupportTool = null;
                // BoardHoles uses the same ordered-list pattern as ExternalLinks and
                // VacuumToolList.
                if (this._fieldBoardHoles == null) {
                    if (this.IsResourceObject) {
                        this._fieldBoardHoles = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<BoardHole>(SessionInstance, this, false, false);
                    }
                    else {
                        // For a non-resource object, the BoardHoles association and its five list
                        // handlers are attached once, at creation.
                        this._fieldBoardHoles = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<BoardHole>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spBoardHoles, false, false);
                        this._fieldBoardHoles.ListAdding += this.OnBoardHolesAdding;
                        this._fieldBoardHoles.ListRemoving += this.OnBoardHolesRemoving;
                        this._fieldBoardHoles.ListClearing += this.OnBoardHolesClearing;
                        this._fieldBoardHoles.ListSwapping += this.OnBoardHolesSwapping;
                        this._fieldBoardHoles.ListMoving += this.OnBoardHolesMoving;
                    }
                    // First load: each board hole becomes a proxy parented to the list and is
                    // appended in contract order.
                    if ((data.BoardHoles != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole _tmpDataRecord in data.BoardHoles) {
                            BoardHole _loadRecord = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole, BoardHole>(SessionInstance, _tmpDataRecord, this._fieldBoardHoles, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spBoardHoles, false);
                            this._fieldBoardHoles.AddInternal(_loadRecord, -1);
                        }
                    }
                }
                else if ((data.BoardHoles != null)) {
                    // The map from position to existing proxy lets unchanged positions keep their
                    // BoardHole instance.
                    System.Collections.Generic.Dictionary<long, BoardHole> _index2ObjectDictionary = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(this._fieldBoardHoles, data.BoardHoles);
                    System.Collections.Generic.List<BoardHole> _syncedRecords = new System.Collections.Generic.List<BoardHole>(data.BoardHoles.Count);
                    int _index = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole _tmpDataRecord in data.BoardHoles) {
                        BoardHole _loadRecord = null;
                        // A hit reloads the existing proxy in place; a miss obtains a proxy from
                        // the object helper.
                        if (_index2ObjectDictionary.ContainsKey(_index)) {
                            _loadRecord = _index2ObjectDictionary[_index];
                            _loadRecord.LoadData(_tmpDataRecord);
                        }
                        else {
                            _loadRecord = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole, BoardHole>(SessionInstance, _tmpDataRecord, this._fieldBoardHoles, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GridBoard_m_spBoardHoles, false);
                        }
                        _syncedRecords.Add(_loadRecord);
                        _index++;
                    }
                    // SyncInternal applies the full ordered result in one call.
                    this._fieldBoardHoles.SyncInternal(_syncedRecords);
                }
                else {
                    // A null BoardHoles in the contract empties the list.
                    this._fieldBoardHoles.ClearInternal();
                }
                // The object type is set only after every field and collection has been loaded.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridBoard);
                // The completion hook receives the same contract object, including any OID already
                // remapped above.
                OnLoadDataComplete(data);
                // IsLoaded becomes true only here, after every step above has succeeded. For a
                // resource object, this is the flag the early-return check at the start of the
                // method tests on the next call.
                IsLoaded = true;
            }
        }
        #endregion
    }
}
