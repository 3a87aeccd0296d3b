/*
 * Reverts one recorded property change on a component shape by swapping a backing field's current
 * value with the value saved in an undo entry. The undo method reads the first property entry of
 * the operation and picks the field by property id. It logs both values, assigns the saved value
 * cast to the field's type, and writes the replaced value back into the entry, so applying the
 * same entry again reverses the revert. The default reserve type case also moves the object's
 * parent and sub-object cache links, and the barcode fiducial type case keeps a separate OID
 * holder in step. Ids with no case here go to a custom undo hook, whose result is stored back
 * instead.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Generated type for Siplace Object "ComponentShape"
	/// </summary>
	public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase, IUndo
	{
		/// <summary>
		/// Forward Handling of Undo operation
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property entry of the operation is read; any further entries in the
			// same operation are not touched by this method.
			UndoProperty prop = operation[0];
			// The id alone selects the backing field, so the entry's value must match the field
			// type for that id, or the cast in the matching case fails.
			PropertyId id = prop.Id;
			// On entry, orig holds the value to restore. By the end of the switch it holds the
			// value that was current before this call, and that value is written back into the
			// entry.
			object orig = prop.Value;
			// Each case follows the same three steps: snapshot the current field, assign the cast
			// saved value, and put the snapshot into orig. Example: Thickness is 1.2 and the entry
			// holds 0.8. After this call the field is 0.8 and the entry holds 1.2, so a second
			// call with the same entry restores 1.2.
			switch (id)
			{
				// Logging happens before the assignment, so the message shows the value being
				// replaced next to the value being restored, not the result of the undo.
				case PropertyId.ComponentShape_HandlingInfo:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldHandlingInfo
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					// Assigning the int to an object variable boxes a copy of it, so the snapshot
					// keeps the old number after the field is overwritten on the next line.
					object tempHandlingInfo = _fieldHandlingInfo;
					// Unboxing with (int) needs a boxed int of the same type; a null or
					// differently typed value throws here, after the log line but before the field
					// changes.
					_fieldHandlingInfo = (int)orig;
					// The old value replaces the restored one in orig so the entry now describes
					// how to go back to the state before this undo.
					orig = tempHandlingInfo;
					break;
				case PropertyId.ComponentShape_ComponentsPerReel:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldComponentsPerReel
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempComponentsPerReel = _fieldComponentsPerReel;
					_fieldComponentsPerReel = (int)orig;
					orig = tempComponentsPerReel;
					break;
				case PropertyId.ComponentShape_BlastAirPlacement:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldBlastAirPlacement
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempBlastAirPlacement = _fieldBlastAirPlacement;
					_fieldBlastAirPlacement = (int)orig;
					orig = tempBlastAirPlacement;
					break;
				// Integer, double and bool properties all use the same snapshot-and-swap pattern;
				// only the cast in the assignment differs with the field's declared type.
				case PropertyId.ComponentShape_PickupWaitingTime:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPickupWaitingTime
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempPickupWaitingTime = _fieldPickupWaitingTime;
					_fieldPickupWaitingTime = (int)orig;
					orig = tempPickupWaitingTime;
					break;
				case PropertyId.ComponentShape_BlastAirPutdown:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldBlastAirPutdown
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempBlastAirPutdown = _fieldBlastAirPutdown;
					_fieldBlastAirPutdown = (int)orig;
					orig = tempBlastAirPutdown;
					break;
				case PropertyId.ComponentShape_PlaceWaitingTime:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPlaceWaitingTime
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempPlaceWaitingTime = _fieldPlaceWaitingTime;
					_fieldPlaceWaitingTime = (int)orig;
					orig = tempPlaceWaitingTime;
					break;
				case PropertyId.ComponentShape_PickupMode:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPickupMode
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					// Enum fields are boxed as their enum type in the snapshot, so the entry later
					// holds a PickupMode value that the same cast can unbox again on a repeated
					// call.
					object tempPickupMode = _fieldPickupMode;
					// The cast to the enum type unboxes the saved value, so it must have been
					// stored as a boxed enum of that type or of its underlying type.
					_fieldPickupMode = (PickupMode)orig;
					orig = tempPickupMode;
					break;
				case PropertyId.ComponentShape_VACSwitchMode:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldVACSwitchMode
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempVACSwitchMode = _fieldVACSwitchMode;
					_fieldVACSwitchMode = (VacuumSwitchMode)orig;
					orig = tempVACSwitchMode;
					break;
				case PropertyId.ComponentShape_Thickness:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldThickness
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					// The double snapshot is boxed as a double, which keeps the stored value type
					// consistent with the (double) cast used when the entry is applied again.
					object tempThickness = _fieldThickness;
					_fieldThickness = (double)orig;
					orig = tempThickness;
					break;
				case PropertyId.ComponentShape_ThicknessTolerance:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldThicknessTolerance
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempThicknessTolerance = _fieldThicknessTolerance;
					_fieldThicknessTolerance = (double)orig;
					orig = tempThicknessTolerance;
					break;
				case PropertyId.ComponentShape_RejectFeeder:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldRejectFeeder
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempRejectFeeder = _fieldRejectFeeder;
					// A bool entry must hold a boxed bool; a null entry cannot be restored into
					// this non-nullable field and throws at the cast.
					_fieldRejectFeeder = (bool)orig;
					orig = tempRejectFeeder;
					break;
				// The reserve type is a child object, so besides swapping the reference, this case
				// moves the parent link and the sub-object cache entry from the current object to
				// the restored one.
				case PropertyId.ComponentShape_DefaultReserveTypeRef:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldDefaultReserveType
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					// The current reserve type is detached only when it is set and is a different
					// instance from the one being restored. If both are the same object, it is not
					// detached and is simply re-attached below.
					if ((_fieldDefaultReserveType != null) && !ReferenceEquals(_fieldDefaultReserveType, (IReserveType)orig))
					{
						((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
					}
					// The snapshot is typed as the interface rather than object because the
					// reference, not a boxed copy, is what must be handed back into the entry.
					IReserveType tempDefaultReserveType = _fieldDefaultReserveType;
					// A null entry is valid here and clears the reference; an entry of any other
					// type that does not implement the interface throws at this cast.
					_fieldDefaultReserveType = (IReserveType)orig;
					if (_fieldDefaultReserveType != null)
					{
						((ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true);
						((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
					}
					// The previous reserve type goes back into the entry as a reference. It was
					// detached above when it differed, so a repeated undo re-attaches it through
					// the same steps.
					orig = tempDefaultReserveType;
					break;
				case PropertyId.ComponentShape_TestModeBeforePlacement:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldTestModeBeforePlacement
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempTestModeBeforePlacement = _fieldTestModeBeforePlacement;
					_fieldTestModeBeforePlacement = (ComponentPresenceCheckMode)orig;
					orig = tempTestModeBeforePlacement;
					break;
				case PropertyId.ComponentShape_TestModeAfterPickup:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldTestModeAfterPickup
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempTestModeAfterPickup = _fieldTestModeAfterPickup;
					_fieldTestModeAfterPickup = (PickupComponentPresenceCheckMode)orig;
					orig = tempTestModeAfterPickup;
					break;
				case PropertyId.ComponentShape_StopAfterPickupError:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldStopAfterPickupError
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempStopAfterPickupError = _fieldStopAfterPickupError;
					_fieldStopAfterPickupError = (bool)orig;
					orig = tempStopAfterPickupError;
					break;
				case PropertyId.ComponentShape_DoInspection:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldDoInspection
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempDoInspection = _fieldDoInspection;
					_fieldDoInspection = (bool)orig;
					orig = tempDoInspection;
					break;
				case PropertyId.ComponentShape_DoFaceDownRecognition:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldDoFaceDownRecognition
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempDoFaceDownRecognition = _fieldDoFaceDownRecognition;
					_fieldDoFaceDownRecognition = (bool)orig;
					orig = tempDoFaceDownRecognition;
					break;
				case PropertyId.ComponentShape_Weight:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldWeight
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempWeight = _fieldWeight;
					_fieldWeight = (double)orig;
					orig = tempWeight;
					break;
				case PropertyId.ComponentShape_VacuumLeackage:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldVacuumLeackage
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempVacuumLeackage = _fieldVacuumLeackage;
					_fieldVacuumLeackage = (double)orig;
					orig = tempVacuumLeackage;
					break;
				case PropertyId.ComponentShape_SuppressLimitCheck:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldSuppressLimitCheck
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempSuppressLimitCheck = _fieldSuppressLimitCheck;
					_fieldSuppressLimitCheck = (bool)orig;
					orig = tempSuppressLimitCheck;
					break;
				case PropertyId.ComponentShape_VisionCompatibility:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldVisionCompatibility
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempVisionCompatibility = _fieldVisionCompatibility;
					_fieldVisionCompatibility = (VisionSystemType)orig;
					orig = tempVisionCompatibility;
					break;
				case PropertyId.ComponentShape_SpecialPlacementProcess:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldSpecialPlacementProcess
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempSpecialPlacementProcess = _fieldSpecialPlacementProcess;
					_fieldSpecialPlacementProcess = (SpecialPlacementProcess)orig;
					orig = tempSpecialPlacementProcess;
					break;
				case PropertyId.ComponentShape_CoplanarityTolerance:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldCoplanarityTolerance
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempCoplanarityTolerance = _fieldCoplanarityTolerance;
					_fieldCoplanarityTolerance = (double)orig;
					orig = tempCoplanarityTolerance;
					break;
				case PropertyId.ComponentShape_DoNotReject3DCoplanarity:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldDoNotReject3DCoplanarity
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempDoNotReject3DCoplanarity = _fieldDoNotReject3DCoplanarity;
					_fieldDoNotReject3DCoplanarity = (bool)orig;
					orig = tempDoNotReject3DCoplanarity;
					break;
				case PropertyId.ComponentShape_CustomMass:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldCustomMass
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempCustomMass = _fieldCustomMass;
					_fieldCustomMass = (double)orig;
					orig = tempCustomMass;
					break;
				case PropertyId.ComponentShape_UseCustomMassDefinition:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldUseCustomMassDefinition
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempUseCustomMassDefinition = _fieldUseCustomMassDefinition;
					_fieldUseCustomMassDefinition = (bool)orig;
					orig = tempUseCustomMassDefinition;
					break;
				case PropertyId.ComponentShape_CheckColinearity:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldCheckColinearity
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempCheckColinearity = _fieldCheckColinearity;
					_fieldCheckColinearity = (bool)orig;
					orig = tempCheckColinearity;
					break;
				case PropertyId.ComponentShape_CheckLeadLength:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldCheckLeadLength
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempCheckLeadLength = _fieldCheckLeadLength;
					_fieldCheckLeadLength = (bool)orig;
					orig = tempCheckLeadLength;
					break;
				case PropertyId.ComponentShape_CheckLeadWidth:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldCheckLeadWidth
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempCheckLeadWidth = _fieldCheckLeadWidth;
					_fieldCheckLeadWidth = (bool)orig;
					orig = tempCheckLeadWidth;
					break;
				// Pitch is an int field, so the entry must hold a boxed int rather than a double
				// even though nearby geometry values are doubles.
				case PropertyId.ComponentShape_Pitch:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPitch
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempPitch = _fieldPitch;
					_fieldPitch = (int)orig;
					orig = tempPitch;
					break;
				case PropertyId.ComponentShape_CreepDistanceZ:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldCreepDistanceZ
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempCreepDistanceZ = _fieldCreepDistanceZ;
					_fieldCreepDistanceZ = (double)orig;
					orig = tempCreepDistanceZ;
					break;
				case PropertyId.ComponentShape_CheckForUprightPickedComponents:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldCheckForUprightPickedComponents
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempCheckForUprightPickedComponents = _fieldCheckForUprightPickedComponents;
					_fieldCheckForUprightPickedComponents = (bool)orig;
					orig = tempCheckForUprightPickedComponents;
					break;
				case PropertyId.ComponentShape_RequiredPrecisionClass:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldRequiredPrecisionClass
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempRequiredPrecisionClass = _fieldRequiredPrecisionClass;
					_fieldRequiredPrecisionClass = (PrecisionClass)orig;
					orig = tempRequiredPrecisionClass;
					break;
				case PropertyId.ComponentShape_NozzleOrientation:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldNozzleOrientation
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempNozzleOrientation = _fieldNozzleOrientation;
					_fieldNozzleOrientation = (Orientation90Degrees)orig;
					orig = tempNozzleOrientation;
					break;
				case PropertyId.ComponentShape_CompressionDistance:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldCompressionDistance
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempCompressionDistance = _fieldCompressionDistance;
					_fieldCompressionDistance = (double)orig;
					orig = tempCompressionDistance;
					break;
				case PropertyId.ComponentShape_RequiresPin1Check:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldRequiresPin1Check
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempRequiresPin1Check = _fieldRequiresPin1Check;
					_fieldRequiresPin1Check = (bool)orig;
					orig = tempRequiresPin1Check;
					break;
				case PropertyId.ComponentShape_OffsetBarcodeFiducialX:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldOffsetBarcodeFiducialX
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempOffsetBarcodeFiducialX = _fieldOffsetBarcodeFiducialX;
					_fieldOffsetBarcodeFiducialX = (double)orig;
					orig = tempOffsetBarcodeFiducialX;
					break;
				case PropertyId.ComponentShape_OffsetBarcodeFiducialY:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldOffsetBarcodeFiducialY
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempOffsetBarcodeFiducialY = _fieldOffsetBarcodeFiducialY;
					_fieldOffsetBarcodeFiducialY = (double)orig;
					orig = tempOffsetBarcodeFiducialY;
					break;
				// The barcode fiducial type is held both as an object reference and as a separate
				// OID holder; this case updates both so they name the same object after the undo.
				case PropertyId.ComponentShape_BarcodeFiducialTypeRef:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldBarcodeFiducialType
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					// The snapshot keeps the FiducialType reference itself, so a repeated call
					// gets the same instance back, not a lookup by OID.
					FiducialType tempBarcodeFiducialType = _fieldBarcodeFiducialType;
					_fieldBarcodeFiducialType = (FiducialType)orig;
					// When the restored reference is set, its OID_Long is written into the OID
					// holder together with the session instance.
					if (_fieldBarcodeFiducialType != null)
					{
						_fieldBarcodeFiducialTypeId.SetOID(_fieldBarcodeFiducialType.OID_Long, SessionInstance);
					}
					else
					{
						// A null reference stores OID 0 in the holder, so clearing the fiducial
						// type also clears its recorded id.
						_fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
					}
					// Unlike the reserve type case, no parent or sub-object cache calls are made
					// for the fiducial type; only the reference and its OID are swapped.
					orig = tempBarcodeFiducialType;
					break;
				case PropertyId.ComponentShape_BarcodeFiducialAngle:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldBarcodeFiducialAngle
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempBarcodeFiducialAngle = _fieldBarcodeFiducialAngle;
					_fieldBarcodeFiducialAngle = (double)orig;
					orig = tempBarcodeFiducialAngle;
					break;
				case PropertyId.ComponentShape_PlacementAccuracyStandardDeviation:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPlacementAccuracyStandardDeviation
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempPlacementAccuracyStandardDeviation = _fieldPlacementAccuracyStandardDeviation;
					// StandardDeviationClass is cast like the enum fields, so the entry must carry
					// a boxed value of that type for the unboxing to succeed.
					_fieldPlacementAccuracyStandardDeviation = (StandardDeviationClass)orig;
					orig = tempPlacementAccuracyStandardDeviation;
					break;
				case PropertyId.ComponentShape_PlacementAccuracy:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPlacementAccuracy
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempPlacementAccuracy = _fieldPlacementAccuracy;
					_fieldPlacementAccuracy = (int)orig;
					orig = tempPlacementAccuracy;
					break;
				case PropertyId.ComponentShape_EnableOddShapedHandling:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldEnableOddShapedHandling
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempEnableOddShapedHandling = _fieldEnableOddShapedHandling;
					_fieldEnableOddShapedHandling = (bool)orig;
					orig = tempEnableOddShapedHandling;
					break;
				case PropertyId.ComponentShape_CheckBoardLockSnapIn:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldCheckBoardLockSnapIn
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempCheckBoardLockSnapIn = _fieldCheckBoardLockSnapIn;
					_fieldCheckBoardLockSnapIn = (bool)orig;
					orig = tempCheckBoardLockSnapIn;
					break;
				case PropertyId.ComponentShape_SnapInCheckZThreshold:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldSnapInCheckZThreshold
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempSnapInCheckZThreshold = _fieldSnapInCheckZThreshold;
					_fieldSnapInCheckZThreshold = (double)orig;
					orig = tempSnapInCheckZThreshold;
					break;
				case PropertyId.ComponentShape_TouchlessPlacementZDistance:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldTouchlessPlacementZDistance
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempTouchlessPlacementZDistance = _fieldTouchlessPlacementZDistance;
					_fieldTouchlessPlacementZDistance = (double)orig;
					orig = tempTouchlessPlacementZDistance;
					break;
				case PropertyId.ComponentShape_PlacementForceSetting:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPlacementForceSetting
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempPlacementForceSetting = _fieldPlacementForceSetting;
					_fieldPlacementForceSetting = (PlacementForceSetting)orig;
					orig = tempPlacementForceSetting;
					break;
				case PropertyId.ComponentShape_PickupForceSetting:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPickupForceSetting
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempPickupForceSetting = _fieldPickupForceSetting;
					_fieldPickupForceSetting = (PickupForceSetting)orig;
					orig = tempPickupForceSetting;
					break;
				case PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPinInPasteComponentHeightCheckZThreshold
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempPinInPasteComponentHeightCheckZThreshold = _fieldPinInPasteComponentHeightCheckZThreshold;
					_fieldPinInPasteComponentHeightCheckZThreshold = (double)orig;
					orig = tempPinInPasteComponentHeightCheckZThreshold;
					break;
				case PropertyId.ComponentShape_UseChippingDetection:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldUseChippingDetection
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempUseChippingDetection = _fieldUseChippingDetection;
					_fieldUseChippingDetection = (bool)orig;
					orig = tempUseChippingDetection;
					break;
				case PropertyId.ComponentShape_LRUNumber:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldLRUNumber
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempLRUNumber = _fieldLRUNumber;
					// LRUNumber is restored like any other int property; nothing else in this
					// class changes when it is swapped.
					_fieldLRUNumber = (int)orig;
					orig = tempLRUNumber;
					break;
				case PropertyId.ComponentShape_PickupForce:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldPickupForce
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempPickupForce = _fieldPickupForce;
					_fieldPickupForce = (double)orig;
					orig = tempPickupForce;
					break;
				case PropertyId.ComponentShape_Force:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldForce
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempForce = _fieldForce;
					// Force and PickupForce are separate double fields with separate ids, so
					// undoing one leaves the other unchanged.
					_fieldForce = (double)orig;
					orig = tempForce;
					break;
				case PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck:
					Logger.DoLog(
						"Object [" + ObjectTypeName
						+ "] OID [" + OID_Long
						+ "] PropertyId [" + id
						+ "] Value ] [" + _fieldUsePinInPasteComponentHeightCheck
						+ "] Orig Value = [" + orig + "].",
						"Undo");
					object tempUsePinInPasteComponentHeightCheck = _fieldUsePinInPasteComponentHeightCheck;
					_fieldUsePinInPasteComponentHeightCheck = (bool)orig;
					orig = tempUsePinInPasteComponentHeightCheck;
					break;
				// Property ids with no case above are not rejected here; they are all passed to
				// the custom undo hook.
				default:
					// Whatever the hook returns becomes orig and is stored into the entry after
					// the switch, so that return value is what a later call with this entry will
					// try to restore.
					orig = OnCustomUndo(id, orig);
					break;
			}
			// Store the current value
			prop.Value = orig;
		}
	}
}
