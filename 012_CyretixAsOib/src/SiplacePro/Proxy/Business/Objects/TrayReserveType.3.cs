/*
 * Fills a tray reserve type proxy from its contract data object, both on the first load and when
 * an already built proxy is reloaded. Under LockObject, LoadData maps a temporary negative OID,
 * sets the identity, registers the object in the session cache and copies the scalar fields,
 * casting integers to enums. It then builds or reconciles each collection: the Fiducials and
 * ExternalLinks lists, the PickUpPlaceYRules and Comments dictionaries that carry record ids, and
 * the AssignedTrayFeederTypes dictionary. ReceptacleMatrix and DefaultFeederType are resolved by
 * OID and object type. Collection proxies are created once, when their field is null, and later
 * calls reconcile them with the incoming data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The proxy object gets created from the corresponding contracts object. Note that n/m relations of the contracts
    /// object are no properties anymore. In the proxy object all dependant objects are created as well.
    /// </summary>
    public sealed partial class TrayReserveType
    {

        /// <summary>
        /// Copies every value and relation of data into this proxy and returns nothing. Child
        /// objects (fiducials, external links, the receptacle matrix) are reloaded through their
        /// own LoadData while this object's lock is still held, so the whole object graph of one
        /// load is filled under this lock. A null data argument is not handled and fails at the
        /// first access.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.TrayReserveType data)
        {
            // The lock spans the whole load, so no other thread sees the fields, collections and
            // IsLoaded flag half updated by a concurrent call on the same object.
            lock (LockObject)
            {
                // Logging happens before the cache check, so a call that returns early is still
                // logged.
                Logger.DoLog("Loading TrayReserveType with OID: {0}", data.OID_Long);
                // A resource object that has finished a load is never refreshed. Every later call
                // returns here and leaves all fields and collections as they are. A non-resource
                // object is reloaded on every call.
                if (IsLoaded && this.IsResourceObject)
                {
                    //caching
                    return;
                }

                // IsLoaded stays false for the whole load and is only set at the end. If any step
                // throws, the object stays marked as not loaded, and the early return above will
                // not skip the next attempt.
                IsLoaded = false;

                // A negative OID is replaced by its mapped value when the session has one. For
                // example, if the incoming OID is -5 and MapOids maps -5 to 1200, both the data
                // object and this proxy take 1200. A negative OID with no entry, and any
                // non-negative OID, pass through unchanged.
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // This writes into the caller's contract object, so after the call
                    // data.OID_Long holds the mapped OID.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The identity is set before the base load and before caching, so the cache entry
                // below is keyed by the mapped OID and not the temporary one.
                SetOid(data.OID_Long);

                //call base implementation
                base.LoadData(data);

                // The proxy is registered in the session cache under its final OID before the
                // collections are filled, so child lookups made during the rest of the load can
                // already find it.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // The integer fields are cast straight to their enum types with no range check. A
                // value that matches no named member is kept as that raw number.
                _fieldSpecies = (ReserveSpecies)(data.Species_Int);
                _fieldPickUpPlaceY = (PickUpPlaceY)(data.PickUpPlaceY_Int);
                _fieldUsersFirstReceptacle = (UsersFirstReceptacle)(data.UsersFirstReceptacle_Int);
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldFirstReceptacleLocationX = data.FirstReceptacleLocationX;
                _fieldSizeX = data.SizeX;
                _fieldFirstReceptacleLocationY = data.FirstReceptacleLocationY;
                _fieldSizeY = data.SizeY;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldColor = data.Color;
                _fieldConsiderComponentHeight = data.ConsiderComponentHeight;
                _fieldAsymmetricDefaultMarginX = (MarginX)(data.AsymmetricDefaultMarginX_Int);
                _fieldAsymmetricDefaultMarginY = (MarginY)(data.AsymmetricDefaultMarginY_Int);
                _fieldDefaultFeederSpeedProfile = data.DefaultFeederSpeedProfile;
                _fieldAsymmetricMargins = data.AsymmetricMargins;
                _fieldPickUpPlaceX = (PickUpPlaceX)(data.PickUpPlaceX_Int);
                _fieldBaseTypeID = (ResourceIDs)(data.BaseTypeID_Int);
                _fieldIncompleteTrayDescription = data.IncompleteTrayDescription;
                _fieldOverallHeight = data.OverallHeight;
                _fieldNIndexFirstReceptacle = data.NIndexFirstReceptacle;
                _fieldMIndexFirstReceptacle = data.MIndexFirstReceptacle;
                // A null field means this is the first load and the list proxy is created now. On
                // a reload the existing proxy is kept and reconciled, so handlers are subscribed
                // only once and no duplicate subscriptions build up.
                if (_fieldFiducials == null)
                {
                    // Resource objects get a proxy built without an association id and with no
                    // change handlers.
                    if (this.IsResourceObject)
                    {
                        _fieldFiducials = new ListProxy<Business.Objects.Fiducial>(SessionInstance, this, false);
                    }
                    else
                    {
                        // Non-resource objects get a proxy bound to the fiducials association,
                        // with handlers for adding, removing, clearing, swapping and moving items.
                        _fieldFiducials = new ListProxy<Business.Objects.Fiducial>(SessionInstance, this, AssociationId.TrayReserveType_m_spFiducials);
                        _fieldFiducials.ListAdding += OnFiducialsAdding;
                        _fieldFiducials.ListRemoving += OnFiducialsRemoving;
                        _fieldFiducials.ListClearing += OnFiducialsClearing;
                        _fieldFiducials.ListSwapping += OnFiducialsSwapping;
                        _fieldFiducials.ListMoving += OnFiducialsMoving;
                    }

                    // On a first load with a null list from the contract, the new proxy list stays
                    // empty.
                    if (data.Fiducials != null)
                    {
                        foreach (Contracts.Data.Business.Objects.Fiducial cdata in data.Fiducials)
                        {
                            // Each contract fiducial is resolved to a proxy owned by the list and
                            // the association, then added with AddInternal in the incoming order.
                            Business.Objects.Fiducial p = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Fiducial, Business.Objects.Fiducial>(SessionInstance, cdata, _fieldFiducials, AssociationId.TrayReserveType_m_spFiducials);
                            _fieldFiducials.AddInternal(p);
                        }
                    }

                }
                else if (data.Fiducials != null)
                {
                    // On a reload, the helper returns existing proxy objects keyed by the position
                    // they take in the incoming list. Positions it returns reuse an existing
                    // object; every other position gets a newly resolved one.
                    Dictionary<long, Business.Objects.Fiducial> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldFiducials, data.Fiducials);

                    // The rebuilt list is sized to the incoming count and filled in the incoming
                    // order, with i counting the position in data.Fiducials.
                    List<Business.Objects.Fiducial> newCollection = new List<Business.Objects.Fiducial>(data.Fiducials.Count);
                    int i = 0;
                    foreach (Contracts.Data.Business.Objects.Fiducial cdata in data.Fiducials)
                    {
                        Business.Objects.Fiducial p = null;
                        // For example, with three incoming fiducials and helper keys 0 and 2,
                        // positions 0 and 2 reuse and reload the existing objects and position 1
                        // is resolved through GetOrCreateNonserver.
                        if (newIndexesAndObjects.ContainsKey(i))
                        {
                            // This is a new object, so re-use it!
                            p = newIndexesAndObjects[i];
                            // A reused object is reloaded from its contract entry, so its own
                            // fields follow the incoming data.
                            p.LoadData(cdata);
                        }
                        else
                        {
                            // re-create object!
                            p = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Fiducial, Business.Objects.Fiducial>(SessionInstance, cdata, _fieldFiducials, AssociationId.TrayReserveType_m_spFiducials);
                        }
                        // i is increased after every entry, reused or created, so it stays in step
                        // with the keys returned by GetNewIndexesAndObjects.
                        newCollection.Add(p);
                        i++;
                    }
                    // The whole rebuilt list is handed to SyncInternal in one call, which sets the
                    // proxy's final order and contents.
                    _fieldFiducials.SyncInternal(newCollection);
                }
                else
                {
                    // A null list on a reload clears the existing fiducials.
                    _fieldFiducials.ClearInternal();
                }
                if (data.ReceptacleMatrix != null)
                {
                    // The current matrix is reloaded in place only when it has the same OID and
                    // the same object type as the incoming one. If either differs, or there is no
                    // current matrix, a proxy is resolved with this object as owner.
                    if ((_fieldReceptacleMatrix != null) && (_fieldReceptacleMatrix.OID_Long == data.ReceptacleMatrix.OID_Long) && ((int)_fieldReceptacleMatrix.ObjectType == data.ReceptacleMatrix.ObjectType_Int))
                    {
                        _fieldReceptacleMatrix.LoadData(data.ReceptacleMatrix);
                    }
                    else
                    {
                        _fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ReceptacleMatrix, Business.Objects.ReceptacleMatrix>(SessionInstance, data.ReceptacleMatrix, this, Proxy.Types.AssociationId.TrayReserveType_m_spReceptacleMatrix);
                    }
                }
                else
                {
                    // A null matrix in the data drops the reference.
                    _fieldReceptacleMatrix = null;
                }
                // The rules dictionary is keyed by a pair of an OperatorPickUpPlaceY and a double,
                // and maps it to a double value. Like the lists, it is created only on the first
                // load.
                if (_fieldPickUpPlaceYRules == null)
                {
                    // The constructors take this list of two false entries together with a false
                    // argument.
                    List<bool> bPickable = new List<bool>();
                    bPickable.Add(false);
                    bPickable.Add(false);

                    if (this.IsResourceObject)
                    {
                        _fieldPickUpPlaceYRules = new DictionaryProxy<KeyValuePair<Business.Types.OperatorPickUpPlaceY, Double>, double>(SessionInstance, this, false, bPickable);
                    }
                    else
                    {
                        // Only non-resource objects get the association id and handlers for
                        // adding, removing and clearing.
                        _fieldPickUpPlaceYRules = new DictionaryProxy<KeyValuePair<Business.Types.OperatorPickUpPlaceY, Double>, double>(SessionInstance, this, AssociationId.TrayReserveType_m_spPickUpPlaceYRules, false, bPickable);
                        _fieldPickUpPlaceYRules.DictionaryAdding += OnPickUpPlaceYRulesAdding;
                        _fieldPickUpPlaceYRules.DictionaryRemoving += OnPickUpPlaceYRulesRemoving;
                        _fieldPickUpPlaceYRules.DictionaryClearing += OnPickUpPlaceYRulesClearing;
                    }

                    if (data.PickUpPlaceYRules_Int_CR_Long != null)
                    {
                        // In the contract form, the key pair holds the operator as an int and the
                        // value pair holds a long record id and the double value. The int is cast
                        // to the enum and the record id is passed as the third argument to
                        // AddInternal.
                        foreach (KeyValuePair<KeyValuePair<int, Double>, KeyValuePair<long, Double>> cr_data in data.PickUpPlaceYRules_Int_CR_Long)
                        {
                            _fieldPickUpPlaceYRules.AddInternal(new KeyValuePair<Business.Types.OperatorPickUpPlaceY, Double>((Business.Types.OperatorPickUpPlaceY)cr_data.Key.Key, (Double)cr_data.Key.Value), (Double)cr_data.Value.Value, cr_data.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.PickUpPlaceYRules_Int_CR_Long != null)
                    {
                        // On a reload, the helper takes the dictionary by ref and returns the keys
                        // it marks for removal. Those are removed only after all incoming entries
                        // have been applied.
                        List<KeyValuePair<Business.Types.OperatorPickUpPlaceY, Double>> toBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<Double, KeyValuePair<Business.Types.OperatorPickUpPlaceY, Double>, double, KeyValuePair<int, Double>>(ref _fieldPickUpPlaceYRules, data.PickUpPlaceYRules_Int_CR_Long);

                        foreach (KeyValuePair<KeyValuePair<int, Double>, KeyValuePair<long, Double>> cr_data in data.PickUpPlaceYRules_Int_CR_Long)
                        {
                            // The contract entry is unpacked into the enum operator, the key's
                            // double, the value and the record id, and the proxy key is rebuilt
                            // from the first two.
                            Business.Types.OperatorPickUpPlaceY tmp_0 = (Business.Types.OperatorPickUpPlaceY)cr_data.Key.Key;
                            Double tmp_1 = (Double)cr_data.Key.Value;
                            Double tmp_2 = (double)cr_data.Value.Value;
                            long tmp_3 = cr_data.Value.Key;
                            KeyValuePair<Business.Types.OperatorPickUpPlaceY, Double> tmp_4 = new KeyValuePair<Business.Types.OperatorPickUpPlaceY, Double>(tmp_0, tmp_1);
                            // An entry whose key and record id both match an existing record is
                            // left as it is. Anything else is written fresh.
                            if (!_fieldPickUpPlaceYRules.ContainsCollectionRecord(tmp_4, tmp_3))
                            {
                                // If the key exists under another record id, the old entry is
                                // removed and the key is taken out of toBeRemoved. Otherwise the
                                // final removal pass would delete the entry that is added next.
                                // For example, a key stored with record 7 and arriving with record
                                // 9 is removed, then added again with 9.
                                if (_fieldPickUpPlaceYRules.ContainsKey(tmp_4))
                                {
                                    _fieldPickUpPlaceYRules.RemoveInternal(tmp_4);
                                    toBeRemoved.Remove(tmp_4);
                                }
                                _fieldPickUpPlaceYRules.AddInternal(tmp_4, tmp_2, tmp_3);
                            }
                        }

                        // The keys still in toBeRemoved are removed last, after the incoming
                        // entries are in place.
                        foreach (KeyValuePair<Business.Types.OperatorPickUpPlaceY, Double> s in toBeRemoved)
                        {
                            _fieldPickUpPlaceYRules.RemoveInternal(s);
                        }
                    }
                    else
                    {
                        // A null rules dictionary on a reload clears all rules.
                        _fieldPickUpPlaceYRules.ClearInternal();
                    }
                }
                // Comments map an int key to a string. Each entry carries a long record id, as in
                // the rules dictionary.
                if (_fieldComments == null)
                {
                    // The constructors take this list of one false entry together with a false
                    // argument.
                    List<bool> bPickable = new List<bool>();
                    bPickable.Add(false);

                    if (this.IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, bPickable);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.TrayReserveType_m_spComments, false, bPickable);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> cr_data in data.Comments_CR_Long)
                        {
                            // The record id from the contract value pair is passed as the third
                            // argument, next to the key and the text.
                            _fieldComments.AddInternal(cr_data.Key, cr_data.Value.Value, cr_data.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // These are the keys to delete after the incoming comments have been
                        // applied, computed the same way as for the rules.
                        List<int> toBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<int, KeyValuePair<long, string>> cr_data in data.Comments_CR_Long)
                        {
                            int tmp_0 = cr_data.Key;
                            string tmp_1 = cr_data.Value.Value;
                            long tmp_2 = cr_data.Value.Key;
                            // A comment whose key and record id both match stays unchanged. A key
                            // with a different record id is removed, kept out of the removal list,
                            // and added again with the new text and id.
                            if (!_fieldComments.ContainsCollectionRecord(tmp_0, tmp_2))
                            {
                                if (_fieldComments.ContainsKey(tmp_0))
                                {
                                    _fieldComments.RemoveInternal(tmp_0);
                                    toBeRemoved.Remove(tmp_0);
                                }
                                _fieldComments.AddInternal(tmp_0, tmp_1, tmp_2);
                            }
                        }

                        // The comments still in toBeRemoved are removed after all incoming
                        // comments are applied.
                        foreach (int s in toBeRemoved)
                        {
                            _fieldComments.RemoveInternal(s);
                        }
                    }
                    else
                    {
                        // A null comments dictionary on a reload clears all comments.
                        _fieldComments.ClearInternal();
                    }
                }
                // The default feeder type is picked by the contract's object type code, out of
                // five feeder kinds. The checks are separate ifs rather than an else-if chain. A
                // code that matches none of them leaves the field with the value it had before
                // this load.
                if (data.DefaultFeederType != null)
                {
                    if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearFeederType)
                    {
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearFeederType, Business.Objects.LinearFeederType>(SessionInstance, (Contracts.Data.Business.Objects.LinearFeederType)data.DefaultFeederType);
                    }
                    if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType)
                    {
                        // The matrix tray feeder kind is resolved through GetOrCreateServer. The
                        // other four kinds go through GetOrCreateStatic.
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.MatrixTrayFeederType, Business.Objects.MatrixTrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeederType)data.DefaultFeederType);
                    }
                    if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeederType)
                    {
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFeederType, Business.Objects.TapeFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFeederType)data.DefaultFeederType);
                    }
                    if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayFeederType)
                    {
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayFeederType, Business.Objects.TrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TrayFeederType)data.DefaultFeederType);
                    }
                    if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType)
                    {
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.ProcessingFeederType, Business.Objects.ProcessingFeederType>(SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeederType)data.DefaultFeederType);
                    }
                }
                else
                {
                    // A null default feeder type clears the reference.
                    _fieldDefaultFeederType = null;
                }
                // This dictionary maps a feeder type proxy to a tray feeder assignment proxy. It
                // is created with its handlers only on the first load, like the other collections.
                if (_fieldAssignedTrayFeederTypes == null)
                {
                    List<bool> bPickable = new List<bool>();
                    bPickable.Add(false);

                    if (this.IsResourceObject)
                    {
                        _fieldAssignedTrayFeederTypes = new DictionaryProxy<IFeederType, TrayFeederAssignment>(SessionInstance, this, false, bPickable);
                    }
                    else
                    {
                        _fieldAssignedTrayFeederTypes = new DictionaryProxy<IFeederType, TrayFeederAssignment>(SessionInstance, this, AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false, bPickable);
                        _fieldAssignedTrayFeederTypes.DictionaryAdding += OnAssignedTrayFeederTypesAdding;
                        _fieldAssignedTrayFeederTypes.DictionaryRemoving += OnAssignedTrayFeederTypesRemoving;
                        _fieldAssignedTrayFeederTypes.DictionaryClearing += OnAssignedTrayFeederTypesClearing;
                    }

                    // For each entry, the key's contract feeder type is turned into a proxy
                    // through an else-if chain on its object type code. The assignment is resolved
                    // with the dictionary proxy as its owner.
                    if (data.AssignedTrayFeederTypes != null)
                    {
                        foreach (KeyValuePair<Contracts.Data.Business.Interfaces.IFeederType, Contracts.Data.Business.Objects.TrayFeederAssignment> cr_data in data.AssignedTrayFeederTypes)
                        {
                            Contracts.Data.Business.Interfaces.IFeederType tmp_0 = cr_data.Key;
                            Business.Interfaces.IFeederType tmp_1 = null;
                            long tmp_2 = tmp_0.OID_Long;
                            if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearFeederType, Business.Objects.LinearFeederType>(SessionInstance, (Contracts.Data.Business.Objects.LinearFeederType)tmp_0);
                            }
                            else
                                if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.MatrixTrayFeederType, Business.Objects.MatrixTrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeederType)tmp_0);
                            }
                            else
                                    if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFeederType, Business.Objects.TapeFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFeederType)tmp_0);
                            }
                            else
                                        if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayFeederType, Business.Objects.TrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TrayFeederType)tmp_0);
                            }
                            else
                                            if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.ProcessingFeederType, Business.Objects.ProcessingFeederType>(SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeederType)tmp_0);
                            }
                            Contracts.Data.Business.Objects.TrayFeederAssignment tmp_3 = cr_data.Value;
                            Business.Objects.TrayFeederAssignment tmp_4 = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.TrayFeederAssignment, Business.Objects.TrayFeederAssignment>(SessionInstance, tmp_3, _fieldAssignedTrayFeederTypes, Proxy.Types.AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes);
                            // Entries are added with -1 as the record id, unlike the rules and
                            // comments, which use the id carried in the contract data.
                            _fieldAssignedTrayFeederTypes.AddInternal(tmp_1, tmp_4, -1);
                        }
                    }
                }
                else
                {
                    if (data.AssignedTrayFeederTypes != null)
                    {
                        // On a reload, the helper returns the feeder type keys to remove. Unlike
                        // the rules and comments, it is the GetItemsToBeRemoved variant rather
                        // than GetItemsToBeRemovedSimple.
                        List<Business.Interfaces.IFeederType> toBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldAssignedTrayFeederTypes, data.AssignedTrayFeederTypes);

                        foreach (KeyValuePair<Contracts.Data.Business.Interfaces.IFeederType, Contracts.Data.Business.Objects.TrayFeederAssignment> cr_data in data.AssignedTrayFeederTypes)
                        {
                            // The key is resolved by the same object type chain as on the first
                            // load. In this chain the matrix tray feeder type also goes through
                            // GetOrCreateStatic.
                            Contracts.Data.Business.Interfaces.IFeederType tmp_0 = cr_data.Key;
                            Business.Interfaces.IFeederType tmp_1 = null;
                            long tmp_2 = tmp_0.OID_Long;
                            if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearFeederType, Business.Objects.LinearFeederType>(SessionInstance, (Contracts.Data.Business.Objects.LinearFeederType)tmp_0);
                            }
                            else
                                if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.MatrixTrayFeederType, Business.Objects.MatrixTrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeederType)tmp_0);
                            }
                            else
                                    if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFeederType, Business.Objects.TapeFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFeederType)tmp_0);
                            }
                            else
                                        if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayFeederType, Business.Objects.TrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TrayFeederType)tmp_0);
                            }
                            else
                                            if (tmp_0.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType)
                            {
                                tmp_1 = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.ProcessingFeederType, Business.Objects.ProcessingFeederType>(SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeederType)tmp_0);
                            }
                            Contracts.Data.Business.Objects.TrayFeederAssignment tmp_3 = cr_data.Value;
                            // An assignment is resolved for every incoming entry, but it is stored
                            // only when its feeder type is not yet a key. A feeder type that is
                            // already present keeps its current assignment object.
                            Business.Objects.TrayFeederAssignment tmp_4 = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.TrayFeederAssignment, Business.Objects.TrayFeederAssignment>(SessionInstance, tmp_3, _fieldAssignedTrayFeederTypes, Proxy.Types.AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes);
                            if (!_fieldAssignedTrayFeederTypes.ContainsKey(tmp_1))
                            {
                                _fieldAssignedTrayFeederTypes.AddInternal(tmp_1, tmp_4, -1);
                            }
                        }

                        // The stale feeder types are removed after the new ones are added.
                        foreach (Business.Interfaces.IFeederType tmp_5 in toBeRemoved)
                        {
                            _fieldAssignedTrayFeederTypes.RemoveInternal(tmp_5);
                        }
                    }
                    else
                    {
                        // A null assignment dictionary on a reload clears all assignments.
                        _fieldAssignedTrayFeederTypes.ClearInternal();
                    }
                }
                // External links follow the same pattern as the fiducials. The list is created
                // once, and only non-resource objects get the association id and the five list
                // handlers.
                if (_fieldExternalLinks == null)
                {
                    if (this.IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<Business.Objects.ExternalLink>(SessionInstance, this, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<Business.Objects.ExternalLink>(SessionInstance, this, AssociationId.TrayReserveType_m_spExternalLinks);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink cdata in data.ExternalLinks)
                        {
                            Business.Objects.ExternalLink p = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(SessionInstance, cdata, _fieldExternalLinks, AssociationId.TrayReserveType_m_spExternalLinks);
                            _fieldExternalLinks.AddInternal(p);
                        }
                    }

                }
                else if (data.ExternalLinks != null)
                {
                    // On a reload, existing link objects are reused at the positions the helper
                    // returns and reloaded from their contract entries. Every other position gets
                    // a newly resolved link.
                    Dictionary<long, Business.Objects.ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                    List<Business.Objects.ExternalLink> newCollection = new List<Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                    int i = 0;
                    foreach (Contracts.Data.Business.Objects.ExternalLink cdata in data.ExternalLinks)
                    {
                        Business.Objects.ExternalLink p = null;
                        if (newIndexesAndObjects.ContainsKey(i))
                        {
                            // This is a new object, so re-use it!
                            p = newIndexesAndObjects[i];
                            p.LoadData(cdata);
                        }else
                        {
                            // re-create object!
                            p = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(SessionInstance, cdata, _fieldExternalLinks, AssociationId.TrayReserveType_m_spExternalLinks);
                        }
                        newCollection.Add(p);
                        i++;
                    }
                    // The rebuilt list, in the incoming order, replaces the contents of the proxy
                    // list.
                    _fieldExternalLinks.SyncInternal(newCollection);

                }else
                {
                    // A null link list on a reload clears all external links.
                    _fieldExternalLinks.ClearInternal();
                }
                // The object type is set after every field and collection is filled.
                UpdateObjectType(Proxy.Types.ObjectType.TrayReserveType);

                // The completion hook runs while the lock is still held and IsLoaded is still
                // false.
                OnLoadDataComplete(data);

                // The flag is set only at this point, so the early return for resource objects
                // applies only after a load has run to the end.
                IsLoaded = true;
                return;
            }
        }
    }
}
