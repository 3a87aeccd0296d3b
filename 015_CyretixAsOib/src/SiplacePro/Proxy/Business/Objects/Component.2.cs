/*
 * Copies a server data-contract Component into this client-side proxy, under the proxy's lock,
 * while keeping the proxy instances it already holds where it can. LoadData first settles the
 * object's id, remapping a negative id through the session's id map. It then registers the proxy
 * in the session object cache, copies scalar values and converts enum codes from their integer
 * form. Next it rebuilds or re-synchronises each list, dictionary and single-object association,
 * and resolves reserve-type and feeder-type references by their type code. IsLoaded is false for
 * the whole run and becomes true only after OnLoadDataComplete returns, so the flag also marks a
 * load that has finished.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Component : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Loads the proxy from a data-contract object and is used both for the first load and for
		/// later reloads of the same proxy. On the first load each collection field is null, so it
		/// is created and filled. On a reload the existing collection is brought into line with the
		/// incoming data instead of being replaced, which keeps the proxy instances and event
		/// subscriptions other code already holds. data must not be null, because its OID is read
		/// for logging before any other step.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component data)
		{
			// The whole load runs under LockObject, so another thread locking the same object
			// never sees a half-copied state such as new scalar values alongside old collections.
			lock (LockObject) {
				// The id is logged before any remapping, so a temporary negative id still appears
				// in the log as it arrived.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Component with OID: {0}", new object[] { data.OID_Long });
				// A resource object that is already loaded keeps its current contents: a second
				// call returns at once and leaves every field and collection as it is. Objects
				// that are not resource objects always reload.
				if ((IsLoaded && IsResourceObject)) {
					return;
				}
				// IsLoaded stays false until the last step. If any step below throws, the lock is
				// released with IsLoaded still false, so the proxy does not count as loaded.
				IsLoaded = false;
				// Only negative ids that have an entry in SessionInstance.MapOids are rewritten.
				// For example, -5 with MapOids[-5] = 1200 becomes 1200. A negative id without an
				// entry, and every id of zero or above, passes through unchanged.
				if (((data.OID_Long < 0) 
							&& SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
					// The mapped id is written back into the incoming data object, so the caller's
					// data and base.LoadData below both see the mapped value.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The id is set before base.LoadData and before the cache call, so the proxy is
				// cached under the mapped id (1200 in the example above) rather than the negative
				// one.
				SetOid(data.OID_Long);
				base.LoadData(data);
				// The proxy is registered in the session object cache before its child collections
				// and associated objects are built.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				// Plain values are copied one by one from the data contract with no checks, so
				// whatever the data carries becomes the proxy's current value.
				this._fieldActionProperties = data.ActionProperties;
				this._fieldMaxSetupCount = data.MaxSetupCount;
				this._fieldComponentsPerReel = data.ComponentsPerReel;
				// Enum-typed fields arrive as integer codes and are cast straight to the proxy
				// enum types. A C# cast accepts any integer, including one that matches no named
				// member.
				this._fieldValidationMode = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode)(data.ValidationMode_Int));
				this._fieldRejectFeeder = data.RejectFeeder;
				this._fieldDippingActive = data.DippingActive;
				this._fieldNumberOfRepicks = data.NumberOfRepicks;
				this._fieldPitch = data.Pitch;
				this._fieldComponentType = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentType)(data.ComponentType_Int));
				this._fieldShortageTracking = data.ShortageTracking;
				this._fieldOrientationCheckByOperator = data.OrientationCheckByOperator;
				this._fieldMeasurePickupPositionPerPick = data.MeasurePickupPositionPerPick;
				this._fieldScanIndividualBarcode = data.ScanIndividualBarcode;
				this._fieldVerifyElectrical = data.VerifyElectrical;
				this._fieldAlternativeTrackHandling = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeTrackHandling)(data.AlternativeTrackHandling_Int));
				this._fieldScanIndividualBarcodeOnBottom = data.ScanIndividualBarcodeOnBottom;
				this._fieldAutomaticPitchLearning = data.AutomaticPitchLearning;
				this._fieldAutomaticPitchLearningCycle = data.AutomaticPitchLearningCycle;
				this._fieldPrePickMeasurementErrorBehavior = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrePickMeasurementErrorBehavior)(data.PrePickMeasurementErrorBehavior_Int));
				this._fieldIndividualBarcodeVerification = data.IndividualBarcodeVerification;
				this._fieldOrientationCheckMode = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ActivationMode)(data.OrientationCheckMode_Int));
				// On the first load _fieldBarcodes is null, so the list is built and filled. On
				// every later load the existing list is synchronised in the else branch instead.
				if ((this._fieldBarcodes == null)) {
					// A resource object's list is built without an association id and without the
					// change handlers, so edits to it do not call the OnBarcodes… methods.
					if (this.IsResourceObject) {
						this._fieldBarcodes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Barcode>(SessionInstance, this, false, false);
					}
					else {
						// A non-resource object's list is tied to the Component_m_spBarcodes
						// association. Handlers are attached for add, remove, clear, swap and
						// move, and they are attached only here, so each list gets one
						// subscription per handler.
						this._fieldBarcodes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Barcode>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spBarcodes, false, false);
						this._fieldBarcodes.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnBarcodesAdding);
						this._fieldBarcodes.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnBarcodesRemoving);
						this._fieldBarcodes.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnBarcodesClearing);
						this._fieldBarcodes.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnBarcodesSwapping);
						this._fieldBarcodes.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnBarcodesMoving);
					}
					// If the data holds no barcode list on the first load, the new list simply
					// stays empty.
					if ((data.Barcodes != null)) {
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode item in data.Barcodes) {
							Barcode obj;
							
							// GetOrCreateNonserver yields a Barcode proxy for the item, owned by
							// this list and this association. AddInternal with -1 then appends it,
							// so the proxies keep the order of data.Barcodes.
							obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode>(SessionInstance, item, this._fieldBarcodes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spBarcodes, false);
							this._fieldBarcodes.AddInternal(obj, -1);
						}
					}
				}
				else {
					// Reload path for an existing list. A null list in the data clears the proxy
					// list (see the else branch), whereas on the first load a null list leaves the
					// new list empty.
					if ((data.Barcodes != null)) {
						System.Collections.Generic.Dictionary<long, Barcode> newObjectsToCreate;
						
						// GetNewIndexesAndObjects returns a map from a position in data.Barcodes
						// to a proxy that the helper picks from the current list for that
						// position.
						newObjectsToCreate = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode>(this._fieldBarcodes, data.Barcodes);
						System.Collections.Generic.List<Barcode> syncWithList;
						
						// The sync list is sized to the incoming count and collects exactly one
						// proxy for each incoming item, in incoming order.
						syncWithList = new System.Collections.Generic.List<Barcode>(data.Barcodes.Count);
						int index;
						
						index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode item in data.Barcodes) {
							Barcode obj;
							
							obj = null;
							// The int index is widened to long to look up the long-keyed map. For
							// example, with three incoming barcodes and map keys {0, 2}, items 0
							// and 2 reload the proxies the helper returned for those positions,
							// and item 1 goes through GetOrCreateNonserver. The sync list becomes
							// [p0, p1, p2].
							if (newObjectsToCreate.ContainsKey(index)) {
								obj = newObjectsToCreate[index];
								obj.LoadData(item);
							}
							else {
								// Positions the helper did not return get their proxy from
								// GetOrCreateNonserver, using the same owner list and association
								// as on the first load.
								obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode>(SessionInstance, item, this._fieldBarcodes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spBarcodes, false);
							}
							syncWithList.Add(obj);
							index = (index + 1);
						}
						// SyncInternal receives the complete ordered set of proxies the list
						// should hold after this load.
						this._fieldBarcodes.SyncInternal(syncWithList);
					}
					else {
						// The data holds no barcode list, so the existing proxy list is emptied.
						this._fieldBarcodes.ClearInternal();
					}
				}
				// The reserve-type dictionary follows the same pattern: it is built on the first
				// load and synchronised on later loads.
				if ((this._fieldReserveTypes == null)) {
					// A one-element list holding false is passed to the DictionaryProxy
					// constructor as its keepsData argument.
					System.Collections.Generic.List<bool> keepsData;
					keepsData = new System.Collections.Generic.List<bool>();
					keepsData.Add(false);
					// As with the lists, a resource object's dictionary gets no association id and
					// no change handlers. Only add, remove and clear handlers exist for
					// dictionaries.
					if (this.IsResourceObject) {
						this._fieldReserveTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, this, false, keepsData);
					}
					else {
						this._fieldReserveTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spReserveTypes, false, keepsData);
						this._fieldReserveTypes.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnReserveTypesAdding);
						this._fieldReserveTypes.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnReserveTypesRemoving);
						this._fieldReserveTypes.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnReserveTypesClearing);
					}
					// Each incoming key is converted to its proxy form by checking its runtime
					// type in a fixed order: linear, tape-fixed, then tray.
					if ((data.ReserveTypes != null)) {
						foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset> item in data.ReserveTypes) {
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType dataProxyKeyAsProxy;
							
							dataProxyKeyAsProxy = item.Key;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType proxyKey;
							
							proxyKey = null;
							// Linear and tape-fixed reserve types are resolved with
							// GetOrCreateStatic, and tray reserve types with GetOrCreateServer.
							if ((dataProxyKeyAsProxy is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)) {
								proxyKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)(dataProxyKeyAsProxy)));
							}
							else {
								if ((dataProxyKeyAsProxy is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)) {
									proxyKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)(dataProxyKeyAsProxy)));
								}
								else {
									// A key of any other runtime type leaves proxyKey null.
									if ((dataProxyKeyAsProxy is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)) {
										proxyKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)(dataProxyKeyAsProxy)));
									}
								}
							}
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset dataProxyValue;
							
							dataProxyValue = item.Value;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset proxyValue;
							
							// The FeederOffset value proxy is obtained before proxyKey is checked,
							// so this call runs even for an entry whose key is not recognised.
							proxyValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, dataProxyValue, this._fieldReserveTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spReserveTypes, false);
							// Entries whose key could not be converted are not added, so the
							// dictionary can end up with fewer entries than data.ReserveTypes.
							if ((proxyKey != null)) {
								this._fieldReserveTypes.AddInternal(proxyKey, proxyValue, -1);
							}
						}
					}
				}
				else {
					// Reload path. A null incoming dictionary clears the proxy dictionary;
					// otherwise keys are brought in line entry by entry.
					if ((data.ReserveTypes != null)) {
						System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType> keysToRemove;
						
						// GetItemsToBeRemoved takes the dictionary by ref and returns proxy keys
						// that are to be removed. They are collected before the loop below changes
						// the dictionary and are removed only after it.
						keysToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(ref this._fieldReserveTypes, data.ReserveTypes);
						foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset> item in data.ReserveTypes) {
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType dataProxyKeyAsProxy;
							
							dataProxyKeyAsProxy = item.Key;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType proxyKey;
							
							proxyKey = null;
							// Key conversion is the same as on the first load: linear and
							// tape-fixed keys by GetOrCreateStatic, tray keys by
							// GetOrCreateServer, and other types give null and are skipped.
							if ((dataProxyKeyAsProxy is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)) {
								proxyKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)(dataProxyKeyAsProxy)));
							}
							else {
								if ((dataProxyKeyAsProxy is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)) {
									proxyKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)(dataProxyKeyAsProxy)));
								}
								else {
									if ((dataProxyKeyAsProxy is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)) {
										proxyKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)(dataProxyKeyAsProxy)));
									}
								}
							}
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset dataProxyValue;
							
							dataProxyValue = item.Value;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset proxyValue;
							
							proxyValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, dataProxyValue, this._fieldReserveTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spReserveTypes, false);
							// When the key is present, the stored value is compared by reference
							// and not by content.
							if ((proxyKey != null)) {
								bool containsKey;
								
								containsKey = this._fieldReserveTypes.ContainsKey(proxyKey);
								// A present key whose stored FeederOffset is a different instance
								// is removed and re-added with the new proxy. If
								// GetOrCreateNonserver returns the same instance, the entry is
								// left untouched, so no remove or add runs for it.
								if ((containsKey 
											&& !object.ReferenceEquals(proxyValue, this._fieldReserveTypes[proxyKey]))) {
									this._fieldReserveTypes.RemoveInternal(proxyKey);
									this._fieldReserveTypes.AddInternal(proxyKey, proxyValue, -1);
								}
								else {
									// A key that is missing is added. The remaining case, a
									// present key holding the same instance, needs no change.
									if ((containsKey == false)) {
										this._fieldReserveTypes.AddInternal(proxyKey, proxyValue, -1);
									}
								}
							}
						}
						// Removals run after all additions and replacements for the incoming data
						// are done.
						foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType item in keysToRemove) {
							this._fieldReserveTypes.RemoveInternal(item);
						}
					}
					else {
						// The data holds no reserve types, so the existing dictionary is emptied.
						this._fieldReserveTypes.ClearInternal();
					}
				}
				// The default reserve type is chosen by its ObjectType_Int code rather than by its
				// runtime type. A null value clears the field.
				if ((data.DefaultReserveType != null)) {
					// The three checks are separate ifs, so at most one of them matches a given
					// code. A code that matches none leaves _fieldDefaultReserveType holding its
					// value from before this call.
					if ((data.DefaultReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserveType)) {
						this._fieldDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)(data.DefaultReserveType)));
					}
					if ((data.DefaultReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFixedReserveType)) {
						this._fieldDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)(data.DefaultReserveType)));
					}
					// Here a tray reserve type is resolved through GetOrCreateStatic, like the
					// other two codes.
					if ((data.DefaultReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayReserveType)) {
						this._fieldDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)(data.DefaultReserveType)));
					}
				}
				else {
					// A null default reserve type in the data clears the reference.
					this._fieldDefaultReserveType = null;
				}
				// Comments are an int-keyed dictionary of strings. Each entry in the data also
				// carries a long, and that long is passed to AddInternal together with the text.
				if ((this._fieldComments == null)) {
					System.Collections.Generic.List<bool> keepsData;
					keepsData = new System.Collections.Generic.List<bool>();
					// As for the reserve types, keepsData is a single false.
					keepsData.Add(false);
					if (this.IsResourceObject) {
						this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, keepsData);
					}
					else {
						this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spComments, false, keepsData);
						this._fieldComments.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCommentsAdding);
						this._fieldComments.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCommentsRemoving);
						this._fieldComments.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCommentsClearing);
					}
					// Each data entry has the shape key → (long, text). The long is the Key of the
					// inner pair and the text is its Value.
					if ((data.Comments_CR_Long != null)) {
						foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> item in data.Comments_CR_Long) {
							int key;
							
							key = item.Key;
							System.Collections.Generic.KeyValuePair<long, string> value;
							
							value = item.Value;
							string tempString;
							
							tempString = value.Value;
							value = item.Value;
							long tempLong;
							
							tempLong = value.Key;
							string tempString1;
							
							tempString1 = tempString;
							// The long is passed as the third argument, so each stored comment
							// keeps the long that came with it.
							this._fieldComments.AddInternal(key, tempString1, tempLong);
						}
					}
				}
				else {
					// Reload path. A null incoming comment set clears all comments.
					if ((data.Comments_CR_Long != null)) {
						System.Collections.Generic.List<int> keysToRemove;
						
						// GetItemsToBeRemovedSimple takes the dictionary by ref and returns int
						// keys that the final loop below will remove.
						keysToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR_Long);
						foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> item in data.Comments_CR_Long) {
							int key;
							
							key = item.Key;
							System.Collections.Generic.KeyValuePair<long, string> value;
							
							value = item.Value;
							string tempString;
							
							tempString = value.Value;
							value = item.Value;
							long tempLong;
							
							tempLong = value.Key;
							string tempString1;
							
							tempString1 = tempString;
							// An entry already stored with the same key and the same long is
							// skipped. For example, if the data holds 3 → (40, "x") and the
							// dictionary already has key 3 recorded with 40, nothing changes for
							// key 3.
							if ((this._fieldComments.ContainsCollectionRecord(key, tempLong) == false)) {
								// If the key exists with a different long, the old entry is
								// removed before the new one is added, since the dictionary holds
								// only one entry per key.
								if (this._fieldComments.ContainsKey(key)) {
									this._fieldComments.RemoveInternal(key);
									// The replaced key is taken out of keysToRemove so the final
									// loop does not remove the entry just added.
									keysToRemove.Remove(key);
								}
								this._fieldComments.AddInternal(key, tempString1, tempLong);
							}
						}
						// Keys still listed after the loop are removed here, after all additions.
						foreach (int item in keysToRemove) {
							this._fieldComments.RemoveInternal(item);
						}
					}
					else {
						// The data holds no comments, so the dictionary is emptied.
						this._fieldComments.ClearInternal();
					}
				}
				// External links follow the same build-once, sync-later list pattern as the
				// barcodes, using the Component_m_spExternalLinks association.
				if ((this._fieldExternalLinks == null)) {
					if (this.IsResourceObject) {
						this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, this, false, false);
					}
					else {
						this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spExternalLinks, false, false);
						this._fieldExternalLinks.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksAdding);
						this._fieldExternalLinks.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksRemoving);
						this._fieldExternalLinks.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksClearing);
						this._fieldExternalLinks.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksSwapping);
						this._fieldExternalLinks.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksMoving);
					}
					// On the first load a null list in the data leaves the new list empty. Items
					// are appended in data order with AddInternal at -1.
					if ((data.ExternalLinks != null)) {
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks) {
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink obj;
							
							obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, item, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spExternalLinks, false);
							this._fieldExternalLinks.AddInternal(obj, -1);
						}
					}
				}
				else {
					// Reload path. Positions returned by GetNewIndexesAndObjects reuse and reload
					// those proxies, and all other positions come from GetOrCreateNonserver.
					if ((data.ExternalLinks != null)) {
						System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newObjectsToCreate;
						
						newObjectsToCreate = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
						System.Collections.Generic.List<ExternalLink> syncWithList;
						
						syncWithList = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
						int index;
						
						index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks) {
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink obj;
							
							obj = null;
							if (newObjectsToCreate.ContainsKey(index)) {
								obj = newObjectsToCreate[index];
								obj.LoadData(item);
							}
							else {
								obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, item, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spExternalLinks, false);
							}
							syncWithList.Add(obj);
							index = (index + 1);
						}
						// SyncInternal receives the full ordered set of link proxies the list
						// should hold.
						this._fieldExternalLinks.SyncInternal(syncWithList);
					}
					else {
						// The data holds no external links, so the list is emptied.
						this._fieldExternalLinks.ClearInternal();
					}
				}
				// Single-object associations: null data clears the field, and otherwise the
				// current proxy is either reloaded in place or replaced.
				if ((data.AlternativeComponentShapeDefinitions != null)) {
					// The existing proxy is reused only when both its OID and its object type code
					// equal the incoming ones. A change in either gives a new or looked-up proxy.
					if (((this._fieldAlternativeComponentShapeDefinitions != null) 
								&& ((this._fieldAlternativeComponentShapeDefinitions.OID_Long == data.AlternativeComponentShapeDefinitions.OID_Long) 
								&& ((int)this._fieldAlternativeComponentShapeDefinitions.ObjectType == data.AlternativeComponentShapeDefinitions.ObjectType_Int)))) {
						this._fieldAlternativeComponentShapeDefinitions.LoadData(data.AlternativeComponentShapeDefinitions);
					}
					else {
						// The replacement proxy is owned by this Component under the
						// Component_m_spAlternativeComponentShapeDefinitions association.
						this._fieldAlternativeComponentShapeDefinitions = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDefinitions>(SessionInstance, data.AlternativeComponentShapeDefinitions, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAlternativeComponentShapeDefinitions, false);
					}
				}
				else {
					// The data holds no shape definitions object, so the reference is cleared.
					this._fieldAlternativeComponentShapeDefinitions = null;
				}
				// Same reuse rule for the electrical entity: reload in place when OID and type
				// code match, otherwise get a proxy owned by this Component.
				if ((data.ElectricalEntity != null)) {
					if (((this._fieldElectricalEntity != null) 
								&& ((this._fieldElectricalEntity.OID_Long == data.ElectricalEntity.OID_Long) 
								&& ((int)this._fieldElectricalEntity.ObjectType == data.ElectricalEntity.ObjectType_Int)))) {
						this._fieldElectricalEntity.LoadData(data.ElectricalEntity);
					}
					else {
						this._fieldElectricalEntity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntity>(SessionInstance, data.ElectricalEntity, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spElectricalEntity, false);
					}
				}
				else {
					this._fieldElectricalEntity = null;
				}
				// Same reuse-or-replace rule as above, applied to the electrical verification
				// handling object.
				if ((data.ElectricalVerificationHandling != null)) {
					if (((this._fieldElectricalVerificationHandling != null) 
								&& ((this._fieldElectricalVerificationHandling.OID_Long == data.ElectricalVerificationHandling.OID_Long) 
								&& ((int)this._fieldElectricalVerificationHandling.ObjectType == data.ElectricalVerificationHandling.ObjectType_Int)))) {
						this._fieldElectricalVerificationHandling.LoadData(data.ElectricalVerificationHandling);
					}
					else {
						this._fieldElectricalVerificationHandling = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalVerificationHandling>(SessionInstance, data.ElectricalVerificationHandling, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spElectricalVerificationHandling, false);
					}
				}
				else {
					this._fieldElectricalVerificationHandling = null;
				}
				// Same reuse-or-replace rule as above, applied to the front/backside offset
				// measurement object.
				if ((data.FrontBacksideOffsetMeasurement != null)) {
					if (((this._fieldFrontBacksideOffsetMeasurement != null) 
								&& ((this._fieldFrontBacksideOffsetMeasurement.OID_Long == data.FrontBacksideOffsetMeasurement.OID_Long) 
								&& ((int)this._fieldFrontBacksideOffsetMeasurement.ObjectType == data.FrontBacksideOffsetMeasurement.ObjectType_Int)))) {
						this._fieldFrontBacksideOffsetMeasurement.LoadData(data.FrontBacksideOffsetMeasurement);
					}
					else {
						this._fieldFrontBacksideOffsetMeasurement = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FrontBacksideOffsetMeasurement>(SessionInstance, data.FrontBacksideOffsetMeasurement, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spFrontBacksideOffsetMeasurement, false);
					}
				}
				else {
					this._fieldFrontBacksideOffsetMeasurement = null;
				}
				// Same reuse-or-replace rule as above, applied to the cracked-die inspection
				// object.
				if ((data.CrackedDieInspection != null)) {
					if (((this._fieldCrackedDieInspection != null) 
								&& ((this._fieldCrackedDieInspection.OID_Long == data.CrackedDieInspection.OID_Long) 
								&& ((int)this._fieldCrackedDieInspection.ObjectType == data.CrackedDieInspection.ObjectType_Int)))) {
						this._fieldCrackedDieInspection.LoadData(data.CrackedDieInspection);
					}
					else {
						this._fieldCrackedDieInspection = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CrackedDieInspection, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CrackedDieInspection>(SessionInstance, data.CrackedDieInspection, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spCrackedDieInspection, false);
					}
				}
				else {
					this._fieldCrackedDieInspection = null;
				}
				// The data property IndividualPickupRejectRateHandling maps to a
				// PickupRejectRateHandling proxy through its own association id. The same OID and
				// type match decides reuse.
				if ((data.IndividualPickupRejectRateHandling != null)) {
					if (((this._fieldIndividualPickupRejectRateHandling != null) 
								&& ((this._fieldIndividualPickupRejectRateHandling.OID_Long == data.IndividualPickupRejectRateHandling.OID_Long) 
								&& ((int)this._fieldIndividualPickupRejectRateHandling.ObjectType == data.IndividualPickupRejectRateHandling.ObjectType_Int)))) {
						this._fieldIndividualPickupRejectRateHandling.LoadData(data.IndividualPickupRejectRateHandling);
					}
					else {
						this._fieldIndividualPickupRejectRateHandling = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupRejectRateHandling, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PickupRejectRateHandling>(SessionInstance, data.IndividualPickupRejectRateHandling, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spIndividualPickupRejectRateHandling, false);
					}
				}
				else {
					this._fieldIndividualPickupRejectRateHandling = null;
				}
				// The automatic orientation check settings are held as a PeriodSettings proxy and
				// follow the same reuse-or-replace rule.
				if ((data.AutomaticOrientationCheckSettings != null)) {
					if (((this._fieldAutomaticOrientationCheckSettings != null) 
								&& ((this._fieldAutomaticOrientationCheckSettings.OID_Long == data.AutomaticOrientationCheckSettings.OID_Long) 
								&& ((int)this._fieldAutomaticOrientationCheckSettings.ObjectType == data.AutomaticOrientationCheckSettings.ObjectType_Int)))) {
						this._fieldAutomaticOrientationCheckSettings.LoadData(data.AutomaticOrientationCheckSettings);
					}
					else {
						this._fieldAutomaticOrientationCheckSettings = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PeriodSettings, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PeriodSettings>(SessionInstance, data.AutomaticOrientationCheckSettings, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAutomaticOrientationCheckSettings, false);
					}
				}
				else {
					this._fieldAutomaticOrientationCheckSettings = null;
				}
				// Additional processing steps follow the same build-once, sync-later list pattern,
				// with add, remove, clear, swap and move handlers for non-resource objects.
				if ((this._fieldAdditionalProcessingSteps == null)) {
					if (this.IsResourceObject) {
						this._fieldAdditionalProcessingSteps = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ProcessingStep>(SessionInstance, this, false, false);
					}
					else {
						this._fieldAdditionalProcessingSteps = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ProcessingStep>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAdditionalProcessingSteps, false, false);
						this._fieldAdditionalProcessingSteps.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnAdditionalProcessingStepsAdding);
						this._fieldAdditionalProcessingSteps.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnAdditionalProcessingStepsRemoving);
						this._fieldAdditionalProcessingSteps.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnAdditionalProcessingStepsClearing);
						this._fieldAdditionalProcessingSteps.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnAdditionalProcessingStepsSwapping);
						this._fieldAdditionalProcessingSteps.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnAdditionalProcessingStepsMoving);
					}
					// On the first load each step is appended in data order, and a null list in
					// the data leaves the new list empty.
					if ((data.AdditionalProcessingSteps != null)) {
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingStep item in data.AdditionalProcessingSteps) {
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep obj;
							
							obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingStep, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep>(SessionInstance, item, this._fieldAdditionalProcessingSteps, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAdditionalProcessingSteps, false);
							this._fieldAdditionalProcessingSteps.AddInternal(obj, -1);
						}
					}
				}
				else {
					// Reload path, handled like the barcodes: reuse the returned positions, create
					// or look up the rest, then call SyncInternal. A null list in the data empties
					// the list.
					if ((data.AdditionalProcessingSteps != null)) {
						System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep> newObjectsToCreate;
						
						newObjectsToCreate = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingStep, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep>(this._fieldAdditionalProcessingSteps, data.AdditionalProcessingSteps);
						System.Collections.Generic.List<ProcessingStep> syncWithList;
						
						syncWithList = new System.Collections.Generic.List<ProcessingStep>(data.AdditionalProcessingSteps.Count);
						int index;
						
						index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingStep item in data.AdditionalProcessingSteps) {
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep obj;
							
							obj = null;
							if (newObjectsToCreate.ContainsKey(index)) {
								obj = newObjectsToCreate[index];
								obj.LoadData(item);
							}
							else {
								obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingStep, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep>(SessionInstance, item, this._fieldAdditionalProcessingSteps, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAdditionalProcessingSteps, false);
							}
							syncWithList.Add(obj);
							index = (index + 1);
						}
						this._fieldAdditionalProcessingSteps.SyncInternal(syncWithList);
					}
					else {
						this._fieldAdditionalProcessingSteps.ClearInternal();
					}
				}
				// Only the component shape's OID is taken from the data, and it is stored through
				// SetOID with the session.
				this._fieldComponentShapeId.SetOID(data.ComponentShape_Long, SessionInstance);
				// The held shape object is reset to null so that an object obtained for an earlier
				// id is not kept alongside the new id.
				this._fieldComponentShape = null;
				// The effective default reserve type is resolved by type code in the same way as
				// DefaultReserveType, including the tray case through GetOrCreateStatic. An
				// unmatched code leaves the field unchanged, and null clears it.
				if ((data.EffectiveDefaultReserveType != null)) {
					if ((data.EffectiveDefaultReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserveType)) {
						this._fieldEffectiveDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)(data.EffectiveDefaultReserveType)));
					}
					if ((data.EffectiveDefaultReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFixedReserveType)) {
						this._fieldEffectiveDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)(data.EffectiveDefaultReserveType)));
					}
					if ((data.EffectiveDefaultReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayReserveType)) {
						this._fieldEffectiveDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)(data.EffectiveDefaultReserveType)));
					}
				}
				else {
					this._fieldEffectiveDefaultReserveType = null;
				}
				// Feeder types are resolved by code across five types. The matrix tray feeder type
				// uses GetOrCreateServer, and the other four use GetOrCreateStatic.
				if ((data.EffectiveDefaultFeederType != null)) {
					if ((data.EffectiveDefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearFeederType)) {
						this._fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)(data.EffectiveDefaultFeederType)));
					}
					if ((data.EffectiveDefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType)) {
						this._fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)(data.EffectiveDefaultFeederType)));
					}
					if ((data.EffectiveDefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeederType)) {
						this._fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)(data.EffectiveDefaultFeederType)));
					}
					if ((data.EffectiveDefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayFeederType)) {
						this._fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)(data.EffectiveDefaultFeederType)));
					}
					// If the code matches none of the five checks,
					// _fieldEffectiveDefaultFeederType keeps the value it had before this call.
					if ((data.EffectiveDefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType)) {
						this._fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)(data.EffectiveDefaultFeederType)));
					}
				}
				else {
					// The data holds no effective default feeder type, so the reference is
					// cleared.
					this._fieldEffectiveDefaultFeederType = null;
				}
				// The default feeder type uses the same five-way code mapping as the effective
				// default feeder type, including the unchanged field for an unmatched code.
				if ((data.DefaultFeederType != null)) {
					if ((data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearFeederType)) {
						this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)(data.DefaultFeederType)));
					}
					if ((data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType)) {
						this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)(data.DefaultFeederType)));
					}
					if ((data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeederType)) {
						this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)(data.DefaultFeederType)));
					}
					if ((data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayFeederType)) {
						this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)(data.DefaultFeederType)));
					}
					if ((data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType)) {
						this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeederType>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)(data.DefaultFeederType)));
					}
				}
				else {
					// The data holds no default feeder type, so the reference is cleared.
					this._fieldDefaultFeederType = null;
				}
				// The object type is set to Component after all fields and associations are
				// loaded.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Component);
				// OnLoadDataComplete receives the same data object, which by now carries the
				// remapped OID if one was applied.
				OnLoadDataComplete(data);
				// The object is marked loaded only now, after every step has succeeded. From here
				// on a resource object will skip any further LoadData call.
				IsLoaded = true;
			}
		}
	}
}
