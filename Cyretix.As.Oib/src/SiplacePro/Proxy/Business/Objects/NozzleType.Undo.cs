/*
 * Reverses one recorded property change on a NozzleType and finds objects by OID. Undo takes the
 * first UndoProperty of an UndoOperation, puts its value into the backing field named by its
 * PropertyId, and writes the field's previous value back into that UndoProperty. Because the
 * values are swapped rather than overwritten, applying the same operation a second time restores
 * the state that the first call reversed. The NozzleTipDIPF case also detaches the outgoing child
 * object and attaches the incoming one. Property ids not handled here go to OnCustomUndo. The int
 * OID overloads widen their argument and forward to the long overloads, and the long lookup checks
 * this object before searching its sub-objects.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    /// <summary>Provides access to resource of type NozzleType.</summary>
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject, IDeserializationCallback, IUndo
    {
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the entry at index 0 of the operation is read, so each call reverses exactly
            // one property and ignores any other entries the operation may hold.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            // On entry newValue holds the value to restore. Each case below replaces it with the
            // value being overwritten, so on exit it holds what a later redo must put back.
            object newValue = property.Value;
            object origValue;
            // Every case casts the boxed value to the field's exact type. Unboxing requires the
            // exact boxed type, so a boxed int reaching a double field throws
            // InvalidCastException. A null reaching a value-type field throws
            // NullReferenceException, and the field is left unchanged because the throw comes
            // before the assignment.
            switch (id)
            {
                case PropertyId.NozzleType_Sort:
                    // The log is written before the assignment, so it records the current field
                    // value next to the incoming value that is about to replace it.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSort + "] Orig Value = [" + newValue + "].", "Undo");
                    // The old value is kept in origValue first; assigning the field before this
                    // would lose it.
                    origValue = _fieldSort;
                    _fieldSort = (NozzleSort)newValue;
                    // Swap trace: if _fieldSort currently holds X and the undo property holds Y,
                    // after this case the field holds Y and newValue holds X. The line after the
                    // switch then stores X in the property, so a second Undo with the same
                    // operation restores X.
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_TypeRingColor:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldTypeRingColor + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldTypeRingColor;
                    // System.Drawing.Color is a struct, so the cast unboxes a copy and a null
                    // value throws instead of clearing the colour.
                    _fieldTypeRingColor = (System.Drawing.Color)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_SortRingColor:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSortRingColor + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldSortRingColor;
                    _fieldSortRingColor = (System.Drawing.Color)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_Material:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMaterial + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldMaterial;
                    // Unboxing to an enum also accepts a value boxed as the enum's underlying
                    // integral type, but not one boxed as a different integral type.
                    _fieldMaterial = (NozzleMaterial)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_Concave:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldConcave + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldConcave;
                    // Boolean flags follow the same swap pattern. A non-bool value, even a boxed 0
                    // or 1, fails the cast.
                    _fieldConcave = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_ConcaveDiameter:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldConcaveDiameter + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldConcaveDiameter;
                    // The boxed value must be a double. A boxed float or int throws
                    // InvalidCastException here even though it would convert implicitly if it were
                    // not boxed.
                    _fieldConcaveDiameter = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_ConcaveWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldConcaveWidth + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldConcaveWidth;
                    _fieldConcaveWidth = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_FlatDiameter:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldFlatDiameter + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldFlatDiameter;
                    _fieldFlatDiameter = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_VacuumCrossSection:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVacuumCrossSection + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldVacuumCrossSection;
                    _fieldVacuumCrossSection = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_MCNumber:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMCNumber + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldMCNumber;
                    // Integer properties use the same swap. The value must be boxed as int, so a
                    // boxed long or short fails.
                    _fieldMCNumber = (int)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_MaxVacOpen:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMaxVacOpen + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldMaxVacOpen;
                    _fieldMaxVacOpen = (int)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_MinVacDiff:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMinVacDiff + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldMinVacDiff;
                    _fieldMinVacDiff = (int)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_CubicVac:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCubicVac + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldCubicVac;
                    _fieldCubicVac = (int)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_NonCubicVac:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldNonCubicVac + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldNonCubicVac;
                    _fieldNonCubicVac = (int)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_VacTolLeaky:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVacTolLeaky + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldVacTolLeaky;
                    _fieldVacTolLeaky = (int)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_VacTolDirty:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVacTolDirty + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldVacTolDirty;
                    _fieldVacTolDirty = (int)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_Supports0201:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSupports0201 + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldSupports0201;
                    _fieldSupports0201 = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldBaseTypeID;
                    // The base type id uses the ResourceIDs type from the Contracts namespace, not
                    // one from the proxy type namespaces imported above, so the value must be
                    // boxed as that exact type.
                    _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_MaxDiameter:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMaxDiameter + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldMaxDiameter;
                    _fieldMaxDiameter = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_RealHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRealHeight + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldRealHeight;
                    _fieldRealHeight = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_CanHandleSmallForces:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCanHandleSmallForces + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldCanHandleSmallForces;
                    _fieldCanHandleSmallForces = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_IsLowForce:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldIsLowForce + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldIsLowForce;
                    _fieldIsLowForce = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_NozzleMeasureModeHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldNozzleMeasureModeHeight + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldNozzleMeasureModeHeight;
                    _fieldNozzleMeasureModeHeight = (NozzleMeasureMode)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_ForceContactlessPickup:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldForceContactlessPickup + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldForceContactlessPickup;
                    _fieldForceContactlessPickup = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_Supports01005:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSupports01005 + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldSupports01005;
                    _fieldSupports01005 = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_Mass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMass + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldMass;
                    _fieldMass = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_ComponentAdhesionCoefficient:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentAdhesionCoefficient + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldComponentAdhesionCoefficient;
                    _fieldComponentAdhesionCoefficient = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_DpMomentOfInertia:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDpMomentOfInertia + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldDpMomentOfInertia;
                    _fieldDpMomentOfInertia = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_RotationSymetryAxisAngle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRotationSymetryAxisAngle + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldRotationSymetryAxisAngle;
                    // RotationSymetryAxisAngle is cast by its full name from the proxy business
                    // types namespace.
                    _fieldRotationSymetryAxisAngle = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationSymetryAxisAngle)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_IdScan:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldIdScan + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldIdScan;
                    _fieldIdScan = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_ScanId:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldScanId + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldScanId;
                    _fieldScanId = (int)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_Supports03015:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSupports03015 + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldSupports03015;
                    _fieldSupports03015 = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_HasAdvancedSettings:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldHasAdvancedSettings + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldHasAdvancedSettings;
                    _fieldHasAdvancedSettings = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_AllowedMaximumForce:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAllowedMaximumForce + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldAllowedMaximumForce;
                    _fieldAllowedMaximumForce = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_HighForceNozzleInterfaceClamping:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldHighForceNozzleInterfaceClamping + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldHighForceNozzleInterfaceClamping;
                    _fieldHighForceNozzleInterfaceClamping = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_VisionNozzleTipScanningRate:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVisionNozzleTipScanningRate + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldVisionNozzleTipScanningRate;
                    _fieldVisionNozzleTipScanningRate = (int)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_NominalHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldNominalHeight + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldNominalHeight;
                    _fieldNominalHeight = (double)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_NozzleMeasureModeVacuum:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldNozzleMeasureModeVacuum + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldNozzleMeasureModeVacuum;
                    _fieldNozzleMeasureModeVacuum = (NozzleMeasureMode)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_RejectPossible:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRejectPossible + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldRejectPossible;
                    _fieldRejectPossible = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_IsMechanicalGripper:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldIsMechanicalGripper + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldIsMechanicalGripper;
                    _fieldIsMechanicalGripper = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_VisionNozzleTipScanning:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVisionNozzleTipScanning + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldVisionNozzleTipScanning;
                    _fieldVisionNozzleTipScanning = (bool)newValue;
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_NozzleTipDIPF:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldNozzleTipDIPF + "] Orig Value = [" + newValue + "].", "Undo");

                    // The comparison is by reference through object, so the outgoing child is
                    // detached only when it exists and is a different instance from the one being
                    // restored. If both are the same instance, the remove step is skipped and only
                    // the attach steps below run.
                    if (_fieldNozzleTipDIPF != null && (object)_fieldNozzleTipDIPF != newValue)
                    {
                        // The outgoing child is removed from the sub-object cache and has its
                        // parent cleared before the field is replaced, so it is no longer linked
                        // to this object once it becomes the value held for redo.
                        _fieldNozzleTipDIPF.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    // origValue keeps the outgoing child, which may be null, so a later redo can
                    // reattach that same instance by running this case again.
                    origValue = _fieldNozzleTipDIPF;
                    // This is a reference cast, so null passes through and leaves the nozzle type
                    // with no tip child. An object of another type throws InvalidCastException
                    // after the old child has already been detached.
                    _fieldNozzleTipDIPF = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleTipDIPF)newValue;
                    // The attach steps run only when a child is being restored. Undoing back to no
                    // child leaves nothing to link.
                    if (_fieldNozzleTipDIPF != null)
                    {
                        // The restored child is made to point to this nozzle type as its parent
                        // before it is registered in the cache on the next line.
                        _fieldNozzleTipDIPF.SetParent((IObject)this, false, true);
                        // Registration in this object's sub-object cache mirrors the removal
                        // above, so each swap leaves exactly one of the two instances linked.
                        _fieldNozzleTipDIPF.AddToServerObjectSubObjectCache(this);
                    }
                    newValue = origValue;
                    break;
                case PropertyId.NozzleType_MaterialNumber:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMaterialNumber + "] Orig Value = [" + newValue + "].", "Undo");
                    origValue = _fieldMaterialNumber;
                    // Strings are reference types, so a null value is accepted and stored as null
                    // rather than throwing.
                    _fieldMaterialNumber = (string)newValue;
                    newValue = origValue;
                    break;
                default:
                    // Any id without a case here, including ones that are not NozzleType
                    // properties, goes to OnCustomUndo. That method must apply the value and
                    // return the value to hand back. Whatever it returns becomes the property's
                    // new value below.
                    newValue = OnCustomUndo(id, newValue);
                    break;
            }
            // Writing the swapped value back into the same UndoProperty instance is what makes the
            // operation reversible. Without this line a second Undo would apply the same value
            // again instead of restoring the earlier one.
            property.Value = newValue;
        }

        /// <summary>Enables finding of a specific object using its unique indentification number (OID).
        /// Finds the sub object for the current object with the specified OID.</summary>
        /// <param name="nOid">OID of the wanted object.</param>
        /// <returns>Corresponding object of the current object if an object with the specified OID was found, <c>null</c> otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widening int to long is lossless and keeps the sign: 42 becomes 42L and -1 becomes
            // -1L. Both overloads therefore match the same objects.
            return InternalFindObject((long)nOid);
        }

        /// <summary>Enables finding of a specific object using its unique indentification number (OID). Finds the sub object for the current object with the specified OID.</summary>
        /// <param name="nOid">OID of the wanted object.</param>
        /// <returns>Corresponding object of the current object if an object with the specified OID was found, <c>null</c> otherwise.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            // Any exception from the lookup is logged at error level and then rethrown with a bare
            // throw, which keeps the original stack trace for the caller.
            try
            {
                // This object's own OID is checked first, so a request for it returns immediately
                // and never reaches the sub-object search.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // For any other OID the result is whatever InternalFindSubObject returns. Per the
                // summary above, that is null when nothing matches.
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                // The log names the method explicitly because the same message text could
                // otherwise come from any object's lookup.
                Logger.DoLog("NozzleType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw rethrows the same exception object, so callers see the original
                // exception type rather than a wrapper.
                throw;
            }
        }

        /// <summary>Enables finding of a specific object using its unique indentification number (OID).
        /// Finds the sub object for the current object with the specified OID.</summary>
        /// <param name="nOid">OID of the wanted object.</param>
        /// <returns>Corresponding object of the current object if an object with the specified OID was found, <c>null</c> otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // The deep variant widens the OID in the same way and delegates to the long overload,
            // so an int OID and its long value always give the same result.
            return InternalFindObjectDeep((long)nOid);
        }
    }
}
