/*
 * Copies a server data contract into this Component proxy object, either building its state for
 * the first time or refreshing an object that is already loaded. The whole load runs under
 * LockObject and is bracketed by IsLoaded: the flag is cleared first and set again only at the
 * very end. The OID is resolved first, through the session's MapOids table for negative
 * pre-calculated OIDs, and the object is then registered in the session's ObjectCache before any
 * child object is built. Scalar attributes are copied next. Each collection (barcodes, reserve
 * types, comments, external links, processing steps) is created on the first load and synchronised
 * against the contract on later loads. Single child associations are either reused and reloaded or
 * newly obtained, and the default and effective reserve and feeder types are resolved by an
 * integer object type code. Resource objects that are already loaded are skipped entirely.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
using System.Collections.Generic;
   /// <summary>
   /// Class that represents a mount component.
   /// </summary>
   public sealed partial class Component : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase {
           
      #region Private Methods
      #region Serialization
      /// <summary>
      /// Loads data contract data into this object.
      /// </summary>
      /// <param name="data">The data contract to load in this object.</param>
      internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component data) {
         // Everything below, including the early return, runs while LockObject is held. data must
         // not be null, because its OID is read by the log call before any other check.
         lock (LockObject) {
            // The OID logged here is the one received in the contract, before the remapping below,
            // so a pre-calculated negative OID appears in the log as it arrived.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Component with OID: {0}", new object[] { data.OID_Long });

            // Do not reload if already loaded and this is a resource object (not persistent)
            if (IsLoaded && this.IsResourceObject) {
               // A resource object is loaded only once, and later calls return here without
               // touching any field or the IsLoaded flag. A persistent object, or a resource
               // object that is not yet loaded, goes on and is fully reloaded on every call.
               return;
            }

            // IsLoaded is cleared before any state changes and set back to true only on the last
            // line of the lock block. If any step in between throws, the lock is released and the
            // object stays marked as not loaded.
            IsLoaded = false;

            //------ start auto-generated code ------
            // Replace OID of main object with pre-calculated OID, if there is one.
            // This is needed if DtoInitializerContext is used.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
               // The contract itself is modified here, so the caller's data object carries the
               // mapped OID afterwards. For example, data.OID_Long of -5 with MapOids[-5] = 1234
               // makes both the contract and this object use 1234. A negative OID with no entry in
               // MapOids is kept as is.
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }

            // Set the OID.
            SetOid(data.OID_Long);

            //------ end auto-generated code ------
            base.LoadData(data);

            // Add object to ObjectCache.
            SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

            //------ start auto-generated code ------
            // Deserialize all associations and attributes.
            //
            _fieldActionProperties = data.ActionProperties;
            // Plain attributes are copied straight from the contract without range checks. A value
            // of zero or any other number is taken as delivered.
            _fieldMaxSetupCount = data.MaxSetupCount;
            _fieldComponentsPerReel = data.ComponentsPerReel;
            // Casting an int to an enum does not validate it, so an integer with no named
            // ValidationMode member is stored without error. The same holds for the other enum
            // casts below (ComponentType, AlternativeTrackHandling and ActivationMode).
            _fieldValidationMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode)data.ValidationMode_Int;
            _fieldRejectFeeder = data.RejectFeeder;
            _fieldDippingActive = data.DippingActive;
            _fieldNumberOfRepicks = data.NumberOfRepicks;
            _fieldPitch = data.Pitch;
            _fieldComponentType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentType)data.ComponentType_Int;
            _fieldShortageTracking = data.ShortageTracking;
            _fieldOrientationCheckByOperator = data.OrientationCheckByOperator;
            _fieldMeasurePickupPositionPerPick = data.MeasurePickupPositionPerPick;
            _fieldScanIndividualBarcode = data.ScanIndividualBarcode;
            _fieldVerifyElectrical = data.VerifyElectrical;
            _fieldAlternativeTrackHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeTrackHandling)data.AlternativeTrackHandling_Int;
            _fieldScanIndividualBarcodeOnBottom = data.ScanIndividualBarcodeOnBottom;
            _fieldAutomaticPitchLearning = data.AutomaticPitchLearning;
            _fieldAutomaticPitchLearningCycle = data.AutomaticPitchLearningCycle;
            _fieldOrientationCheckMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ActivationMode)data.OrientationCheckMode_Int;
            // A null collection field means this is the first load for this object, so the list
            // proxy is created here. Otherwise the existing proxy is kept and synchronised with
            // the contract in the else branch, preserving its identity and any attached handlers.
            if (_fieldBarcodes == null) {
               // Create the components' list.
               if (!this.IsResourceObject) {
                  // Only a non-resource object gets a list proxy bound to an AssociationId, and
                  // only that proxy has the change handlers attached. Those handlers stay attached
                  // for the object's lifetime, because the proxy is created just once.
                  _fieldBarcodes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Barcode>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spBarcodes, false, false);
                  _fieldBarcodes.ListAdding += OnBarcodesAdding;
                  _fieldBarcodes.ListRemoving += OnBarcodesRemoving;
                  _fieldBarcodes.ListClearing += OnBarcodesClearing;
                  _fieldBarcodes.ListSwapping += OnBarcodesSwapping;
                  _fieldBarcodes.ListMoving += OnBarcodesMoving;
               } else {
                  // A resource object's list proxy is built without an AssociationId and without
                  // handlers.
                  _fieldBarcodes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Barcode>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, false, false);
               }

               // A null barcode list in the contract leaves the freshly created proxy empty.
               if (data.Barcodes != null) {
                  // Associate the owner.
                  foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode v in data.Barcodes) {                  
                     // Each barcode is obtained with the collection proxy, not the component,
                     // passed as its owner. This is why the proxy has to be constructed before
                     // this loop runs.
                     Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, v, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldBarcodes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spBarcodes, false);
                     // Elements are appended in the order they appear in the contract, one
                     // AddInternal call per element.
                     _fieldBarcodes.AddInternal(obj, -1);
                  }
               }
            } else {
               // On reload, a non-null contract list is merged into the existing proxy. A null
               // list empties it (see the else branch at the end).
               if (data.Barcodes != null) {
                  // The helper returns existing proxy objects keyed by their position in the
                  // contract list; only those positions can reuse an object already held by the
                  // collection.
                  Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode> newObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldBarcodes, data.Barcodes);
                  // The rebuilt list is pre-sized to the contract count, so it always ends up with
                  // exactly one entry per contract element.
                  List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode>fieldBarcodesList = new List<Barcode>(data.Barcodes.Count);
                  int i = 0;
                  foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode v in data.Barcodes) {
                     Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode newObj = null;
                     // i is an int, but the dictionary key is long, so the lookup works through
                     // implicit widening.
                     if (newObjects.ContainsKey(i)) {
                        newObj = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode)newObjects[i];
                        // A reused barcode is reloaded in place, so references held elsewhere keep
                        // pointing at the updated object.
                        newObj.LoadData(v); // layout detection
                     } else {
                        // Positions without a reusable object get an instance from
                        // ObjectInstanceHelper, with the collection proxy as owner, exactly as on
                        // first load.
                        newObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, v, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldBarcodes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spBarcodes, false);
                     }

                     // Example: for three contract barcodes where newObjects holds entries for
                     // indexes 0 and 2, positions 0 and 2 reuse and reload those proxies, position
                     // 1 is obtained from the helper, and the list becomes [p0, p1, p2] in
                     // contract order.
                     fieldBarcodesList.Add(newObj);
                     i++;
                  }

                  // The complete ordered list is handed over in one SyncInternal call rather than
                  // being added element by element.
                  _fieldBarcodes.SyncInternal(fieldBarcodesList);
               } else {
                  // A null contract list on reload empties the existing proxy.
                  _fieldBarcodes.ClearInternal();
               }
            }

            if (_fieldReserveTypes == null) {
               // A one-element flags list holding false is passed to the dictionary proxy
               // constructor in both branches below.
               List<bool> reserveTypesFlags = new List<bool>();
               reserveTypesFlags.Add(false);
               // Create the components' list.
               if (!this.IsResourceObject) {
                  // As with the lists, only a non-resource object gets an AssociationId-bound
                  // dictionary proxy with adding, removing and clearing handlers attached.
                  _fieldReserveTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, FeederOffset>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spReserveTypes, false, reserveTypesFlags);
                  _fieldReserveTypes.DictionaryAdding += OnReserveTypesAdding;
                  _fieldReserveTypes.DictionaryRemoving += OnReserveTypesRemoving;
                  _fieldReserveTypes.DictionaryClearing += OnReserveTypesClearing;
               } else {
                  // A resource object's dictionary proxy has no AssociationId and no handlers.
                  _fieldReserveTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, FeederOffset>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, false, reserveTypesFlags);
               }

               // A null ReserveTypes map in the contract leaves the new dictionary empty.
               if (data.ReserveTypes != null) {
                  // Associate the owner.
                  foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset> kvp in data.ReserveTypes) {
                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType k = kvp.Key;

                     Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType proxyK = null;
                     // The proxy key is chosen by the runtime type of the contract key. Only the
                     // three reserve type classes tested here are recognised, and any other key
                     // type leaves proxyK null.
                     if (k is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType) {
                        proxyK = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)k); // LayoutDetection
                     }
                     else if (k is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType) {
                        proxyK = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)k); // LayoutDetection
                     }
                     else if (k is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType) {
                        // Tray reserve type keys are resolved through GetOrCreateServer, while the
                        // other two key types use GetOrCreateStatic.
                        proxyK = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)k); // LayoutDetection
                     }

                     // The FeederOffset value is obtained with the dictionary proxy as its owner.
                     // This happens before the key check below, so it is done even for a pair that
                     // is then skipped.
                     FeederOffset proxyV = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, kvp.Value, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldReserveTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spReserveTypes, false);
                     // A pair whose key type was not recognised is not added to the dictionary.
                     if (proxyK != null) {
                        _fieldReserveTypes.AddInternal(proxyK, proxyV, -1);
                     }
                  }
               }
            } else {
               // On reload, the keys to remove are computed before anything changes, from the
               // current dictionary and the incoming map. The field is passed by ref to that
               // helper.
               if (data.ReserveTypes != null) {
                  // Remove old objects
                  List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType> removeObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, FeederOffset>(ref _fieldReserveTypes, data.ReserveTypes);

                  // Create and update new/existing objects, add new objects to collection.
                  //
                  foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset> kvp in data.ReserveTypes) {
                     // The key dispatch on the reload path matches the first-load path, so both
                     // paths resolve a given contract key to the same kind of proxy.
                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType k = kvp.Key;

                     Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType proxyK = null;
                     if (k is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType) {
                        proxyK = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)k); // LayoutDetection
                     }
                     else if (k is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType) {
                        proxyK = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)k); // LayoutDetection
                     }
                     else if (k is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType) {
                        proxyK = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)k); // LayoutDetection
                     }

                     // The value proxy is resolved on every reload, even when the key is already
                     // present with the same value.
                     FeederOffset proxyV = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, kvp.Value, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldReserveTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spReserveTypes, false);
                     if (proxyK != null) {
                        // An existing key is replaced only when its value is a different object
                        // instance. The casts to object make this an identity comparison, so a
                        // value object returned again unchanged causes no remove-and-add.
                        bool containsKey = _fieldReserveTypes.ContainsKey(proxyK);
                        if (containsKey && ((object)proxyV != (object)_fieldReserveTypes[proxyK])) {
                           // key not changed, but value is - update
                           _fieldReserveTypes.RemoveInternal(proxyK);
                           // Replacement is done as a removal followed by an addition of the same
                           // key with the new value.
                           _fieldReserveTypes.AddInternal(proxyK, proxyV, -1);
                        } else if (!containsKey) {
                           // add new key-value pair
                           _fieldReserveTypes.AddInternal(proxyK, proxyV, -1);
                        }
                     }
                  }

                  // Remove all old objects - do this at the end to minimize events being fired
                  foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType foundObj in removeObjects) {
                     // Stale keys are removed after all additions and updates; if no incoming key
                     // was recognised, every key in removeObjects is still removed here.
                     _fieldReserveTypes.RemoveInternal(foundObj);
                  }
               } else {
                  // A null ReserveTypes map on reload clears the dictionary completely.
                  _fieldReserveTypes.ClearInternal();
               } // data.ReserveTypes != null
            }

            if (data.DefaultReserveType != null) {
               // The default reserve type is chosen by its ObjectType_Int code, using three
               // independent if statements, each paired with the cast it performs. A code that
               // matches none of them leaves _fieldDefaultReserveType holding its previous value
               // instead of setting it to null.
               if (data.DefaultReserveType.ObjectType_Int == 32) {
                  _fieldDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.DefaultReserveType);
               }
               if (data.DefaultReserveType.ObjectType_Int == 35) {
                  _fieldDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.DefaultReserveType);
               }
               if (data.DefaultReserveType.ObjectType_Int == 22) {
                  _fieldDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.DefaultReserveType);
               }
            } else {
               // Only a null contract reference clears the default reserve type.
               _fieldDefaultReserveType = null;
            } 
            
            if (_fieldComments == null) {
               // The comments dictionary is given the same single false flag that the reserve
               // types dictionary gets.
               List<bool> commentsFlags = new List<bool>();
               commentsFlags.Add(false);
               // Create the components' list.
               if (!this.IsResourceObject) {
                  // Comment handlers are attached only for non-resource objects, and only when the
                  // dictionary is first created.
                  _fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spComments, false, commentsFlags);
                  _fieldComments.DictionaryAdding += OnCommentsAdding;
                  _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                  _fieldComments.DictionaryClearing += OnCommentsClearing;
               } else {
                  _fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, false, commentsFlags);
               }

               // Comments_CR_Long maps each int key to a pair of a long collection record OID and
               // the string text. Both are stored, with the OID passed as the third AddInternal
               // argument.
               if (data.Comments_CR_Long != null) {
                  // Associate the owner.
                  foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> kvp in data.Comments_CR_Long) {
                     int jc = kvp.Key;
                     long jcCollection_OID = kvp.Value.Key;
                     string jv = kvp.Value.Value;
                     _fieldComments.AddInternal(jc, jv, jcCollection_OID);
                  }
               }
            } else {
               // On reload, the keys to remove are computed once up front, from the current
               // dictionary and the incoming map.
               if (data.Comments_CR_Long != null) {
                  // Remove old objects
                  List<int> removeIndices = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);

                  // Create and update new/existing objects, add new objects to collection.
                  //
                  foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> kvp in data.Comments_CR_Long) {
                     int jc = kvp.Key;
                     long jcCollection_OID = kvp.Value.Key;
                     string jv = kvp.Value.Value;

                     // An entry is left untouched only when the same key already exists with the
                     // same collection record OID. Because text alone is not compared, a changed
                     // string under an unchanged key and OID is not re-added.
                     if (!_fieldComments.ContainsCollectionRecord(jc, jcCollection_OID)) {
                        // key not changed, but collection_OID is - update
                        if (_fieldComments.ContainsKey(jc)) {
                           // Example: the dictionary holds key 3 with record OID 10, and the
                           // contract sends key 3 with OID 11; the old entry is removed here and
                           // the new one is added below.
                           _fieldComments.RemoveInternal(jc);
                           // Dropping the key from removeIndices matters: if it stayed listed, the
                           // cleanup loop at the end would delete the entry just re-added under
                           // that key.
                           removeIndices.Remove(jc);
                        }
                        _fieldComments.AddInternal(jc, jv, jcCollection_OID);
                     }
                  }

                  // Remove all old objects - do this at the end to minimize events being fired
                  foreach (int foundIndex in removeIndices) {
                     // Leftover keys are removed last, in the order the helper returned them.
                     _fieldComments.RemoveInternal(foundIndex);
                  }
               } else {
                  // A null Comments_CR_Long on reload clears all comments.
                  _fieldComments.ClearInternal();
               } // data.Comments_CR_Long != null
            }

            // External links use the same list pattern as barcodes: creation on first load,
            // index-based reuse on reload, and clearing when the contract list is null.
            if (_fieldExternalLinks == null) {
               // Create the components' list.
               if (!this.IsResourceObject) {
                  // Only a non-resource object's link list gets an AssociationId and the five list
                  // handlers.
                  _fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spExternalLinks, false, false);
                  _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                  _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                  _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                  _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                  _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
               } else {
                  _fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, false, false);
               }

               if (data.ExternalLinks != null) {
                  // Associate the owner.
                  foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink v in data.ExternalLinks) {                  
                     // Each link is created with the link list proxy as its owner, so the proxy
                     // must already exist.
                     Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, v, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spExternalLinks, false);
                     _fieldExternalLinks.AddInternal(obj, -1);
                  }
               }
            } else {
               if (data.ExternalLinks != null) {
                  // Reusable link proxies are looked up by their position in the contract list.
                  Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                  List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>fieldExternalLinksList = new List<ExternalLink>(data.ExternalLinks.Count);
                  int i = 0;
                  foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink v in data.ExternalLinks) {
                     Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink newObj = null;
                     if (newObjects.ContainsKey(i)) {
                        newObj = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)newObjects[i];
                        // A reused link is reloaded from its contract element in place.
                        newObj.LoadData(v); // layout detection
                     } else {
                        newObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, v, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spExternalLinks, false);
                     }

                     fieldExternalLinksList.Add(newObj);
                     i++;
                  }

                  // The ordered list of reused and new links is passed to SyncInternal in one
                  // call.
                  _fieldExternalLinks.SyncInternal(fieldExternalLinksList);
               } else {
                  // A null link list on reload empties the proxy.
                  _fieldExternalLinks.ClearInternal();
               }
            }

            // Single child objects follow one pattern: a null contract reference clears the field,
            // a matching existing child is reloaded, and otherwise a new child is obtained.
            if (data.AlternativeComponentShapeDefinitions != null) {
               // The existing child is reused only when both its OID and its object type code
               // equal those in the contract. A different OID, or the same OID with another type,
               // leads to a new instance.
               if (_fieldAlternativeComponentShapeDefinitions != null && _fieldAlternativeComponentShapeDefinitions.OID_Long == data.AlternativeComponentShapeDefinitions.OID_Long && (int)_fieldAlternativeComponentShapeDefinitions.ObjectType == data.AlternativeComponentShapeDefinitions.ObjectType_Int) {
                  _fieldAlternativeComponentShapeDefinitions.LoadData(data.AlternativeComponentShapeDefinitions); // LayoutDetection
               } else {
                  // Unlike collection elements, single children are obtained with this component
                  // as their owner, together with their own AssociationId.
                  _fieldAlternativeComponentShapeDefinitions = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions, AlternativeComponentShapeDefinitions>(SessionInstance, data.AlternativeComponentShapeDefinitions, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAlternativeComponentShapeDefinitions, false);
               }
            } else {
               // A null reference in the contract drops the current child from this field.
               _fieldAlternativeComponentShapeDefinitions = null;
            } 
            

            if (data.ElectricalEntity != null) {
               // The electrical entity is reused only if its OID and object type both match the
               // contract.
               if (_fieldElectricalEntity != null && _fieldElectricalEntity.OID_Long == data.ElectricalEntity.OID_Long && (int)_fieldElectricalEntity.ObjectType == data.ElectricalEntity.ObjectType_Int) {
                  _fieldElectricalEntity.LoadData(data.ElectricalEntity); // LayoutDetection
               } else {
                  // A mismatch, or no current child, makes the helper supply an ElectricalEntity
                  // owned by this component.
                  _fieldElectricalEntity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntity, ElectricalEntity>(SessionInstance, data.ElectricalEntity, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spElectricalEntity, false);
               }
            } else {
               _fieldElectricalEntity = null;
            } 
            

            if (data.ElectricalVerificationHandling != null) {
               // Same reuse test for the electrical verification handling child.
               if (_fieldElectricalVerificationHandling != null && _fieldElectricalVerificationHandling.OID_Long == data.ElectricalVerificationHandling.OID_Long && (int)_fieldElectricalVerificationHandling.ObjectType == data.ElectricalVerificationHandling.ObjectType_Int) {
                  _fieldElectricalVerificationHandling.LoadData(data.ElectricalVerificationHandling); // LayoutDetection
               } else {
                  _fieldElectricalVerificationHandling = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling, ElectricalVerificationHandling>(SessionInstance, data.ElectricalVerificationHandling, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spElectricalVerificationHandling, false);
               }
            } else {
               _fieldElectricalVerificationHandling = null;
            } 
            

            if (data.FrontBacksideOffsetMeasurement != null) {
               // Same reuse test for the front/backside offset measurement child.
               if (_fieldFrontBacksideOffsetMeasurement != null && _fieldFrontBacksideOffsetMeasurement.OID_Long == data.FrontBacksideOffsetMeasurement.OID_Long && (int)_fieldFrontBacksideOffsetMeasurement.ObjectType == data.FrontBacksideOffsetMeasurement.ObjectType_Int) {
                  _fieldFrontBacksideOffsetMeasurement.LoadData(data.FrontBacksideOffsetMeasurement); // LayoutDetection
               } else {
                  _fieldFrontBacksideOffsetMeasurement = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement, FrontBacksideOffsetMeasurement>(SessionInstance, data.FrontBacksideOffsetMeasurement, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spFrontBacksideOffsetMeasurement, false);
               }
            } else {
               _fieldFrontBacksideOffsetMeasurement = null;
            } 
            

            if (data.CrackedDieInspection != null) {
               // Same reuse test for the cracked die inspection child.
               if (_fieldCrackedDieInspection != null && _fieldCrackedDieInspection.OID_Long == data.CrackedDieInspection.OID_Long && (int)_fieldCrackedDieInspection.ObjectType == data.CrackedDieInspection.ObjectType_Int) {
                  _fieldCrackedDieInspection.LoadData(data.CrackedDieInspection); // LayoutDetection
               } else {
                  _fieldCrackedDieInspection = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CrackedDieInspection, CrackedDieInspection>(SessionInstance, data.CrackedDieInspection, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spCrackedDieInspection, false);
               }
            } else {
               _fieldCrackedDieInspection = null;
            } 
            

            if (data.IndividualPickupRejectRateHandling != null) {
               // Same reuse test; here the field and contract member are named
               // IndividualPickupRejectRateHandling, while the class used is
               // PickupRejectRateHandling.
               if (_fieldIndividualPickupRejectRateHandling != null && _fieldIndividualPickupRejectRateHandling.OID_Long == data.IndividualPickupRejectRateHandling.OID_Long && (int)_fieldIndividualPickupRejectRateHandling.ObjectType == data.IndividualPickupRejectRateHandling.ObjectType_Int) {
                  _fieldIndividualPickupRejectRateHandling.LoadData(data.IndividualPickupRejectRateHandling); // LayoutDetection
               } else {
                  _fieldIndividualPickupRejectRateHandling = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupRejectRateHandling, PickupRejectRateHandling>(SessionInstance, data.IndividualPickupRejectRateHandling, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spIndividualPickupRejectRateHandling, false);
               }
            } else {
               _fieldIndividualPickupRejectRateHandling = null;
            } 
            

            if (data.AutomaticOrientationCheckSettings != null) {
               if (_fieldAutomaticOrientationCheckSettings != null && _fieldAutomaticOrientationCheckSettings.OID_Long == data.AutomaticOrientationCheckSettings.OID_Long && (int)_fieldAutomaticOrientationCheckSettings.ObjectType == data.AutomaticOrientationCheckSettings.ObjectType_Int) {
                  _fieldAutomaticOrientationCheckSettings.LoadData(data.AutomaticOrientationCheckSettings); // LayoutDetection
               } else {
                  // The orientation check settings are held as a PeriodSettings object.
                  _fieldAutomaticOrientationCheckSettings = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PeriodSettings, PeriodSettings>(SessionInstance, data.AutomaticOrientationCheckSettings, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAutomaticOrientationCheckSettings, false);
               }
            } else {
               _fieldAutomaticOrientationCheckSettings = null;
            } 
            
            // Additional processing steps use the same list pattern as barcodes and external
            // links.
            if (_fieldAdditionalProcessingSteps == null) {
               // Create the components' list.
               if (!this.IsResourceObject) {
                  // Only a non-resource object's step list gets an AssociationId and the five list
                  // handlers.
                  _fieldAdditionalProcessingSteps = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ProcessingStep>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAdditionalProcessingSteps, false, false);
                  _fieldAdditionalProcessingSteps.ListAdding += OnAdditionalProcessingStepsAdding;
                  _fieldAdditionalProcessingSteps.ListRemoving += OnAdditionalProcessingStepsRemoving;
                  _fieldAdditionalProcessingSteps.ListClearing += OnAdditionalProcessingStepsClearing;
                  _fieldAdditionalProcessingSteps.ListSwapping += OnAdditionalProcessingStepsSwapping;
                  _fieldAdditionalProcessingSteps.ListMoving += OnAdditionalProcessingStepsMoving;
               } else {
                  _fieldAdditionalProcessingSteps = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ProcessingStep>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, false, false);
               }

               if (data.AdditionalProcessingSteps != null) {
                  // Associate the owner.
                  foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingStep v in data.AdditionalProcessingSteps) {                  
                     // Each step is created with the step list proxy as its owner.
                     Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep obj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingStep, ProcessingStep>(SessionInstance, v, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldAdditionalProcessingSteps, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAdditionalProcessingSteps, false);
                     _fieldAdditionalProcessingSteps.AddInternal(obj, -1);
                  }
               }
            } else {
               if (data.AdditionalProcessingSteps != null) {
                  // On reload, existing steps are matched by their position in the contract list.
                  Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep> newObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldAdditionalProcessingSteps, data.AdditionalProcessingSteps);
                  List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep>fieldAdditionalProcessingStepsList = new List<ProcessingStep>(data.AdditionalProcessingSteps.Count);
                  int i = 0;
                  foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingStep v in data.AdditionalProcessingSteps) {
                     Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep newObj = null;
                     if (newObjects.ContainsKey(i)) {
                        newObj = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep)newObjects[i];
                        // A reused step is reloaded in place from its contract element.
                        newObj.LoadData(v); // layout detection
                     } else {
                        newObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingStep, ProcessingStep>(SessionInstance, v, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldAdditionalProcessingSteps, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAdditionalProcessingSteps, false);
                     }

                     fieldAdditionalProcessingStepsList.Add(newObj);
                     i++;
                  }

                  // The complete ordered step list is synchronised in one call.
                  _fieldAdditionalProcessingSteps.SyncInternal(fieldAdditionalProcessingStepsList);
               } else {
                  // A null step list on reload empties the proxy.
                  _fieldAdditionalProcessingSteps.ClearInternal();
               }
            }
            // The component shape is kept only as an OID. Setting a new OID and then nulling the
            // cached object together ensure that no object from an earlier load remains paired
            // with the new OID.
            _fieldComponentShapeId.SetOID(data.ComponentShape_Long, SessionInstance);
            _fieldComponentShape = null;

            if (data.EffectiveDefaultReserveType != null) {
               // The effective default reserve type uses the same three-code dispatch as the
               // default reserve type. An unmatched code keeps the previous value; null clears it.
               if (data.EffectiveDefaultReserveType.ObjectType_Int == 32) {
                  _fieldEffectiveDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.EffectiveDefaultReserveType);
               }
               if (data.EffectiveDefaultReserveType.ObjectType_Int == 35) {
                  _fieldEffectiveDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.EffectiveDefaultReserveType);
               }
               if (data.EffectiveDefaultReserveType.ObjectType_Int == 22) {
                  _fieldEffectiveDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.EffectiveDefaultReserveType);
               }
            } else {
               _fieldEffectiveDefaultReserveType = null;
            } 
            

            if (data.EffectiveDefaultFeederType != null) {
               // Feeder types are chosen by five independent ObjectType_Int tests, each paired
               // with its cast. A code outside these five leaves _fieldEffectiveDefaultFeederType
               // unchanged.
               if (data.EffectiveDefaultFeederType.ObjectType_Int == 39) {
                  _fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)data.EffectiveDefaultFeederType);
               }
               if (data.EffectiveDefaultFeederType.ObjectType_Int == 28) {
                  // The matrix tray feeder type is resolved through GetOrCreateServer; the other
                  // four use GetOrCreateStatic.
                  _fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)data.EffectiveDefaultFeederType);
               }
               if (data.EffectiveDefaultFeederType.ObjectType_Int == 36) {
                  _fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)data.EffectiveDefaultFeederType);
               }
               if (data.EffectiveDefaultFeederType.ObjectType_Int == 33) {
                  _fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data.EffectiveDefaultFeederType);
               }
               if (data.EffectiveDefaultFeederType.ObjectType_Int == 369) {
                  _fieldEffectiveDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)data.EffectiveDefaultFeederType);
               }
            } else {
               // Only a null contract reference clears the effective default feeder type.
               _fieldEffectiveDefaultFeederType = null;
            } 
            

            if (data.DefaultFeederType != null) {
               // The default feeder type uses the same five-code dispatch as the effective default
               // feeder type, with the same behaviour for unmatched codes and null.
               if (data.DefaultFeederType.ObjectType_Int == 39) {
                  _fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)data.DefaultFeederType);
               }
               if (data.DefaultFeederType.ObjectType_Int == 28) {
                  _fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)data.DefaultFeederType);
               }
               if (data.DefaultFeederType.ObjectType_Int == 36) {
                  _fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)data.DefaultFeederType);
               }
               if (data.DefaultFeederType.ObjectType_Int == 33) {
                  _fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data.DefaultFeederType);
               }
               if (data.DefaultFeederType.ObjectType_Int == 369) {
                  _fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)data.DefaultFeederType);
               }
            } else {
               // A null DefaultFeederType in the contract clears the field.
               _fieldDefaultFeederType = null;
            } 
            // The object type is set to Component after every attribute and association has been
            // loaded.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Component);

            //------ end auto-generated code ------

            OnLoadDataComplete(data);
            // IsLoaded becomes true only after OnLoadDataComplete has returned, so that completion
            // step still runs with the object marked as not loaded.
            IsLoaded = true;
         }
      }

      #endregion Serialization
      #endregion Private Methods
   }
}
