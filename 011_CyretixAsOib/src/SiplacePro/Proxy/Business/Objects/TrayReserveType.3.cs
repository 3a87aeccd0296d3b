/*
 * Fills this client-side proxy of a tray reserve type from a data-contract object from the server,
 * on the first load and again whenever the object is refreshed. LoadData runs entirely under the
 * object's lock. It first settles the OID through the session's OID map and registers the proxy in
 * the session object cache. It then copies scalar and enum fields and reconciles each collection
 * and referenced object. Collections are created on the first load and synchronized in place on
 * later loads, so existing child proxies and event subscriptions survive a refresh.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventParams;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ValueWrapper;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.PropertyClasses;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region TrayReserveType class

    /// <summary>
    /// Class <see cref="TrayReserveType"/> represents a client proxy object of the business model type TrayReserveType.
    /// </summary>
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class TrayReserveType : ServerObjectBase, IReserveType, IDeserializationCallback
    {
       #region Implementation - LoadData

        /// <summary>
        /// Expects data to be non-null: data.OID is read for the log call before any check, so a
        /// null argument throws NullReferenceException. The method also changes data itself when a
        /// negative OID is mapped.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.TrayReserveType data)
        {
            // Holding LockObject for the whole method means a reader that takes the same lock
            // never sees a mix of old and new field values. The lock statement releases the lock
            // even when a nested load throws.
            lock (this.LockObject)
            {
                // The OID is logged as received, before any mapping below.
                Logger.DoLog("Loading TrayReserveType with OID: {0}", data.OID);

                // A resource object is loaded only once. After its first complete load, later
                // calls return here without touching any field, so its data is not refreshed
                // through this method.
                if (IsLoaded && IsResourceObject)
                    return;

                // Cleared before any change, so code that checks IsLoaded during the update sees
                // the object as not loaded. The same holds after an exception part-way through.
                IsLoaded = false;

                // Negative OIDs are looked up in the session's OID map and replaced by the mapped
                // OID when present. For example, with MapOids[-5] = 1200, data.OID becomes 1200
                // and the proxy is loaded and cached under 1200. A negative OID with no map entry
                // is kept unchanged.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // The replacement is written into the incoming data object itself, so the
                        // caller's data also carries the mapped OID after this call.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // Set before base.LoadData and the cache registration below, so both work with the
                // final, mapped OID.
                SetOid(data.OID);

                base.LoadData(data);

                // The proxy is registered in the object cache under its OID before any of the
                // collections or referenced objects below are reconciled.
                SessionInstance.ObjectCache.AddNamedObject(this.OID, this);

                // Enum-typed fields are cast straight from the contract's _Int values. C# does no
                // range check on such casts, so an integer that names no enum member is stored as
                // that raw value.
                _fieldUsersFirstReceptacle = (UsersFirstReceptacle)data.UsersFirstReceptacle_Int;
                _fieldFirstReceptacleLocationX = data.FirstReceptacleLocationX;
                _fieldFirstReceptacleLocationY = data.FirstReceptacleLocationY;
                _fieldAsymmetricDefaultMarginX = (MarginX)data.AsymmetricDefaultMarginX_Int;
                _fieldAsymmetricDefaultMarginY = (MarginY)data.AsymmetricDefaultMarginY_Int;
                _fieldAsymmetricMargins = data.AsymmetricMargins;
                _fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
                _fieldIncompleteTrayDescription = data.IncompleteTrayDescription;
                _fieldOverallHeight = data.OverallHeight;
                _fieldSpecies = (ReserveSpecies)data.Species_Int;
                _fieldPickUpPlaceY = (PickUpPlaceY)data.PickUpPlaceY_Int;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldColor = data.Color;
                _fieldConsiderComponentHeight = data.ConsiderComponentHeight;
                _fieldDefaultFeederSpeedProfile = data.DefaultFeederSpeedProfile;
                _fieldPickUpPlaceX = (PickUpPlaceX)data.PickUpPlaceX_Int;
                _fieldNIndexFirstReceptacle = data.NIndexFirstReceptacle;
                _fieldMIndexFirstReceptacle = data.MIndexFirstReceptacle;

                // On the first load the list proxy is created. On later loads the same instance is
                // reused and synchronized, which keeps its identity and its event subscriptions.
                if (_fieldFiducials == null)
                {
                    // Resource objects get a list proxy without an association id and with no
                    // change handlers. Other objects bind the list to
                    // TrayReserveType_m_spFiducials and route adding, removing, clearing, swapping
                    // and moving through the OnFiducials handlers.
                    if (IsResourceObject)
                    {
                        _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, AssociationId.TrayReserveType_m_spFiducials, false, false);
                        _fieldFiducials.ListAdding += OnFiducialsAdding;
                        _fieldFiducials.ListRemoving += OnFiducialsRemoving;
                        _fieldFiducials.ListClearing += OnFiducialsClearing;
                        _fieldFiducials.ListSwapping += OnFiducialsSwapping;
                        _fieldFiducials.ListMoving += OnFiducialsMoving;
                    }

                    // A null Fiducials list on first load leaves the new proxy list empty.
                    // Otherwise each element is fetched or created as a non-server proxy tied to
                    // this list and added in the order received, with -1 as the AddInternal index
                    // argument.
                    if (data.Fiducials != null)
                    {
                        foreach (Contracts.Data.Business.Objects.Fiducial dataObject in data.Fiducials)
                        {
                            Fiducial obj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Fiducial, Proxy.Business.Objects.Fiducial>(SessionInstance, dataObject, _fieldFiducials, AssociationId.TrayReserveType_m_spFiducials, false);
                            _fieldFiducials.AddInternal(obj, -1);
                        }
                    }
                }
                else
                {
                    if (data.Fiducials != null)
                    {
                        // Maps positions in the incoming list to existing child proxies that can
                        // be reused. Positions with no entry get a proxy from GetOrCreateNonserver
                        // below.
                        var dictIndexObject = CollectionHelper.GetNewIndexesAndObjects(_fieldFiducials, data.Fiducials);
                        // Sized to the incoming count, since exactly one proxy is added per
                        // incoming element.
                        var newCollection = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial>(data.Fiducials.Count);
                        int index = 0;

                        foreach (Contracts.Data.Business.Objects.Fiducial dataObject in data.Fiducials)
                        {
                            Fiducial obj = null;

                            // A reused proxy is refreshed in place from its data object. For
                            // example, if index 0 maps to an existing fiducial and index 1 does
                            // not, the first is reloaded and the second is fetched or created.
                            // Both go into newCollection in incoming order.
                            if (dictIndexObject.ContainsKey(index))
                            {
                                obj = dictIndexObject[index];
                                obj.LoadData(dataObject);
                            }
                            else
                            {
                                obj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Fiducial, Proxy.Business.Objects.Fiducial>(SessionInstance, dataObject, _fieldFiducials, AssociationId.TrayReserveType_m_spFiducials, false);
                            }
                            newCollection.Add(obj);
                            index++;
                        }
                        // SyncInternal is handed the whole rebuilt list in incoming order at once,
                        // rather than single adds and removes.
                        _fieldFiducials.SyncInternal(newCollection);
                    }
                    else
                    {
                        // On reload a null Fiducials list empties the existing list, whereas on
                        // first load a null list simply leaves the new list empty.
                        _fieldFiducials.ClearInternal();
                    }
                }

                // The receptacle matrix proxy is reused only when both its OID and its object type
                // match the incoming data, and is then reloaded in place. Any mismatch fetches or
                // creates a proxy for the new data, and null data clears the reference.
                if (data.ReceptacleMatrix != null)
                {
                    if (_fieldReceptacleMatrix != null && _fieldReceptacleMatrix.OID == data.ReceptacleMatrix.OID && (int)_fieldReceptacleMatrix.ObjectType == data.ReceptacleMatrix.ObjectType_Int)
                    {
                        _fieldReceptacleMatrix.LoadData(data.ReceptacleMatrix);
                    }
                    else
                    {
						_fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ReceptacleMatrix, Proxy.Business.Objects.ReceptacleMatrix>(SessionInstance, data.ReceptacleMatrix, this, AssociationId.TrayReserveType_m_spReceptacleMatrix, false);
                    }
                }
                else
                {
                    _fieldReceptacleMatrix = null;
                }

                // The comments dictionary follows the same create-once pattern as the fiducial
                // list, with adding, removing and clearing handlers only for non-resource objects.
                // The bool list passed to its constructor holds one false entry, against two for
                // PickUpPlaceYRules further down.
                if (_fieldComments == null)
                {
                    var list = new List<bool>();
                    list.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, list);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.TrayReserveType_m_spComments, false, list);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // Each Comments_CR entry pairs a key with an inner pair. The inner Key is
                    // passed as the third AddInternal argument and the inner Value is the comment
                    // text. For example, entry 3 with (7, "Top") becomes AddInternal(3, "Top", 7).
                    if (data.Comments_CR != null)
                    {
                        foreach(KeyValuePair<int, KeyValuePair<int, string>> item in data.Comments_CR)
                        {
                            int key = item.Key;
                            int attrItem0 = key;
                            KeyValuePair<int, string> kvp = item.Value;
                            string attrItem1 = kvp.Value;
							kvp = item.Value;
                            int attrItem2 = kvp.Key;
                            string attrItem3 = attrItem1;
                            _fieldComments.AddInternal(attrItem0, attrItem3, attrItem2);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR != null)
                    {
                        // Keys that must go are collected before any change and removed only after
                        // the loop. The dictionary field is passed by ref to the helper.
                        List<int> keyList = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);
                        foreach(KeyValuePair<int, KeyValuePair<int, string>> item in data.Comments_CR)
                        {
                            int key = item.Key;
                            int attrItem0 = key;
                            KeyValuePair<int, string> kvp = item.Value;
                            string attrItem1 = kvp.Value;
							kvp = item.Value;
                            int attrItem2 = kvp.Key;
                            string attrItem3 = attrItem1;
                            // An entry whose key and record already match is left alone. A key
                            // stored with a different record is removed and re-added, and it is
                            // taken out of keyList so the cleanup loop does not delete the new
                            // entry. For example, stored 3 with record 7 and incoming 3 with
                            // record 8 replaces the entry; an incoming 5 that is not stored is
                            // simply added.
                            if (!_fieldComments.ContainsCollectionRecord(attrItem0, attrItem2))
                            {
                                if (_fieldComments.ContainsKey(attrItem0))
                                {
                                    _fieldComments.RemoveInternal(attrItem0);
                                    keyList.Remove(attrItem0);
                                }
								_fieldComments.AddInternal(attrItem0, attrItem3, attrItem2);
                            }
                        }

                        // Keys still in keyList are removed last, after all adds and replacements.
                        foreach (int attrObj in keyList)
                        {
							_fieldComments.RemoveInternal(attrObj);
                        }
                    }
                    else
                    {
                        // A null Comments_CR on reload removes every comment.
                        _fieldComments.ClearInternal();
                    }
                }

                // The proxy class for the default feeder type is chosen by comparing
                // ObjectType_Int with five fixed values, each paired with one feeder-type class.
                // The branch for 28 goes through GetOrCreateServer; the others go through
                // GetOrCreateStatic. When no value matches, _fieldDefaultFeederType keeps whatever
                // it held before this load. Null data sets it to null.
                if (data.DefaultFeederType != null)
                {
if (data.DefaultFeederType.ObjectType_Int == 39)
			{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearFeederType, Proxy.Business.Objects.LinearFeederType>(SessionInstance, (Contracts.Data.Business.Objects.LinearFeederType)data.DefaultFeederType);
			}
			if (data.DefaultFeederType.ObjectType_Int == 28)
			{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.MatrixTrayFeederType, Proxy.Business.Objects.MatrixTrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeederType)data.DefaultFeederType);
			}
			if (data.DefaultFeederType.ObjectType_Int == 36)
			{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFeederType, Proxy.Business.Objects.TapeFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFeederType)data.DefaultFeederType);
			}
			if (data.DefaultFeederType.ObjectType_Int == 33)
			{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayFeederType, Proxy.Business.Objects.TrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TrayFeederType)data.DefaultFeederType);
			}
			if (data.DefaultFeederType.ObjectType_Int == 369)
			{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.ProcessingFeederType, Proxy.Business.Objects.ProcessingFeederType>(SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeederType)data.DefaultFeederType);
			}

                }
                else
                {
	                _fieldDefaultFeederType = null;
                }

                // Assigned tray feeder types form a dictionary keyed by feeder-type proxies, with
                // TrayFeederAssignment values. It is created once like the comments dictionary,
                // with the same split between resource and non-resource objects.
                if (_fieldAssignedTrayFeederTypes == null)
                {
                    var list = new List<bool>();
                    list.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldAssignedTrayFeederTypes = new DictionaryProxy<IFeederType, TrayFeederAssignment>(SessionInstance, this, false, list);
                    }
                    else
                    {
                        _fieldAssignedTrayFeederTypes = new DictionaryProxy<IFeederType, TrayFeederAssignment>(SessionInstance, this, AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false, list);
                        _fieldAssignedTrayFeederTypes.DictionaryAdding += OnAssignedTrayFeederTypesAdding;
                        _fieldAssignedTrayFeederTypes.DictionaryRemoving += OnAssignedTrayFeederTypesRemoving;
                        _fieldAssignedTrayFeederTypes.DictionaryClearing += OnAssignedTrayFeederTypesClearing;
                    }

                    if (data.AssignedTrayFeederTypes != null)
                    {
                        // Each key is resolved to a feeder-type proxy by the same five
                        // ObjectType_Int comparisons, here all through GetOrCreateStatic. When no
                        // value matches, obj stays null. The value is fetched or created as a
                        // non-server proxy tied to this dictionary.
                        foreach (KeyValuePair<Contracts.Data.Business.Interfaces.IFeederType, Contracts.Data.Business.Objects.TrayFeederAssignment> dataObject in data.AssignedTrayFeederTypes)
                        {
						    Contracts.Data.Business.Interfaces.IFeederType key = dataObject.Key;
						    IFeederType obj = null;
						    int keyOID = key.OID;
						    if (key.ObjectType_Int == 39)
						    {
						        obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearFeederType, Proxy.Business.Objects.LinearFeederType>(SessionInstance, (Contracts.Data.Business.Objects.LinearFeederType)key);
						    }
							if(key.ObjectType_Int == 28)
							{
							    obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.MatrixTrayFeederType, Proxy.Business.Objects.MatrixTrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeederType)key);
							}
						    if (key.ObjectType_Int == 36)
						    {
						        obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFeederType, Proxy.Business.Objects.TapeFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFeederType)key);
						    }
						    if (key.ObjectType_Int == 33)
						    {
						        obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayFeederType, Proxy.Business.Objects.TrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TrayFeederType)key);
						    }
						    if (key.ObjectType_Int == 369)
						    {
						        obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.ProcessingFeederType, Proxy.Business.Objects.ProcessingFeederType>(SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeederType)key);
						    }
                            Contracts.Data.Business.Objects.TrayFeederAssignment val = dataObject.Value;
                            TrayFeederAssignment value = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.TrayFeederAssignment, Proxy.Business.Objects.TrayFeederAssignment>(SessionInstance, val, _fieldAssignedTrayFeederTypes, AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false);
                            // On first load every entry is added without a ContainsKey check.
                            _fieldAssignedTrayFeederTypes.AddInternal(obj, value, -1);
                        }
                    }
                }
                else
                {
                    if (data.AssignedTrayFeederTypes != null)
                    {
                        // Keys to drop are computed from the current dictionary and the incoming
                        // data before any change, and removed after the add loop.
                        var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Business.Interfaces.IFeederType, Contracts.Data.Business.Objects.TrayFeederAssignment, Proxy.Business.Interfaces.IFeederType, Proxy.Business.Objects.TrayFeederAssignment>(ref _fieldAssignedTrayFeederTypes, data.AssignedTrayFeederTypes);
                        foreach (KeyValuePair<Contracts.Data.Business.Interfaces.IFeederType, Contracts.Data.Business.Objects.TrayFeederAssignment> dataObject in data.AssignedTrayFeederTypes)
                        {
						    Contracts.Data.Business.Interfaces.IFeederType key = dataObject.Key;
						    IFeederType obj = null;
						    int keyOID = key.OID;
						    if (key.ObjectType_Int == 39)
						    {
						        obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearFeederType, Proxy.Business.Objects.LinearFeederType>(SessionInstance, (Contracts.Data.Business.Objects.LinearFeederType)key);
						    }
							if(key.ObjectType_Int == 28)
							{
							    obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.MatrixTrayFeederType, Proxy.Business.Objects.MatrixTrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeederType)key);
							}
						    if (key.ObjectType_Int == 36)
						    {
						        obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFeederType, Proxy.Business.Objects.TapeFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFeederType)key);
						    }
						    if (key.ObjectType_Int == 33)
						    {
						        obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayFeederType, Proxy.Business.Objects.TrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TrayFeederType)key);
						    }
						    if (key.ObjectType_Int == 369)
						    {
						        obj = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.ProcessingFeederType, Proxy.Business.Objects.ProcessingFeederType>(SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeederType)key);
						    }
                            Contracts.Data.Business.Objects.TrayFeederAssignment val = dataObject.Value;
                            TrayFeederAssignment value = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.TrayFeederAssignment, Proxy.Business.Objects.TrayFeederAssignment>(SessionInstance, val, _fieldAssignedTrayFeederTypes, AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false);
                            // Only keys not yet present are added. A key already present keeps its
                            // current assignment, and the value built just above is not stored for
                            // it.
                            if (!_fieldAssignedTrayFeederTypes.ContainsKey(obj))
                            {
                                _fieldAssignedTrayFeederTypes.AddInternal(obj, value, -1);
                            }
                        }

                        foreach (IFeederType attrObj in itemsToBeRemoved)
                        {
                            _fieldAssignedTrayFeederTypes.RemoveInternal(attrObj);
                        }
                    }
                    else
                    {
                        // A null AssignedTrayFeederTypes on reload empties the dictionary.
                        _fieldAssignedTrayFeederTypes.ClearInternal();
                    }
                }

                // External links are handled like fiducials. The list is created once, with the
                // five change handlers for non-resource objects. On reload, elements are matched
                // by index, refreshed or created, and handed to SyncInternal; null data clears the
                // list.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.TrayReserveType_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
                        {
							ExternalLink obj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Proxy.Business.Objects.ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, AssociationId.TrayReserveType_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(obj, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        var dictIndexObject = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        var newCollection = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                        int index = 0;

                        foreach (Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
                        {
                            ExternalLink obj = null;

                            if (dictIndexObject.ContainsKey(index))
                            {
                                obj = dictIndexObject[index];
                                obj.LoadData(dataObject);
                            }
                            else
                            {
                                obj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Proxy.Business.Objects.ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, AssociationId.TrayReserveType_m_spExternalLinks, false);
                            }
                            newCollection.Add(obj);
                            index++;
                        }
                        _fieldExternalLinks.SyncInternal(newCollection);
                    }
                    else
                    {
                        _fieldExternalLinks.ClearInternal();
                    }
                }

                // Pick-up place Y rules are keyed by a pair of an OperatorPickUpPlaceY and a
                // double. Their constructor flag list has two false entries.
                if (_fieldPickUpPlaceYRules == null)
                {
                    var list = new List<bool>();
                    list.Add(false);
                    list.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldPickUpPlaceYRules = new DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double>(SessionInstance, this, false, list);
                    }
                    else
                    {
                        _fieldPickUpPlaceYRules = new DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double>(SessionInstance, this, AssociationId.TrayReserveType_m_spPickUpPlaceYRules, false, list);
                        _fieldPickUpPlaceYRules.DictionaryAdding += OnPickUpPlaceYRulesAdding;
                        _fieldPickUpPlaceYRules.DictionaryRemoving += OnPickUpPlaceYRulesRemoving;
                        _fieldPickUpPlaceYRules.DictionaryClearing += OnPickUpPlaceYRulesClearing;
                    }

                    if (data.PickUpPlaceYRules_Int_CR != null)
                    {
                        // In each PickUpPlaceYRules_Int_CR entry, the key pair gives the operator
                        // as an int, cast to the enum, and a double. The value pair gives the
                        // record int and the rule's double value. For example, key (1, 2.5) with
                        // value (4, 10.0) becomes AddInternal(((OperatorPickUpPlaceY)1, 2.5),
                        // 10.0, 4).
                        foreach(KeyValuePair<KeyValuePair<int, double>, KeyValuePair<int, double>> item in data.PickUpPlaceYRules_Int_CR)
                        {
							KeyValuePair<int, double> key = item.Key;
							int attrItem00 = key.Key;
							OperatorPickUpPlaceY attrItem01 = (OperatorPickUpPlaceY)attrItem00;
                            key = item.Key;
                            double key1 = key.Value;
                            double attrItem10 = key1;
							KeyValuePair<int, double> kvp = item.Value;
                            double attrItem20 = kvp.Value;
                            kvp = item.Value;
                            int attrItem3 = kvp.Key;
                            double attrItem2 = attrItem20;

                            _fieldPickUpPlaceYRules.AddInternal( new KeyValuePair<OperatorPickUpPlaceY, double>(attrItem01, attrItem10), attrItem2, attrItem3);
                        }
                    }
                }
                else
                {
                    if (data.PickUpPlaceYRules_Int_CR != null)
                    {
                        // Reload follows the comments pattern. A matching key and record are kept.
                        // A key with a different record is removed, dropped from keyList and
                        // re-added. Keys left in keyList are removed after the loop.
                        List<KeyValuePair<OperatorPickUpPlaceY, double>> keyList = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPickUpPlaceYRules, data.PickUpPlaceYRules_Int_CR);
                        foreach(KeyValuePair<KeyValuePair<int, double>, KeyValuePair<int, double>> item in data.PickUpPlaceYRules_Int_CR)
                        {
                            KeyValuePair<int, double> key = item.Key;
                            int attrItem00 = key.Key;
                            OperatorPickUpPlaceY attrItem01 = (OperatorPickUpPlaceY)attrItem00;
							key = item.Key;
                            double key1 = key.Value;
                            double attrItem10 = key1;
                            KeyValuePair<int, double> kvp2 = item.Value;
                            double attrItem20 = kvp2.Value;
							kvp2 = item.Value;
                            int attrItem3 = kvp2.Key;
                            double attrItem2 = attrItem20;
                            KeyValuePair<OperatorPickUpPlaceY, double> keyMap = new KeyValuePair<OperatorPickUpPlaceY, double>(attrItem01, attrItem10);
							if(!_fieldPickUpPlaceYRules.ContainsCollectionRecord(keyMap, attrItem3))
							{
								if (_fieldPickUpPlaceYRules.ContainsKey(keyMap))
								{
									_fieldPickUpPlaceYRules.RemoveInternal(keyMap);
									keyList.Remove(keyMap);
								}
								_fieldPickUpPlaceYRules.AddInternal(keyMap, attrItem2, attrItem3);
							}
                        }

                        foreach (KeyValuePair<OperatorPickUpPlaceY, double> attrObj in keyList)
                        {
                            _fieldPickUpPlaceYRules.RemoveInternal(attrObj);
                        }
                    }
                    else
                    {
                        // A null PickUpPlaceYRules_Int_CR on reload removes all rules.
                        _fieldPickUpPlaceYRules.ClearInternal();
                    }
                }

                // The object type and the completion callback come last, after every field and
                // collection is in place. IsLoaded is still false while OnLoadDataComplete runs.
                UpdateObjectType(ObjectType.TrayReserveType);

                OnLoadDataComplete(data);
                // Reached only when nothing above threw, so a failed load leaves IsLoaded false.
                IsLoaded = true;
            }
        }

        #endregion
    }
    #endregion
}
