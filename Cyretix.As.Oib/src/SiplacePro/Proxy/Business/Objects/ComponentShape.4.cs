/*
 * Refreshes a ComponentShape proxy from a transferred data object under the object's lock, so that
 * a first load builds its state and a later load reconciles it in place. The OID is resolved and
 * set first, then the base class loads its part, then plain fields are copied, single references
 * are reused or replaced, and the keyed and ordered collections are synced with the incoming
 * contents. Proxies for related objects come from ObjectInstanceHelper, which returns instances
 * already known to the session or creates them, with this shape or one of its collections as
 * owner. IsLoaded stays false during the work and becomes true only after OnLoadDataComplete has
 * run.
 */
using System;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Threading;
using Cyretix.As.Oib.Common.Proxy.Utils;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;   
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;   
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Threading;   

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;   
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Security.Access;
using Cyretix.As.Oib.SiplacePro.Proxy.ServiceAccess;
using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;   
using DataInterfaces = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{   
   using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
   using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

   public sealed partial class ComponentShape : Architecture.BaseClasses.ServerObjectBase,
                                                 Interfaces.IRestrictionObjectBase
   {   
      #region Internal Methods

      /// <summary>
      /// Loads or reloads every field of this shape from data, which must not be null because its
      /// OID_Long is read before any other check. A repeat call on a loaded, non-resource object is
      /// handled: each collection branch tells a first build (proxy field still null) apart from an
      /// update of existing contents, and each single reference is reloaded in place when it still
      /// denotes the same object.
      /// </summary>
      internal void LoadData(Data.ComponentShape data)
      {
         // The whole load runs inside LockObject, so other code that takes the same lock never
         // sees a half-updated shape with fields from two different loads.
         lock (LockObject)
         {
            #region Error checks
                        
            // Logs the incoming OID before any remapping, so a negative OID that is replaced below
            // shows up here with its original value.
            Logger.DoLog("Loading ComponentShape with OID: {0}", data.OID_Long);
            //return if the object is already loaded and still a ResourceObject
            if (IsLoaded && IsResourceObject)
            {
               // A resource object that has already been loaded keeps its current state and
               // ignores later data; any other object is reloaded every time.
               return;
            }
            
            // IsLoaded is cleared before the work starts and set again only on the last line, so
            // if any step below throws, the object is left marked as not loaded.
            IsLoaded = false;
            
            #endregion Error checks

         #region Loading data

            // A negative OID that appears in the session's MapOids is swapped for its mapped
            // value, and the new value is written back into data itself. For example, with MapOids
            // holding -3 → 1200, data.OID_Long becomes 1200 and both SetOid and the named-object
            // cache use 1200. A negative OID with no entry is kept as it is.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            
            // The OID has to be set before base.LoadData and before AddNamedObject, because the
            // cache entry is keyed by OID_Long.
            SetOid(data.OID_Long);
            // After the base class has loaded its part, the plain fields are copied one to one
            // from data. The integer-coded values are cast straight to their enum types, and in C#
            // an integer with no named member still casts without an error.
            base.LoadData(data);
            //Named object support
            SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
            //loading field data

            //loading field data
            _fieldHandlingInfo = data.HandlingInfo;
            //loading field data
            _fieldComponentsPerReel = data.ComponentsPerReel;
            //loading field data
            _fieldBlastAirPlacement = data.BlastAirPlacement;
            //loading field data
            _fieldPickupWaitingTime = data.PickupWaitingTime;
            //loading field data
            _fieldBlastAirPutdown = data.BlastAirPutdown;
            //loading field data
            _fieldPlaceWaitingTime = data.PlaceWaitingTime;
            //loading field data
            _fieldPickupMode = (PickupMode) data.PickupMode_Int;
            //loading field data
            _fieldVACSwitchMode = (VacuumSwitchMode) data.VACSwitchMode_Int;
            //loading field data
            _fieldThickness = data.Thickness;
            //loading field data
            _fieldThicknessTolerance = data.ThicknessTolerance;
            //loading field data
            _fieldRejectFeeder = data.RejectFeeder;
            //loading field data
            _fieldTestModeBeforePlacement = (ComponentPresenceCheckMode) data.TestModeBeforePlacement_Int;
            //loading field data
            _fieldTestModeAfterPickup = (PickupComponentPresenceCheckMode) data.TestModeAfterPickup_Int;
            //loading field data
            _fieldStopAfterPickupError = data.StopAfterPickupError;
            //loading field data
            _fieldDoInspection = data.DoInspection;
            //loading field data
            _fieldDoFaceDownRecognition = data.DoFaceDownRecognition;
            //loading field data
            _fieldWeight = data.Weight;
            //loading field data
            _fieldVacuumLeackage = data.VacuumLeackage;
            //loading field data
            _fieldSuppressLimitCheck = data.SuppressLimitCheck;
            //loading field data
            _fieldVisionCompatibility = (VisionSystemType) data.VisionCompatibility_Int;
            //loading field data
            _fieldSpecialPlacementProcess = (SpecialPlacementProcess) data.SpecialPlacementProcess_Int;
            //loading field data
            _fieldCoplanarityTolerance = data.CoplanarityTolerance;
            //loading field data
            _fieldDoNotReject3DCoplanarity = data.DoNotReject3DCoplanarity;
            //loading field data
            _fieldCustomMass = data.CustomMass;
            //loading field data
            _fieldUseCustomMassDefinition = data.UseCustomMassDefinition;
            //loading field data
            _fieldCheckColinearity = data.CheckColinearity;
            //loading field data
            _fieldCheckLeadLength = data.CheckLeadLength;
            //loading field data
            _fieldCheckLeadWidth = data.CheckLeadWidth;
            //loading field data
            _fieldPitch = data.Pitch;
            //loading field data
            _fieldCreepDistanceZ = data.CreepDistanceZ;
            //loading field data
            _fieldCheckForUprightPickedComponents = data.CheckForUprightPickedComponents;
            //loading field data
            _fieldRequiredPrecisionClass = (PrecisionClass) data.RequiredPrecisionClass_Int;
            //loading field data
            _fieldNozzleOrientation = (Orientation90Degrees) data.NozzleOrientation_Int;
            //loading field data
            _fieldCompressionDistance = data.CompressionDistance;
            //loading field data
            _fieldRequiresPin1Check = data.RequiresPin1Check;
            //loading field data
            _fieldOffsetBarcodeFiducialX = data.OffsetBarcodeFiducialX;
            //loading field data
            _fieldOffsetBarcodeFiducialY = data.OffsetBarcodeFiducialY;
            //loading field data
            _fieldBarcodeFiducialAngle = data.BarcodeFiducialAngle;
            //loading field data
            _fieldPlacementAccuracyStandardDeviation = (StandardDeviationClass) data.PlacementAccuracyStandardDeviation_Int;
            //loading field data
            _fieldPlacementAccuracy = data.PlacementAccuracy;
            //loading field data
            _fieldEnableOddShapedHandling = data.EnableOddShapedHandling;
            //loading field data
            _fieldCheckBoardLockSnapIn = data.CheckBoardLockSnapIn;
            //loading field data
            _fieldSnapInCheckZThreshold = data.SnapInCheckZThreshold;
            //loading field data
            _fieldTouchlessPlacementZDistance = data.TouchlessPlacementZDistance;
            //loading field data
            _fieldPlacementForceSetting = (PlacementForceSetting) data.PlacementForceSetting_Int;
            //loading field data
            _fieldPickupForceSetting = (PickupForceSetting) data.PickupForceSetting_Int;
            //loading field data
            _fieldPinInPasteComponentHeightCheckZThreshold = data.PinInPasteComponentHeightCheckZThreshold;
            //loading field data
            _fieldUseChippingDetection = data.UseChippingDetection;
            //loading field data
            _fieldUseCustomZHeightMonitoring = data.UseCustomZHeightMonitoring;
            //loading field data
            _fieldCustomZHeightMonitoringThreshold = data.CustomZHeightMonitoringThreshold;
            //loading field data
            _fieldCustomDpMomentOfInertia = data.CustomDpMomentOfInertia;
            //loading field data
            _fieldUseCustomDpMomentOfInertia = data.UseCustomDpMomentOfInertia;
            //loading field data
            _fieldLRUNumber = data.LRUNumber;
            //loading field data
            _fieldPickupForce = data.PickupForce;
            //loading field data
            _fieldForce = data.Force;
            //loading field data
            _fieldUsePinInPasteComponentHeightCheck = data.UsePinInPasteComponentHeightCheck;
            //loading field data

            if (data.DIPF != null)
            {
               // The current DIPF proxy is kept and reloaded only when both its OID and its object
               // type match the incoming one, so other holders of that instance see the new
               // values.
               if (_fieldDIPF != null && 
                   _fieldDIPF.OID_Long == data.DIPF.OID_Long && 
                   _fieldDIPF.ObjectType == (Types.ObjectType) data.DIPF.ObjectType_Int)
               {
                  _fieldDIPF.LoadData(data.DIPF);
               }
               else
               {
                  // When no matching proxy exists, a DIPF proxy is fetched or created with this
                  // shape as owner under the DIPF association, replacing any earlier reference.
                  _fieldDIPF = ObjectInstanceHelper.GetOrCreateNonserver<Data.DIPF, Business.Objects.DIPF>(
                   SessionInstance, data.DIPF, this, Types.AssociationId.ComponentShape_m_spDIPF, false);
               }
            }
            else
            {
               // Missing DIPF data clears the reference, so a relation removed on the other side
               // disappears here too.
               _fieldDIPF = null;
            }

            
            #region Loaded data for _fieldReserveTypes

            // A null proxy field means this is the first build of the ReserveTypes dictionary, so
            // it is created and filled directly; otherwise the existing dictionary is reconciled
            // with the incoming one.
            if (_fieldReserveTypes == null)
            {
               //list containing flags to indicate whether the property of the
               //DictionaryProxy has changed
               var changeList = new List<bool>();
               //so change flag has a <see cref="bool"/> slot in the flag list
               changeList.Add(false);
               
               // Create DictionaryProxy and subscribe events
               if (IsResourceObject)
               {
                  // A resource object gets a dictionary with no association id and no event
                  // handlers, so changes to it are not routed through the OnReserveTypes handlers.
                  _fieldReserveTypes = 
                     new DictionaryProxy<Business.Interfaces.IReserveType,Business.Objects.FeederOffset>(SessionInstance, this, false, changeList);
               }
               else
               {
                  // A normal object binds the dictionary to its association and wires the adding,
                  // removing and clearing events to this shape's handlers. The changeList with its
                  // single false entry is passed in as the dictionary's change flag.
                  _fieldReserveTypes = 
                     new DictionaryProxy<Business.Interfaces.IReserveType,Business.Objects.FeederOffset>(SessionInstance, this, Types.AssociationId.ComponentShape_m_spReserveTypes, false, changeList);
                  _fieldReserveTypes.DictionaryAdding += OnReserveTypesAdding;
                  _fieldReserveTypes.DictionaryRemoving += OnReserveTypesRemoving;
                  _fieldReserveTypes.DictionaryClearing += OnReserveTypesClearing;
               }
               
               // A null ReserveTypes leaves the new dictionary empty.
               if (data.ReserveTypes != null)
               {
                  foreach (KeyValuePair<DataInterfaces.IReserveType,Data.FeederOffset> item in data.ReserveTypes) 
                  {
                     DataInterfaces.IReserveType key = item.Key;
                     // The key starts as null and stays null unless it is one of the three
                     // recognized reserve-type classes.
                     Business.Interfaces.IReserveType proxiedKey = default(Business.Interfaces.IReserveType);
				
				 // The runtime class of the key decides which proxy type is created: linear and
				 // tape-fixed keys come through GetOrCreateStatic, tray keys through
				 // GetOrCreateServer.
				 if (key is Data.LinearReserveType)
				 {
					proxiedKey = ObjectInstanceHelper.GetOrCreateStatic<Data.LinearReserveType, Business.Objects.LinearReserveType>(SessionInstance, (Data.LinearReserveType)key);
				 }
				 else if (key is Data.TapeFixedReserveType)
				 {
					proxiedKey = ObjectInstanceHelper.GetOrCreateStatic<Data.TapeFixedReserveType, Business.Objects.TapeFixedReserveType>(SessionInstance, (Data.TapeFixedReserveType)key);
				 }
				 else if (key is Data.TrayReserveType)
				 {
					proxiedKey = ObjectInstanceHelper.GetOrCreateServer<Data.TrayReserveType, Business.Objects.TrayReserveType>(SessionInstance, (Data.TrayReserveType)key);
				 } 

				 
                     Data.FeederOffset item1 = item.Value;
                     // Each FeederOffset value gets its proxy with the dictionary itself as owner,
                     // not this shape.
                     Business.Objects.FeederOffset proxiedItem1 = ObjectInstanceHelper.GetOrCreateNonserver<Data.FeederOffset, Business.Objects.FeederOffset>(SessionInstance, item1, _fieldReserveTypes, Types.AssociationId.ComponentShape_m_spReserveTypes, false);
                     // An entry whose key matched none of the three types is left out, although
                     // its value proxy has already been obtained above.
                     if (proxiedKey != null)
                     {
                        // AddInternal, RemoveInternal and ClearInternal are used throughout the
                        // load rather than public mutators, so on a non-resource object the events
                        // wired above are not raised by a load.
                        _fieldReserveTypes.AddInternal(proxiedKey, proxiedItem1, -1);
                     }
                  }
               }
            }
            else
            {
               if (data.ReserveTypes != null)
               {
                  // The keys to drop are worked out against the incoming dictionary before any
                  // change is made, and they are removed only after the add loop has finished.
                  var markedForRemoval = CollectionHelper.GetItemsToBeRemoved<DataInterfaces.IReserveType, Data.FeederOffset, Business.Interfaces.IReserveType, Business.Objects.FeederOffset>(
                     ref _fieldReserveTypes, data.ReserveTypes);
                  
                  // Key resolution follows the same three-way type test as the first build, so an
                  // unrecognized key is skipped here as well.
                  foreach (KeyValuePair<DataInterfaces.IReserveType,Data.FeederOffset> item in data.ReserveTypes) 
                  {
                     DataInterfaces.IReserveType key = item.Key;
                     Business.Interfaces.IReserveType proxiedKey = default(Business.Interfaces.IReserveType);
				
				 if (key is Data.LinearReserveType)
				 {
					proxiedKey = ObjectInstanceHelper.GetOrCreateStatic<Data.LinearReserveType, Business.Objects.LinearReserveType>(SessionInstance, (Data.LinearReserveType)key);
				 }
				 else if (key is Data.TapeFixedReserveType)
				 {
					proxiedKey = ObjectInstanceHelper.GetOrCreateStatic<Data.TapeFixedReserveType, Business.Objects.TapeFixedReserveType>(SessionInstance, (Data.TapeFixedReserveType)key);
				 }
				 else if (key is Data.TrayReserveType)
				 {
					proxiedKey = ObjectInstanceHelper.GetOrCreateServer<Data.TrayReserveType, Business.Objects.TrayReserveType>(SessionInstance, (Data.TrayReserveType)key);
				 } 

				 
                     Data.FeederOffset item1 = item.Value;
                     Business.Objects.FeederOffset proxiedItem1 = ObjectInstanceHelper.GetOrCreateNonserver<Data.FeederOffset, Business.Objects.FeederOffset>(SessionInstance, item1, _fieldReserveTypes, Types.AssociationId.ComponentShape_m_spReserveTypes, false);
                     
                     // For a key already present, the entry is replaced only when the resolved
                     // value proxy is a different instance. If GetOrCreateNonserver returned the
                     // same instance, the entry is left alone.
                     if (proxiedKey != null)
                     {
                        //If an item already exists, if is either updated or not (if deep loading is false)
                        if (_fieldReserveTypes.ContainsKey(proxiedKey))
                        {
                           if (!ReferenceEquals(proxiedItem1, _fieldReserveTypes[proxiedKey]))
                           {
                              // The old entry is removed before the new one is added, so the
                              // dictionary never holds the same key twice.
                              _fieldReserveTypes.RemoveInternal(proxiedKey);
                              _fieldReserveTypes.AddInternal(proxiedKey, proxiedItem1, -1);
                           }
                        }
                        //Add the item to the SyncedList
                        else
                        {
                           // A key not yet in the dictionary is simply added.
                           _fieldReserveTypes.AddInternal(proxiedKey, proxiedItem1, -1);
                        }
                     }
                  }
                  //Remove the items from the SyncedList
                  foreach (var removedItem in markedForRemoval)
                  {
                     // Drops the entries computed above whose keys no longer appear in the
                     // incoming data.
                     _fieldReserveTypes.RemoveInternal(removedItem);
                  }
               }
               else
               {
                  // Null incoming ReserveTypes on an existing dictionary empties it instead of
                  // leaving stale entries.
                  _fieldReserveTypes.ClearInternal();
               }
            }
            
            #endregion Loaded data for _fieldReserveTypes

      
            // NozzleCameraRel follows the same pattern as DIPF: reload in place on a matching OID
            // and type, otherwise get or create with this shape as owner, and null clears it.
            if (data.NozzleCameraRel != null)
            {
               if (_fieldNozzleCameraRel != null && 
                   _fieldNozzleCameraRel.OID_Long == data.NozzleCameraRel.OID_Long && 
                   _fieldNozzleCameraRel.ObjectType == (Types.ObjectType) data.NozzleCameraRel.ObjectType_Int)
               {
                  _fieldNozzleCameraRel.LoadData(data.NozzleCameraRel);
               }
               else
               {
                  _fieldNozzleCameraRel = ObjectInstanceHelper.GetOrCreateNonserver<Data.NozzleCameraRel, Business.Objects.NozzleCameraRel>(SessionInstance, data.NozzleCameraRel, this, Types.AssociationId.ComponentShape_m_spNozzleCameraRel, false);
               }
            }
            else
            {
               _fieldNozzleCameraRel = null;
            }

            // MTCAccel is handled the same way, with the data type MTCAcceleration mapped to the
            // proxy type MTCAcceleration.
            if (data.MTCAccel != null)
            {
               if (_fieldMTCAccel != null && 
                   _fieldMTCAccel.OID_Long == data.MTCAccel.OID_Long && 
                   _fieldMTCAccel.ObjectType == (Types.ObjectType) data.MTCAccel.ObjectType_Int)
               {
                  _fieldMTCAccel.LoadData(data.MTCAccel);
               }
               else
               {
                  _fieldMTCAccel = ObjectInstanceHelper.GetOrCreateNonserver<Data.MTCAcceleration, Business.Objects.MTCAcceleration>(SessionInstance, data.MTCAccel, this, Types.AssociationId.ComponentShape_m_spMTCAccel, false);
               }
            }
            else
            {
               _fieldMTCAccel = null;
            }

            // DipHandlingInfo is handled the same way, under its own association id.
            if (data.DipHandlingInfo != null)
            {
               if (_fieldDipHandlingInfo != null && 
                   _fieldDipHandlingInfo.OID_Long == data.DipHandlingInfo.OID_Long && 
                   _fieldDipHandlingInfo.ObjectType == (Types.ObjectType) data.DipHandlingInfo.ObjectType_Int)
               {
                  _fieldDipHandlingInfo.LoadData(data.DipHandlingInfo);
               }
               else
               {
                  _fieldDipHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserver<Data.DipHandlingInfo, Business.Objects.DipHandlingInfo>(SessionInstance, data.DipHandlingInfo, this, Types.AssociationId.ComponentShape_m_spDipHandlingInfo, false);
               }
            }
            else
            {
               _fieldDipHandlingInfo = null;
            }

            // The numeric ObjectType_Int picks the concrete reserve-type proxy, and each test is a
            // separate if, not an else-if. A code that matches none of the three leaves
            // _fieldDefaultReserveType at its previous value.
            if (data.DefaultReserveType != null)
            {
               if (data.DefaultReserveType.ObjectType_Int == 32)
               {
                  // Linear and tape-fixed defaults use GetOrCreateStatic. Unlike the ReserveTypes
                  // keys, the tray default below also uses GetOrCreateStatic rather than
                  // GetOrCreateServer.
                  _fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Data.LinearReserveType, Business.Objects.LinearReserveType>(SessionInstance, (Data.LinearReserveType) data.DefaultReserveType);
               }
               if (data.DefaultReserveType.ObjectType_Int == 35)
               {
                  _fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Data.TapeFixedReserveType, Business.Objects.TapeFixedReserveType>(SessionInstance, (Data.TapeFixedReserveType) data.DefaultReserveType);
               }
               if (data.DefaultReserveType.ObjectType_Int == 22)
               {
                  _fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Data.TrayReserveType, Business.Objects.TrayReserveType>(SessionInstance, (Data.TrayReserveType) data.DefaultReserveType);
               }
            }
            else
            {
               // No default reserve type in data clears the reference.
               _fieldDefaultReserveType = null;
            }

            
            #region Loaded data for _fieldComments
            
            // Comments is a dictionary from int to string. On the first build it is created the
            // same way as ReserveTypes, with events wired only for non-resource objects.
            if (_fieldComments == null)
            {
               //list containing flags to indicate whether the property of the
               //DictionaryProxy has changed
               var changeList = new List<bool>();
               //so change flag has a <see cref="bool"/> slot in the flag list
               changeList.Add(false);
               
               // Create DictionaryProxy and subscribe events
               if (IsResourceObject)
               {
                  _fieldComments = 
                     new DictionaryProxy<int,string>(SessionInstance, this, false, changeList);
               }
               else
               {
                  _fieldComments = 
                     new DictionaryProxy<int,string>(SessionInstance, this, Types.AssociationId.ComponentShape_m_spComments, false, changeList);
                  _fieldComments.DictionaryAdding += OnCommentsAdding;
                  _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                  _fieldComments.DictionaryClearing += OnCommentsClearing;
               }
               
               // Comments_CR_Long pairs each key with a long collection-record id and the text.
               // Both are stored, so a later load can tell whether an entry has changed.
               if (data.Comments_CR_Long != null)
               {
                  foreach (KeyValuePair<int,KeyValuePair<long,string>> item in data.Comments_CR_Long) 
                  {
                     int proxiedKey = item.Key;
                     string proxiedItem = item.Value.Value;
                     long proxiedItemCollectionRecord = item.Value.Key;
                     _fieldComments.AddInternal(proxiedKey, proxiedItem, proxiedItemCollectionRecord);
                  }
               }
            }
            else
            {
               if (data.Comments_CR_Long != null)
               {
                  // Keys to remove are computed before the update loop, and that list is then
                  // adjusted inside it.
                  var markedForRemoval = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);

                  foreach (KeyValuePair<int,KeyValuePair<long,string>> item in data.Comments_CR_Long) 
                  {
                     int proxiedKey = item.Key;
                     string proxiedItem = item.Value.Value;
                     long proxiedItemCollectionRecord = item.Value.Key;
                     
                     // An entry whose key and collection record both already exist is kept as it
                     // is, so unchanged comments are not touched. For example, with {1: record 10}
                     // loaded and {1: (10, "x")} incoming, nothing happens.
                     if (!_fieldComments.ContainsCollectionRecord(proxiedKey, proxiedItemCollectionRecord))
                     {
                        if (_fieldComments.ContainsKey(proxiedKey))
                        {
                           // When the key exists with a different record, the old entry is removed
                           // and the key is dropped from markedForRemoval, so the removal loop
                           // below cannot delete the entry added next. For example, with {1:
                           // record 10} loaded and {1: (11, "x")} incoming, the result is {1:
                           // record 11, "x"}.
                           _fieldComments.RemoveInternal(proxiedKey);
                           markedForRemoval.Remove(proxiedKey);
                        }
                        // The comment is added together with its collection record, so the next
                        // load can match it by key and record.
                        _fieldComments.AddInternal(proxiedKey, proxiedItem, proxiedItemCollectionRecord);
                     }
                  }
                  
                  // Deletes whatever markedForRemoval still holds after the update loop has run.
                  foreach (var removedItem in markedForRemoval)
                  {
                     _fieldComments.RemoveInternal(removedItem);
                  }
               }
               else
               {
                  // A null Comments_CR_Long empties the existing dictionary.
                  _fieldComments.ClearInternal();
               }

            }
            
            #endregion Loaded data for _fieldComments

            // GlueHandlingInfo follows the same reuse-or-replace pattern as the other single
            // references.
            if (data.GlueHandlingInfo != null)
            {
               if (_fieldGlueHandlingInfo != null && 
                   _fieldGlueHandlingInfo.OID_Long == data.GlueHandlingInfo.OID_Long && 
                   _fieldGlueHandlingInfo.ObjectType == (Types.ObjectType) data.GlueHandlingInfo.ObjectType_Int)
               {
                  _fieldGlueHandlingInfo.LoadData(data.GlueHandlingInfo);
               }
               else
               {
                  _fieldGlueHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserver<Data.GlueHandlingInfo, Business.Objects.GlueHandlingInfo>(SessionInstance, data.GlueHandlingInfo, this, Types.AssociationId.ComponentShape_m_spGlueHandlingInfo, false);
               }
            }
            else
            {
               _fieldGlueHandlingInfo = null;
            }

            #region Loaded data for _fieldExternalLinks
            
            // ExternalLinks is an ordered list, so on an update it is rebuilt by position instead
            // of by key.
            if (_fieldExternalLinks == null)
            {
               // Create ListProxy and subscribe to events
               if (IsResourceObject)
               {
                  // As with the dictionaries, a resource object's list gets no association id and
                  // no event handlers.
                  _fieldExternalLinks = new ListProxy<Objects.ExternalLink>
                  (SessionInstance, this, false, false);
               }
               else
               {
                  // A non-resource list is bound to the association, and the adding, removing,
                  // clearing, swapping and moving events are wired to this shape.
                  _fieldExternalLinks = new ListProxy<Objects.ExternalLink>
                  (SessionInstance, this, Types.AssociationId.ComponentShape_m_spExternalLinks, false, false);
                  _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                  _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                  _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                  _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                  _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
               }

               if (data.ExternalLinks != null)
               {
                  foreach (var item in data.ExternalLinks) 
                  {
                     // On the first build each link gets its proxy with the list as owner and is
                     // appended in incoming order.
                     var proxied = ObjectInstanceHelper.GetOrCreateNonserver<Data.ExternalLink, Objects.ExternalLink>(SessionInstance, item, _fieldExternalLinks, Types.AssociationId.ComponentShape_m_spExternalLinks, false);
                     _fieldExternalLinks.AddInternal(proxied, -1);
                  }
               }
            }
            else
            {
               if (data.ExternalLinks != null)
               {
                  // Maps incoming positions to existing link proxies that can be reused; the map's
                  // long keys are looked up with the int running index.
                  Dictionary<long, Objects.ExternalLink> newIndexAndObject = CollectionHelper.GetNewIndexesAndObjects<Data.ExternalLink, Objects.ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

                  var converted = new List<Objects.ExternalLink>(data.ExternalLinks.Count);
                  var index = 0;
                  
                  // The incoming links are walked in order to build the complete new contents of
                  // the list, with index tracking the position.
                  foreach (var item in data.ExternalLinks)
                  {
                     Objects.ExternalLink proxied = null;
                     
                     // A position with a reusable proxy reloads that proxy in place, which keeps
                     // its identity; any other position gets a proxy from GetOrCreateNonserver.
                     if (newIndexAndObject.ContainsKey(index))
                     {
                        proxied = newIndexAndObject[index];
                        proxied.LoadData(item);
                     }
                     else 
                     {
                        proxied = ObjectInstanceHelper.GetOrCreateNonserver<Data.ExternalLink, Objects.ExternalLink>(SessionInstance, item, _fieldExternalLinks, Types.AssociationId.ComponentShape_m_spExternalLinks, false);
                     }
                     
                     // The new list keeps the incoming order exactly, so the position of an item
                     // in data.ExternalLinks is its position after the sync.
                     converted.Add(proxied);
                     index++;
                  }
                  // SyncInternal replaces the list contents with converted in a single step, after
                  // all proxies have been resolved.
                  _fieldExternalLinks.SyncInternal(converted);
               }
               else
               {
                  // A null ExternalLinks empties the existing list.
                  _fieldExternalLinks.ClearInternal();
               }
            }
            
            #endregion Loaded data for _fieldExternalLinks

            // For the barcode fiducial type only the OID is stored. The cached object is reset to
            // null so that no reference from an earlier load outlives a change of OID.
            _fieldBarcodeFiducialTypeId.SetOID(data.BarcodeFiducialType_Long, SessionInstance);
            _fieldBarcodeFiducialType = null;

            // FiducialOnTop uses the reuse-or-replace pattern, with FiducialOnComponent as both
            // the data type and the proxy type.
            if (data.FiducialOnTop != null)
            {
               if (_fieldFiducialOnTop != null && 
                   _fieldFiducialOnTop.OID_Long == data.FiducialOnTop.OID_Long && 
                   _fieldFiducialOnTop.ObjectType == (Types.ObjectType) data.FiducialOnTop.ObjectType_Int)
               {
                  _fieldFiducialOnTop.LoadData(data.FiducialOnTop);
               }
               else
               {
                  _fieldFiducialOnTop = ObjectInstanceHelper.GetOrCreateNonserver<Data.FiducialOnComponent, Business.Objects.FiducialOnComponent>(SessionInstance, data.FiducialOnTop, this, Types.AssociationId.ComponentShape_m_spFiducialOnTop, false);
               }
            }
            else
            {
               _fieldFiducialOnTop = null;
            }

            // As with the default reserve type, ObjectType_Int selects one of five feeder-type
            // proxies through separate if tests, and an unmatched code keeps the previous value.
            // The matrix-tray feeder is the only one that comes from GetOrCreateServer.
            if (data.DefaultFeederType != null)
            {
               if (data.DefaultFeederType.ObjectType_Int == 39)
               {
                  _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Data.LinearFeederType, Business.Objects.LinearFeederType>(SessionInstance, (Data.LinearFeederType) data.DefaultFeederType);
               }
               if (data.DefaultFeederType.ObjectType_Int == 28)
               {
                  _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer<Data.MatrixTrayFeederType, Business.Objects.MatrixTrayFeederType>(SessionInstance, (Data.MatrixTrayFeederType) data.DefaultFeederType);
               }
               if (data.DefaultFeederType.ObjectType_Int == 36)
               {
                  _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Data.TapeFeederType, Business.Objects.TapeFeederType>(SessionInstance, (Data.TapeFeederType) data.DefaultFeederType);
               }
               if (data.DefaultFeederType.ObjectType_Int == 33)
               {
                  _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Data.TrayFeederType, Business.Objects.TrayFeederType>(SessionInstance, (Data.TrayFeederType) data.DefaultFeederType);
               }
               if (data.DefaultFeederType.ObjectType_Int == 369)
               {
                  _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Data.ProcessingFeederType, Business.Objects.ProcessingFeederType>(SessionInstance, (Data.ProcessingFeederType) data.DefaultFeederType);
               }
            }
            else
            {
               // No default feeder type in data clears the reference.
               _fieldDefaultFeederType = null;
            }

            // The object type is set to ComponentShape after all the fields are in place.
            UpdateObjectType(Types.ObjectType.ComponentShape);
            
            // OnLoadDataComplete runs while IsLoaded is still false, and then the object is marked
            // as loaded, all still inside the lock.
            OnLoadDataComplete(data);
            IsLoaded = true;

            #endregion Loading Data
         }
      }

      #endregion Internal Methods
   }
}
