/*
 * Reverts one recorded property change on a ComponentShape. The method reads the first
 * UndoProperty from the operation and uses its PropertyId to pick the matching backing field. It
 * logs the current and recorded values, puts the recorded value into the field, and writes the
 * replaced value back into that UndoProperty. After the call, the record holds whatever it just
 * overwrote. Most cases are plain typed swaps. The reserve type case also moves parent and
 * sub-object cache membership, and the barcode fiducial type case also keeps an OID holder in
 * step. Ids without a case are handed to OnCustomUndo.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Data.SqlTypes;
  using System.Diagnostics.CodeAnalysis;
  using System.Xml.Serialization;

  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;

  using Cyretix.As.Oib.Common.Proxy.Logging;
  /// <summary>
  /// Implementation of the class ComponentShape.
  /// </summary>
  public sealed partial class ComponentShape: ServerObjectBase, IRestrictionObjectBase
  {
    #region Interface IUndo
    /// <summary>
    /// Carries out the undo with the passed operation. It will be called once for each undoOperation in the chronological right oder.
    /// </summary>
    /// <param name="operation">undoOperation.</param>
    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first UndoProperty of the operation is read; any further entries are not looked
      // at by this method.
      UndoProperty undoProp = operation[0];
      // The id selects which backing field the switch restores; ids with no case of their own
      // reach OnCustomUndo in the default branch.
      PropertyId id = undoProp.Id;
      // oldValue has two roles: on entry it is the boxed value recorded for the property, and by
      // the end of the switch it holds the field's previous value, which is then written back into
      // undoProp.
      object oldValue = undoProp.Value;

      // Every listed case follows the same order: log, capture the current field value, unbox the
      // recorded value into the field, then keep the captured value for the record. Only the two
      // reference-typed cases add extra bookkeeping.
      switch (id)
      {
        // Integer property: the recorded value must be a boxed int. Unboxing is exact, so a boxed
        // long or short throws InvalidCastException and a null throws NullReferenceException, in
        // both cases before the field is changed.
        case PropertyId.ComponentShape_HandlingInfo:
          // The log line is built before the swap, so the first bracketed value is the one about
          // to be replaced and Orig Value is the one being restored; a null recorded value shows
          // as empty brackets.
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldHandlingInfo.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            // Boxing the current value here is what lets it be stored back into the untyped
            // record. Example: field 5 and recorded 3 give field 3 and a record of 5 once the
            // method returns.
            object tempValue = _fieldHandlingInfo;
            _fieldHandlingInfo = (int)oldValue;
            oldValue = tempValue;
          }
          // Each case ends with break so only one field is swapped per call, and the shared write
          // to undoProp.Value after the switch runs once.
          break;
        // Same int swap as above; no range check is made, so any recorded int, including zero or a
        // negative number, is written back as is.
        case PropertyId.ComponentShape_ComponentsPerReel:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldComponentsPerReel.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldComponentsPerReel;
            _fieldComponentsPerReel = (int)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_BlastAirPlacement:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldBlastAirPlacement.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldBlastAirPlacement;
            _fieldBlastAirPlacement = (int)oldValue;
            oldValue = tempValue;
          }
          break;
        // Waiting times are stored as int fields here, so their records must hold boxed ints; a
        // boxed double such as 1.0 would throw on this unboxing.
        case PropertyId.ComponentShape_PickupWaitingTime:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPickupWaitingTime.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPickupWaitingTime;
            _fieldPickupWaitingTime = (int)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_BlastAirPutdown:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldBlastAirPutdown.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldBlastAirPutdown;
            _fieldBlastAirPutdown = (int)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_PlaceWaitingTime:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPlaceWaitingTime.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPlaceWaitingTime;
            _fieldPlaceWaitingTime = (int)oldValue;
            oldValue = tempValue;
          }
          break;
        // Enum property: the recorded object is unboxed to PickupMode. The value is not checked
        // against the defined members, so any value that unboxes is stored.
        case PropertyId.ComponentShape_PickupMode:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPickupMode.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPickupMode;
            _fieldPickupMode = (PickupMode)oldValue;
            oldValue = tempValue;
          }
          break;
        // Each enum case unboxes to its own type, here VacuumSwitchMode; the record for this id
        // must carry a value of that enum.
        case PropertyId.ComponentShape_VACSwitchMode:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldVACSwitchMode.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldVACSwitchMode;
            _fieldVACSwitchMode = (VacuumSwitchMode)oldValue;
            oldValue = tempValue;
          }
          break;
        // Double property: the record has to hold a boxed double. A boxed int such as 2 fails to
        // unbox here, while 2.0 is accepted, because unboxing performs no numeric conversion.
        case PropertyId.ComponentShape_Thickness:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldThickness.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldThickness;
            _fieldThickness = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        // ThicknessTolerance is restored on its own; restoring Thickness does not touch it, and
        // each id only swaps its own field.
        case PropertyId.ComponentShape_ThicknessTolerance:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldThicknessTolerance.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldThicknessTolerance;
            _fieldThicknessTolerance = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        // Bool property: the recorded value must be a boxed bool. Restoring true over false leaves
        // false in the record, so applying the record again flips it back.
        case PropertyId.ComponentShape_RejectFeeder:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRejectFeeder.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldRejectFeeder;
            _fieldRejectFeeder = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        // Reference property with ownership: the reserve type object is treated as a sub-object of
        // this shape. Besides swapping the field, this case moves parent and sub-object cache
        // membership from the current object to the restored one.
        case PropertyId.ComponentShape_DefaultReserveTypeRef:
          // The null-conditional call is needed because this field may be null; concatenating the
          // resulting null yields an empty string, so the log line is still written.
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDefaultReserveType?.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            // The current object is detached only when it exists and differs, by reference, from
            // the instance being restored. The cast to IReserveType lets null through and throws
            // InvalidCastException for any other type, before any state changes.
            if (_fieldDefaultReserveType != null && !ReferenceEquals(_fieldDefaultReserveType, (IReserveType)oldValue))
            {
              ((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
            }

            // The displaced reference is kept in a typed local so it can become the record's value
            // after the restored object is attached.
            IReserveType tmpval = _fieldDefaultReserveType;
            _fieldDefaultReserveType = (IReserveType)oldValue;

            // A restored null leaves the shape without a reserve type and attaches nothing. A
            // non-null object gets this shape as parent and is added to its sub-object cache. If
            // it is the same instance as before, it was not detached above, so these calls run on
            // an object already attached.
            if (_fieldDefaultReserveType != null)
            {
              ((ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true);
              ((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
            }

            // The detached reference goes into the record, so applying the record again runs this
            // branch in reverse and reattaches it.
            oldValue = tmpval;
          }
          break;
        case PropertyId.ComponentShape_TestModeBeforePlacement:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTestModeBeforePlacement.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldTestModeBeforePlacement;
            _fieldTestModeBeforePlacement = (ComponentPresenceCheckMode)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_TestModeAfterPickup:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTestModeAfterPickup.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldTestModeAfterPickup;
            _fieldTestModeAfterPickup = (PickupComponentPresenceCheckMode)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_StopAfterPickupError:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldStopAfterPickupError.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldStopAfterPickupError;
            _fieldStopAfterPickupError = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_DoInspection:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDoInspection.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldDoInspection;
            _fieldDoInspection = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_DoFaceDownRecognition:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDoFaceDownRecognition.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldDoFaceDownRecognition;
            _fieldDoFaceDownRecognition = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        // Weight and the CustomMass value further down are separate double fields; restoring one
        // leaves the other unchanged.
        case PropertyId.ComponentShape_Weight:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldWeight.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldWeight;
            _fieldWeight = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_VacuumLeackage:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldVacuumLeackage.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldVacuumLeackage;
            _fieldVacuumLeackage = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_SuppressLimitCheck:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSuppressLimitCheck.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldSuppressLimitCheck;
            _fieldSuppressLimitCheck = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        // VisionCompatibility is unboxed to the type written as Types.VisionSystemType; the record
        // must hold a value of exactly that type.
        case PropertyId.ComponentShape_VisionCompatibility:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldVisionCompatibility.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldVisionCompatibility;
            _fieldVisionCompatibility = (Types.VisionSystemType)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_SpecialPlacementProcess:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSpecialPlacementProcess.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldSpecialPlacementProcess;
            _fieldSpecialPlacementProcess = (SpecialPlacementProcess)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_CoplanarityTolerance:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCoplanarityTolerance.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCoplanarityTolerance;
            _fieldCoplanarityTolerance = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_DoNotReject3DCoplanarity:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDoNotReject3DCoplanarity.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldDoNotReject3DCoplanarity;
            _fieldDoNotReject3DCoplanarity = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        // CustomMass and UseCustomMassDefinition are undone through separate records. This case
        // does not touch the flag, so the mass and its switch both return only when both records
        // are applied.
        case PropertyId.ComponentShape_CustomMass:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCustomMass.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCustomMass;
            _fieldCustomMass = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_UseCustomMassDefinition:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUseCustomMassDefinition.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldUseCustomMassDefinition;
            _fieldUseCustomMassDefinition = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_CheckColinearity:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCheckColinearity.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCheckColinearity;
            _fieldCheckColinearity = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_CheckLeadLength:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCheckLeadLength.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCheckLeadLength;
            _fieldCheckLeadLength = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_CheckLeadWidth:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCheckLeadWidth.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCheckLeadWidth;
            _fieldCheckLeadWidth = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        // Pitch is stored as an int, unlike the distance values around it, so its record must hold
        // a boxed int; a boxed double would throw here.
        case PropertyId.ComponentShape_Pitch:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPitch.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPitch;
            _fieldPitch = (int)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_CreepDistanceZ:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCreepDistanceZ.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCreepDistanceZ;
            _fieldCreepDistanceZ = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_CheckForUprightPickedComponents:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCheckForUprightPickedComponents.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCheckForUprightPickedComponents;
            _fieldCheckForUprightPickedComponents = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        // RequiredPrecisionClass is an enum-typed field swapped like the others; no other field is
        // recalculated when it changes.
        case PropertyId.ComponentShape_RequiredPrecisionClass:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRequiredPrecisionClass.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldRequiredPrecisionClass;
            _fieldRequiredPrecisionClass = (PrecisionClass)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_NozzleOrientation:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldNozzleOrientation.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldNozzleOrientation;
            _fieldNozzleOrientation = (Orientation90Degrees)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_CompressionDistance:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCompressionDistance.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCompressionDistance;
            _fieldCompressionDistance = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_RequiresPin1Check:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRequiresPin1Check.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldRequiresPin1Check;
            _fieldRequiresPin1Check = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_OffsetBarcodeFiducialX:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetBarcodeFiducialX.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldOffsetBarcodeFiducialX;
            _fieldOffsetBarcodeFiducialX = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_OffsetBarcodeFiducialY:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetBarcodeFiducialY.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldOffsetBarcodeFiducialY;
            _fieldOffsetBarcodeFiducialY = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        // Reference property without ownership: unlike the reserve type, no parent or cache
        // changes happen. Instead, the OID holder _fieldBarcodeFiducialTypeId is kept in step with
        // the restored reference.
        case PropertyId.ComponentShape_BarcodeFiducialTypeRef:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldBarcodeFiducialType?.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            // The previous reference is kept typed; it is not detached from anything before it is
            // handed back to the record.
            FiducialType tempValue = _fieldBarcodeFiducialType;
            // Class cast: null passes through, and any other type throws InvalidCastException
            // before the field is overwritten.
            _fieldBarcodeFiducialType = (FiducialType)oldValue;

            // The id holder is updated on every restore, using this object's SessionInstance, so
            // that it and the reference name the same object.
            if (_fieldBarcodeFiducialType != null)
            {
              _fieldBarcodeFiducialTypeId.SetOID(_fieldBarcodeFiducialType.OID_Long, this.SessionInstance);
            }
            else
            {
              // With no fiducial type, OID 0 is stored. Example: restoring null over a type with
              // OID 42 leaves the holder at 0, and the record then holds that type.
              _fieldBarcodeFiducialTypeId.SetOID(0, this.SessionInstance);
            }

            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_BarcodeFiducialAngle:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldBarcodeFiducialAngle.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldBarcodeFiducialAngle;
            _fieldBarcodeFiducialAngle = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        // Placement accuracy is undone through two independent records, this one and
        // PlacementAccuracy below; neither case touches the other's field.
        case PropertyId.ComponentShape_PlacementAccuracyStandardDeviation:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPlacementAccuracyStandardDeviation.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPlacementAccuracyStandardDeviation;
            _fieldPlacementAccuracyStandardDeviation = (StandardDeviationClass)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_PlacementAccuracy:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPlacementAccuracy.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPlacementAccuracy;
            _fieldPlacementAccuracy = (int)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_EnableOddShapedHandling:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldEnableOddShapedHandling.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldEnableOddShapedHandling;
            _fieldEnableOddShapedHandling = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_CheckBoardLockSnapIn:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCheckBoardLockSnapIn.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCheckBoardLockSnapIn;
            _fieldCheckBoardLockSnapIn = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        // Threshold values such as this one are plain doubles with no bounds check; a negative or
        // NaN value recorded earlier is restored unchanged.
        case PropertyId.ComponentShape_SnapInCheckZThreshold:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSnapInCheckZThreshold.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldSnapInCheckZThreshold;
            _fieldSnapInCheckZThreshold = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_TouchlessPlacementZDistance:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTouchlessPlacementZDistance.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldTouchlessPlacementZDistance;
            _fieldTouchlessPlacementZDistance = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        // The force settings are enum fields, separate from the PickupForce and Force doubles
        // further down; each has its own id and case.
        case PropertyId.ComponentShape_PlacementForceSetting:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPlacementForceSetting.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPlacementForceSetting;
            _fieldPlacementForceSetting = (PlacementForceSetting)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_PickupForceSetting:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPickupForceSetting.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPickupForceSetting;
            _fieldPickupForceSetting = (PickupForceSetting)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPinInPasteComponentHeightCheckZThreshold.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPinInPasteComponentHeightCheckZThreshold;
            _fieldPinInPasteComponentHeightCheckZThreshold = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_UseChippingDetection:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUseChippingDetection.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldUseChippingDetection;
            _fieldUseChippingDetection = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_UseCustomZHeightMonitoring:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUseCustomZHeightMonitoring.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldUseCustomZHeightMonitoring;
            _fieldUseCustomZHeightMonitoring = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_CustomZHeightMonitoringThreshold:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCustomZHeightMonitoringThreshold.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCustomZHeightMonitoringThreshold;
            _fieldCustomZHeightMonitoringThreshold = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        // The custom moment of inertia and its UseCustomDpMomentOfInertia flag follow the same
        // split as the custom mass pair: two ids, two records, each swapping one field.
        case PropertyId.ComponentShape_CustomDpMomentOfInertia:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCustomDpMomentOfInertia.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldCustomDpMomentOfInertia;
            _fieldCustomDpMomentOfInertia = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_UseCustomDpMomentOfInertia:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUseCustomDpMomentOfInertia.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldUseCustomDpMomentOfInertia;
            _fieldUseCustomDpMomentOfInertia = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_TravelProfileTypePlaceHeightMeasurement:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTravelProfileTypePlaceHeightMeasurement.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldTravelProfileTypePlaceHeightMeasurement;
            _fieldTravelProfileTypePlaceHeightMeasurement = (TravelProfileTypePlacementHeightMeasuring)oldValue;
            oldValue = tempValue;
          }
          break;
        // LRUNumber is an int property; the swap and the exact-type unboxing rule are the same as
        // for HandlingInfo.
        case PropertyId.ComponentShape_LRUNumber:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLRUNumber.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldLRUNumber;
            _fieldLRUNumber = (int)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_PickupForce:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPickupForce.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldPickupForce;
            _fieldPickupForce = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        case PropertyId.ComponentShape_Force:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldForce.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldForce;
            _fieldForce = (double)oldValue;
            oldValue = tempValue;
          }
          break;
        // Last explicit case; every other id goes to the default branch below.
        case PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUsePinInPasteComponentHeightCheck.ToString() + "] Orig Value = [" + oldValue + "].", new[] { "Undo" });
          {
            object tempValue = _fieldUsePinInPasteComponentHeightCheck;
            _fieldUsePinInPasteComponentHeightCheck = (bool)oldValue;
            oldValue = tempValue;
          }
          break;
        // Ids without a case here are passed to OnCustomUndo with the recorded value. Whatever it
        // returns is stored in the record as the displaced value. This method writes no log line
        // for those ids.
        default:
          oldValue = OnCustomUndo(id, oldValue);
          break;
      }

      // The record is updated only after the switch completes, so if a cast above throws, the
      // field keeps its value and the record stays as it was. Without this write, the record would
      // still hold the restored value, and applying it a second time would leave the field
      // unchanged instead of swapping back.
      undoProp.Value = oldValue;
    }
    #endregion
  }
}
