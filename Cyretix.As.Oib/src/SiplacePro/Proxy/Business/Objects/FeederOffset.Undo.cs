/*
 * Reverses single recorded property changes on a feeder offset proxy, and walks the objects it
 * holds to find, collect or test for objects by OID. Undo takes the first property of an undo
 * operation and puts its stored value back into the matching field. It then puts the replaced
 * value into the record, so the same record can later reapply the change. The hierarchy methods
 * share the barcode interpolation child, the two fiducial type references and their coupler ids;
 * some methods resolve a missing reference from its coupler and cache it in the field. Every
 * method ends by handing over to an On... hook, and logs then rethrows any exception.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Common.Proxy.Logging;
    using Architecture.Attributes;
    using Architecture.BaseClasses;
    using Architecture.Interfaces;
    using Architecture.Objects;
    using Architecture.Rollback;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Types;
    
    
    /// <summary>
    /// FeederOffset Business Object Proxy
    /// </summary>
    /// <remarks>
    /// Feeder offset is used to configure components on the feeder under a specific panel
    /// </remarks>
    public sealed partial class FeederOffset : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region IUndo members

        /// <summary>
        /// Restores one property from the operation and swaps values with the record. On entry the
        /// record holds the value to put back; on exit it holds the value the field had before.
        /// Calling this again with the same operation therefore flips the field back. For
        /// value-type properties the record must hold a boxed value of exactly the field's type; a
        /// boxed value of another type or null makes the unboxing cast throw, and the field then
        /// keeps its old value.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first entry of the operation is read and updated; this method never looks
            // at any other entries.
            UndoProperty prop = operation[0];
            // get the original value and store the current one for redo...
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = prop.Id;
            // value starts as the value to restore and is reused to carry the replaced value back
            // to the record. Example: PackXTolerance is 0.5 and the record holds 0.3; after the
            // swap the field is 0.3 and value is 0.5.
            object value = prop.Value;
            // Each listed case follows the same order: log, box the current field, assign the
            // restored value, then swap. Properties not listed fall through to the default hook.
            switch (propId)
            {
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_MeasurePickupPositionBeforeInitialPick:
                // Logged before the field changes, so the first bracket shows the value being
                // replaced and "Orig Value" shows the value being restored, tagged "Undo".
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldMeasurePickupPositionBeforeInitialPick,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                // The current value is boxed into a local before the assignment. If the field were
                // assigned first, the value needed for redo would be lost.
                object redo_fieldFEEDER_OFFSET_bMeasurePickupPositionBeforeInitialPick = _fieldMeasurePickupPositionBeforeInitialPick; ;
                // Unboxing to bool works only when the record holds a boxed bool. A boxed int such
                // as 1, or null, makes the cast throw.
                _fieldMeasurePickupPositionBeforeInitialPick = (bool) value;
                // value now holds the replaced flag and is written back to the record after the
                // switch.
                value = redo_fieldFEEDER_OFFSET_bMeasurePickupPositionBeforeInitialPick;
                break;
            // A bool property, handled the same way as the pickup-position flag.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_UseAsSpareComponent:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldUseAsSpareComponent,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_bUseAsSpareComponent = _fieldUseAsSpareComponent; ;
                _fieldUseAsSpareComponent = (bool) value;
                value = redo_fieldFEEDER_OFFSET_bUseAsSpareComponent;
                break;
            // A double property. The cast unboxes and does not convert, so a tolerance stored as a
            // boxed float or int, even 0, makes it throw.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_PackXTolerance:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldPackXTolerance,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                // Example: the field is 0.1 and the record holds 0.2. The local keeps 0.1, the
                // field becomes 0.2 and the record ends holding 0.1.
                object redo_fieldFEEDER_OFFSET_fPackXTolerance = _fieldPackXTolerance; ;
                _fieldPackXTolerance = (double) value;
                value = redo_fieldFEEDER_OFFSET_fPackXTolerance;
                break;
            // Same double swap as the X tolerance, applied to the Y tolerance field.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_PackYTolerance:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldPackYTolerance,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fPackYTolerance = _fieldPackYTolerance; ;
                _fieldPackYTolerance = (double) value;
                value = redo_fieldFEEDER_OFFSET_fPackYTolerance;
                break;
            // Same double swap, applied to the angle tolerance field.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_PackAngleTolerance:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldPackAngleTolerance,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fPackAngleTolerance = _fieldPackAngleTolerance; ;
                _fieldPackAngleTolerance = (double) value;
                value = redo_fieldFEEDER_OFFSET_fPackAngleTolerance;
                break;
            // The three component location cases, X, Y and Z, each swap only their own coordinate,
            // so undoing X leaves Y and Z as they are.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_ComponentLocationX:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldComponentLocationX,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fComponentLocationX = _fieldComponentLocationX; ;
                _fieldComponentLocationX = (double) value;
                value = redo_fieldFEEDER_OFFSET_fComponentLocationX;
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_ComponentLocationY:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldComponentLocationY,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fComponentLocationY = _fieldComponentLocationY; ;
                _fieldComponentLocationY = (double) value;
                value = redo_fieldFEEDER_OFFSET_fComponentLocationY;
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_ComponentLocationZ:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldComponentLocationZ,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fComponentLocationZ = _fieldComponentLocationZ; ;
                _fieldComponentLocationZ = (double) value;
                value = redo_fieldFEEDER_OFFSET_fComponentLocationZ;
                break;
            // A double property with the same exact-type rule as the other doubles.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_Angle:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldAngle,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fAngle = _fieldAngle; ;
                _fieldAngle = (double) value;
                value = redo_fieldFEEDER_OFFSET_fAngle;
                break;
            // An int property. A value boxed as long or short is not accepted, even a small one
            // such as 5, because unboxing needs the exact type.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_WaitTime:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldWaitTime,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_dwWaitTime = _fieldWaitTime; ;
                _fieldWaitTime = (int) value;
                value = redo_fieldFEEDER_OFFSET_dwWaitTime;
                break;
            // An int property handled like WaitTime. No range check is done, so a negative stored
            // value is restored as it is.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_ComponentCutOffCount:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldComponentCutOffCount,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_dwComponentCutOffCount = _fieldComponentCutOffCount; ;
                _fieldComponentCutOffCount = (int) value;
                value = redo_fieldFEEDER_OFFSET_dwComponentCutOffCount;
                break;
            // The fiducial X and Y offsets are separate double fields, each undone on its own.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_OffsetFiducialX:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldOffsetFiducialX,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fOffsetFiducialX = _fieldOffsetFiducialX; ;
                _fieldOffsetFiducialX = (double) value;
                value = redo_fieldFEEDER_OFFSET_fOffsetFiducialX;
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_OffsetFiducialY:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldOffsetFiducialY,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fOffsetFiducialY = _fieldOffsetFiducialY; ;
                _fieldOffsetFiducialY = (double) value;
                value = redo_fieldFEEDER_OFFSET_fOffsetFiducialY;
                break;
            // A reference property. The cast to FiducialType accepts null, unlike the value-type
            // cases, so a record holding null clears the reference.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_FiducialTypeRef:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldFiducialType,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                // The old reference, not a copy, is kept for redo. Redo therefore gets back the
                // same FiducialType instance.
                object redo_fieldFEEDER_OFFSET_rFiducialType = _fieldFiducialType;
                _fieldFiducialType = (FiducialType) value;
                value = redo_fieldFEEDER_OFFSET_rFiducialType;
                // Once the object reference changes, the coupler id is set to match it. Methods
                // that resolve a missing reference from its coupler, such as
                // InternalFindObjectDeep, then see the id of the restored object rather than the
                // old one.
                if ((null != this._fieldFiducialType))
                {
                    // The coupler takes the restored object's long OID within this object's
                    // session.
                    this._fieldFiducialTypeId.SetOID(this._fieldFiducialType.OID_Long, base.SessionInstance);
                }
                else
                {
                    // With no fiducial type restored, the coupler id is set to 0, in the same
                    // session.
                    this._fieldFiducialTypeId.SetOID(0, base.SessionInstance);
                }
                break;
            // Stored as an int field; the swap follows the int rule, with no check against allowed
            // values.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_XFeederTravelProfile:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldXFeederTravelProfile,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_eXFeederTravelProfile = _fieldXFeederTravelProfile; ;
                _fieldXFeederTravelProfile = (int) value;
                value = redo_fieldFEEDER_OFFSET_eXFeederTravelProfile;
                break;
            // An int property; the swap follows the same order as WaitTime.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_ComponentChangingTime:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldComponentChangingTime,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_dwComponentChangingTime = _fieldComponentChangingTime; ;
                _fieldComponentChangingTime = (int) value;
                value = redo_fieldFEEDER_OFFSET_dwComponentChangingTime;
                break;
            // An int property; the swap follows the same order as the other ints.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_Pitch:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldPitch,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_tPitch = _fieldPitch; ;
                _fieldPitch = (int) value;
                value = redo_fieldFEEDER_OFFSET_tPitch;
                break;
            // An int property; the value is restored as stored, with no range check.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldUserDefinedTapeFeederPickUpPosition,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_iUserDefinedTapeFeederPickUpPosition = _fieldUserDefinedTapeFeederPickUpPosition; ;
                _fieldUserDefinedTapeFeederPickUpPosition = (int) value;
                value = redo_fieldFEEDER_OFFSET_iUserDefinedTapeFeederPickUpPosition;
                break;
            // The barcode fiducial X and Y offsets are separate double fields with the same
            // exact-type rule.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_OffsetBarcodeFiducialX:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldOffsetBarcodeFiducialX,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fOffsetBarcodeFiducialX = _fieldOffsetBarcodeFiducialX; ;
                _fieldOffsetBarcodeFiducialX = (double) value;
                value = redo_fieldFEEDER_OFFSET_fOffsetBarcodeFiducialX;
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_OffsetBarcodeFiducialY:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldOffsetBarcodeFiducialY,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_fOffsetBarcodeFiducialY = _fieldOffsetBarcodeFiducialY; ;
                _fieldOffsetBarcodeFiducialY = (double) value;
                value = redo_fieldFEEDER_OFFSET_fOffsetBarcodeFiducialY;
                break;
            // A reference property handled like FiducialTypeRef, but on the barcode fiducial field
            // and its own coupler, so the two fiducial references never affect each other.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_BarcodeFiducialTypeRef:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldBarcodeFiducialType,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                // The replaced barcode fiducial reference is kept for redo, so the record ends
                // holding the old instance or null.
                object redo_fieldFEEDER_OFFSET_rBarcodeFiducialType = _fieldBarcodeFiducialType;
                _fieldBarcodeFiducialType = (FiducialType) value;
                value = redo_fieldFEEDER_OFFSET_rBarcodeFiducialType;
                // The barcode coupler id is set to match the restored reference, taking its OID or
                // 0 when the reference is null.
                if ((null != this._fieldBarcodeFiducialType))
                {
                    this._fieldBarcodeFiducialTypeId.SetOID(this._fieldBarcodeFiducialType.OID_Long, base.SessionInstance);
                }
                else
                {
                    this._fieldBarcodeFiducialTypeId.SetOID(0, base.SessionInstance);
                }
                break;
            // An int property; the index is restored as stored, with no bounds check here.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_BulkFeederXParameterIndex:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldBulkFeederXParameterIndex,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_dwBulkFeederXParameterIndex = _fieldBulkFeederXParameterIndex; ;
                _fieldBulkFeederXParameterIndex = (int) value;
                value = redo_fieldFEEDER_OFFSET_dwBulkFeederXParameterIndex;
                break;
            // A bool property, despite the time-like name; the record must hold a boxed bool.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_CustomWaitingTime:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldCustomWaitingTime,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_bCustomWaitingTime = _fieldCustomWaitingTime; ;
                _fieldCustomWaitingTime = (bool) value;
                value = redo_fieldFEEDER_OFFSET_bCustomWaitingTime;
                break;
            // An int property; the record must hold a boxed int.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_CustomTapeFeederPickupWindowTypeID:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldCustomTapeFeederPickupWindowTypeID,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_dwCustomTapeFeederPickupWindowTypeID = _fieldCustomTapeFeederPickupWindowTypeID; ;
                _fieldCustomTapeFeederPickupWindowTypeID = (int) value;
                value = redo_fieldFEEDER_OFFSET_dwCustomTapeFeederPickupWindowTypeID;
                break;
            // A bool property; the field is kept separate from the window type id above, and each
            // is undone on its own.
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_UseCustomTapeFeederPickupWindow:
                Logger.DoLog(String.Concat(new Object[] {
                        "Object [",
                        this.ObjectTypeName,
                        "]",
                        " OID [",
                        this.OID_Long,
                        "]",
                        " PropertyId [",
                        propId,
                        "]",
                        " Value ]",
                        " [",
                        this._fieldUseCustomTapeFeederPickupWindow,
                        "] Orig Value = [",
                        value,
                        "]."}), new object[] {
                        "Undo"});
                object redo_fieldFEEDER_OFFSET_bUseCustomTapeFeederPickupWindow = _fieldUseCustomTapeFeederPickupWindow; ;
                _fieldUseCustomTapeFeederPickupWindow = (bool) value;
                value = redo_fieldFEEDER_OFFSET_bUseCustomTapeFeederPickupWindow;
                break;
            // Properties with no case here go to OnCustomUndo. Whatever it returns is stored back
            // into the record as the redo value.
            default:                value = OnCustomUndo(propId, value);
                break;
            }
            // Writing back here is what lets the same record serve as the redo entry. If a cast
            // above throws, this line is never reached and the record keeps its old value.
            prop.Value = value;
        }
        #endregion

        #region IObjectCallHierarchy members

        /// <summary>
        /// Find a specific object by OID recursively through the whole hierarchy
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // The int overload widens the OID to long and delegates, so both overloads give the
            // same result for the same number.
            return InternalFindObject(Convert.ToInt64(nOid));
        }    
        /// <summary>
        /// Searches this object and the barcode interpolation subtree for an OID, then asks the
        /// hook. The fiducial type references are not searched here; InternalFindObjectDeep adds
        /// them.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                IObject child;
                
                // A match on this object's own OID returns before any child is visited.
                if (OID_Long == nOid)
                {
                    return this;
                }
                
                // A null interpolation is skipped, and the search goes on to the hook.
                if ((null != this._fieldBarcodeInterpolation))
                {
                    // The child's own OID is checked before recursing, so a direct match costs no
                    // further walk.
                    if (this._fieldBarcodeInterpolation.OID_Long == nOid)
                    {
                        return this._fieldBarcodeInterpolation;
                    }
                    // Recursion goes through the InternalIObject interface. The cast throws if the
                    // child does not implement it, and that exception is logged and rethrown
                    // below.
                    child = ((InternalIObject)(this._fieldBarcodeInterpolation)).InternalFindObject(nOid);
                    if (null != child)
                    {
                        return child;
                    }
                }
        
                // The hook gets the final say; its result, null included, is returned unchanged.
                child = OnInternalFindObject(nOid);
                return child;
            }
            catch (Exception e)
            {
                // The failure is logged at error level and rethrown with throw, which keeps the
                // original stack trace for the caller.
                Logger.DoLog("FeederOffset.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Find a specific object by OID recursively through the whole hierarchy
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID to long and delegates to the long overload.
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// Like InternalFindObject, but also searches both fiducial type references. It may resolve
        /// and cache them from their couplers as a side effect, so calling it can change object
        /// state.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject child;
                
                // The object's own OID is checked first, as in the shallow search.
                if (OID_Long == nOid)
                {
                    return this;
                }
                
                // The interpolation subtree is searched before the fiducial references, so the
                // first match found there wins.
                if ((null != this._fieldBarcodeInterpolation))
                {
                    if (this._fieldBarcodeInterpolation.OID_Long == nOid)
                    {
                        return this._fieldBarcodeInterpolation;
                    }
                    // Recursion uses the deep variant, so children also search their own
                    // references.
                    child = ((InternalIObject)(this._fieldBarcodeInterpolation)).InternalFindObjectDeep(nOid);
                    if (null != child)
                    {
                        return child;
                    }
                }
                // A missing reference is resolved only when its coupler reports IsLoaded. The
                // result is stored in the field, so later calls reuse it instead of resolving
                // again.
                if (((null == this._fieldFiducialType)
                            && this._fieldFiducialTypeId.IsLoaded))
                {
                    this._fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, this._fieldFiducialTypeId);
                }
                // If resolution gave back null, or the coupler was not loaded, this reference is
                // skipped.
                if ((null != this._fieldFiducialType))
                {
                    if (this._fieldFiducialType.OID_Long == nOid)
                    {
                        return this._fieldFiducialType;
                    }
                    // The search goes on through the fiducial type's own hierarchy when its OID
                    // does not match.
                    child = ((InternalIObject)(this._fieldFiducialType)).InternalFindObjectDeep(nOid);
                    if (null != child)
                    {
                        return child;
                    }
                }
                // The same lazy resolution is applied to the barcode fiducial reference, after the
                // plain fiducial reference, which matters only when both hold the searched OID.
                if (((null == this._fieldBarcodeFiducialType)
                            && this._fieldBarcodeFiducialTypeId.IsLoaded))
                {
                    this._fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, this._fieldBarcodeFiducialTypeId);
                }
                if ((null != this._fieldBarcodeFiducialType))
                {
                    if (this._fieldBarcodeFiducialType.OID_Long == nOid)
                    {
                        return this._fieldBarcodeFiducialType;
                    }
                    // The deep search continues through the barcode fiducial type's hierarchy.
                    child = ((InternalIObject)(this._fieldBarcodeFiducialType)).InternalFindObjectDeep(nOid);
                    if (null != child)
                    {
                        return child;
                    }
                }
        
                // The hook is asked only when none of the children matched.
                child = OnInternalFindObjectDeep(nOid);
                return child;
            }
            catch (Exception e)
            {
                // Logged and rethrown, the same as the shallow search.
                Logger.DoLog("FeederOffset.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    
        /// <summary>
        /// Find a child server object with the specified OID recursively through the whole hierarchy
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens to long and delegates to the long overload.
            return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }
        /// <summary>
        /// Finds a referenced server object by its server OID. For the fiducial references it
        /// compares coupler ids rather than object OIDs, and resolves the object only on a match.
        /// This object's own OID is never tested. The order is interpolation, then fiducial, then
        /// barcode fiducial, so if both couplers hold the same id the plain fiducial type is
        /// returned.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject child;
                // The interpolation is searched by recursion only; its own OID is not compared
                // here.
                if ((null != this._fieldBarcodeInterpolation))
                {
                    child = ((InternalIObject)(this._fieldBarcodeInterpolation)).InternalFindServerObject(nServerObjectId);
                    if (null != child)
                    {
                        return child;
                    }
                }
                // The comparison uses the coupler's OID, so the object does not need to be
                // resolved just to be compared.
                if (((this._fieldFiducialTypeId.IsLoaded
                            && (this._fieldFiducialTypeId.OID == nServerObjectId))))
                {
                    // On a match, a missing reference is created from the coupler and cached
                    // before it is returned.
                    if ((null == this._fieldFiducialType))
                    {
                        this._fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, this._fieldFiducialTypeId);
                    }
                    // Logs the searched id and the type of the object found.
                    Logger.DoLog("FindServerObject({0}) found {1}.", new Object[] {
                                nServerObjectId,
                                this._fieldFiducialType.ObjectType});
                    return this._fieldFiducialType;
                }
                // The barcode fiducial coupler is checked in the same way, after the plain
                // fiducial one.
                if (((this._fieldBarcodeFiducialTypeId.IsLoaded
                            && (this._fieldBarcodeFiducialTypeId.OID == nServerObjectId))))
                {
                    if ((null == this._fieldBarcodeFiducialType))
                    {
                        this._fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, this._fieldBarcodeFiducialTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", new Object[] {
                                nServerObjectId,
                                this._fieldBarcodeFiducialType.ObjectType});
                    return this._fieldBarcodeFiducialType;
                }
        
                // If nothing matched, the hook's result is returned as is.
                child = OnInternalFindServerObject(nServerObjectId);
                return child;
            }
            catch (Exception e)
            {
                // Logged and rethrown with the original stack trace.
                Logger.DoLog("FeederOffset.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Get all referenced Server Objects of all child objects recursively through the whole hierarchy
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Collects referenced server objects into dictServerObjects, keyed by object, with the
            // hierarchy level where each was first added.
            try
            {
                // increase hierarchy level
                ++nHierarchyLevel;
                
                // The interpolation is walked but never added to the dictionary itself, and
                // resource objects are skipped. It receives the level already raised by one.
                if ((null != this._fieldBarcodeInterpolation)
                            && (this._fieldBarcodeInterpolation.IsResourceObject == false))
                {
                    ((InternalIObject)(this._fieldBarcodeInterpolation)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // When bOnlyIncludeLoaded is false, unresolved references whose coupler is loaded
                // are resolved and cached, so the walk can create objects. When it is true, only
                // references already present are counted.
                if ((((false == bOnlyIncludeLoaded)
                            && (null == this._fieldFiducialType))
                            && this._fieldFiducialTypeId.IsLoaded))
                {
                    this._fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, this._fieldFiducialTypeId);
                }
                // Only a reference that reports IsServerObject is recorded and walked.
                if (((null != this._fieldFiducialType)
                            && this._fieldFiducialType.IsServerObject))
                {
                    // The ContainsKey check keeps Dictionary.Add from throwing on a duplicate key
                    // and keeps the level first recorded. Example: if the same FiducialType was
                    // added at level 1 and is reached here at level 3, it stays at 1. The
                    // recursion below still runs.
                    if ((false == dictServerObjects.ContainsKey(this._fieldFiducialType)))
                    {
                        dictServerObjects.Add(this._fieldFiducialType, nHierarchyLevel);
                    }
                    ((InternalIObject)(this._fieldFiducialType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The same resolve-then-record steps are applied to the barcode fiducial
                // reference.
                if ((((false == bOnlyIncludeLoaded)
                            && (null == this._fieldBarcodeFiducialType))
                            && this._fieldBarcodeFiducialTypeId.IsLoaded))
                {
                    this._fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, this._fieldBarcodeFiducialTypeId);
                }
                if (((null != this._fieldBarcodeFiducialType)
                            && this._fieldBarcodeFiducialType.IsServerObject))
                {
                    // The same duplicate check applies, so the level first recorded for the
                    // barcode fiducial type is kept.
                    if ((false == dictServerObjects.ContainsKey(this._fieldBarcodeFiducialType)))
                    {
                        dictServerObjects.Add(this._fieldBarcodeFiducialType, nHierarchyLevel);
                    }
                    ((InternalIObject)(this._fieldBarcodeFiducialType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
        
                // The hook receives the raised level and the same dictionary, so it can add
                // further entries.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                // Logged and rethrown with the original stack trace.
                Logger.DoLog("FeederOffset.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns child sub-objects (of this object at least 1 level down)
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Appends this object, then the interpolation subtree when it is neither a resource
            // nor a named object. The fiducial type references are never added. List.Add does not
            // check for duplicates, so an object reached twice is listed twice.
            try
            {
                // This object is added before its children, so callers get a parent-first order.
                childObjects.Add(this);
                if ((null != this._fieldBarcodeInterpolation)
                            && ((this._fieldBarcodeInterpolation.IsResourceObject == false) 
                            && (this._fieldBarcodeInterpolation.IsNamedObject == false)))
                {
                    ((InternalIObject)(this._fieldBarcodeInterpolation)).InternalGetChildSubObjects(childObjects);
                }
        
                // The hook can append further sub-objects after the ones added here.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                // Logged and rethrown with the original stack trace.
                Logger.DoLog("FeederOffset.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Checks if the specified OID is referenced in the Hierarchy
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and delegates to the long overload.
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// Returns true if the OID is this object, the interpolation, either fiducial type, or
        /// anything below them; otherwise the hook decides. Unlike InternalFindObjectDeep, it never
        /// resolves unloaded references, so an OID reachable only through an unresolved coupler is
        /// found only if the hook reports it.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                // The interpolation's own OID is checked first, then its subtree.
                if ((null != this._fieldBarcodeInterpolation))
                {
                    if (this._fieldBarcodeInterpolation.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)(this._fieldBarcodeInterpolation)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Only a fiducial reference already held in the field is examined; a null field is
                // skipped even if its coupler holds an id.
                if ((null != this._fieldFiducialType))
                {
                    if (this._fieldFiducialType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)(this._fieldFiducialType)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The barcode fiducial reference is tested the same way, with no lazy resolution.
                if ((null != this._fieldBarcodeFiducialType))
                {
                    if (this._fieldBarcodeFiducialType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)(this._fieldBarcodeFiducialType)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
        
                // Reached only when nothing above matched; the hook's answer is returned directly.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                // Logged and rethrown with the original stack trace.
                Logger.DoLog("FeederOffset.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    
        #endregion        
    }
}
