/*
 * Holds the undo and object-lookup part of the partial NozzleType class. Undo takes the first
 * property record of an undo operation and swaps the matching field with the recorded value, so
 * that the record ends up holding the value that was current before the undo. Properties the
 * switch does not list are passed to OnCustomUndo. The lookup methods first compare the searched
 * id with this object's own OID_Long. The deep and server searches then walk six owned child
 * references in a fixed order and finally fall back to hook methods. Each int overload is marked
 * obsolete and widens its argument to long. Exceptions in the long overloads are logged at error
 * level and rethrown unchanged.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
    using System;
    using System.Security.Permissions;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Common;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

    using E = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrintConfigurationStrings;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.FormatStrings;
    using System.Xml.Serialization;
    

    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject {

        /// <summary>
        /// Reverts one property change by swapping values. Only operation[0] is read, so any
        /// further entries in the operation are not touched here. Example: if _fieldConcaveDiameter
        /// is 2.5 and the record holds 1.0, the field becomes 1.0 and the record is given 2.5.
        /// Because the record now carries the displaced value, it describes the opposite change of
        /// the one just undone.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) 
        {
            // The id selects the switch case, and the value is the one to restore. Both are copied
            // into locals because undoValue is reassigned during the swap before it is stored
            // back.
            UndoProperty undoprop = operation[0];
            PropertyId propertyId = undoprop.Id;
            object undoValue = undoprop.Value;

            // Every listed case follows the same four steps: log, save the current field in a
            // typed temporary, assign the unboxed recorded value, then put the temporary into
            // undoValue. The cast in each case must match the boxed type exactly for numeric
            // fields. For example, a boxed Int32 cast to Double throws InvalidCastException, and a
            // null value unboxed to a value type throws NullReferenceException.
            switch (propertyId) 
            {
                case PropertyId.NozzleType_Sort:
                    // The log is written before the assignment, so the first bracketed value is
                    // the field's pre-undo value and "Orig Value" is the value about to be
                    // restored. This order holds in every case below.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldSort +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    // The temporary is required because undoValue is overwritten on the next line
                    // but one. Without it, the value being replaced would be lost and could not be
                    // written back into the record.
                    NozzleSort tmpValue = _fieldSort;
                    // Unboxes the recorded value to the field's enum type. The record must
                    // therefore hold a boxed NozzleSort or a boxed value the runtime accepts for
                    // that enum.
                    _fieldSort = (NozzleSort)undoValue;
                    undoValue = tmpValue;
                    break;
                case PropertyId.NozzleType_TypeRingColor:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldTypeRingColor +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    // System.Drawing.Color is a struct, so the temporary holds a full copy of the
                    // colour, and boxing it into undoValue keeps that copy independent of later
                    // changes to the field.
                    System.Drawing.Color tmpValue1 = _fieldTypeRingColor;
                    _fieldTypeRingColor = (System.Drawing.Color)undoValue;
                    undoValue = tmpValue1;
                    break;
                case PropertyId.NozzleType_SortRingColor:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldSortRingColor +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    System.Drawing.Color tmpValue2 = _fieldSortRingColor;
                    _fieldSortRingColor = (System.Drawing.Color)undoValue;
                    undoValue = tmpValue2;
                    break;
                case PropertyId.NozzleType_Material:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldMaterial +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    NozzleMaterial tmpValue3 = _fieldMaterial;
                    _fieldMaterial = (NozzleMaterial)undoValue;
                    undoValue = tmpValue3;
                    break;
                case PropertyId.NozzleType_Concave:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldConcave +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    // The recorded value must be a boxed bool. A null or any other boxed type
                    // makes this unboxing throw, and the exception escapes Undo because there is
                    // no catch here.
                    Boolean tmpValue4 = _fieldConcave;
                    _fieldConcave = (Boolean)undoValue;
                    undoValue = tmpValue4;
                    break;
                case PropertyId.NozzleType_ConcaveDiameter:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldConcaveDiameter +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    // Double fields need an exact boxed Double in the record. A boxed Int32 or
                    // Single would not convert implicitly during unboxing and would throw instead.
                    Double tmpValue5 = _fieldConcaveDiameter;
                    _fieldConcaveDiameter = (Double)undoValue;
                    undoValue = tmpValue5;
                    break;
                case PropertyId.NozzleType_ConcaveWidth:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldConcaveWidth +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue6 = _fieldConcaveWidth;
                    _fieldConcaveWidth = (Double)undoValue;
                    undoValue = tmpValue6;
                    break;
                case PropertyId.NozzleType_FlatDiameter:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldFlatDiameter +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue7 = _fieldFlatDiameter;
                    _fieldFlatDiameter = (Double)undoValue;
                    undoValue = tmpValue7;
                    break;
                case PropertyId.NozzleType_VacuumCrossSection:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldVacuumCrossSection +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue8 = _fieldVacuumCrossSection;
                    _fieldVacuumCrossSection = (Double)undoValue;
                    undoValue = tmpValue8;
                    break;
                case PropertyId.NozzleType_MCNumber:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldMCNumber +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    // Int32 fields require a boxed Int32. A boxed Int64 with the same numeric
                    // value still fails the unboxing cast.
                    Int32 tmpValue9 = _fieldMCNumber;
                    _fieldMCNumber = (Int32)undoValue;
                    undoValue = tmpValue9;
                    break;
                case PropertyId.NozzleType_MaxVacOpen:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldMaxVacOpen +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Int32 tmpValue10 = _fieldMaxVacOpen;
                    _fieldMaxVacOpen = (Int32)undoValue;
                    undoValue = tmpValue10;
                    break;
                case PropertyId.NozzleType_MinVacDiff:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldMinVacDiff +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Int32 tmpValue11 = _fieldMinVacDiff;
                    _fieldMinVacDiff = (Int32)undoValue;
                    undoValue = tmpValue11;
                    break;
                case PropertyId.NozzleType_CubicVac:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldCubicVac +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Int32 tmpValue12 = _fieldCubicVac;
                    _fieldCubicVac = (Int32)undoValue;
                    undoValue = tmpValue12;
                    break;
                case PropertyId.NozzleType_NonCubicVac:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldNonCubicVac +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Int32 tmpValue13 = _fieldNonCubicVac;
                    _fieldNonCubicVac = (Int32)undoValue;
                    undoValue = tmpValue13;
                    break;
                case PropertyId.NozzleType_VacTolLeaky:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldVacTolLeaky +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Int32 tmpValue14 = _fieldVacTolLeaky;
                    _fieldVacTolLeaky = (Int32)undoValue;
                    undoValue = tmpValue14;
                    break;
                case PropertyId.NozzleType_VacTolDirty:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldVacTolDirty +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Int32 tmpValue15 = _fieldVacTolDirty;
                    _fieldVacTolDirty = (Int32)undoValue;
                    undoValue = tmpValue15;
                    break;
                case PropertyId.NozzleType_Supports0201:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldSupports0201 +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue16 = _fieldSupports0201;
                    _fieldSupports0201 = (Boolean)undoValue;
                    undoValue = tmpValue16;
                    break;
                case PropertyId.NozzleType_BaseTypeID:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldBaseTypeID +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    // Same swap for the ResourceIDs field. The temporary takes whatever the field
                    // holds at this point, and that becomes the value given back to the record.
                    ResourceIDs tmpValue17 = _fieldBaseTypeID;
                    _fieldBaseTypeID = (ResourceIDs)undoValue;
                    undoValue = tmpValue17;
                    break;
                case PropertyId.NozzleType_MaxDiameter:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldMaxDiameter +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue18 = _fieldMaxDiameter;
                    _fieldMaxDiameter = (Double)undoValue;
                    undoValue = tmpValue18;
                    break;
                case PropertyId.NozzleType_RealHeight:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldRealHeight +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue19 = _fieldRealHeight;
                    _fieldRealHeight = (Double)undoValue;
                    undoValue = tmpValue19;
                    break;
                case PropertyId.NozzleType_CanHandleSmallForces:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldCanHandleSmallForces +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue20 = _fieldCanHandleSmallForces;
                    _fieldCanHandleSmallForces = (Boolean)undoValue;
                    undoValue = tmpValue20;
                    break;
                case PropertyId.NozzleType_IsLowForce:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldIsLowForce +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue21 = _fieldIsLowForce;
                    _fieldIsLowForce = (Boolean)undoValue;
                    undoValue = tmpValue21;
                    break;
                case PropertyId.NozzleType_NozzleMeasureModeHeight:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldNozzleMeasureModeHeight +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    // The height and vacuum measure modes share the NozzleMeasureMode type but are
                    // separate fields with separate property ids. Each id swaps only its own
                    // field.
                    NozzleMeasureMode tmpValue22 = _fieldNozzleMeasureModeHeight;
                    _fieldNozzleMeasureModeHeight = (NozzleMeasureMode)undoValue;
                    undoValue = tmpValue22;
                    break;
                case PropertyId.NozzleType_ForceContactlessPickup:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldForceContactlessPickup +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue23 = _fieldForceContactlessPickup;
                    _fieldForceContactlessPickup = (Boolean)undoValue;
                    undoValue = tmpValue23;
                    break;
                case PropertyId.NozzleType_Supports01005:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldSupports01005 +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue24 = _fieldSupports01005;
                    _fieldSupports01005 = (Boolean)undoValue;
                    undoValue = tmpValue24;
                    break;
                case PropertyId.NozzleType_Mass:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldMass +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue25 = _fieldMass;
                    _fieldMass = (Double)undoValue;
                    undoValue = tmpValue25;
                    break;
                case PropertyId.NozzleType_ComponentAdhesionCoefficient:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldComponentAdhesionCoefficient +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue26 = _fieldComponentAdhesionCoefficient;
                    _fieldComponentAdhesionCoefficient = (Double)undoValue;
                    undoValue = tmpValue26;
                    break;
                case PropertyId.NozzleType_DpMomentOfInertia:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldDpMomentOfInertia +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue27 = _fieldDpMomentOfInertia;
                    _fieldDpMomentOfInertia = (Double)undoValue;
                    undoValue = tmpValue27;
                    break;
                case PropertyId.NozzleType_RotationSymetryAxisAngle:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldRotationSymetryAxisAngle +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    RotationSymetryAxisAngle tmpValue28 = _fieldRotationSymetryAxisAngle;
                    _fieldRotationSymetryAxisAngle = (RotationSymetryAxisAngle)undoValue;
                    undoValue = tmpValue28;
                    break;
                case PropertyId.NozzleType_IdScan:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldIdScan +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue29 = _fieldIdScan;
                    _fieldIdScan = (Boolean)undoValue;
                    undoValue = tmpValue29;
                    break;
                case PropertyId.NozzleType_ScanId:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldScanId +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Int32 tmpValue30 = _fieldScanId;
                    _fieldScanId = (Int32)undoValue;
                    undoValue = tmpValue30;
                    break;
                case PropertyId.NozzleType_Supports03015:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldSupports03015 +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue31 = _fieldSupports03015;
                    _fieldSupports03015 = (Boolean)undoValue;
                    undoValue = tmpValue31;
                    break;
                case PropertyId.NozzleType_HasAdvancedSettings:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldHasAdvancedSettings +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue32 = _fieldHasAdvancedSettings;
                    _fieldHasAdvancedSettings = (Boolean)undoValue;
                    undoValue = tmpValue32;
                    break;
                case PropertyId.NozzleType_SoftTouch:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldSoftTouch +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue33 = _fieldSoftTouch;
                    _fieldSoftTouch = (Boolean)undoValue;
                    undoValue = tmpValue33;
                    break;
                case PropertyId.NozzleType_AllowedMaximumForce:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldAllowedMaximumForce +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue34 = _fieldAllowedMaximumForce;
                    _fieldAllowedMaximumForce = (Double)undoValue;
                    undoValue = tmpValue34;
                    break;
                case PropertyId.NozzleType_HighForceNozzleInterfaceClamping:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldHighForceNozzleInterfaceClamping +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue35 = _fieldHighForceNozzleInterfaceClamping;
                    _fieldHighForceNozzleInterfaceClamping = (Boolean)undoValue;
                    undoValue = tmpValue35;
                    break;
                case PropertyId.NozzleType_NominalHeight:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldNominalHeight +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Double tmpValue36 = _fieldNominalHeight;
                    _fieldNominalHeight = (Double)undoValue;
                    undoValue = tmpValue36;
                    break;
                case PropertyId.NozzleType_NozzleMeasureModeVacuum:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldNozzleMeasureModeVacuum +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    NozzleMeasureMode tmpValue37 = _fieldNozzleMeasureModeVacuum;
                    _fieldNozzleMeasureModeVacuum = (NozzleMeasureMode)undoValue;
                    undoValue = tmpValue37;
                    break;
                case PropertyId.NozzleType_RejectPossible:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldRejectPossible +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue38 = _fieldRejectPossible;
                    _fieldRejectPossible = (Boolean)undoValue;
                    undoValue = tmpValue38;
                    break;
                case PropertyId.NozzleType_IsMechanicalGripper:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName +
                        "] OID [" + OID_Long  +
                        "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldIsMechanicalGripper +
                        "] Orig Value = [" + undoValue + "].", "Undo");
                    Boolean tmpValue39 = _fieldIsMechanicalGripper;
                    _fieldIsMechanicalGripper = (Boolean)undoValue;
                    undoValue = tmpValue39;
                    break;
                // Any property id without a case here is handed to OnCustomUndo along with the
                // recorded value. Whatever it returns is written back into the record in place of
                // the recorded value. A handler that keeps the swap convention used above
                // therefore returns the value it displaced.
                default:
                    undoValue = OnCustomUndo(propertyId, undoValue);
                    break;
            }

            // Stores the displaced value, or the hook's result, into undoprop, so the local record
            // now carries the value from before this undo.
            undoprop.Value = undoValue;
        }
        /// <summary>
        /// Kept for callers that still pass int OIDs. Widening int to long is lossless, so for
        /// example -5 and 42 reach the long overload unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of " +
            "type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds an object by OID starting at this nozzle type. A match on this object's own OID
        /// wins; otherwise the search is delegated to InternalFindSubObject, and its result,
        /// including null, is returned as is.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
 	            // Checking self first means a request for this nozzle type's own OID never reaches
 	            // the sub-object search.
 	            if (OID_Long == nOid) {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                // The exception is logged with the method name and then rethrown with a bare
                // throw, which keeps the original stack trace for the caller.
                Common.Proxy.Logging.Logger.DoLog("NozzleType.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Obsolete int entry point for the deep search. It widens the id losslessly and forwards
        /// to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of " +
            "type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Depth-first search through owned children, in this order: self, CrossSection, Comments,
        /// InterferingOutline, ExternalLinks, NozzleContaminationScan, AdvancedSettings, and then
        /// the OnInternalFindObjectDeep hook. The first hit is returned, so if the same OID were
        /// reachable in two subtrees, the earlier one in this order would be returned.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Starts as null so that an object with no children and no hook result ends up
                // returning null, meaning not found.
                IObject tmpObject = null;
                if (OID_Long == nOid) {
                    return this;
                }
                // Children that are null are skipped, so an unset reference never causes a failure
                // during the search.
                if (_fieldCrossSection != null) {
                    // The child's own OID is compared before recursing, so a direct child is
                    // returned without a call into its subtree.
                    if (_fieldCrossSection.OID_Long == nOid) {
                        return _fieldCrossSection;
                    }
                    // The child is cast to InternalIObject to reach its deep search. If a child
                    // did not implement that interface, the cast would throw, and the exception
                    // would be logged by the catch below and rethrown.
                    tmpObject = ((InternalIObject)_fieldCrossSection).InternalFindObjectDeep(nOid);
                    // A null result only means the id was not found in this child's subtree, so
                    // the search moves on to the next child.
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldComments != null) {
                    if (_fieldComments.OID_Long == nOid) {
                        return _fieldComments;
                    }
                    tmpObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldInterferingOutline != null) {
                    if (_fieldInterferingOutline.OID_Long == nOid) {
                        return _fieldInterferingOutline;
                    }
                    tmpObject = ((InternalIObject)_fieldInterferingOutline).InternalFindObjectDeep(nOid);
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldExternalLinks != null) {
                    if (_fieldExternalLinks.OID_Long == nOid) {
                        return _fieldExternalLinks;
                    }
                    tmpObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldNozzleContaminationScan != null) {
                    if (_fieldNozzleContaminationScan.OID_Long == nOid) {
                        return _fieldNozzleContaminationScan;
                    }
                    tmpObject = ((InternalIObject)_fieldNozzleContaminationScan).InternalFindObjectDeep(nOid);
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldAdvancedSettings != null) {
                    if (_fieldAdvancedSettings.OID_Long == nOid) {
                        return _fieldAdvancedSettings;
                    }
                    tmpObject = ((InternalIObject)_fieldAdvancedSettings).InternalFindObjectDeep(nOid);
                    if (tmpObject != null) return tmpObject;
                }
                // The hook is the final step and its result is returned directly, so a null from
                // the hook becomes the method's not-found result.
                tmpObject = OnInternalFindObjectDeep(nOid);
                return tmpObject;
            }
            catch (Exception ex)
            {
                // Logs with the deep-search method name and rethrows, so a failure in any child's
                // search surfaces at the caller with its original stack.
                Common.Proxy.Logging.Logger.DoLog("NozzleType.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Obsolete int entry point for the server-object search. It widens the id to long and
        /// forwards unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of " +
            "type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Conversion to long cannot overflow, so every int id maps to the same numeric long
            // id.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches the same six children in the same order as the deep search, but without
        /// comparing each child's OID_Long here. Each child's own InternalFindServerObject decides
        /// whether it matches. The only direct comparison is this object's OID_Long against the
        /// given id.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Left unassigned because every path assigns it before reading it, either from a
                // child's search or from the final hook call.
                IObject tmpObject;
                if (OID_Long == nServerObjectId) {
                    return this;
                }
                // Null children are skipped. A non-null child is searched through its
                // InternalIObject implementation, and a non-null result ends the walk immediately.
                if (_fieldCrossSection != null) {
                    tmpObject = ((InternalIObject)_fieldCrossSection).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldComments != null) {
                    tmpObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldInterferingOutline != null) {
                    tmpObject = ((InternalIObject)_fieldInterferingOutline).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldExternalLinks != null) {
                    tmpObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldNozzleContaminationScan != null) {
                    tmpObject = ((InternalIObject)_fieldNozzleContaminationScan).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null) return tmpObject;
                }
                if (_fieldAdvancedSettings != null) {
                    tmpObject = ((InternalIObject)_fieldAdvancedSettings).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null) return tmpObject;
                }
                // Reached only when neither this object nor any child matched. The hook's answer,
                // possibly null, is returned as the final result.
                tmpObject = OnInternalFindServerObject(nServerObjectId);
                return tmpObject;
            }
            catch (Exception ex)
            {
                // Logs at error level with the server-search method name and rethrows with a bare
                // throw, so callers see the original exception and stack trace.
                Common.Proxy.Logging.Logger.DoLog("NozzleType.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

    }
}
