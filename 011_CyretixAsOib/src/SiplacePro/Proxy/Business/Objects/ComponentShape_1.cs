/*
 * Reverts one recorded property change on a ComponentShape and leaves the undo entry ready to
 * re-apply it. The explicit IUndo.Undo reads the single UndoProperty from the operation, picks the
 * backing field by its PropertyId, and swaps the field's current value with the recorded one. The
 * value it replaces is written back into the same entry, so calling Undo again on that entry flips
 * the field back. Value-typed fields only swap. The DefaultReserveType reference also moves parent
 * and sub-object cache membership between the old and new objects, and the BarcodeFiducialType
 * reference keeps a companion id field in step. Ids not listed in the switch are passed to
 * OnCustomUndo.
 */
#pragma warning disable 693

using System;

using System.Security.Permissions;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication.TransferObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types.CustomException;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase,
        IRestrictionObjectBase, 
        IObject,
        IDeserializationCallback,
        IProxy,
        IUndo
    {
        #region IUndo members

        /// <summary>
        /// The method is an explicit interface implementation, so it can only be reached through an
        /// IUndo reference, not through a ComponentShape variable. It gets its result by exchange,
        /// not by a one-way restore. For example, if _fieldPitch is 5 and the entry holds a boxed
        /// 3, the call sets _fieldPitch to 3 and leaves 5 in the entry. A second call with the same
        /// entry sets it back to 5 and leaves 3. Undo and redo therefore share this one method, as
        /// long as each call receives the entry the previous call updated.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the entry at index 0 is read, so an operation handed to this method must hold
            // at least one UndoProperty. Any further entries in the operation are neither read nor
            // changed here.
            UndoProperty undoPropertyObject = operation[0];

            // The id alone decides which backing field is touched. Every case below is a
            // ComponentShape_ id. Any other id falls through to the default branch.
            PropertyId propertyId = undoPropertyObject.Id;
            // The boxed value recorded in the entry is the value to restore. The same local is
            // then reused to carry the outgoing field value, which is written into the entry after
            // the switch.
            object originalValue = undoPropertyObject.Value;

            // Each case follows the same order: log, copy the current field into a local, unbox
            // the recorded value into the field, then box the copied value into originalValue.
            // Changing that order, for example assigning before copying, would lose the value that
            // redo needs.
            switch (propertyId)
            {
                case PropertyId.ComponentShape_HandlingInfo:
                    // The log is written before the assignment, so it records both the value about
                    // to be replaced and the value about to be restored. If the cast below throws,
                    // this line has already been logged even though the field did not change.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldHandlingInfo + "] Orig Value = [" + originalValue + "].", "Undo");
                    // A local copy is needed because the next line overwrites the field. Without
                    // it, the prior value could not be handed back to the entry, and a later redo
                    // would have nothing to restore.
                    int intPreviousHandlingInfo = _fieldHandlingInfo;
                    // Unboxing needs the entry to hold exactly a boxed int. A boxed long or double
                    // throws InvalidCastException, and null throws NullReferenceException. Because
                    // the cast happens before the assignment completes, the field keeps its old
                    // value when it throws.
                    _fieldHandlingInfo = (int)originalValue;
                    // This boxes the previous field value into originalValue. After the switch it
                    // replaces the entry's value, which completes the swap for this int property.
                    originalValue = (int)intPreviousHandlingInfo;
                    break;    
                case PropertyId.ComponentShape_ComponentsPerReel:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldComponentsPerReel + "] Orig Value = [" + originalValue + "].", "Undo");
                    int intPreviousComponentsPerReel = _fieldComponentsPerReel;
                    // This is the same swap as for HandlingInfo. The entry must hold a boxed int,
                    // and the previous reel count goes back into the entry for a later redo.
                    _fieldComponentsPerReel = (int)originalValue;
                    originalValue = (int)intPreviousComponentsPerReel;
                    break;    
                case PropertyId.ComponentShape_BlastAirPlacement:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBlastAirPlacement + "] Orig Value = [" + originalValue + "].", "Undo");
                    int intPreviousBlastAirPlacement = _fieldBlastAirPlacement;
                    _fieldBlastAirPlacement = (int)originalValue;
                    originalValue = (int)intPreviousBlastAirPlacement;
                    break;    
                case PropertyId.ComponentShape_PickupWaitingTime:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPickupWaitingTime + "] Orig Value = [" + originalValue + "].", "Undo");
                    int intPreviousPickupWaitingTime = _fieldPickupWaitingTime;
                    _fieldPickupWaitingTime = (int)originalValue;
                    originalValue = (int)intPreviousPickupWaitingTime;
                    break;    
                case PropertyId.ComponentShape_BlastAirPutdown:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBlastAirPutdown + "] Orig Value = [" + originalValue + "].", "Undo");
                    int intPreviousBlastAirPutdown = _fieldBlastAirPutdown;
                    _fieldBlastAirPutdown = (int)originalValue;
                    originalValue = (int)intPreviousBlastAirPutdown;
                    break;    
                case PropertyId.ComponentShape_PlaceWaitingTime:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPlaceWaitingTime + "] Orig Value = [" + originalValue + "].", "Undo");
                    int intPreviousPlaceWaitingTime = _fieldPlaceWaitingTime;
                    _fieldPlaceWaitingTime = (int)originalValue;
                    originalValue = (int)intPreviousPlaceWaitingTime;
                    break;    
                // Enum-typed properties follow the same swap. The recorded object must unbox to
                // the PickupMode enum, and the local keeps the enum value that is being replaced.
                case PropertyId.ComponentShape_PickupMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPickupMode + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupMode enumPreviousPickupMode = _fieldPickupMode;
                    // The cast unboxes to the enum type. A null entry value throws here before the
                    // field changes, so the field can only take a value that was boxed as this
                    // enum.
                    _fieldPickupMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupMode)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupMode)enumPreviousPickupMode;
                    break;    
                case PropertyId.ComponentShape_VACSwitchMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldVACSwitchMode + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VacuumSwitchMode enumPreviousVACSwitchMode = _fieldVACSwitchMode;
                    _fieldVACSwitchMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VacuumSwitchMode)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VacuumSwitchMode)enumPreviousVACSwitchMode;
                    break;    
                // Double-valued properties need a boxed double in the entry. A boxed int or float
                // does not unbox to double and throws InvalidCastException instead of being
                // widened.
                case PropertyId.ComponentShape_Thickness:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldThickness + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousThickness = _fieldThickness;
                    _fieldThickness = (double)originalValue;
                    originalValue = (double)dblPreviousThickness;
                    break;    
                case PropertyId.ComponentShape_ThicknessTolerance:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldThicknessTolerance + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousThicknessTolerance = _fieldThicknessTolerance;
                    _fieldThicknessTolerance = (double)originalValue;
                    originalValue = (double)dblPreviousThicknessTolerance;
                    break;    
                case PropertyId.ComponentShape_RejectFeeder:
                    // For bool fields the log calls ToString on the current value, which yields
                    // True or False. The recorded value is concatenated directly.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldRejectFeeder.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    // The swap for booleans works the same way: with the field true and the entry
                    // false, the call leaves the field false and the entry true.
                    bool boolPreviousRejectFeeder = _fieldRejectFeeder;
                    _fieldRejectFeeder = (bool)originalValue;
                    originalValue = (bool)boolPreviousRejectFeeder;
                    break;    
                // The property id ends in Ref while the field does not. Unlike the value-typed
                // cases, this case also updates object relationships so that only the object
                // currently held is linked to this shape.
                case PropertyId.ComponentShape_DefaultReserveTypeRef:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDefaultReserveType + "] Orig Value = [" + originalValue + "].", "Undo");
                     // The outgoing reserve type is detached only when it exists and is a
                     // different reference from the one being restored. Both operands are
                     // interface-typed, so == compares references. When the same object is
                     // restored it is not detached here, which avoids removing it from the cache
                     // only to add it again. The cast to ObjectBase requires the instance to
                     // derive from ObjectBase.
                     if ((this._fieldDefaultReserveType != null) && (!(this._fieldDefaultReserveType == (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType)originalValue)))
                    {
                        ((ObjectBase)this._fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    // The previous reference is kept after it was detached, so that it can be
                    // handed back to the entry and reattached by a later redo.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType objPreviousDefaultReserveType = _fieldDefaultReserveType;
                    // A null entry value is accepted here because the target is a reference type.
                    // It leaves the shape with no default reserve type, and the attach block below
                    // is then skipped.
                    _fieldDefaultReserveType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType)originalValue;

                    // The restored object is made a child of this shape and added to this shape's
                    // sub-object cache. This runs even when the restored object is the same
                    // reference that was not detached above.
                    if (this._fieldDefaultReserveType != null)
                    {
                        ((ObjectBase)this._fieldDefaultReserveType).SetParent(this, false, true);
                        ((ObjectBase)this._fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
                    }

                    // The detached object goes back into the entry. Undoing this entry again takes
                    // the same branch with the roles reversed: the current object is detached and
                    // this one is reattached.
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType)objPreviousDefaultReserveType;
                    break;    
                case PropertyId.ComponentShape_TestModeBeforePlacement:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTestModeBeforePlacement + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheckMode enumPreviousTestModeBeforePlacement = _fieldTestModeBeforePlacement;
                    _fieldTestModeBeforePlacement = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheckMode)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheckMode)enumPreviousTestModeBeforePlacement;
                    break;    
                case PropertyId.ComponentShape_TestModeAfterPickup:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTestModeAfterPickup + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupComponentPresenceCheckMode enumPreviousTestModeAfterPickup = _fieldTestModeAfterPickup;
                    _fieldTestModeAfterPickup = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupComponentPresenceCheckMode)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupComponentPresenceCheckMode)enumPreviousTestModeAfterPickup;
                    break;    
                case PropertyId.ComponentShape_StopAfterPickupError:
                    // Each boolean flag has its own entry. Undoing one flag, such as
                    // StopAfterPickupError, never changes a neighbouring flag like DoInspection.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldStopAfterPickupError.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousStopAfterPickupError = _fieldStopAfterPickupError;
                    _fieldStopAfterPickupError = (bool)originalValue;
                    originalValue = (bool)boolPreviousStopAfterPickupError;
                    break;    
                case PropertyId.ComponentShape_DoInspection:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDoInspection.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousDoInspection = _fieldDoInspection;
                    _fieldDoInspection = (bool)originalValue;
                    originalValue = (bool)boolPreviousDoInspection;
                    break;    
                case PropertyId.ComponentShape_DoFaceDownRecognition:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDoFaceDownRecognition.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousDoFaceDownRecognition = _fieldDoFaceDownRecognition;
                    _fieldDoFaceDownRecognition = (bool)originalValue;
                    originalValue = (bool)boolPreviousDoFaceDownRecognition;
                    break;    
                case PropertyId.ComponentShape_Weight:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldWeight + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousWeight = _fieldWeight;
                    _fieldWeight = (double)originalValue;
                    originalValue = (double)dblPreviousWeight;
                    break;    
                // The id and field names keep the spelling Leackage. A new case must match
                // PropertyId.ComponentShape_VacuumLeackage exactly, or the change will fall
                // through to OnCustomUndo.
                case PropertyId.ComponentShape_VacuumLeackage:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldVacuumLeackage + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousVacuumLeackage = _fieldVacuumLeackage;
                    _fieldVacuumLeackage = (double)originalValue;
                    originalValue = (double)dblPreviousVacuumLeackage;
                    break;    
                case PropertyId.ComponentShape_SuppressLimitCheck:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSuppressLimitCheck.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousSuppressLimitCheck = _fieldSuppressLimitCheck;
                    _fieldSuppressLimitCheck = (bool)originalValue;
                    originalValue = (bool)boolPreviousSuppressLimitCheck;
                    break;    
                case PropertyId.ComponentShape_VisionCompatibility:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldVisionCompatibility + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType enumPreviousVisionCompatibility = _fieldVisionCompatibility;
                    _fieldVisionCompatibility = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType)enumPreviousVisionCompatibility;
                    break;    
                case PropertyId.ComponentShape_SpecialPlacementProcess:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSpecialPlacementProcess + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess enumPreviousSpecialPlacementProcess = _fieldSpecialPlacementProcess;
                    _fieldSpecialPlacementProcess = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess)enumPreviousSpecialPlacementProcess;
                    break;    
                case PropertyId.ComponentShape_CoplanarityTolerance:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCoplanarityTolerance + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousCoplanarityTolerance = _fieldCoplanarityTolerance;
                    _fieldCoplanarityTolerance = (double)originalValue;
                    originalValue = (double)dblPreviousCoplanarityTolerance;
                    break;    
                case PropertyId.ComponentShape_DoNotReject3DCoplanarity:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDoNotReject3DCoplanarity.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousDoNotReject3DCoplanarity = _fieldDoNotReject3DCoplanarity;
                    _fieldDoNotReject3DCoplanarity = (bool)originalValue;
                    originalValue = (bool)boolPreviousDoNotReject3DCoplanarity;
                    break;    
                // CustomMass and UseCustomMassDefinition are restored by separate entries. Undoing
                // the mass value does not change whether the custom definition is used, and the
                // reverse also holds.
                case PropertyId.ComponentShape_CustomMass:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCustomMass + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousCustomMass = _fieldCustomMass;
                    _fieldCustomMass = (double)originalValue;
                    originalValue = (double)dblPreviousCustomMass;
                    break;    
                case PropertyId.ComponentShape_UseCustomMassDefinition:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldUseCustomMassDefinition.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousUseCustomMassDefinition = _fieldUseCustomMassDefinition;
                    _fieldUseCustomMassDefinition = (bool)originalValue;
                    originalValue = (bool)boolPreviousUseCustomMassDefinition;
                    break;    
                case PropertyId.ComponentShape_CheckColinearity:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCheckColinearity.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousCheckColinearity = _fieldCheckColinearity;
                    _fieldCheckColinearity = (bool)originalValue;
                    originalValue = (bool)boolPreviousCheckColinearity;
                    break;    
                case PropertyId.ComponentShape_CheckLeadLength:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCheckLeadLength.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousCheckLeadLength = _fieldCheckLeadLength;
                    _fieldCheckLeadLength = (bool)originalValue;
                    originalValue = (bool)boolPreviousCheckLeadLength;
                    break;    
                case PropertyId.ComponentShape_CheckLeadWidth:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCheckLeadWidth.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousCheckLeadWidth = _fieldCheckLeadWidth;
                    _fieldCheckLeadWidth = (bool)originalValue;
                    originalValue = (bool)boolPreviousCheckLeadWidth;
                    break;    
                // Pitch is stored as an int, not a double like the distance fields around it, so
                // its entry must hold a boxed int.
                case PropertyId.ComponentShape_Pitch:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPitch + "] Orig Value = [" + originalValue + "].", "Undo");
                    int intPreviousPitch = _fieldPitch;
                    _fieldPitch = (int)originalValue;
                    originalValue = (int)intPreviousPitch;
                    break;    
                case PropertyId.ComponentShape_CreepDistanceZ:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCreepDistanceZ + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousCreepDistanceZ = _fieldCreepDistanceZ;
                    _fieldCreepDistanceZ = (double)originalValue;
                    originalValue = (double)dblPreviousCreepDistanceZ;
                    break;    
                case PropertyId.ComponentShape_CheckForUprightPickedComponents:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCheckForUprightPickedComponents.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousCheckForUprightPickedComponents = _fieldCheckForUprightPickedComponents;
                    _fieldCheckForUprightPickedComponents = (bool)originalValue;
                    originalValue = (bool)boolPreviousCheckForUprightPickedComponents;
                    break;    
                // Both this and NozzleOrientation below are enum swaps. Each needs a value boxed
                // as its own enum type.
                case PropertyId.ComponentShape_RequiredPrecisionClass:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldRequiredPrecisionClass + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass enumPreviousRequiredPrecisionClass = _fieldRequiredPrecisionClass;
                    _fieldRequiredPrecisionClass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass)enumPreviousRequiredPrecisionClass;
                    break;    
                case PropertyId.ComponentShape_NozzleOrientation:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldNozzleOrientation + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees enumPreviousNozzleOrientation = _fieldNozzleOrientation;
                    _fieldNozzleOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees)enumPreviousNozzleOrientation;
                    break;    
                case PropertyId.ComponentShape_CompressionDistance:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCompressionDistance + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousCompressionDistance = _fieldCompressionDistance;
                    _fieldCompressionDistance = (double)originalValue;
                    originalValue = (double)dblPreviousCompressionDistance;
                    break;    
                case PropertyId.ComponentShape_RequiresPin1Check:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldRequiresPin1Check.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousRequiresPin1Check = _fieldRequiresPin1Check;
                    _fieldRequiresPin1Check = (bool)originalValue;
                    originalValue = (bool)boolPreviousRequiresPin1Check;
                    break;    
                // The X and Y barcode fiducial offsets are independent entries. Restoring one axis
                // never moves the other.
                case PropertyId.ComponentShape_OffsetBarcodeFiducialX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetBarcodeFiducialX + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousOffsetBarcodeFiducialX = _fieldOffsetBarcodeFiducialX;
                    _fieldOffsetBarcodeFiducialX = (double)originalValue;
                    originalValue = (double)dblPreviousOffsetBarcodeFiducialX;
                    break;    
                case PropertyId.ComponentShape_OffsetBarcodeFiducialY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetBarcodeFiducialY + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousOffsetBarcodeFiducialY = _fieldOffsetBarcodeFiducialY;
                    _fieldOffsetBarcodeFiducialY = (double)originalValue;
                    originalValue = (double)dblPreviousOffsetBarcodeFiducialY;
                    break;    
                // BarcodeFiducialType is held as the concrete FiducialType class rather than an
                // interface. This case does no parent or cache handling. Instead, it keeps the
                // companion id field consistent with whichever object is now referenced.
                case PropertyId.ComponentShape_BarcodeFiducialTypeRef:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBarcodeFiducialType + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType objPreviousBarcodeFiducialType = _fieldBarcodeFiducialType;
                    // A null entry value is allowed and clears the reference. A value of any other
                    // type throws InvalidCastException before the id field is updated.
                    _fieldBarcodeFiducialType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType)originalValue;
                    // The id field must follow the object reference. Otherwise, after an undo it
                    // would still carry the OID of the replaced fiducial type.
                    if (this._fieldBarcodeFiducialType != null)
                    {
                        // The restored object's OID is written into the id field, together with
                        // the current session instance.
                        _fieldBarcodeFiducialTypeId.SetOID(_fieldBarcodeFiducialType.OID, SessionInstance);
                    }
                    else
                    {
                        // When the reference is cleared, the id is set to zero so it no longer
                        // carries the previous object's OID.
                        _fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
                    }
                    // The previous fiducial type is returned to the entry. A redo runs this branch
                    // again, which sets the id field back to that object's OID.
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType)objPreviousBarcodeFiducialType;
                    break;    
                case PropertyId.ComponentShape_BarcodeFiducialAngle:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBarcodeFiducialAngle + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousBarcodeFiducialAngle = _fieldBarcodeFiducialAngle;
                    _fieldBarcodeFiducialAngle = (double)originalValue;
                    originalValue = (double)dblPreviousBarcodeFiducialAngle;
                    break;    
                case PropertyId.ComponentShape_PlacementAccuracyStandardDeviation:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPlacementAccuracyStandardDeviation + "] Orig Value = [" + originalValue + "].", "Undo");
                    // The standard deviation class is an enum with its own entry.
                    // PlacementAccuracy below is a separate int, so undoing one leaves the other
                    // unchanged.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StandardDeviationClass enumPreviousPlacementAccuracyStandardDeviation = _fieldPlacementAccuracyStandardDeviation;
                    _fieldPlacementAccuracyStandardDeviation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StandardDeviationClass)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StandardDeviationClass)enumPreviousPlacementAccuracyStandardDeviation;
                    break;    
                case PropertyId.ComponentShape_PlacementAccuracy:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPlacementAccuracy + "] Orig Value = [" + originalValue + "].", "Undo");
                    int intPreviousPlacementAccuracy = _fieldPlacementAccuracy;
                    _fieldPlacementAccuracy = (int)originalValue;
                    originalValue = (int)intPreviousPlacementAccuracy;
                    break;    
                case PropertyId.ComponentShape_EnableOddShapedHandling:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldEnableOddShapedHandling.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousEnableOddShapedHandling = _fieldEnableOddShapedHandling;
                    _fieldEnableOddShapedHandling = (bool)originalValue;
                    originalValue = (bool)boolPreviousEnableOddShapedHandling;
                    break;    
                case PropertyId.ComponentShape_CheckBoardLockSnapIn:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCheckBoardLockSnapIn.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    bool boolPreviousCheckBoardLockSnapIn = _fieldCheckBoardLockSnapIn;
                    _fieldCheckBoardLockSnapIn = (bool)originalValue;
                    originalValue = (bool)boolPreviousCheckBoardLockSnapIn;
                    break;    
                case PropertyId.ComponentShape_SnapInCheckZThreshold:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSnapInCheckZThreshold + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousSnapInCheckZThreshold = _fieldSnapInCheckZThreshold;
                    _fieldSnapInCheckZThreshold = (double)originalValue;
                    originalValue = (double)dblPreviousSnapInCheckZThreshold;
                    break;    
                case PropertyId.ComponentShape_TouchlessPlacementZDistance:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTouchlessPlacementZDistance + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousTouchlessPlacementZDistance = _fieldTouchlessPlacementZDistance;
                    _fieldTouchlessPlacementZDistance = (double)originalValue;
                    originalValue = (double)dblPreviousTouchlessPlacementZDistance;
                    break;    
                case PropertyId.ComponentShape_PlacementForceSetting:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPlacementForceSetting + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting enumPreviousPlacementForceSetting = _fieldPlacementForceSetting;
                    _fieldPlacementForceSetting = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting)enumPreviousPlacementForceSetting;
                    break;    
                case PropertyId.ComponentShape_PickupForceSetting:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPickupForceSetting + "] Orig Value = [" + originalValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting enumPreviousPickupForceSetting = _fieldPickupForceSetting;
                    _fieldPickupForceSetting = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting)originalValue;
                    originalValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting)enumPreviousPickupForceSetting;
                    break;    
                case PropertyId.ComponentShape_LRUNumber:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldLRUNumber + "] Orig Value = [" + originalValue + "].", "Undo");
                    // LRUNumber swaps like the other int fields. The entry must hold a boxed int,
                    // and the previous number is handed back for redo.
                    int intPreviousLRUNumber = _fieldLRUNumber;
                    _fieldLRUNumber = (int)originalValue;
                    originalValue = (int)intPreviousLRUNumber;
                    break;    
                case PropertyId.ComponentShape_PickupForce:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPickupForce + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousPickupForce = _fieldPickupForce;
                    _fieldPickupForce = (double)originalValue;
                    originalValue = (double)dblPreviousPickupForce;
                    break;    
                // Force is the last listed double property. Any ComponentShape id added later
                // without a case here will reach the default branch.
                case PropertyId.ComponentShape_Force:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldForce + "] Orig Value = [" + originalValue + "].", "Undo");
                    double dblPreviousForce = _fieldForce;
                    _fieldForce = (double)originalValue;
                    originalValue = (double)dblPreviousForce;
                    break;    
                // Every id not matched above ends up here, including ids that do not belong to
                // ComponentShape.
                default:
                    // OnCustomUndo receives the recorded value, and whatever it returns is written
                    // back into the entry. Returning the replaced value keeps redo working the
                    // same way as for the listed cases.
                    originalValue = OnCustomUndo(propertyId, originalValue);
                    break;
            }

            // Save the new original value for Undo and Redo.
            undoPropertyObject.Value = originalValue;
        }
        #endregion
    }

}
