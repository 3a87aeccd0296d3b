/*
 * Copies a Component data record from the service contract into this proxy object while holding
 * the object lock. Scalar settings are assigned directly, and enum values are cast from their
 * integer fields. Barcodes, external links, reserve types and comments are built when the proxy
 * collection does not exist yet; later loads merge the record into the existing collection so that
 * existing proxy objects are kept where possible. A single referenced object is reloaded in place
 * when the same object is already held, and fetched through ObjectInstanceHelper otherwise. Typed
 * references are chosen by the record's numeric object type code. The object is registered in the
 * session cache under its resolved OID, and IsLoaded becomes true only after the last step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Instance;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Blocks;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ObjectStreaming;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Tracking;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using EnumTypeExtensions = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.EnumTypeExtensions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.CustomTypeConverters;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Manager;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.CustomTypeConverters;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
	{
		/// <summary>
		/// Callers should see the fields of this Component only after this call finishes. When the
		/// OID is negative and mapped, the incoming record itself is changed, so the caller's
		/// record carries the remapped OID afterwards.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component data)
		{
			// Every assignment happens inside one lock on LockObject, so code taking the same lock
			// never sees a mix of old and new values.
			lock (LockObject)
			{
				// Logs the OID as received, before any remapping below.
				Logger.DoLog(@"Loading Component with OID: {0}", data.OID); 
				// skip loading request if resource object is already loaded
				if (IsLoaded && IsResourceObject)
					return;
				// Cleared for the duration of the load and set again only at the end. If any step
				// below throws, the object is left with IsLoaded false.
				IsLoaded = false;
		
				// A negative OID that is a key in SessionInstance.MapOids is replaced with its
				// mapped value before anything else uses it. For example, with MapOids holding -4
				// → 1200, the record, SetOid and the cache entry all use 1200. A negative OID
				// without a mapping is kept as it is.
				if (data.OID < 0)
		        {
					if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // Writes back into the incoming record, so base.LoadData and any later
                        // reader of data see the mapped OID too.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                        
                }
		
				// Runs before base.LoadData and AddNamedObject, so both of them work with the
				// resolved OID rather than the temporary one.
				SetOid(data.OID);
				// The base class loads its own part of the record before the Component-specific
				// fields are assigned.
				base.LoadData(data);

				// Registers this proxy in the session object cache under its now final OID.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);
				_fieldActionProperties = data.ActionProperties;
				_fieldMaxSetupCount = data.MaxSetupCount;
				_fieldComponentsPerReel = data.ComponentsPerReel;
				// Enum values arrive as integers and are cast directly; a C# enum cast does not
				// check that the value is a defined member.
				_fieldValidationMode = (ValidationMode)data.ValidationMode_Int;
				_fieldRejectFeeder = data.RejectFeeder;
				_fieldDippingActive = data.DippingActive;
				_fieldNumberOfRepicks = data.NumberOfRepicks;
				_fieldPitch = data.Pitch;
				_fieldComponentType = (ComponentType)data.ComponentType_Int;
				_fieldShortageTracking = data.ShortageTracking;
				_fieldOrientationCheckByOperator = data.OrientationCheckByOperator;
				_fieldMeasurePickupPositionPerPick = data.MeasurePickupPositionPerPick;
				_fieldScanIndividualBarcode = data.ScanIndividualBarcode;
				_fieldVerifyElectrical = data.VerifyElectrical;
				// Barcodes...............................................................
				if (_fieldBarcodes == null)
				{
					// Resource objects get a list without an association id and without any change
					// handlers.
					if (IsResourceObject)
					{
						_fieldBarcodes = new ListProxy<Barcode>(SessionInstance, this, false, false);
					}
					else
					{
						// Non-resource objects bind the list to the Component_m_spBarcodes
						// association and subscribe the change handlers. This happens only when
						// the list is first created, so a reload never attaches the handlers a
						// second time.
						_fieldBarcodes = new ListProxy<Barcode>(SessionInstance, this, AssociationId.Component_m_spBarcodes, false, false);
						_fieldBarcodes.ListAdding += OnBarcodesAdding;
						_fieldBarcodes.ListRemoving += OnBarcodesRemoving;
						_fieldBarcodes.ListClearing += OnBarcodesClearing;
						_fieldBarcodes.ListSwapping += OnBarcodesSwapping;
						_fieldBarcodes.ListMoving += OnBarcodesMoving;
					}
					// initial creation of collection
					if (data.Barcodes != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode barcodesData in data.Barcodes)
						{
							// Each incoming barcode record becomes a proxy owned by the barcode
							// list under the same association, and it is appended in the order of
							// data.Barcodes.
							Barcode barcodesProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, barcodesData, _fieldBarcodes, AssociationId.Component_m_spBarcodes);
							_fieldBarcodes.AddInternal(barcodesProxy);
						}
					}
				}
				else
				{
					// sync existing collection
					if (data.Barcodes != null)
					{
						// taking care not to overwrite already existing, unchanged proxy objects in the collection 
						// to avoid loosing tracking information
						Dictionary<Int32, Barcode> newItems = CollectionHelper.GetNewIndexesAndObjects(_fieldBarcodes, data.Barcodes);
						// Receives one proxy per incoming record, in incoming order, so the final
						// list order matches data.Barcodes exactly.
						List<Barcode> syncedList = new List<Barcode>(data.Barcodes.Count);
						Int32 index = 0;
			
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode barcodesData in data.Barcodes)
						{
							Barcode barcodesProxy = null;
							// At indexes found in newItems, the proxy the helper supplied is
							// reused and refreshed from the record; any other index gets a proxy
							// through GetOrCreateNonserver. For example, with three incoming
							// barcodes and newItems holding only index 1, syncedList becomes
							// [proxy for record 0, reloaded proxy at 1, proxy for record 2].
							if (newItems.ContainsKey(index))
							{
								barcodesProxy = newItems[index];
								barcodesProxy.LoadData(barcodesData);
							}
							else
							{
								barcodesProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, barcodesData, _fieldBarcodes, AssociationId.Component_m_spBarcodes);
							}
							syncedList.Add(barcodesProxy);
							// Counts positions in data.Barcodes and must advance on every record,
							// so that it stays aligned with the keys in newItems.
							index++;
						}
						// Applies the prepared list in one call, after every proxy has been
						// resolved.
						_fieldBarcodes.SyncInternal(syncedList);
					}
					else
					{
						// make proxy empty
						_fieldBarcodes.ClearInternal();
					}
				}
				// ReserveTypes...............................................................
				if (_fieldReserveTypes == null)
				{
					// A one-element list holding false is passed as the tracking flags for the
					// dictionary proxy.
					List<Boolean> trackingEnabled = new List<Boolean>();
					trackingEnabled.Add(false);
					if (IsResourceObject)
					{
						_fieldReserveTypes = new DictionaryProxy<IReserveType, FeederOffset>(SessionInstance, this, false, trackingEnabled);
					}
					else
					{
						// Uses the same split as the barcode list: the association id and the
						// Adding, Removing and Clearing handlers apply only to non-resource
						// objects and are attached once, at creation.
						_fieldReserveTypes = new DictionaryProxy<IReserveType, FeederOffset>(SessionInstance, this, AssociationId.Component_m_spReserveTypes, false, trackingEnabled);
						_fieldReserveTypes.DictionaryAdding += OnReserveTypesAdding;
						_fieldReserveTypes.DictionaryRemoving += OnReserveTypesRemoving;	
						_fieldReserveTypes.DictionaryClearing += OnReserveTypesClearing;
					}
					// initial creation of collection
					if (data.ReserveTypes != null)
					{
						foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset> pair in data.ReserveTypes)
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType keyData = pair.Key;
							IReserveType keyProxy = null;
							// The proxy key type follows the runtime type of the contract key.
							// Linear and TapeFixed keys go through GetOrCreateStatic, and Tray
							// keys go through GetOrCreateServer.
							if (keyData is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)
							{
								keyProxy = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)keyData);
							}
							else if (keyData is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)
							{
								keyProxy = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)keyData);
							}
							else if (keyData is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)
							{
								keyProxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)keyData);
							}

							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset valueData = pair.Value;
							// Each FeederOffset value becomes a proxy owned by the reserve type
							// dictionary under the Component_m_spReserveTypes association.
							FeederOffset valueProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, valueData, _fieldReserveTypes, AssociationId.Component_m_spReserveTypes);
							_fieldReserveTypes.AddInternal(keyProxy, valueProxy);
						}
					}
				}
				else
				{
					// sync existing collection
					if (data.ReserveTypes != null)
					{
						// collect keys to remove (is there a better way?)
						List<IReserveType> keysToBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldReserveTypes, data.ReserveTypes);
			
						// keysToBeRemoved was computed from the current dictionary and the
						// incoming data before this loop changes anything. Its keys are removed
						// only after the loop.
						foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset> pairData in data.ReserveTypes)
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType keyData = pairData.Key;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType keyProxy = null;
							if (keyData is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)
							{
								// Keys are resolved exactly as on first creation, so the same
								// contract key yields the proxy the dictionary already holds.
								keyProxy = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)keyData);
							}
							else if (keyData is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)
							{
								keyProxy = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)keyData);
							}
							else if (keyData is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)
							{
								keyProxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)keyData);
							}

							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset valueData = pairData.Value;
							FeederOffset valueProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, valueData, _fieldReserveTypes, AssociationId.Component_m_spReserveTypes);
			
							// Only keys that are not yet present are added. A key already in the
							// dictionary keeps its current FeederOffset proxy, even though
							// valueProxy was obtained for it above.
							if (!_fieldReserveTypes.ContainsKey(keyProxy))
			
							{
								_fieldReserveTypes.AddInternal(keyProxy, valueProxy);
							}
						}
						// remove old keys
						foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType key in keysToBeRemoved)
						{
							// Runs after the add loop, so keys listed as no longer present are
							// dropped last.
							_fieldReserveTypes.RemoveInternal(key);
						}
					}
					else
					{
						// make proxy empty
						_fieldReserveTypes.ClearInternal();
					}
				}
				// DefaultReserveType...............................................................
				if (data.DefaultReserveType != null)
				{
					// The record's numeric ObjectType_Int selects the proxy type and the cast. A
					// code that matches none of the three checks leaves _fieldDefaultReserveType
					// at its previous value.
					if (data.DefaultReserveType.ObjectType_Int == 32)
					{
						_fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.DefaultReserveType);
					}
					if (data.DefaultReserveType.ObjectType_Int == 35)
					{
						_fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.DefaultReserveType);
					}
					if (data.DefaultReserveType.ObjectType_Int == 22)
					{
						_fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.DefaultReserveType);
					}
				}
				else
				{
					// A null record clears the reference.
					_fieldDefaultReserveType = null;
				}
				// Comments...............................................................
				if (_fieldComments == null)
				{
					// Uses the same single false tracking flag and the same resource and
					// non-resource split as the reserve type dictionary.
					List<Boolean> trackingEnabled = new List<Boolean>();
					trackingEnabled.Add(false);
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, false, trackingEnabled);
					}
					else
					{
						_fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, AssociationId.Component_m_spComments, false, trackingEnabled);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;	
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					// initial creation of collection
					if (data.Comments_CR != null)
					{
						// Comments_CR maps an outer Int32 key to an inner (Int32, String) pair.
						// Each entry is added as the outer key, the string and the inner key; for
						// example, an entry 5 → (2, "text") becomes AddInternal(5, "text", 2).
						foreach (KeyValuePair<Int32, KeyValuePair<Int32, String>> valuePair in data.Comments_CR)
						{
							Int32 keyData = valuePair.Key;
							Int32 collectionRecordData = keyData;
							KeyValuePair<Int32, String> recordData = valuePair.Value;
							String valueData = recordData.Value;
							recordData = valuePair.Value;
							Int32 keyData2 = recordData.Key;
							String valueData2 = valueData;
							
							_fieldComments.AddInternal(collectionRecordData, valueData2, keyData2);
						}
					}
				}
				else
				{
					// sync existing collection
					if (data.Comments_CR != null)
					{
						// Computed from the current dictionary and the incoming records before the
						// loop below changes anything.
						List<Int32> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<String, Int32, String, Int32>(ref _fieldComments, data.Comments_CR);
						
						foreach (KeyValuePair<Int32, KeyValuePair<Int32, String>> valuePair in data.Comments_CR)
						{
							Int32 keyData = valuePair.Key;
							Int32 collectionRecordData = keyData;
							KeyValuePair<Int32, String> recordData = valuePair.Value;
							String valueData = recordData.Value;
							recordData = valuePair.Value;
							Int32 keyData2 = recordData.Key;
							String valueData2 = valueData;
							
							// An entry whose outer key and inner key already match a stored record
							// is left untouched.
							if (!_fieldComments.ContainsCollectionRecord(collectionRecordData, keyData2))
							{
								// take care not to overwrite a value of existing simple type key which may have already been created in a EXTERNAL!
								if (_fieldComments.ContainsKey(collectionRecordData))
								{
									// When the outer key exists with a different inner key, the
									// old entry is removed and replaced. The key is also taken out
									// of keysToBeRemoved, so the final removal loop does not
									// delete the entry that was just added.
									_fieldComments.RemoveInternal(collectionRecordData);
									keysToBeRemoved.Remove(collectionRecordData);
								}
								_fieldComments.AddInternal(collectionRecordData, valueData2, keyData2);
							}
	
						}
						// remove old keys no longer contained in data
						foreach (Int32 key in keysToBeRemoved)
						{
							// Removes the remaining keys after every incoming entry has been
							// applied.
							_fieldComments.RemoveInternal(key);
						}
					}
					else
					{
						// make proxy empty
						_fieldComments.ClearInternal();
					}
				}
				// ExternalLinks...............................................................
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						// External links follow the same creation and handler rules as barcodes,
						// under the Component_m_spExternalLinks association.
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Component_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					// initial creation of collection
					if (data.ExternalLinks != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinksData in data.ExternalLinks)
						{
							ExternalLink externalLinksProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, externalLinksData, _fieldExternalLinks, AssociationId.Component_m_spExternalLinks);
							_fieldExternalLinks.AddInternal(externalLinksProxy);
						}
					}
				}
				else
				{
					// sync existing collection
					if (data.ExternalLinks != null)
					{
						// taking care not to overwrite already existing, unchanged proxy objects in the collection 
						// to avoid loosing tracking information
						Dictionary<Int32, ExternalLink> newItems = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
						// Uses the same merge as for barcodes: one proxy per incoming record in
						// incoming order, reused and reloaded at indexes found in newItems and
						// fetched otherwise, then applied with SyncInternal.
						List<ExternalLink> syncedList = new List<ExternalLink>(data.ExternalLinks.Count);
						Int32 index = 0;
			
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinksData in data.ExternalLinks)
						{
							ExternalLink externalLinksProxy = null;
							if (newItems.ContainsKey(index))
							{
								externalLinksProxy = newItems[index];
								// Refreshes the reused proxy in place instead of replacing it with
								// another instance.
								externalLinksProxy.LoadData(externalLinksData);
							}
							else
							{
								externalLinksProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, externalLinksData, _fieldExternalLinks, AssociationId.Component_m_spExternalLinks);
							}
							syncedList.Add(externalLinksProxy);
							index++;
						}
						// Replaces the link list content with the prepared proxies in incoming
						// order.
						_fieldExternalLinks.SyncInternal(syncedList);
					}
					else
					{
						// make proxy empty
						_fieldExternalLinks.ClearInternal();
					}
				}
				// AlternativeComponentShapeDefinitions...............................................................
				if (data.AlternativeComponentShapeDefinitions != null)
				{
					// Task 913: in some cases the AlternativeComponentShapeDefinitions exist in cache and are returned by GetOrCreateNonserver BUT not updated with data from the EXTERNAL! 
					if( _fieldAlternativeComponentShapeDefinitions != null && _fieldAlternativeComponentShapeDefinitions.OID == data.AlternativeComponentShapeDefinitions.OID && _fieldAlternativeComponentShapeDefinitions.ObjectType == (ObjectType) data.AlternativeComponentShapeDefinitions.ObjectType_Int)
					{
						// so do it!
						_fieldAlternativeComponentShapeDefinitions.LoadData(data.AlternativeComponentShapeDefinitions);
					}
					else 
					{
						// Reached when no proxy with the same OID and object type is held. The
						// object is fetched or created with this Component as owner under its
						// association.
						_fieldAlternativeComponentShapeDefinitions = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions, AlternativeComponentShapeDefinitions>(SessionInstance, data.AlternativeComponentShapeDefinitions, this, AssociationId.Component_m_spAlternativeComponentShapeDefinitions);
					}
				}
				else
				{
					// A null record drops the reference.
					_fieldAlternativeComponentShapeDefinitions = null;
				}
				// ElectricalEntity...............................................................
				if (data.ElectricalEntity != null)
				{
					// Task 913: in some cases the ElectricalEntity exist in cache and are returned by GetOrCreateNonserver BUT not updated with data from the EXTERNAL! 
					if( _fieldElectricalEntity != null && _fieldElectricalEntity.OID == data.ElectricalEntity.OID && _fieldElectricalEntity.ObjectType == (ObjectType) data.ElectricalEntity.ObjectType_Int)
					{
						// so do it!
						_fieldElectricalEntity.LoadData(data.ElectricalEntity);
					}
					else 
					{
						// Uses the same rule as for the shape definitions: reload in place when
						// OID and type match, otherwise a lookup with this Component as owner.
						_fieldElectricalEntity = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntity, ElectricalEntity>(SessionInstance, data.ElectricalEntity, this, AssociationId.Component_m_spElectricalEntity);
					}
				}
				else
				{
					// A null record drops the reference.
					_fieldElectricalEntity = null;
				}
				// ElectricalVerificationHandling...............................................................
				if (data.ElectricalVerificationHandling != null)
				{
					// Task 913: in some cases the ElectricalVerificationHandling exist in cache and are returned by GetOrCreateNonserver BUT not updated with data from the EXTERNAL! 
					if( _fieldElectricalVerificationHandling != null && _fieldElectricalVerificationHandling.OID == data.ElectricalVerificationHandling.OID && _fieldElectricalVerificationHandling.ObjectType == (ObjectType) data.ElectricalVerificationHandling.ObjectType_Int)
					{
						// so do it!
						_fieldElectricalVerificationHandling.LoadData(data.ElectricalVerificationHandling);
					}
					else 
					{
						// Same in-place or lookup rule, under the
						// Component_m_spElectricalVerificationHandling association.
						_fieldElectricalVerificationHandling = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling, ElectricalVerificationHandling>(SessionInstance, data.ElectricalVerificationHandling, this, AssociationId.Component_m_spElectricalVerificationHandling);
					}
				}
				else
				{
					_fieldElectricalVerificationHandling = null;
				}
				// FrontBacksideOffsetMeasurement...............................................................
				if (data.FrontBacksideOffsetMeasurement != null)
				{
					// Task 913: in some cases the FrontBacksideOffsetMeasurement exist in cache and are returned by GetOrCreateNonserver BUT not updated with data from the EXTERNAL! 
					if( _fieldFrontBacksideOffsetMeasurement != null && _fieldFrontBacksideOffsetMeasurement.OID == data.FrontBacksideOffsetMeasurement.OID && _fieldFrontBacksideOffsetMeasurement.ObjectType == (ObjectType) data.FrontBacksideOffsetMeasurement.ObjectType_Int)
					{
						// so do it!
						_fieldFrontBacksideOffsetMeasurement.LoadData(data.FrontBacksideOffsetMeasurement);
					}
					else 
					{
						// Same in-place or lookup rule, under the
						// Component_m_spFrontBacksideOffsetMeasurement association.
						_fieldFrontBacksideOffsetMeasurement = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement, FrontBacksideOffsetMeasurement>(SessionInstance, data.FrontBacksideOffsetMeasurement, this, AssociationId.Component_m_spFrontBacksideOffsetMeasurement);
					}
				}
				else
				{
					_fieldFrontBacksideOffsetMeasurement = null;
				}
				// ComponentShape
				_fieldComponentShapeId.SetOID(data.ComponentShape, SessionInstance); 
				// Only the shape's OID is stored through _fieldComponentShapeId. The shape object
				// held before is dropped so that it cannot disagree with the new id.
				_fieldComponentShape = null;
				// EffectiveDefaultReserveType...............................................................
				if (data.EffectiveDefaultReserveType != null)
				{
					// Selected by type code in the same way as DefaultReserveType, and an
					// unmatched code also keeps the previous value.
					if (data.EffectiveDefaultReserveType.ObjectType_Int == 32)
					{
						_fieldEffectiveDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.EffectiveDefaultReserveType);
					}
					if (data.EffectiveDefaultReserveType.ObjectType_Int == 35)
					{
						_fieldEffectiveDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.EffectiveDefaultReserveType);
					}
					if (data.EffectiveDefaultReserveType.ObjectType_Int == 22)
					{
						_fieldEffectiveDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.EffectiveDefaultReserveType);
					}
				}
				else
				{
					_fieldEffectiveDefaultReserveType = null;
				}
				// EffectiveDefaultFeederType...............................................................
				if (data.EffectiveDefaultFeederType != null)
				{
					// Five codes are checked. The matrix tray feeder type is fetched with
					// GetOrCreateServer and the others with GetOrCreateStatic; an unmatched code
					// keeps the previous value.
					if (data.EffectiveDefaultFeederType.ObjectType_Int == 39)
					{
						_fieldEffectiveDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, LinearFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)data.EffectiveDefaultFeederType);
					}
					if (data.EffectiveDefaultFeederType.ObjectType_Int == 28)
					{
						_fieldEffectiveDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, MatrixTrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)data.EffectiveDefaultFeederType);
					}
					if (data.EffectiveDefaultFeederType.ObjectType_Int == 36)
					{
						_fieldEffectiveDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, TapeFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)data.EffectiveDefaultFeederType);
					}
					if (data.EffectiveDefaultFeederType.ObjectType_Int == 33)
					{
						_fieldEffectiveDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, TrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data.EffectiveDefaultFeederType);
					}
					if (data.EffectiveDefaultFeederType.ObjectType_Int == 369)
					{
						_fieldEffectiveDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, ProcessingFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)data.EffectiveDefaultFeederType);
					}
				}
				else
				{
					// A null record clears the reference.
					_fieldEffectiveDefaultFeederType = null;
				}
				// DefaultFeederType...............................................................
				if (data.DefaultFeederType != null)
				{
					// Uses the same code-to-type mapping, including the server lookup for the
					// matrix tray type, as EffectiveDefaultFeederType above.
					if (data.DefaultFeederType.ObjectType_Int == 39)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, LinearFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)data.DefaultFeederType);
					}
					if (data.DefaultFeederType.ObjectType_Int == 28)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, MatrixTrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)data.DefaultFeederType);
					}
					if (data.DefaultFeederType.ObjectType_Int == 36)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, TapeFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)data.DefaultFeederType);
					}
					if (data.DefaultFeederType.ObjectType_Int == 33)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, TrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data.DefaultFeederType);
					}
					if (data.DefaultFeederType.ObjectType_Int == 369)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, ProcessingFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)data.DefaultFeederType);
					}
				}
				else
				{
					_fieldDefaultFeederType = null;
				}
				// Sets the object type to Component after all fields have been copied.
				UpdateObjectType(ObjectType.Component);
				// The completion hook receives the possibly remapped record and runs while still
				// inside the lock and while IsLoaded is still false.
				OnLoadDataComplete(data);
				// Set last, so IsLoaded being true means every step above finished without
				// throwing.
				IsLoaded = true;
			}
		}
	}
}
