/*
 * Restores individual nozzle type properties from undo records and finds objects by OID within
 * this object's tree. Undo reads the first entry of an undo operation, swaps the recorded value
 * with the matching field, and writes the displaced value back into that entry, so applying the
 * same operation twice returns the object to where it started. The one sub-object property also
 * updates parent and cache links while swapping. Property ids without a case here go to
 * OnCustomUndo. The lookup methods check this object's own OID first and then delegate to the
 * sub-object search, with int overloads widening the OID to long.
 */
using System;
using System.Drawing;


using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Protocol;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// The NozzleType as a server object.
	/// </summary>
	public sealed partial class NozzleType : ServerObjectBase , ICustomizableResourceObject, IUndo, IDeserializationCallback
	{
		#region Undo

		/// <summary>
		/// Executes one undo operation.
		/// </summary>
		/// <param name="operation"></param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the entry at index 0 is read, so each call acts on exactly one property; any
			// further entries in the operation are left untouched by this method.
			UndoProperty undoProperty = operation[0];

			// The id picks the field to swap below; an id with no matching case falls through to
			// the default branch instead of failing.
			PropertyId propertyId = undoProperty.Id;
			// This starts as the value to restore and, by the end of the switch, holds the value
			// that was displaced, ready to be written back into the undo entry.
			object origValue = undoProperty.Value;

			// Each case follows one pattern: log the current and recorded values, keep the current
			// field value in a local, unbox the recorded value into the field, then hand the kept
			// value back through origValue. Logging runs before the assignment, so the message
			// shows both the value being replaced and the value being restored. Example: field 2.5
			// with recorded 1.0 gives field 1.0 and recorded 2.5; applying the entry again gives
			// field 2.5 and recorded 1.0.
			switch (propertyId)
			{ 
				
				// The cast is an unboxing conversion, so the recorded value must be a boxed
				// NozzleSort. A boxed value of an unrelated type throws InvalidCastException and
				// null throws NullReferenceException, both before the field changes but after the
				// log line has been written.
				case PropertyId.NozzleType_Sort:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSort + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_Sort = _fieldSort;
					_fieldSort = (NozzleSort)origValue;
					origValue = swapValue_Sort;
					break;
				
				// Color is a struct, so the field receives a copy of the unboxed value, and the
				// local keeps the previous color boxed so it can be stored back into the undo
				// entry.
				case PropertyId.NozzleType_TypeRingColor:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTypeRingColor + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_TypeRingColor = _fieldTypeRingColor;
					_fieldTypeRingColor = (System.Drawing.Color)origValue;
					origValue = swapValue_TypeRingColor;
					break;
				
				case PropertyId.NozzleType_SortRingColor:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSortRingColor + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_SortRingColor = _fieldSortRingColor;
					_fieldSortRingColor = (System.Drawing.Color)origValue;
					origValue = swapValue_SortRingColor;
					break;
				
				case PropertyId.NozzleType_Material:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaterial + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_Material = _fieldMaterial;
					_fieldMaterial = (NozzleMaterial)origValue;
					origValue = swapValue_Material;
					break;
				
				// Boolean fields need a boxed bool; no conversion from other types such as int is
				// attempted.
				case PropertyId.NozzleType_Concave:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConcave + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_Concave = _fieldConcave;
					_fieldConcave = (bool)origValue;
					origValue = swapValue_Concave;
					break;
				
				// Unboxing requires the exact type, so the value recorded for this and every other
				// double field must already be a boxed double; a boxed int such as 3 would throw
				// InvalidCastException here rather than becoming 3.0.
				case PropertyId.NozzleType_ConcaveDiameter:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConcaveDiameter + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_ConcaveDiameter = _fieldConcaveDiameter;
					_fieldConcaveDiameter = (double)origValue;
					origValue = swapValue_ConcaveDiameter;
					break;
				
				case PropertyId.NozzleType_ConcaveWidth:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConcaveWidth + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_ConcaveWidth = _fieldConcaveWidth;
					_fieldConcaveWidth = (double)origValue;
					origValue = swapValue_ConcaveWidth;
					break;
				
				case PropertyId.NozzleType_FlatDiameter:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFlatDiameter + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_FlatDiameter = _fieldFlatDiameter;
					_fieldFlatDiameter = (double)origValue;
					origValue = swapValue_FlatDiameter;
					break;
				
				case PropertyId.NozzleType_VacuumCrossSection:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVacuumCrossSection + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_VacuumCrossSection = _fieldVacuumCrossSection;
					_fieldVacuumCrossSection = (double)origValue;
					origValue = swapValue_VacuumCrossSection;
					break;
				
				// The int fields from here on need a boxed int; a boxed long or short recorded for
				// them would throw at this cast.
				case PropertyId.NozzleType_MCNumber:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMCNumber + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_MCNumber = _fieldMCNumber;
					_fieldMCNumber = (int)origValue;
					origValue = swapValue_MCNumber;
					break;
				
				case PropertyId.NozzleType_MaxVacOpen:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxVacOpen + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_MaxVacOpen = _fieldMaxVacOpen;
					_fieldMaxVacOpen = (int)origValue;
					origValue = swapValue_MaxVacOpen;
					break;
				
				case PropertyId.NozzleType_MinVacDiff:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMinVacDiff + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_MinVacDiff = _fieldMinVacDiff;
					_fieldMinVacDiff = (int)origValue;
					origValue = swapValue_MinVacDiff;
					break;
				
				case PropertyId.NozzleType_CubicVac:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCubicVac + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_CubicVac = _fieldCubicVac;
					_fieldCubicVac = (int)origValue;
					origValue = swapValue_CubicVac;
					break;
				
				case PropertyId.NozzleType_NonCubicVac:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNonCubicVac + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_NonCubicVac = _fieldNonCubicVac;
					_fieldNonCubicVac = (int)origValue;
					origValue = swapValue_NonCubicVac;
					break;
				
				case PropertyId.NozzleType_VacTolLeaky:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVacTolLeaky + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_VacTolLeaky = _fieldVacTolLeaky;
					_fieldVacTolLeaky = (int)origValue;
					origValue = swapValue_VacTolLeaky;
					break;
				
				case PropertyId.NozzleType_VacTolDirty:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVacTolDirty + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_VacTolDirty = _fieldVacTolDirty;
					_fieldVacTolDirty = (int)origValue;
					origValue = swapValue_VacTolDirty;
					break;
				
				case PropertyId.NozzleType_Supports0201:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports0201 + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_Supports0201 = _fieldSupports0201;
					_fieldSupports0201 = (bool)origValue;
					origValue = swapValue_Supports0201;
					break;
				
				// BaseTypeID is swapped like the scalar fields: only the field changes and nothing
				// else on the object is updated.
				case PropertyId.NozzleType_BaseTypeID:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_BaseTypeID = _fieldBaseTypeID;
					_fieldBaseTypeID = (ResourceIDs)origValue;
					origValue = swapValue_BaseTypeID;
					break;
				
				case PropertyId.NozzleType_MaxDiameter:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxDiameter + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_MaxDiameter = _fieldMaxDiameter;
					_fieldMaxDiameter = (double)origValue;
					origValue = swapValue_MaxDiameter;
					break;
				
				case PropertyId.NozzleType_RealHeight:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRealHeight + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_RealHeight = _fieldRealHeight;
					_fieldRealHeight = (double)origValue;
					origValue = swapValue_RealHeight;
					break;
				
				case PropertyId.NozzleType_CanHandleSmallForces:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCanHandleSmallForces + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_CanHandleSmallForces = _fieldCanHandleSmallForces;
					_fieldCanHandleSmallForces = (bool)origValue;
					origValue = swapValue_CanHandleSmallForces;
					break;
				
				case PropertyId.NozzleType_IsLowForce:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIsLowForce + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_IsLowForce = _fieldIsLowForce;
					_fieldIsLowForce = (bool)origValue;
					origValue = swapValue_IsLowForce;
					break;
				
				// NozzleMeasureModeHeight and NozzleMeasureModeVacuum share the NozzleMeasureMode
				// type but keep separate fields, so each id swaps only its own field.
				case PropertyId.NozzleType_NozzleMeasureModeHeight:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNozzleMeasureModeHeight + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_NozzleMeasureModeHeight = _fieldNozzleMeasureModeHeight;
					_fieldNozzleMeasureModeHeight = (NozzleMeasureMode)origValue;
					origValue = swapValue_NozzleMeasureModeHeight;
					break;
				
				case PropertyId.NozzleType_ForceContactlessPickup:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldForceContactlessPickup + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_ForceContactlessPickup = _fieldForceContactlessPickup;
					_fieldForceContactlessPickup = (bool)origValue;
					origValue = swapValue_ForceContactlessPickup;
					break;
				
				case PropertyId.NozzleType_Supports01005:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports01005 + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_Supports01005 = _fieldSupports01005;
					_fieldSupports01005 = (bool)origValue;
					origValue = swapValue_Supports01005;
					break;
				
				// Mass and the other double-valued properties are written back exactly as
				// recorded; no range or consistency check is applied when restoring.
				case PropertyId.NozzleType_Mass:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMass + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_Mass = _fieldMass;
					_fieldMass = (double)origValue;
					origValue = swapValue_Mass;
					break;
				
				case PropertyId.NozzleType_ComponentAdhesionCoefficient:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentAdhesionCoefficient + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_ComponentAdhesionCoefficient = _fieldComponentAdhesionCoefficient;
					_fieldComponentAdhesionCoefficient = (double)origValue;
					origValue = swapValue_ComponentAdhesionCoefficient;
					break;
				
				case PropertyId.NozzleType_DpMomentOfInertia:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDpMomentOfInertia + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_DpMomentOfInertia = _fieldDpMomentOfInertia;
					_fieldDpMomentOfInertia = (double)origValue;
					origValue = swapValue_DpMomentOfInertia;
					break;
				
				case PropertyId.NozzleType_RotationSymetryAxisAngle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRotationSymetryAxisAngle + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_RotationSymetryAxisAngle = _fieldRotationSymetryAxisAngle;
					_fieldRotationSymetryAxisAngle = (RotationSymetryAxisAngle)origValue;
					origValue = swapValue_RotationSymetryAxisAngle;
					break;
				
				// IdScan (bool) and ScanId (int) are distinct ids with distinct fields, and each
				// case unboxes to its own type.
				case PropertyId.NozzleType_IdScan:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIdScan + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_IdScan = _fieldIdScan;
					_fieldIdScan = (bool)origValue;
					origValue = swapValue_IdScan;
					break;
				
				case PropertyId.NozzleType_ScanId:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldScanId + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_ScanId = _fieldScanId;
					_fieldScanId = (int)origValue;
					origValue = swapValue_ScanId;
					break;
				
				case PropertyId.NozzleType_Supports03015:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports03015 + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_Supports03015 = _fieldSupports03015;
					_fieldSupports03015 = (bool)origValue;
					origValue = swapValue_Supports03015;
					break;
				
				case PropertyId.NozzleType_HasAdvancedSettings:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHasAdvancedSettings + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_HasAdvancedSettings = _fieldHasAdvancedSettings;
					_fieldHasAdvancedSettings = (bool)origValue;
					origValue = swapValue_HasAdvancedSettings;
					break;
				
				case PropertyId.NozzleType_SoftTouch:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSoftTouch + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_SoftTouch = _fieldSoftTouch;
					_fieldSoftTouch = (bool)origValue;
					origValue = swapValue_SoftTouch;
					break;
				
				case PropertyId.NozzleType_AllowedMaximumForce:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAllowedMaximumForce + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_AllowedMaximumForce = _fieldAllowedMaximumForce;
					_fieldAllowedMaximumForce = (double)origValue;
					origValue = swapValue_AllowedMaximumForce;
					break;
				
				case PropertyId.NozzleType_HighForceNozzleInterfaceClamping:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHighForceNozzleInterfaceClamping + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_HighForceNozzleInterfaceClamping = _fieldHighForceNozzleInterfaceClamping;
					_fieldHighForceNozzleInterfaceClamping = (bool)origValue;
					origValue = swapValue_HighForceNozzleInterfaceClamping;
					break;
				
				// Unlike the other cases, this property holds a sub-object, so the swap also moves
				// ownership: the displaced instance is detached from this object and the restored
				// one is attached to it.
				case PropertyId.NozzleType_NozzleTipDIPF:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNozzleTipDIPF + "] Orig Value = [" + origValue + "].", "Undo");
					// The current sub-object is detached only when it is not the very instance
					// being restored. When both references are the same instance, it stays linked
					// and is simply re-attached below. A null current value has nothing to detach.
					if (_fieldNozzleTipDIPF != null && ReferenceEquals(_fieldNozzleTipDIPF, (NozzleTipDIPF)origValue) == false)
					{
						// This clears the displaced instance's parent and removes it from the
						// sub-object cache, so it no longer belongs to this object while it sits
						// in the undo entry.
						_fieldNozzleTipDIPF.RemoveFromSubObjectCacheAndSetParentNull();
					}

					// The displaced instance is kept whole, so applying the same entry again can
					// attach it once more.
					object swapValue_NozzleTipDIPF = _fieldNozzleTipDIPF;
					_fieldNozzleTipDIPF = (NozzleTipDIPF)origValue;
					// A null recorded value leaves the property empty, with no sub-object attached
					// and nothing added to the cache.
					if (_fieldNozzleTipDIPF != null)
					{
						// The parent is set first, and then the restored instance is registered in
						// the sub-object cache through this object, matching the removal done
						// above for the displaced one.
						_fieldNozzleTipDIPF.SetParent(this, false, true);
						_fieldNozzleTipDIPF.AddToServerObjectSubObjectCache(this);
					}

					// The undo entry now holds the detached instance, or null, which becomes the
					// value restored if this entry is applied again.
					origValue = swapValue_NozzleTipDIPF;
					break;
				
				case PropertyId.NozzleType_VisionNozzleTipScanningRate:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVisionNozzleTipScanningRate + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_VisionNozzleTipScanningRate = _fieldVisionNozzleTipScanningRate;
					_fieldVisionNozzleTipScanningRate = (int)origValue;
					origValue = swapValue_VisionNozzleTipScanningRate;
					break;
				
				case PropertyId.NozzleType_NominalHeight:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNominalHeight + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_NominalHeight = _fieldNominalHeight;
					_fieldNominalHeight = (double)origValue;
					origValue = swapValue_NominalHeight;
					break;
				
				case PropertyId.NozzleType_NozzleMeasureModeVacuum:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNozzleMeasureModeVacuum + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_NozzleMeasureModeVacuum = _fieldNozzleMeasureModeVacuum;
					_fieldNozzleMeasureModeVacuum = (NozzleMeasureMode)origValue;
					origValue = swapValue_NozzleMeasureModeVacuum;
					break;
				
				case PropertyId.NozzleType_RejectPossible:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRejectPossible + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_RejectPossible = _fieldRejectPossible;
					_fieldRejectPossible = (bool)origValue;
					origValue = swapValue_RejectPossible;
					break;
				
				case PropertyId.NozzleType_IsMechanicalGripper:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIsMechanicalGripper + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_IsMechanicalGripper = _fieldIsMechanicalGripper;
					_fieldIsMechanicalGripper = (bool)origValue;
					origValue = swapValue_IsMechanicalGripper;
					break;
				
				case PropertyId.NozzleType_VisionNozzleTipScanning:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVisionNozzleTipScanning + "] Orig Value = [" + origValue + "].", "Undo");
					object swapValue_VisionNozzleTipScanning = _fieldVisionNozzleTipScanning;
					_fieldVisionNozzleTipScanning = (bool)origValue;
					origValue = swapValue_VisionNozzleTipScanning;
					break;
				
				
				// Ids not handled above are passed to OnCustomUndo. Its return value takes the
				// place of the displaced value and is written back to the entry just like the
				// swapped values in the cases above.
				default:
					origValue = OnCustomUndo(propertyId, origValue);
					break;
			}

			// Writing the displaced value back makes the entry its own inverse, so the next
			// application restores what was just replaced. This runs after every branch, including
			// the default one.
			undoProperty.Value = origValue;
		}
		#endregion Undo


		/// <summary>
		/// The int overload only widens the OID to long and delegates. The widening is lossless,
		/// negative values included, so the result matches calling the long overload with the same
		/// number.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Find the object with a given OID within this tree
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject InternalFindObject(long nOid)
		{
		    // The try block only wraps the lookup so that failures are logged; it does not change
		    // the result or swallow the exception.
		    try
            {
                // A match on this object's own OID ends the search without consulting sub-objects,
                // so this object is returned even if a sub-object reports the same OID.
                if (nOid == this.OID_Long)  // If we are the chosen one....
                    return this;  // Return a reference to our self

                // Else, look through our Sub-objects for the one with the correct OID
                // This method assumes (tree search) of a tree structure.
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
		        // The log entry is written at Error level and carries the exception, so the
		        // failure is recorded even if a caller later handles it quietly.
		        Logger.DoLog("NozzleType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
		        // A bare throw rethrows the same exception with its original stack trace, so
		        // callers see the failure from the sub-object search unchanged.
		        throw;
            }

		}



		/// <summary>
		/// Same forwarding as the obsolete InternalFindObject overload, here for the deep search.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Widens the OID to long and calls the long overload of InternalFindObjectDeep, so
			// both overloads search for the same number.
			return this.InternalFindObjectDeep((long)nOid);
		}
	}
}
