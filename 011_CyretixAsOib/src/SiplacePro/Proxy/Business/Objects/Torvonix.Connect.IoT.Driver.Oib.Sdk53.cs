/*
 * Loads a client-side proxy for a board side from server data objects, keeps it in step with later
 * data, and sends edits to its collections back to the server. LoadData works under LockObject. It
 * copies scalar values, reuses or creates proxies for sub-objects, and reconciles the child panel
 * dictionary and the barcode, process attribute and vacuum tool lists against the incoming data.
 * Reload fetches a fresh data object over the channel, retrying on communication failures, and
 * passes it to LoadData. Collection proxies for non-resource objects are wired on first load to
 * handlers that wrap each server call in a transaction scope.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.BaseClasses;
    using Cyretix.As.Oib.Common.Proxy.Encryption;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.Transaction;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Navigation;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Actions;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Enumerations;
    using Cyretix.As.Oib.SiplacePro.Contracts.Services;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Database;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Navigation;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Query;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Statistics;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.AdditionalProductionData;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Query;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Sockets;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.ServiceModel;

    /// <summary>
    /// Class for board sides.
    /// </summary>
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Initialize object with freshly loaded data.
        /// </summary>
        /// <param name="data">DataObject received from server.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide data) {
            // All loading runs under LockObject, so a concurrent load cannot interleave with this
            // one. IsLoaded stays false for the whole run and becomes true only as the last step.
            lock (LockObject) {
                // A resource object that is already loaded is left untouched, and later calls
                // return at once, so new server data never overwrites it. Non-resource objects are
                // loaded again on every call.
                if (IsLoaded && IsResourceObject) {
                    return;
                }

                // The id is logged before any remapping, so a negative id in the log can differ
                // from the OID that is finally set.
                Logger.DoLog("Loading BoardSide with OID: {0}", data.OID);
                IsLoaded = false;
                // A negative OID marks an object created on the client before the server assigned
                // an id. If the session has recorded a server id for it in MapOids, that id is
                // written back into the data object, and SetOid and the cache registrations below
                // use it. Example: data.OID -7 mapped to 1234 gives OID 1234, while an unmapped -7
                // stays -7.
                if (data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);

                // Base-class state is loaded from the same data object before the board side
                // fields below are filled.
                base.LoadData(data);

                // The proxy is registered in the session's object cache under the possibly
                // remapped OID, both as a non-server reference and as a newly created non-server
                // object.
                SessionInstance.ObjectCache.AddNonServerReference(OID, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Scalar values are copied directly into the backing fields.
                this._fieldOffsetZeroPointX = data.OffsetZeroPointX;
                this._fieldOffsetZeroPointY = data.OffsetZeroPointY;
                this._fieldOmit = data.Omit;
                this._fieldColor = data.Color;
                // Enumeration values arrive as integers in the _Int members and are cast to the
                // proxy enum types. A C# enum cast does not check the value, so an integer the
                // proxy enum does not define is stored as it is.
                this._fieldCoordSys = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys)data.CoordSys_Int;
                this._fieldStandoff = data.Standoff;
                this._fieldPrintFrontLimit = data.PrintFrontLimit;
                this._fieldPrintRearLimit = data.PrintRearLimit;
                this._fieldGlobalInkSpotRef = data.GlobalInkSpotRef;
                this._fieldTransparent = data.Transparent;
                this._fieldDefaultBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)data.DefaultBoardOrientation_Int;
                this._fieldGlobalDetectionInkSpotRef = data.GlobalDetectionInkSpotRef;
                this._fieldInterferingEdgeZ = data.InterferingEdgeZ;
                this._fieldUseExtendedFiducialSet = data.UseExtendedFiducialSet;
                this._fieldWarpageMode = data.WarpageMode;
                this._fieldWarpageMaximum = data.WarpageMaximum;
                this._fieldComponentShortageTracking = data.ComponentShortageTracking;
                this._fieldBoardGrouping = data.BoardGrouping;
                this._fieldProductGroupName = data.ProductGroupName;
                this._fieldGroupGuid = data.GroupGuid;
                this._fieldCorrectionMethod = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod)data.CorrectionMethod_Int;
                this._fieldProductionSequence = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence)data.ProductionSequence_Int;
                this._fieldCountAsAssembledPCB = data.CountAsAssembledPCB;
                this._fieldBoardWeightClass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass)data.BoardWeightClass_Int;
                this._fieldFiducialMeasurementExpirationTime = data.FiducialMeasurementExpirationTime;
                this._fieldBarcodeLocatedOnTheOtherSide = data.BarcodeLocatedOnTheOtherSide;
                this._fieldEnforceMeasureOfHeightMeasurementPoints = data.EnforceMeasureOfHeightMeasurementPoints;
                this._fieldDualGantryAlignmentPositionCorrectionMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode)data.DualGantryAlignmentPositionCorrectionMode_Int;
                this._fieldName = data.Name;
                // Sub-object rule, also used for FiducialList, InkSpotList, GerberData and
                // HeightMeasurementPoints. If the current proxy has the same OID and object type
                // as the incoming data, it is reloaded in place and keeps its identity. Otherwise
                // a proxy is fetched or created, with this board side as parent and the
                // association id for the member. Null data drops the reference.
                if (data.BoardDIB != null) {
                    if (_fieldBoardDIB != null
                        && (_fieldBoardDIB.OID == data.BoardDIB.OID
                            && _fieldBoardDIB.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.BoardDIB.ObjectType_Int)
                        )
                    ) {
                        _fieldBoardDIB.LoadData(data.BoardDIB);
                    } else {
                        _fieldBoardDIB = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardDIB>(SessionInstance, data.BoardDIB, this, AssociationId.BoardSide_m_spBoardDIB);
                    }
                } else {
                    _fieldBoardDIB = null;
                }

                // The dictionary proxy is created on first load only. Resource objects get one
                // built without an association id and without change handlers. Other objects route
                // adds, removes and clears through the OnChildPanels handlers below. The single
                // false in readOnlyParameters is passed to the proxy as given.
                if (this._fieldChildPanels == null) {
                    List<bool> readOnlyParameters = new List<bool>();
                    readOnlyParameters.Add(false);
                    if (IsResourceObject) {
                        this._fieldChildPanels = new DictionaryProxy<string, PanelMatrix>(SessionInstance, this, false, readOnlyParameters);
                    } else {
                        this._fieldChildPanels = new DictionaryProxy<string, PanelMatrix>(SessionInstance, this, AssociationId.BoardSide_m_spChildPanels, false, readOnlyParameters);
                        this._fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
                        this._fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
                        this._fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
                    }

                    // The first fill adds each incoming key with AddInternal. Each panel proxy
                    // gets the dictionary proxy as its parent, not the board side.
                    if (data.ChildPanels != null) {
                        foreach (KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix> kvPair in data.ChildPanels) {
                            string key = kvPair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix value = kvPair.Value;
                            PanelMatrix value2 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, PanelMatrix>(SessionInstance, value, _fieldChildPanels, AssociationId.BoardSide_m_spChildPanels);
                            _fieldChildPanels.AddInternal(key, value2);
                        }
                    }
                } else {
                    // On later loads the existing dictionary is reconciled instead of rebuilt. The
                    // helper returns the entries to drop, and through newKeyValues the incoming
                    // entries it counts as new.
                    if (data.ChildPanels != null) {
                        Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix> newKeyValues;
                        Dictionary<string, PanelMatrix> oldKeyValues = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldChildPanels, data.ChildPanels, out newKeyValues);

                        foreach (KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix> kvPair in data.ChildPanels) {
                            string key = kvPair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix value = kvPair.Value;
                            PanelMatrix value2 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, PanelMatrix>(SessionInstance, value, _fieldChildPanels, AssociationId.BoardSide_m_spChildPanels);
                            // A key not present yet is added. A key already present is replaced
                            // only if the helper listed it in newKeyValues; otherwise the existing
                            // entry stays. Example: current keys A and B, incoming A and C, with A
                            // in newKeyValues: A is replaced, C is added, and B goes only if it is
                            // among the entries to drop.
                            if (!_fieldChildPanels.ContainsKey(key)) {
                                _fieldChildPanels.AddInternal(key, value2);
                            } else {
                                if (newKeyValues.ContainsKey(key)) {
                                    _fieldChildPanels.RemoveInternal(key);
                                    _fieldChildPanels.AddInternal(key, value2);
                                }
                            }
                        }

                        // Entries reported for dropping are removed after all incoming keys have
                        // been processed.
                        foreach (KeyValuePair<string, PanelMatrix> oldItem in oldKeyValues) {
                            _fieldChildPanels.RemoveInternal(oldItem.Key);
                        }

                        foreach (KeyValuePair<string, PanelMatrix> newItem in oldKeyValues) {
                            if (newItem.Value != null) {
                                newItem.Value.SetParent(_fieldChildPanels, false, true);
                                newItem.Value.AddToServerObjectSubObjectCache(_fieldChildPanels);
                            }
                        }
                    } else {
                        // If the data carries no ChildPanels, the existing dictionary is emptied.
                        // On first load a null simply leaves the new dictionary empty.
                        _fieldChildPanels.ClearInternal();
                    }
                }
                // FiducialList follows the same reuse-or-create rule as BoardDIB.
                if (data.FiducialList != null) {
                    if (_fieldFiducialList != null
                        && (_fieldFiducialList.OID == data.FiducialList.OID
                            && _fieldFiducialList.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.FiducialList.ObjectType_Int)
                        )
                    ) {
                        _fieldFiducialList.LoadData(data.FiducialList);
                    } else {
                        _fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, data.FiducialList, this, AssociationId.BoardSide_m_spFiducialList);
                    }
                } else {
                    _fieldFiducialList = null;
                }
                // InkSpotList uses the FiducialList data and proxy types, but its own association
                // id.
                if (data.InkSpotList != null) {
                    if (_fieldInkSpotList != null
                        && (_fieldInkSpotList.OID == data.InkSpotList.OID
                            && _fieldInkSpotList.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.InkSpotList.ObjectType_Int)
                        )
                    ) {
                        _fieldInkSpotList.LoadData(data.InkSpotList);
                    } else {
                        _fieldInkSpotList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, data.InkSpotList, this, AssociationId.BoardSide_m_spInkSpotList);
                    }
                } else {
                    _fieldInkSpotList = null;
                }
                // Barcodes follow the same first-load rule as the child panels, and the list proxy
                // is also wired for swapping and moving. The two false arguments are passed to the
                // proxy as given.
                if (this._fieldBarcodes == null) {
                    if (IsResourceObject) {
                        this._fieldBarcodes = new ListProxy<Barcode>(SessionInstance, this, false, false);
                    } else {
                        this._fieldBarcodes = new ListProxy<Barcode>(SessionInstance, this, AssociationId.BoardSide_m_spBarcodes, false, false);
                        this._fieldBarcodes.ListAdding += OnBarcodesAdding;
                        this._fieldBarcodes.ListRemoving += OnBarcodesRemoving;
                        this._fieldBarcodes.ListClearing += OnBarcodesClearing;
                        this._fieldBarcodes.ListSwapping += OnBarcodesSwapping;
                        this._fieldBarcodes.ListMoving += OnBarcodesMoving;
                    }

                    // The first fill keeps the incoming order, one AddInternal per item.
                    if (data.Barcodes != null) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode item2 in data.Barcodes) {
                            Barcode value2 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, item2, _fieldBarcodes, AssociationId.BoardSide_m_spBarcodes);
                            _fieldBarcodes.AddInternal(value2);
                        }
                    }
                } else {
                    if (data.Barcodes != null) {
                        // On later loads the list is rebuilt in incoming order.
                        // GetNewIndexesAndObjects maps incoming positions to proxies already in
                        // the list; those are reloaded in place, and every other position gets a
                        // fetched or created proxy. Example: three incoming barcodes, with indexes
                        // 0 and 2 in the map, give [existing reloaded, new, existing reloaded].
                        Dictionary<int, Barcode> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldBarcodes, data.Barcodes);
                        List<Barcode> unsortedList = new List<Barcode>(data.Barcodes.Count);
                        // i is the position in data.Barcodes. It must advance for every item,
                        // matched or not, to stay aligned with the helper's indexes.
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode item in data.Barcodes) {
                            Barcode value = null;
                            if (newIndexesAndObjects.ContainsKey(i)) {
                                value = newIndexesAndObjects[i];
                                // A matched proxy keeps its identity and is refreshed from the
                                // item at the same index.
                                value.LoadData(item);
                            } else {
                                value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, item, _fieldBarcodes, AssociationId.BoardSide_m_spBarcodes);
                            }
                            unsortedList.Add(value);
                            i++;
                        }

                        // SyncInternal receives the full list in incoming order, with one entry
                        // per incoming barcode.
                        _fieldBarcodes.SyncInternal(unsortedList);
                    } else {
                        // A null Barcodes in the data empties the existing list.
                        _fieldBarcodes.ClearInternal();
                    }
                }

                if (data.GerberData != null) {
                    if (_fieldGerberData != null
                        && (_fieldGerberData.OID == data.GerberData.OID
                            && _fieldGerberData.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.GerberData.ObjectType_Int)
                        )
                    ) {
                        _fieldGerberData.LoadData(data.GerberData);
                    } else {
                        _fieldGerberData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GerberData>(SessionInstance, data.GerberData, this, AssociationId.BoardSide_m_spGerberData);
                    }
                } else {
                    _fieldGerberData = null;
                }
                // The support pin list is kept only as an id. SetOID stores the id from the data,
                // and the cached proxy is cleared so that an instance loaded for an earlier id is
                // not kept.
                this._fieldSupportPinListId.SetOID(data.SupportPinList, SessionInstance);
                this._fieldSupportPinList = null;
                // Process attributes use the same create-or-reconcile logic as the barcodes, with
                // their own handlers and association id.
                if (this._fieldProcessAttributes == null) {
                    if (IsResourceObject) {
                        this._fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, false, false);
                    } else {
                        this._fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, AssociationId.BoardSide_m_spProcessAttributes, false, false);
                        this._fieldProcessAttributes.ListAdding += OnProcessAttributesAdding;
                        this._fieldProcessAttributes.ListRemoving += OnProcessAttributesRemoving;
                        this._fieldProcessAttributes.ListClearing += OnProcessAttributesClearing;
                        this._fieldProcessAttributes.ListSwapping += OnProcessAttributesSwapping;
                        this._fieldProcessAttributes.ListMoving += OnProcessAttributesMoving;
                    }

                    if (data.ProcessAttributes != null) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute item2 in data.ProcessAttributes) {
                            ProcessAttribute value2 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute, ProcessAttribute>(SessionInstance, item2, _fieldProcessAttributes, AssociationId.BoardSide_m_spProcessAttributes);
                            _fieldProcessAttributes.AddInternal(value2);
                        }
                    }
                } else {
                    // A null ProcessAttributes clears the list; otherwise positions are matched
                    // and synced as for barcodes.
                    if (data.ProcessAttributes != null) {
                        Dictionary<int, ProcessAttribute> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(this._fieldProcessAttributes, data.ProcessAttributes);
                        List<ProcessAttribute> unsortedList = new List<ProcessAttribute>(data.ProcessAttributes.Count);
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute item in data.ProcessAttributes) {
                            ProcessAttribute value = null;
                            if (newIndexesAndObjects.ContainsKey(i)) {
                                value = newIndexesAndObjects[i];
                                value.LoadData(item);
                            } else {
                                value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute, ProcessAttribute>(SessionInstance, item, _fieldProcessAttributes, AssociationId.BoardSide_m_spProcessAttributes);
                            }
                            unsortedList.Add(value);
                            i++;
                        }

                        _fieldProcessAttributes.SyncInternal(unsortedList);
                    } else {
                        _fieldProcessAttributes.ClearInternal();
                    }
                }
                // HeightMeasurementPoints is another FiducialList-typed member, with its own
                // association id.
                if (data.HeightMeasurementPoints != null) {
                    if (_fieldHeightMeasurementPoints != null
                        && (_fieldHeightMeasurementPoints.OID == data.HeightMeasurementPoints.OID
                            && _fieldHeightMeasurementPoints.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.HeightMeasurementPoints.ObjectType_Int)
                        )
                    ) {
                        _fieldHeightMeasurementPoints.LoadData(data.HeightMeasurementPoints);
                    } else {
                        _fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, data.HeightMeasurementPoints, this, AssociationId.BoardSide_m_spHeightMeasurementPoints);
                    }
                } else {
                    _fieldHeightMeasurementPoints = null;
                }
                // Vacuum tool settings repeat the same list logic with their own handlers and
                // association id.
                if (this._fieldVacuumToolList == null) {
                    if (IsResourceObject) {
                        this._fieldVacuumToolList = new ListProxy<VacuumToolSettings>(SessionInstance, this, false, false);
                    } else {
                        this._fieldVacuumToolList = new ListProxy<VacuumToolSettings>(SessionInstance, this, AssociationId.BoardSide_m_spVacuumToolList, false, false);
                        this._fieldVacuumToolList.ListAdding += OnVacuumToolListAdding;
                        this._fieldVacuumToolList.ListRemoving += OnVacuumToolListRemoving;
                        this._fieldVacuumToolList.ListClearing += OnVacuumToolListClearing;
                        this._fieldVacuumToolList.ListSwapping += OnVacuumToolListSwapping;
                        this._fieldVacuumToolList.ListMoving += OnVacuumToolListMoving;
                    }

                    if (data.VacuumToolList != null) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings item2 in data.VacuumToolList) {
                            VacuumToolSettings value2 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings, VacuumToolSettings>(SessionInstance, item2, _fieldVacuumToolList, AssociationId.BoardSide_m_spVacuumToolList);
                            _fieldVacuumToolList.AddInternal(value2);
                        }
                    }
                } else {
                    if (data.VacuumToolList != null) {
                        Dictionary<int, VacuumToolSettings> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(this._fieldVacuumToolList, data.VacuumToolList);
                        List<VacuumToolSettings> unsortedList = new List<VacuumToolSettings>(data.VacuumToolList.Count);
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings item in data.VacuumToolList) {
                            VacuumToolSettings value = null;
                            if (newIndexesAndObjects.ContainsKey(i)) {
                                value = newIndexesAndObjects[i];
                                value.LoadData(item);
                            } else {
                                value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings, VacuumToolSettings>(SessionInstance, item, _fieldVacuumToolList, AssociationId.BoardSide_m_spVacuumToolList);
                            }
                            unsortedList.Add(value);
                            i++;
                        }

                        _fieldVacuumToolList.SyncInternal(unsortedList);
                    } else {
                        _fieldVacuumToolList.ClearInternal();
                    }
                }

                // The placement list is handled like the support pin list: only the id is stored,
                // and the cached proxy is cleared.
                this._fieldPlacementListId.SetOID(data.PlacementList, SessionInstance);
                this._fieldPlacementList = null;

                // Only resource objects are also registered as static non-server entries. Together
                // with the early return at the top, this keeps them as first loaded.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The object type is set and OnLoadDataComplete receives the raw data object
                // before IsLoaded becomes true, so code run there still sees the object as not
                // loaded.
                UpdateObjectType((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardSide));
                this.OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload the object in place from the server.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting BoardSide.Reload()");
            }

            // The loop header never advances the counter. Only ForceCheckAlive and
            // HandleCommunicationError get it by reference, so they decide how attempts are used
            // up. When the counter reaches MaxNumberOfRetryAttempts, the loop ends and the method
            // returns without calling LoadData, and no exception is raised here.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ) {
                try {
                    // While the session reports the service as down and is not initializing, no
                    // reload call is made. The alive check runs instead and the loop starts over.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    // The server is asked for this object by OID, ParentId and ServerObjectId. The
                    // reply goes through the same LoadData as the first load, so the reconciling
                    // branches keep matching sub-object proxies.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide dataObject =
                    GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(dataObject);
                    // A successful round trip marks the service as alive again.
                    SessionInstance.IsServiceAlive = true;
                    return;
                } catch (CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                } catch (SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                } catch (Exception ex) {
                    Logger.DoLog("BoardSide.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// DictionayAdd event
        /// </summary>
        /// <param name="sender">The message sender.</param>
        /// <param name="args">The message arguments.</param>
        /// <returns>
        /// Index of the added item or -1
        /// </returns>
        private int OnChildPanelsAdding(object sender, DictionaryChangeArgs args) {
            // index is never changed, so the handler always returns -1. The server call and Commit
            // run inside a TransactionScope on the session; if the call throws, Commit is skipped
            // and the scope is disposed without committing.
            int index = -1;
            using (TransactionScope t = new TransactionScope(SessionInstance)) {
                // The value is checked against this object's session before the call. The server
                // receives the key and only the OID of the panel proxy.
                ValidateObjectSessionInstances(args.Value);

                GetChannel().ChildPanelsAdd(OID, ParentId, ServerObjectId, (string)args.Key, ((PanelMatrix)args.Value).OID);
                t.Commit();
            }
            return index;
        }

        /// <summary>
        /// Dictionay Remove event
        /// </summary>
        /// <param name="sender">The message sender.</param>
        /// <param name="args">The message arguments.</param>
        /// <returns>
        /// Index of the removed item or -1
        /// </returns>
        private int OnChildPanelsRemoving(object sender, DictionaryChangeArgs args) {
            // Removal sends only the key; the panel proxy itself is not passed.
            int index = -1;
            using (TransactionScope t = new TransactionScope(SessionInstance)) {
                GetChannel().ChildPanelsRemove(OID, ParentId, ServerObjectId, (string)args.Key);
                t.Commit();
            }
            return index;
        }

        /// <summary>
        /// Dictionay Clear event
        /// </summary>
        /// <param name="sender">The message sender.</param>
        /// <param name="args">The message arguments.</param>
        /// <returns>
        /// Always -1
        /// </returns>
        private int OnChildPanelsClearing(object sender, DictionaryChangeArgs args) {
            int index = -1;
            using (TransactionScope t = new TransactionScope(SessionInstance)) {
                // A single clear call covers all entries, and nothing is sent per key.
                GetChannel().ChildPanelsClear(OID, ParentId, ServerObjectId);
                t.Commit();
            }
            return index;
        }

        /// <summary>
        /// List Add event
        /// </summary>
        /// <param name="sender">The message sender.</param>
        /// <param name="args">The message arguments.</param>
        /// <returns>
        /// Index of the added item or -1
        /// </returns>
        private int OnBarcodesAdding(object sender, ListChangeArgs args) {
            // This uses the same transaction pattern as the dictionary handlers and also always
            // returns -1.
            int index = -1;
            using (TransactionScope t = new TransactionScope(SessionInstance)) {
                ValidateObjectSessionInstances(args.Item);

                // Only the barcode's OID is sent, with no position, so the call carries no index
                // within the list.
                GetChannel().BarcodesAdd(OID, ParentId, ServerObjectId, ((Barcode)args.Item).OID);
                t.Commit();
            }
            return index;
        }
    }
}
