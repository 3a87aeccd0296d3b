/*
 * Reverses one recorded property change on a component-shape object by swapping a backing field
 * with the value held in an undo record. Undo reads the first property record of the operation and
 * uses its id to pick a field. It logs the current and stored values, writes the stored value into
 * the field and puts the displaced value back into the record. Because the record ends up holding
 * what was overwritten, applying the same operation again brings the old value back, so one record
 * serves both directions. Two reference-valued properties also keep linked state in step: the
 * default reserve type's parent and sub-object cache membership, and the barcode fiducial type's
 * separate id field. Ids with no case of their own are handed to OnCustomUndo.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.CustomObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Extensions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Boss;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Notification;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase, IUndo
    {
        #region Undo/Redo Support
    /// <summary>
    /// This is an explicit interface implementation, so it can only be reached through an IUndo
    /// reference. Only position 0 of the operation is read, and any further entries are ignored
    /// here. What happens for an empty operation depends on UndoOperation's indexer.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      // up0 is the only record consulted. Its Id selects the case, and its Value is both the value
      // to restore and, after the switch, the slot that receives the overwritten value.
      UndoProperty up0 = operation[0];
      // The id is copied to a local so that the switch and every log message use the same value.
      Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId =  up0.Id;
      // tempValue starts as the stored value to restore, and each case reassigns it to the field's
      // previous value. Example: if Thickness holds 1.5 and the record holds 0.8, the field
      // becomes 0.8 and tempValue ends as 1.5, which is written back into the record after the
      // switch.
      Object tempValue =  up0.Value;
      // Every value case follows the same order: log, remember the current field, assign the
      // stored value, then hand the remembered value back. Assigning before remembering would lose
      // the current value, and the record could no longer reverse the change a second time.
      // Nothing in this method validates the restored value or raises a change notification;
      // fields are assigned directly.
      switch (propId)
      {
        // HandlingInfo is the first Int32 property. The same pattern holds for ComponentsPerReel,
        // BlastAirPlacement, PickupWaitingTime, BlastAirPutdown, PlaceWaitingTime, Pitch,
        // PlacementAccuracy and LRUNumber.
        case PropertyId.ComponentShape_HandlingInfo:
          // The message is built before the assignment, so it shows the value about to be replaced
          // and then the stored value. The string "Undo" is passed as the only extra argument. A
          // null tempValue concatenates as an empty pair of brackets rather than throwing.
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldHandlingInfo.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          // The current value must be captured before the field is overwritten, because it becomes
          // the record's new value.
          Int32 newTempValue_HandlingInfo = this._fieldHandlingInfo;
          // This is an unboxing cast. It succeeds only when the record holds a boxed Int32; a
          // different boxed type throws InvalidCastException, and null throws
          // NullReferenceException. If it throws, neither the field nor the record is changed,
          // because the final write into the record is never reached.
          this._fieldHandlingInfo = (System.Int32)tempValue;
          // Example: with the field at 3 and the record at 5, the field becomes 5 and tempValue
          // becomes 3.
          tempValue = newTempValue_HandlingInfo;
          // Each break leads to the single write into the record after the switch; no case writes
          // up0.Value itself.
          break;
        case PropertyId.ComponentShape_ComponentsPerReel:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldComponentsPerReel.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Int32 newTempValue_ComponentsPerReel = this._fieldComponentsPerReel;
          this._fieldComponentsPerReel = (System.Int32)tempValue;
          tempValue = newTempValue_ComponentsPerReel;
          break;
        case PropertyId.ComponentShape_BlastAirPlacement:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldBlastAirPlacement.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Int32 newTempValue_BlastAirPlacement = this._fieldBlastAirPlacement;
          this._fieldBlastAirPlacement = (System.Int32)tempValue;
          tempValue = newTempValue_BlastAirPlacement;
          break;
        // The stored Int32 is written exactly as it is, with no range check, so a negative stored
        // value would be restored unchanged.
        case PropertyId.ComponentShape_PickupWaitingTime:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPickupWaitingTime.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Int32 newTempValue_PickupWaitingTime = this._fieldPickupWaitingTime;
          this._fieldPickupWaitingTime = (System.Int32)tempValue;
          tempValue = newTempValue_PickupWaitingTime;
          break;
        case PropertyId.ComponentShape_BlastAirPutdown:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldBlastAirPutdown.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Int32 newTempValue_BlastAirPutdown = this._fieldBlastAirPutdown;
          this._fieldBlastAirPutdown = (System.Int32)tempValue;
          tempValue = newTempValue_BlastAirPutdown;
          break;
        case PropertyId.ComponentShape_PlaceWaitingTime:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPlaceWaitingTime.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Int32 newTempValue_PlaceWaitingTime = this._fieldPlaceWaitingTime;
          this._fieldPlaceWaitingTime = (System.Int32)tempValue;
          tempValue = newTempValue_PlaceWaitingTime;
          break;
        // This is the first enum-typed case. The same applies to VACSwitchMode,
        // TestModeBeforePlacement, TestModeAfterPickup, VisionCompatibility,
        // SpecialPlacementProcess, RequiredPrecisionClass, NozzleOrientation,
        // PlacementAccuracyStandardDeviation, PlacementForceSetting and PickupForceSetting. The
        // unboxing cast accepts a boxed enum of the same type or a boxed value of its underlying
        // type. The result is not checked against the enum's defined members.
        case PropertyId.ComponentShape_PickupMode:
          // Enum ToString in the log shows the member name when the value matches one, which makes
          // these messages easier to read than the numeric ones.
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPickupMode.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          PickupMode newTempValue_PickupMode = this._fieldPickupMode;
          this._fieldPickupMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupMode)tempValue;
          tempValue = newTempValue_PickupMode;
          break;
        case PropertyId.ComponentShape_VACSwitchMode:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldVACSwitchMode.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          VacuumSwitchMode newTempValue_VACSwitchMode = this._fieldVACSwitchMode;
          this._fieldVACSwitchMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VacuumSwitchMode)tempValue;
          tempValue = newTempValue_VACSwitchMode;
          break;
        // This is the first Double case; the same holds for every other Double field below. The
        // record must hold a boxed Double. A boxed Int32 such as 2 does not unbox to Double and
        // throws InvalidCastException, even though the number itself would convert.
        case PropertyId.ComponentShape_Thickness:
          // Double.ToString and the concatenation of tempValue both use the current culture, so
          // the logged numbers may show a comma as the decimal separator.
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldThickness.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_Thickness = this._fieldThickness;
          this._fieldThickness = (System.Double)tempValue;
          tempValue = newTempValue_Thickness;
          break;
        case PropertyId.ComponentShape_ThicknessTolerance:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldThicknessTolerance.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_ThicknessTolerance = this._fieldThicknessTolerance;
          this._fieldThicknessTolerance = (System.Double)tempValue;
          tempValue = newTempValue_ThicknessTolerance;
          break;
        // This is the first Boolean case; every later Boolean field follows it. Example: with the
        // field true and the record false, the field becomes false and the record true, so
        // applying the record again sets the field back to true.
        case PropertyId.ComponentShape_RejectFeeder:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldRejectFeeder.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_RejectFeeder = this._fieldRejectFeeder;
          this._fieldRejectFeeder = (System.Boolean)tempValue;
          tempValue = newTempValue_RejectFeeder;
          break;
        // This reference is also held as a sub-object of this shape. Restoring it therefore has to
        // move parent and cache membership along with the field, which is why this case does more
        // than swap.
        case PropertyId.ComponentShape_DefaultReserveTypeRef:
          // The conditional avoids calling ToString on a null field; a null current value logs as
          // empty brackets.
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  (_fieldDefaultReserveType != null ? _fieldDefaultReserveType.ToString() : null)  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          // The current object is detached only when it exists and is a different object from the
          // one being restored; != compares references here. If both are the same object, it is
          // not detached but is attached again below. The cast to ObjectBase throws
          // InvalidCastException if the object does not derive from ObjectBase.
          if (_fieldDefaultReserveType != null && _fieldDefaultReserveType != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType)tempValue)
          {
            ((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
          }
          // The previous reference is saved before the assignment, even though it may just have
          // been detached, because it is what goes back into the record.
          Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType oldValue_DefaultReserveType = _fieldDefaultReserveType;
          // A null stored value is accepted and clears the reference. A non-null value that does
          // not implement IReserveType throws InvalidCastException.
          this._fieldDefaultReserveType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType)tempValue;
          // Only a non-null value is attached. Its parent is set to this shape first, and then it
          // is added to the sub-object cache with this shape as the argument.
          if (_fieldDefaultReserveType != null)
          {
            ((ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true);
            ((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
          }
          // The record receives the previous reference, which may be null. Applying the record a
          // second time detaches the object restored now and attaches the earlier one again.
          tempValue = oldValue_DefaultReserveType;
          break;
        case PropertyId.ComponentShape_TestModeBeforePlacement:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldTestModeBeforePlacement.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          ComponentPresenceCheckMode newTempValue_TestModeBeforePlacement = this._fieldTestModeBeforePlacement;
          this._fieldTestModeBeforePlacement = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheckMode)tempValue;
          tempValue = newTempValue_TestModeBeforePlacement;
          break;
        case PropertyId.ComponentShape_TestModeAfterPickup:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldTestModeAfterPickup.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          PickupComponentPresenceCheckMode newTempValue_TestModeAfterPickup = this._fieldTestModeAfterPickup;
          this._fieldTestModeAfterPickup = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupComponentPresenceCheckMode)tempValue;
          tempValue = newTempValue_TestModeAfterPickup;
          break;
        case PropertyId.ComponentShape_StopAfterPickupError:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldStopAfterPickupError.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_StopAfterPickupError = this._fieldStopAfterPickupError;
          this._fieldStopAfterPickupError = (System.Boolean)tempValue;
          tempValue = newTempValue_StopAfterPickupError;
          break;
        case PropertyId.ComponentShape_DoInspection:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldDoInspection.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_DoInspection = this._fieldDoInspection;
          this._fieldDoInspection = (System.Boolean)tempValue;
          tempValue = newTempValue_DoInspection;
          break;
        case PropertyId.ComponentShape_DoFaceDownRecognition:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldDoFaceDownRecognition.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_DoFaceDownRecognition = this._fieldDoFaceDownRecognition;
          this._fieldDoFaceDownRecognition = (System.Boolean)tempValue;
          tempValue = newTempValue_DoFaceDownRecognition;
          break;
        case PropertyId.ComponentShape_Weight:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldWeight.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_Weight = this._fieldWeight;
          this._fieldWeight = (System.Double)tempValue;
          tempValue = newTempValue_Weight;
          break;
        case PropertyId.ComponentShape_VacuumLeackage:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldVacuumLeackage.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_VacuumLeackage = this._fieldVacuumLeackage;
          this._fieldVacuumLeackage = (System.Double)tempValue;
          tempValue = newTempValue_VacuumLeackage;
          break;
        case PropertyId.ComponentShape_SuppressLimitCheck:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldSuppressLimitCheck.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_SuppressLimitCheck = this._fieldSuppressLimitCheck;
          this._fieldSuppressLimitCheck = (System.Boolean)tempValue;
          tempValue = newTempValue_SuppressLimitCheck;
          break;
        case PropertyId.ComponentShape_VisionCompatibility:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldVisionCompatibility.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          VisionSystemType newTempValue_VisionCompatibility = this._fieldVisionCompatibility;
          this._fieldVisionCompatibility = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType)tempValue;
          tempValue = newTempValue_VisionCompatibility;
          break;
        case PropertyId.ComponentShape_SpecialPlacementProcess:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldSpecialPlacementProcess.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          SpecialPlacementProcess newTempValue_SpecialPlacementProcess = this._fieldSpecialPlacementProcess;
          this._fieldSpecialPlacementProcess = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess)tempValue;
          tempValue = newTempValue_SpecialPlacementProcess;
          break;
        case PropertyId.ComponentShape_CoplanarityTolerance:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCoplanarityTolerance.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_CoplanarityTolerance = this._fieldCoplanarityTolerance;
          this._fieldCoplanarityTolerance = (System.Double)tempValue;
          tempValue = newTempValue_CoplanarityTolerance;
          break;
        case PropertyId.ComponentShape_DoNotReject3DCoplanarity:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldDoNotReject3DCoplanarity.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_DoNotReject3DCoplanarity = this._fieldDoNotReject3DCoplanarity;
          this._fieldDoNotReject3DCoplanarity = (System.Boolean)tempValue;
          tempValue = newTempValue_DoNotReject3DCoplanarity;
          break;
        // CustomMass is a Double restored on its own. UseCustomMassDefinition below has a separate
        // record, so undoing one leaves the other unchanged.
        case PropertyId.ComponentShape_CustomMass:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCustomMass.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_CustomMass = this._fieldCustomMass;
          this._fieldCustomMass = (System.Double)tempValue;
          tempValue = newTempValue_CustomMass;
          break;
        case PropertyId.ComponentShape_UseCustomMassDefinition:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldUseCustomMassDefinition.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_UseCustomMassDefinition = this._fieldUseCustomMassDefinition;
          this._fieldUseCustomMassDefinition = (System.Boolean)tempValue;
          tempValue = newTempValue_UseCustomMassDefinition;
          break;
        case PropertyId.ComponentShape_CheckColinearity:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCheckColinearity.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_CheckColinearity = this._fieldCheckColinearity;
          this._fieldCheckColinearity = (System.Boolean)tempValue;
          tempValue = newTempValue_CheckColinearity;
          break;
        case PropertyId.ComponentShape_CheckLeadLength:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCheckLeadLength.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_CheckLeadLength = this._fieldCheckLeadLength;
          this._fieldCheckLeadLength = (System.Boolean)tempValue;
          tempValue = newTempValue_CheckLeadLength;
          break;
        case PropertyId.ComponentShape_CheckLeadWidth:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCheckLeadWidth.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_CheckLeadWidth = this._fieldCheckLeadWidth;
          this._fieldCheckLeadWidth = (System.Boolean)tempValue;
          tempValue = newTempValue_CheckLeadWidth;
          break;
        case PropertyId.ComponentShape_Pitch:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPitch.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Int32 newTempValue_Pitch = this._fieldPitch;
          this._fieldPitch = (System.Int32)tempValue;
          tempValue = newTempValue_Pitch;
          break;
        case PropertyId.ComponentShape_CreepDistanceZ:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCreepDistanceZ.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_CreepDistanceZ = this._fieldCreepDistanceZ;
          this._fieldCreepDistanceZ = (System.Double)tempValue;
          tempValue = newTempValue_CreepDistanceZ;
          break;
        case PropertyId.ComponentShape_CheckForUprightPickedComponents:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCheckForUprightPickedComponents.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_CheckForUprightPickedComponents = this._fieldCheckForUprightPickedComponents;
          this._fieldCheckForUprightPickedComponents = (System.Boolean)tempValue;
          tempValue = newTempValue_CheckForUprightPickedComponents;
          break;
        case PropertyId.ComponentShape_RequiredPrecisionClass:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldRequiredPrecisionClass.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          PrecisionClass newTempValue_RequiredPrecisionClass = this._fieldRequiredPrecisionClass;
          this._fieldRequiredPrecisionClass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass)tempValue;
          tempValue = newTempValue_RequiredPrecisionClass;
          break;
        case PropertyId.ComponentShape_NozzleOrientation:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldNozzleOrientation.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Orientation90Degrees newTempValue_NozzleOrientation = this._fieldNozzleOrientation;
          this._fieldNozzleOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees)tempValue;
          tempValue = newTempValue_NozzleOrientation;
          break;
        case PropertyId.ComponentShape_CompressionDistance:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCompressionDistance.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_CompressionDistance = this._fieldCompressionDistance;
          this._fieldCompressionDistance = (System.Double)tempValue;
          tempValue = newTempValue_CompressionDistance;
          break;
        case PropertyId.ComponentShape_RequiresPin1Check:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldRequiresPin1Check.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_RequiresPin1Check = this._fieldRequiresPin1Check;
          this._fieldRequiresPin1Check = (System.Boolean)tempValue;
          tempValue = newTempValue_RequiresPin1Check;
          break;
        // The X and Y offsets are separate ids. A call restores only the one named in the first
        // entry and leaves the other as it is.
        case PropertyId.ComponentShape_OffsetBarcodeFiducialX:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldOffsetBarcodeFiducialX.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_OffsetBarcodeFiducialX = this._fieldOffsetBarcodeFiducialX;
          this._fieldOffsetBarcodeFiducialX = (System.Double)tempValue;
          tempValue = newTempValue_OffsetBarcodeFiducialX;
          break;
        case PropertyId.ComponentShape_OffsetBarcodeFiducialY:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldOffsetBarcodeFiducialY.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_OffsetBarcodeFiducialY = this._fieldOffsetBarcodeFiducialY;
          this._fieldOffsetBarcodeFiducialY = (System.Double)tempValue;
          tempValue = newTempValue_OffsetBarcodeFiducialY;
          break;
        // Unlike the reserve type, this FiducialType reference is not re-parented or cached.
        // Instead, a separate id field holding its OID is kept consistent with the reference.
        case PropertyId.ComponentShape_BarcodeFiducialTypeRef:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  (_fieldBarcodeFiducialType != null ? _fieldBarcodeFiducialType.ToString() : null)  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          FiducialType oldValue_BarcodeFiducialType = _fieldBarcodeFiducialType;
          // The cast is to the concrete FiducialType class. A null record value clears the
          // reference; any other object that is not a FiducialType throws InvalidCastException
          // before the id field is touched.
          this._fieldBarcodeFiducialType = (FiducialType)tempValue;
          // The id field is rewritten on both branches, so code reading the id instead of the
          // reference sees the restored object.
          if (_fieldBarcodeFiducialType != null)
          {
            // SetOID receives the object's OID_Long and the session. For example, a fiducial type
            // whose OID_Long is 42 leaves the id field carrying 42.
            this._fieldBarcodeFiducialTypeId.SetOID(_fieldBarcodeFiducialType.OID_Long, SessionInstance);
          }
          else
          {
            // A null reference is stored as OID 0, so the id field no longer carries the replaced
            // fiducial type's OID.
            this._fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
          }
          // The record gets the old reference, possibly null. Applying the record again recomputes
          // the id from it along the same two branches.
          tempValue = oldValue_BarcodeFiducialType;
          break;
        case PropertyId.ComponentShape_BarcodeFiducialAngle:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldBarcodeFiducialAngle.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_BarcodeFiducialAngle = this._fieldBarcodeFiducialAngle;
          this._fieldBarcodeFiducialAngle = (System.Double)tempValue;
          tempValue = newTempValue_BarcodeFiducialAngle;
          break;
        case PropertyId.ComponentShape_PlacementAccuracyStandardDeviation:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPlacementAccuracyStandardDeviation.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          StandardDeviationClass newTempValue_PlacementAccuracyStandardDeviation = this._fieldPlacementAccuracyStandardDeviation;
          this._fieldPlacementAccuracyStandardDeviation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StandardDeviationClass)tempValue;
          tempValue = newTempValue_PlacementAccuracyStandardDeviation;
          break;
        // PlacementAccuracy is an Int32, while the standard-deviation setting above is an enum.
        // Each is undone by its own record, and neither case touches the other field.
        case PropertyId.ComponentShape_PlacementAccuracy:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPlacementAccuracy.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Int32 newTempValue_PlacementAccuracy = this._fieldPlacementAccuracy;
          this._fieldPlacementAccuracy = (System.Int32)tempValue;
          tempValue = newTempValue_PlacementAccuracy;
          break;
        case PropertyId.ComponentShape_EnableOddShapedHandling:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldEnableOddShapedHandling.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_EnableOddShapedHandling = this._fieldEnableOddShapedHandling;
          this._fieldEnableOddShapedHandling = (System.Boolean)tempValue;
          tempValue = newTempValue_EnableOddShapedHandling;
          break;
        case PropertyId.ComponentShape_CheckBoardLockSnapIn:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCheckBoardLockSnapIn.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_CheckBoardLockSnapIn = this._fieldCheckBoardLockSnapIn;
          this._fieldCheckBoardLockSnapIn = (System.Boolean)tempValue;
          tempValue = newTempValue_CheckBoardLockSnapIn;
          break;
        // The snap-in threshold is restored independently of the CheckBoardLockSnapIn flag, so
        // undoing the flag leaves the threshold as it is.
        case PropertyId.ComponentShape_SnapInCheckZThreshold:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldSnapInCheckZThreshold.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_SnapInCheckZThreshold = this._fieldSnapInCheckZThreshold;
          this._fieldSnapInCheckZThreshold = (System.Double)tempValue;
          tempValue = newTempValue_SnapInCheckZThreshold;
          break;
        case PropertyId.ComponentShape_TouchlessPlacementZDistance:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldTouchlessPlacementZDistance.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_TouchlessPlacementZDistance = this._fieldTouchlessPlacementZDistance;
          this._fieldTouchlessPlacementZDistance = (System.Double)tempValue;
          tempValue = newTempValue_TouchlessPlacementZDistance;
          break;
        case PropertyId.ComponentShape_PlacementForceSetting:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPlacementForceSetting.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          PlacementForceSetting newTempValue_PlacementForceSetting = this._fieldPlacementForceSetting;
          this._fieldPlacementForceSetting = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting)tempValue;
          tempValue = newTempValue_PlacementForceSetting;
          break;
        case PropertyId.ComponentShape_PickupForceSetting:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPickupForceSetting.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          PickupForceSetting newTempValue_PickupForceSetting = this._fieldPickupForceSetting;
          this._fieldPickupForceSetting = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting)tempValue;
          tempValue = newTempValue_PickupForceSetting;
          break;
        // This threshold and the UsePinInPasteComponentHeightCheck flag further down are separate
        // ids. Reverting one does not revert the other.
        case PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPinInPasteComponentHeightCheckZThreshold.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_PinInPasteComponentHeightCheckZThreshold = this._fieldPinInPasteComponentHeightCheckZThreshold;
          this._fieldPinInPasteComponentHeightCheckZThreshold = (System.Double)tempValue;
          tempValue = newTempValue_PinInPasteComponentHeightCheckZThreshold;
          break;
        case PropertyId.ComponentShape_UseChippingDetection:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldUseChippingDetection.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_UseChippingDetection = this._fieldUseChippingDetection;
          this._fieldUseChippingDetection = (System.Boolean)tempValue;
          tempValue = newTempValue_UseChippingDetection;
          break;
        case PropertyId.ComponentShape_UseCustomZHeightMonitoring:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldUseCustomZHeightMonitoring.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_UseCustomZHeightMonitoring = this._fieldUseCustomZHeightMonitoring;
          this._fieldUseCustomZHeightMonitoring = (System.Boolean)tempValue;
          tempValue = newTempValue_UseCustomZHeightMonitoring;
          break;
        case PropertyId.ComponentShape_CustomZHeightMonitoringThreshold:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCustomZHeightMonitoringThreshold.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_CustomZHeightMonitoringThreshold = this._fieldCustomZHeightMonitoringThreshold;
          this._fieldCustomZHeightMonitoringThreshold = (System.Double)tempValue;
          tempValue = newTempValue_CustomZHeightMonitoringThreshold;
          break;
        case PropertyId.ComponentShape_CustomDpMomentOfInertia:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldCustomDpMomentOfInertia.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_CustomDpMomentOfInertia = this._fieldCustomDpMomentOfInertia;
          this._fieldCustomDpMomentOfInertia = (System.Double)tempValue;
          tempValue = newTempValue_CustomDpMomentOfInertia;
          break;
        // The flag is swapped alone; CustomDpMomentOfInertia above keeps its value when only this
        // record is undone.
        case PropertyId.ComponentShape_UseCustomDpMomentOfInertia:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldUseCustomDpMomentOfInertia.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_UseCustomDpMomentOfInertia = this._fieldUseCustomDpMomentOfInertia;
          this._fieldUseCustomDpMomentOfInertia = (System.Boolean)tempValue;
          tempValue = newTempValue_UseCustomDpMomentOfInertia;
          break;
        // The LRUNumber Int32 is restored as stored, with no bounds check.
        case PropertyId.ComponentShape_LRUNumber:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldLRUNumber.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Int32 newTempValue_LRUNumber = this._fieldLRUNumber;
          this._fieldLRUNumber = (System.Int32)tempValue;
          tempValue = newTempValue_LRUNumber;
          break;
        case PropertyId.ComponentShape_PickupForce:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldPickupForce.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_PickupForce = this._fieldPickupForce;
          this._fieldPickupForce = (System.Double)tempValue;
          tempValue = newTempValue_PickupForce;
          break;
        case PropertyId.ComponentShape_Force:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldForce.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Double newTempValue_Force = this._fieldForce;
          this._fieldForce = (System.Double)tempValue;
          tempValue = newTempValue_Force;
          break;
        // This is the last listed id. Adding a new property here needs the same four steps in the
        // same order, or the record will not reverse cleanly.
        case PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck:
          Logging.Logger.DoLog("Object " + "[" +  ObjectTypeName  + "] OID " + "[" +  OID_Long.ToString()  + "] PropertyId " + "[" +  propId.ToString()  + "] Value" + " ] [" +  _fieldUsePinInPasteComponentHeightCheck.ToString()  + "] Orig Value" + " = [" + tempValue  + "]" + ".", new object[] { "Undo" });
          Boolean newTempValue_UsePinInPasteComponentHeightCheck = this._fieldUsePinInPasteComponentHeightCheck;
          this._fieldUsePinInPasteComponentHeightCheck = (System.Boolean)tempValue;
          tempValue = newTempValue_UsePinInPasteComponentHeightCheck;
          break;
        // Any id not listed above, including ids belonging to other object types, falls through to
        // OnCustomUndo.
        default:
          // The record's original value is passed; tempValue still equals it on this path.
          // OnCustomUndo's return value takes the place of the displaced value, and it is what the
          // record ends up holding.
          tempValue = OnCustomUndo(propId, up0.Value);
          break;
      }
      // Every path through the switch reaches this write unless a cast or a call throws.
      // Afterwards the record holds the value the field had before this call, which is what lets
      // the next application undo this one.
      up0.Value =  tempValue;
    }
        #endregion
    }
}
