/*
 * Part of the NozzleType server object: it reverses single property edits and walks the object's
 * five child references. The undo handler swaps a stored value with the matching scalar field and
 * hands the replaced value back through the same undo entry. Property ids it does not list go to
 * the OnCustomUndo hook. The lookup methods check this object's OID first, then visit
 * CrossSection, Comments, InterferingOutline, ExternalLinks and AdvancedSettings in that fixed
 * order, then fall back to an On... hook. Child collection follows the same order but skips null
 * children and resource objects, and passes a hierarchy level one deeper than it received.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseControls;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Layout;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RuleCheck;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Security;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Controllers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rules;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Dialogs;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.DataConversion;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Stack = Cyretix.As.Oib.Common.Proxy.Utilities.Stack;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject, Architecture.Interfaces.IObject, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        #region IUndo Members

        /// <summary>
        /// Reverses one property edit by exchanging values, not by copying one way. Suppose
        /// _fieldMass is 2.5 and the undo entry holds 1.0. After the call the field is 1.0 and the
        /// entry holds 2.5, so running the same entry again puts 2.5 back. Every listed case
        /// follows the same three steps: remember the current field value, assign the unboxed
        /// stored value, then keep the remembered value for writing back.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read; any further entries in the
            // operation are not looked at by this method.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            // The stored value is boxed. Each cast below unboxes it to the field's exact type. A
            // boxed value of another type (for example an Int32 where a Double is expected) throws
            // InvalidCastException, and a null throws NullReferenceException. Either way the
            // exception happens before the field is assigned, so the field and the undo entry stay
            // unchanged.
            object oValue = undoProperty.Value;
            switch (propertyId)
            {

                case PropertyId.NozzleType_Sort:
                    // The log records the field's current value and the value about to be
                    // restored, so each undo step can be followed in the log before the swap
                    // happens.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSort + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    // The current value is boxed and saved before it is overwritten. Without this
                    // copy the value being undone would be lost and the entry could not swap back
                    // later.
                    object oNozzleType_Sort = _fieldSort;
                    _fieldSort = (Business.Types.NozzleSort)oValue;
                    // From here oValue holds the replaced value. The common write-back after the
                    // switch stores it for every case.
                    oValue = oNozzleType_Sort;
                    break;
                case PropertyId.NozzleType_TypeRingColor:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTypeRingColor + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_TypeRingColor = _fieldTypeRingColor;
                    // System.Drawing.Color is a struct, so the stored object must be a boxed
                    // Color; a colour in any other form fails the unboxing cast.
                    _fieldTypeRingColor = (System.Drawing.Color)oValue;
                    oValue = oNozzleType_TypeRingColor;
                    break;
                case PropertyId.NozzleType_SortRingColor:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSortRingColor + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_SortRingColor = _fieldSortRingColor;
                    _fieldSortRingColor = (System.Drawing.Color)oValue;
                    oValue = oNozzleType_SortRingColor;
                    break;
                case PropertyId.NozzleType_Material:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaterial + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_Material = _fieldMaterial;
                    _fieldMaterial = (Business.Types.NozzleMaterial)oValue;
                    oValue = oNozzleType_Material;
                    break;
                case PropertyId.NozzleType_Concave:
                    // Boolean fields are formatted with an explicit ToString() for the log. Plain
                    // string concatenation would print the same True/False text.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConcave.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_Concave = _fieldConcave;
                    _fieldConcave = (System.Boolean)oValue;
                    oValue = oNozzleType_Concave;
                    break;
                case PropertyId.NozzleType_ConcaveDiameter:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConcaveDiameter + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_ConcaveDiameter = _fieldConcaveDiameter;
                    // Double-valued properties such as ConcaveDiameter need a boxed Double
                    // exactly. A stored Single or Int32 is not widened during unboxing and throws
                    // instead.
                    _fieldConcaveDiameter = (System.Double)oValue;
                    oValue = oNozzleType_ConcaveDiameter;
                    break;
                case PropertyId.NozzleType_ConcaveWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConcaveWidth + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_ConcaveWidth = _fieldConcaveWidth;
                    _fieldConcaveWidth = (System.Double)oValue;
                    oValue = oNozzleType_ConcaveWidth;
                    break;
                case PropertyId.NozzleType_FlatDiameter:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFlatDiameter + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_FlatDiameter = _fieldFlatDiameter;
                    _fieldFlatDiameter = (System.Double)oValue;
                    oValue = oNozzleType_FlatDiameter;
                    break;
                case PropertyId.NozzleType_VacuumCrossSection:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVacuumCrossSection + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_VacuumCrossSection = _fieldVacuumCrossSection;
                    _fieldVacuumCrossSection = (System.Double)oValue;
                    oValue = oNozzleType_VacuumCrossSection;
                    break;
                case PropertyId.NozzleType_MCNumber:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMCNumber + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_MCNumber = _fieldMCNumber;
                    // MCNumber is an Int32 field. Like the other integer cases, its stored value
                    // must be a boxed Int32, not a long or a double.
                    _fieldMCNumber = (System.Int32)oValue;
                    oValue = oNozzleType_MCNumber;
                    break;
                case PropertyId.NozzleType_MaxVacOpen:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxVacOpen + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_MaxVacOpen = _fieldMaxVacOpen;
                    _fieldMaxVacOpen = (System.Int32)oValue;
                    oValue = oNozzleType_MaxVacOpen;
                    break;
                case PropertyId.NozzleType_MinVacDiff:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMinVacDiff + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_MinVacDiff = _fieldMinVacDiff;
                    _fieldMinVacDiff = (System.Int32)oValue;
                    oValue = oNozzleType_MinVacDiff;
                    break;
                case PropertyId.NozzleType_CubicVac:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCubicVac + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_CubicVac = _fieldCubicVac;
                    _fieldCubicVac = (System.Int32)oValue;
                    oValue = oNozzleType_CubicVac;
                    break;
                case PropertyId.NozzleType_NonCubicVac:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNonCubicVac + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_NonCubicVac = _fieldNonCubicVac;
                    _fieldNonCubicVac = (System.Int32)oValue;
                    oValue = oNozzleType_NonCubicVac;
                    break;
                case PropertyId.NozzleType_VacTolLeaky:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVacTolLeaky + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_VacTolLeaky = _fieldVacTolLeaky;
                    _fieldVacTolLeaky = (System.Int32)oValue;
                    oValue = oNozzleType_VacTolLeaky;
                    break;
                case PropertyId.NozzleType_VacTolDirty:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVacTolDirty + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_VacTolDirty = _fieldVacTolDirty;
                    _fieldVacTolDirty = (System.Int32)oValue;
                    oValue = oNozzleType_VacTolDirty;
                    break;
                case PropertyId.NozzleType_Supports0201:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports0201.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_Supports0201 = _fieldSupports0201;
                    _fieldSupports0201 = (System.Boolean)oValue;
                    oValue = oNozzleType_Supports0201;
                    break;
                case PropertyId.NozzleType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_BaseTypeID = _fieldBaseTypeID;
                    // BaseTypeID holds a ResourceIDs enum value. It is swapped like any scalar
                    // here; no linked resource is looked up or changed by this case.
                    _fieldBaseTypeID = (Business.Types.ResourceIDs)oValue;
                    oValue = oNozzleType_BaseTypeID;
                    break;
                case PropertyId.NozzleType_MaxDiameter:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxDiameter + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_MaxDiameter = _fieldMaxDiameter;
                    _fieldMaxDiameter = (System.Double)oValue;
                    oValue = oNozzleType_MaxDiameter;
                    break;
                case PropertyId.NozzleType_RealHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRealHeight + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_RealHeight = _fieldRealHeight;
                    _fieldRealHeight = (System.Double)oValue;
                    oValue = oNozzleType_RealHeight;
                    break;
                case PropertyId.NozzleType_CanHandleSmallForces:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCanHandleSmallForces.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_CanHandleSmallForces = _fieldCanHandleSmallForces;
                    _fieldCanHandleSmallForces = (System.Boolean)oValue;
                    oValue = oNozzleType_CanHandleSmallForces;
                    break;
                case PropertyId.NozzleType_IsLowForce:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIsLowForce.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_IsLowForce = _fieldIsLowForce;
                    _fieldIsLowForce = (System.Boolean)oValue;
                    oValue = oNozzleType_IsLowForce;
                    break;
                case PropertyId.NozzleType_ForceContactlessPickup:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldForceContactlessPickup.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_ForceContactlessPickup = _fieldForceContactlessPickup;
                    _fieldForceContactlessPickup = (System.Boolean)oValue;
                    oValue = oNozzleType_ForceContactlessPickup;
                    break;
                case PropertyId.NozzleType_Supports01005:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports01005.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_Supports01005 = _fieldSupports01005;
                    _fieldSupports01005 = (System.Boolean)oValue;
                    oValue = oNozzleType_Supports01005;
                    break;
                case PropertyId.NozzleType_Mass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMass + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_Mass = _fieldMass;
                    _fieldMass = (System.Double)oValue;
                    oValue = oNozzleType_Mass;
                    break;
                case PropertyId.NozzleType_ComponentAdhesionCoefficient:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentAdhesionCoefficient + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_ComponentAdhesionCoefficient = _fieldComponentAdhesionCoefficient;
                    _fieldComponentAdhesionCoefficient = (System.Double)oValue;
                    oValue = oNozzleType_ComponentAdhesionCoefficient;
                    break;
                case PropertyId.NozzleType_DpMomentOfInertia:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDpMomentOfInertia + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_DpMomentOfInertia = _fieldDpMomentOfInertia;
                    _fieldDpMomentOfInertia = (System.Double)oValue;
                    oValue = oNozzleType_DpMomentOfInertia;
                    break;
                case PropertyId.NozzleType_RotationSymetryAxisAngle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRotationSymetryAxisAngle + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_RotationSymetryAxisAngle = _fieldRotationSymetryAxisAngle;
                    // RotationSymetryAxisAngle is an enum type, so the entry holds an enum value
                    // rather than a numeric angle, and it is swapped unchanged.
                    _fieldRotationSymetryAxisAngle = (Business.Types.RotationSymetryAxisAngle)oValue;
                    oValue = oNozzleType_RotationSymetryAxisAngle;
                    break;
                case PropertyId.NozzleType_IdScan:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIdScan.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_IdScan = _fieldIdScan;
                    _fieldIdScan = (System.Boolean)oValue;
                    oValue = oNozzleType_IdScan;
                    break;
                case PropertyId.NozzleType_ScanId:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldScanId + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_ScanId = _fieldScanId;
                    _fieldScanId = (System.Int32)oValue;
                    oValue = oNozzleType_ScanId;
                    break;
                case PropertyId.NozzleType_Supports03015:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports03015.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_Supports03015 = _fieldSupports03015;
                    _fieldSupports03015 = (System.Boolean)oValue;
                    oValue = oNozzleType_Supports03015;
                    break;
                case PropertyId.NozzleType_HasAdvancedSettings:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHasAdvancedSettings.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_HasAdvancedSettings = _fieldHasAdvancedSettings;
                    _fieldHasAdvancedSettings = (System.Boolean)oValue;
                    oValue = oNozzleType_HasAdvancedSettings;
                    break;
                case PropertyId.NozzleType_IsMechanicalGripper:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIsMechanicalGripper.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_IsMechanicalGripper = _fieldIsMechanicalGripper;
                    _fieldIsMechanicalGripper = (System.Boolean)oValue;
                    oValue = oNozzleType_IsMechanicalGripper;
                    break;
                case PropertyId.NozzleType_SoftTouch:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSoftTouch.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_SoftTouch = _fieldSoftTouch;
                    _fieldSoftTouch = (System.Boolean)oValue;
                    oValue = oNozzleType_SoftTouch;
                    break;
                case PropertyId.NozzleType_AllowedMaximumForce:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAllowedMaximumForce + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_AllowedMaximumForce = _fieldAllowedMaximumForce;
                    _fieldAllowedMaximumForce = (System.Double)oValue;
                    oValue = oNozzleType_AllowedMaximumForce;
                    break;
                case PropertyId.NozzleType_NominalHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNominalHeight + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_NominalHeight = _fieldNominalHeight;
                    _fieldNominalHeight = (System.Double)oValue;
                    oValue = oNozzleType_NominalHeight;
                    break;
                case PropertyId.NozzleType_NozzleMeasureModeVacuum:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNozzleMeasureModeVacuum + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_NozzleMeasureModeVacuum = _fieldNozzleMeasureModeVacuum;
                    // Vacuum and height measuring modes share the NozzleMeasureMode enum but sit
                    // in separate fields with separate property ids, so undoing one never touches
                    // the other.
                    _fieldNozzleMeasureModeVacuum = (Business.Types.NozzleMeasureMode)oValue;
                    oValue = oNozzleType_NozzleMeasureModeVacuum;
                    break;
                case PropertyId.NozzleType_NozzleMeasureModeHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNozzleMeasureModeHeight + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_NozzleMeasureModeHeight = _fieldNozzleMeasureModeHeight;
                    _fieldNozzleMeasureModeHeight = (Business.Types.NozzleMeasureMode)oValue;
                    oValue = oNozzleType_NozzleMeasureModeHeight;
                    break;
                case PropertyId.NozzleType_RejectPossible:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRejectPossible.ToString() + "] Orig Value = [" + oValue + "].", new object[] { "Undo" });
                    object oNozzleType_RejectPossible = _fieldRejectPossible;
                    _fieldRejectPossible = (System.Boolean)oValue;
                    oValue = oNozzleType_RejectPossible;
                    break;
                // Ids not listed above go to OnCustomUndo, and its return value becomes the value
                // written back into the entry. This covers the child object references
                // (CrossSection, Comments and so on), which have no case in this switch.
                default:
                    oValue = OnCustomUndo(propertyId, oValue);
                    break;
            }
            // The replaced value, or the hook's result, is stored in the undo property for every
            // id. This is the half of the swap that lets the entry be applied again in the
            // opposite direction.
            undoProperty.Value = oValue;
        }
        #endregion

        /// <summary>
        /// This method is the internal implementation for the method InternalFindObject
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Object with appropriate OID/null if not found</returns>
        public override IObject InternalFindObject(int nOid)
        {
            // Only this object's own OID is compared directly. Every other match is left to
            // InternalFindSubObject, whose result, possibly null, is returned unchanged.
            try
            {
                if (OID == nOid)
                    return this;
                // search in sub objects
                return InternalFindSubObject(nOid);
            }
            catch (Exception exc)
            {
                // Failures are logged at Error level. The bare throw then rethrows the same
                // exception with its original stack trace, so callers still see the failure.
                Logger.DoLog("NozzleType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        /// <summary>
        /// This method is the internal implementation for the method InternalFindObjectDeep
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>Object with appropriate OID/null if not found</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Depth-first search for an OID, in this order: this object, then CrossSection,
            // Comments, InterferingOutline, ExternalLinks and AdvancedSettings, then the
            // OnInternalFindObjectDeep hook. The first match wins, so if two children could
            // answer, the one listed earlier is returned. For example, a match inside Comments is
            // never looked for in InterferingOutline.
            try
            {
                Architecture.Interfaces.IObject foundObject = null;
                if (OID == nOid)
                    return this;
                // Null children are skipped, so an object with no cross section goes straight on
                // to Comments.
                if (_fieldCrossSection != null)
                {
                    // Each child is cast to the internal interface to reach its own deep search. A
                    // child that does not implement InternalIObject makes the cast throw, and that
                    // exception goes to the logging catch below.
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldCrossSection).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                        return foundObject;
                    // The child's own OID is compared after its deep search, so the child itself
                    // is still found when its search returns null.
                    if (_fieldCrossSection.OID == nOid)
                        return _fieldCrossSection;
                }
                if (_fieldComments != null)
                {
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                        return foundObject;
                    if (_fieldComments.OID == nOid)
                        return _fieldComments;
                }
                if (_fieldInterferingOutline != null)
                {
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldInterferingOutline).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                        return foundObject;
                    if (_fieldInterferingOutline.OID == nOid)
                        return _fieldInterferingOutline;
                }
                if (_fieldExternalLinks != null)
                {
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                        return foundObject;
                    if (_fieldExternalLinks.OID == nOid)
                        return _fieldExternalLinks;
                }
                if (_fieldAdvancedSettings != null)
                {
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldAdvancedSettings).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                        return foundObject;
                    if (_fieldAdvancedSettings.OID == nOid)
                        return _fieldAdvancedSettings;
                }
                // Only the hook can supply a result after all five children miss. Its value, which
                // may be null, is the method's final answer.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception exc)
            {
                // As in the other lookups, the exception is logged with the method name and
                // rethrown unchanged.
                Logger.DoLog("NozzleType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        /// <summary>
        /// This method is the internal implementation for the method InternalFindServerObject
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId to look for</param>
        /// <returns>Object with appropriate ServerObjectId/null if not found</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Search for a server object id. The requested id is compared with this object's OID,
            // so the two numbers are treated as one key here. Children are asked in the same fixed
            // order as in the deep search, and the first non-null answer is returned.
            try
            {
                Architecture.Interfaces.IObject foundObject = null;
                if (OID == nServerObjectId)
                    return this;
                if (_fieldCrossSection != null)
                {
                    // Unlike the deep search, there is no separate check of the child's own OID
                    // after this call; whether the child itself is found depends on the child's
                    // own implementation.
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldCrossSection).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }
                if (_fieldComments != null)
                {
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }
                if (_fieldInterferingOutline != null)
                {
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldInterferingOutline).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }
                if (_fieldExternalLinks != null)
                {
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }
                if (_fieldAdvancedSettings != null)
                {
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldAdvancedSettings).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }
                // The hook is asked last, and only when this object and all five children gave no
                // match; its result is returned as is, null included.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("NozzleType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        /// <summary>
        /// Collects child server objects into the shared dictionary by forwarding to each
        /// qualifying child and then to the hook. The children are the same five references,
        /// visited in the same order. This method adds no entry for this object itself. It also
        /// does not stop early: every qualifying child is visited.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a value parameter, so this increment only changes the number passed
                // down. Called with level 0, every child and the hook receive 1, and the caller's
                // own variable stays at 0.
                nHierarchyLevel++;
                // Children that are null or flagged as resource objects are skipped; only children
                // with IsResourceObject false are followed.
                if (_fieldCrossSection != null && _fieldCrossSection.IsResourceObject==false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldCrossSection).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // bOnlyIncludeLoaded is passed through unchanged. Each child applies the flag
                // itself, since this method never reads it.
                if (_fieldComments != null && _fieldComments.IsResourceObject==false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldInterferingOutline != null && _fieldInterferingOutline.IsResourceObject==false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldInterferingOutline).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject==false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldAdvancedSettings != null && _fieldAdvancedSettings.IsResourceObject==false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldAdvancedSettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook gets the already incremented level, so anything it adds sits at the
                // same depth as the five fixed children.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                // The exception is logged with this method's name and rethrown, so a failing child
                // stops the whole collection for the caller.
                Logger.DoLog("NozzleType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
    }
}
