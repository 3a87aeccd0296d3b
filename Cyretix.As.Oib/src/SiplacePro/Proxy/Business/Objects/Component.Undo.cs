/*
 * Gives Component two abilities: rolling back a single property through IUndo, and finding itself
 * or a related object by OID. Undo reads the first property of an UndoOperation and puts the
 * stored value into the matching field. It then writes the field's previous value back into the
 * same UndoProperty, so the operation ends up holding whatever was replaced. For owned sub-objects
 * the swap also moves the parent link and sub-object cache entry from the old object to the new
 * one, while the shape reference keeps its id holder in step instead. The lookups compare OIDs
 * against this object and then walk its sub-objects in a fixed order, with OnCustomUndo and
 * OnInternalFindObjectDeep handling what this code does not.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Runtime.Serialization;

    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
        #region Interface IUndo

        /// <summary>
        /// Undo() is used to rollback changes to the last known upstream state.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read. p is kept so that the value swapped
            // out of the field can be written back into it at the end.
            UndoProperty p = operation[0];
            PropertyId id = p.Id;
            // value starts as the value to restore; after the matching case it holds the field's
            // replaced value instead.
            object value = p.Value;
            // Every listed case follows the same pattern. It logs the current field and the value
            // to restore, saves the field in a local, assigns the cast incoming value, then hands
            // the saved value back through value. The casts unbox, so an incoming value of another
            // type throws InvalidCastException, and a null for an int, bool or enum field throws
            // NullReferenceException after logging but before the field changes.
            switch (id)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ActionProperties:
                    // For example, if the field holds 3 and the operation carries 5, the field
                    // becomes 5 and value becomes 3, which is then stored back into the property.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldActionProperties + "] Orig Value = [" + value + "].", "Undo"); object fieldActionProperties; fieldActionProperties = _fieldActionProperties; _fieldActionProperties = (int)value; value = fieldActionProperties;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_MaxSetupCount:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMaxSetupCount + "] Orig Value = [" + value + "].", "Undo"); object fieldMaxSetupCount; fieldMaxSetupCount = _fieldMaxSetupCount; _fieldMaxSetupCount = (int)value; value = fieldMaxSetupCount;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ComponentsPerReel:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentsPerReel + "] Orig Value = [" + value + "].", "Undo"); object fieldComponentsPerReel; fieldComponentsPerReel = _fieldComponentsPerReel; _fieldComponentsPerReel = (int)value; value = fieldComponentsPerReel;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ValidationMode:
                    // The enum cast needs the boxed value to be a ValidationMode, or an enum or
                    // integer box of the same underlying type; anything else throws before
                    // assignment.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldValidationMode + "] Orig Value = [" + value + "].", "Undo"); object fieldValidationMode; fieldValidationMode = _fieldValidationMode; _fieldValidationMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode)value; value = fieldValidationMode;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_RejectFeeder:
                    // Same swap for a bool field: restoring false over true leaves true in value,
                    // so the operation can later turn the flag back on.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRejectFeeder + "] Orig Value = [" + value + "].", "Undo"); object fieldRejectFeeder; fieldRejectFeeder = _fieldRejectFeeder; _fieldRejectFeeder = (bool)value; value = fieldRejectFeeder;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_DippingActive:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDippingActive + "] Orig Value = [" + value + "].", "Undo"); object fieldDippingActive; fieldDippingActive = _fieldDippingActive; _fieldDippingActive = (bool)value; value = fieldDippingActive;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_NumberOfRepicks:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldNumberOfRepicks + "] Orig Value = [" + value + "].", "Undo"); object fieldNumberOfRepicks; fieldNumberOfRepicks = _fieldNumberOfRepicks; _fieldNumberOfRepicks = (int)value; value = fieldNumberOfRepicks;
                    break;
                // The default reserve type is an owned sub-object, so besides the swap its parent
                // link and cache entry must follow whichever object ends up in the field.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_DefaultReserveTypeRef:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDefaultReserveType + "] Orig Value = [" + value + "].", "Undo");
                    // The current reserve type is detached only when it exists and is a different
                    // object from the one being restored. Restoring the same instance skips the
                    // detach, and the attach step below then runs on it again.
                    if (_fieldDefaultReserveType != null && _fieldDefaultReserveType != (IReserveType)value)
                    {
                        ((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    {object fieldDefaultReserveType; fieldDefaultReserveType = _fieldDefaultReserveType; _fieldDefaultReserveType = (IReserveType)value; value = fieldDefaultReserveType;}
                    // After the swap, a non-null restored reserve type gets this component as
                    // parent and is registered in its sub-object cache. Restoring null only
                    // detaches the old one and attaches nothing.
                    if (_fieldDefaultReserveType != null)
                    {
                        ((ObjectBase)_fieldDefaultReserveType).SetParent((IObject)this, false, true);
                        ((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
                    }
                    break;
                // Plain int swap; the pitch value is restored exactly as carried by the operation,
                // with no range check here.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_Pitch:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPitch + "] Orig Value = [" + value + "].", "Undo"); object fieldPitch; fieldPitch = _fieldPitch; _fieldPitch = (int)value; value = fieldPitch;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ComponentType:
                    // ComponentType is unboxed like the other enum fields; a mismatched box type
                    // throws InvalidCastException before the field is touched.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentType + "] Orig Value = [" + value + "].", "Undo"); object fieldComponentType; fieldComponentType = _fieldComponentType; _fieldComponentType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentType)value; value = fieldComponentType;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ShortageTracking:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldShortageTracking + "] Orig Value = [" + value + "].", "Undo"); object fieldShortageTracking; fieldShortageTracking = _fieldShortageTracking; _fieldShortageTracking = (bool)value; value = fieldShortageTracking;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_OrientationCheckByOperator:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOrientationCheckByOperator + "] Orig Value = [" + value + "].", "Undo"); object fieldOrientationCheckByOperator; fieldOrientationCheckByOperator = _fieldOrientationCheckByOperator; _fieldOrientationCheckByOperator = (bool)value; value = fieldOrientationCheckByOperator;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_MeasurePickupPositionPerPick:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMeasurePickupPositionPerPick + "] Orig Value = [" + value + "].", "Undo"); object fieldMeasurePickupPositionPerPick; fieldMeasurePickupPositionPerPick = _fieldMeasurePickupPositionPerPick; _fieldMeasurePickupPositionPerPick = (bool)value; value = fieldMeasurePickupPositionPerPick;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ScanIndividualBarcode:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldScanIndividualBarcode + "] Orig Value = [" + value + "].", "Undo"); object fieldScanIndividualBarcode; fieldScanIndividualBarcode = _fieldScanIndividualBarcode; _fieldScanIndividualBarcode = (bool)value; value = fieldScanIndividualBarcode;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_VerifyElectrical:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVerifyElectrical + "] Orig Value = [" + value + "].", "Undo"); object fieldVerifyElectrical; fieldVerifyElectrical = _fieldVerifyElectrical; _fieldVerifyElectrical = (bool)value; value = fieldVerifyElectrical;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_AlternativeTrackHandling:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAlternativeTrackHandling + "] Orig Value = [" + value + "].", "Undo"); object fieldAlternativeTrackHandling; fieldAlternativeTrackHandling = _fieldAlternativeTrackHandling; _fieldAlternativeTrackHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeTrackHandling)value; value = fieldAlternativeTrackHandling;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ScanIndividualBarcodeOnBottom:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldScanIndividualBarcodeOnBottom + "] Orig Value = [" + value + "].", "Undo"); object fieldScanIndividualBarcodeOnBottom; fieldScanIndividualBarcodeOnBottom = _fieldScanIndividualBarcodeOnBottom; _fieldScanIndividualBarcodeOnBottom = (bool)value; value = fieldScanIndividualBarcodeOnBottom;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_AutomaticPitchLearning:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAutomaticPitchLearning + "] Orig Value = [" + value + "].", "Undo"); object fieldAutomaticPitchLearning; fieldAutomaticPitchLearning = _fieldAutomaticPitchLearning; _fieldAutomaticPitchLearning = (bool)value; value = fieldAutomaticPitchLearning;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_AutomaticPitchLearningCycle:
                    // The learning cycle is swapped independently of the AutomaticPitchLearning
                    // flag; undoing one does not restore the other.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAutomaticPitchLearningCycle + "] Orig Value = [" + value + "].", "Undo"); object fieldAutomaticPitchLearningCycle; fieldAutomaticPitchLearningCycle = _fieldAutomaticPitchLearningCycle; _fieldAutomaticPitchLearningCycle = (int)value; value = fieldAutomaticPitchLearningCycle;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_AutomaticOrientationCheckSettings:
                    // Handled like the default reserve type: the settings object is owned, so the
                    // detach and attach steps bracket the swap.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAutomaticOrientationCheckSettings + "] Orig Value = [" + value + "].", "Undo");
                    // The old settings are detached only when present and different from the
                    // incoming ones, which keeps a restored identical instance from losing its
                    // parent.
                    if (_fieldAutomaticOrientationCheckSettings != null && _fieldAutomaticOrientationCheckSettings != (PeriodSettings)value)
                    {
                        _fieldAutomaticOrientationCheckSettings.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    {object fieldAutomaticOrientationCheckSettings; fieldAutomaticOrientationCheckSettings = _fieldAutomaticOrientationCheckSettings; _fieldAutomaticOrientationCheckSettings = (PeriodSettings)value; value = fieldAutomaticOrientationCheckSettings;}
                    // A non-null restored settings object is re-parented to this component and
                    // added to its sub-object cache; this call pairing must stay together so later
                    // lookups through the cache see it.
                    if (_fieldAutomaticOrientationCheckSettings != null)
                    {
                        _fieldAutomaticOrientationCheckSettings.SetParent((IObject)this, false, true);
                        _fieldAutomaticOrientationCheckSettings.AddToServerObjectSubObjectCache(this);
                    }
                    
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ComponentShapeRef:
                    // The shape reference is swapped without touching parent links or the
                    // sub-object cache, unlike the two owned references above.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentShape + "] Orig Value = [" + value + "].", "Undo");
                    // The local is typed as ComponentShape rather than object, but the cast still
                    // throws InvalidCastException for a value of another type.
                    ComponentShape fieldComponentShape; fieldComponentShape = _fieldComponentShape; _fieldComponentShape = (ComponentShape)value; value = fieldComponentShape;
                    // The id holder is kept in step with the restored shape, because
                    // InternalFindObjectDeep uses it to reload the shape when the field is null.
                    if (_fieldComponentShape != null)
                    {
                        // A restored shape passes its own OID, so the holder and field name the
                        // same object.
                        _fieldComponentShapeId.SetOID(_fieldComponentShape.OID_Long, this.SessionInstance);
                    }
                    else
                    {
                        // Restoring null clears the holder's OID to 0 in this session instead of
                        // leaving the old shape's id behind.
                        _fieldComponentShapeId.SetOID(0, this.SessionInstance);
                    }
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_OrientationCheckMode:
                    // OrientationCheckMode is stored as an ActivationMode, so the boxed value must
                    // be of that enum type.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOrientationCheckMode + "] Orig Value = [" + value + "].", "Undo"); object fieldOrientationCheckMode; fieldOrientationCheckMode = _fieldOrientationCheckMode; _fieldOrientationCheckMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ActivationMode)value; value = fieldOrientationCheckMode;
                    break;
                default:
                    // Ids without a case here go to OnCustomUndo, and its return value is what the
                    // property receives. Returning the replaced value keeps the operation
                    // reversible, like the cases above.
                    value = OnCustomUndo(id, value);
                    break;
            }
            // Because the replaced value lands in the same UndoProperty, applying the operation a
            // second time swaps a simple field back. Example: field 5 with property 3 yields field
            // 3 and property 5.
            p.Value = value;
        }
        #endregion Interface IUndo

        #region Overrides

        /// <summary>
        /// Widens the int OID to long, which is lossless, and delegates to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches this component directly; any other OID is handed to InternalFindSubObject, whose
        /// result is returned unchanged.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                // Errors are logged at error level, and throw; rethrows the same exception with
                // its original stack trace.
                Logger.DoLog("Component.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Widens the int OID to long and delegates, so both overloads share one search path.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches depth first. For each sub-object in turn it compares that object's OID, then
        /// recurses into it, before moving on. If two objects share an OID, the first match in this
        /// fixed order wins. Null sub-objects are skipped.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Holds each recursive result; it stays null until a match is found.
                IObject value = null;
                // The component itself is checked before any sub-object, so its own OID always
                // wins.
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Each child's own deep search is reached through its InternalIObject
                // implementation; a null result just moves on to the next child.
                if (_fieldBarcodes != null)
                {
                    if (_fieldBarcodes.OID_Long == nOid)
                    {
                        return _fieldBarcodes;
                    }
                    value = ((InternalIObject)_fieldBarcodes).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // Reserve types are searched before the default reserve type. If an object can be
                // reached both ways, the collection's search finds it first.
                if (_fieldReserveTypes != null)
                {
                    if (_fieldReserveTypes.OID_Long == nOid)
                    {
                        return _fieldReserveTypes;
                    }
                    value = ((InternalIObject)_fieldReserveTypes).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // The default reserve type is searched on its own, after the collection, since it
                // is held in a separate field.
                if (_fieldDefaultReserveType != null)
                {
                    if (_fieldDefaultReserveType.OID_Long == nOid)
                    {
                        return _fieldDefaultReserveType;
                    }
                    value = ((InternalIObject)_fieldDefaultReserveType).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // Comments and external links come next, so matches inside them are found only if
                // nothing under the reserve types matched.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    value = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    value = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldAlternativeComponentShapeDefinitions != null)
                {
                    if (_fieldAlternativeComponentShapeDefinitions.OID_Long == nOid)
                    {
                        return _fieldAlternativeComponentShapeDefinitions;
                    }
                    value = ((InternalIObject)_fieldAlternativeComponentShapeDefinitions).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // Electrical entity and verification handling are separate sub-objects, each
                // checked and searched in turn.
                if (_fieldElectricalEntity != null)
                {
                    if (_fieldElectricalEntity.OID_Long == nOid)
                    {
                        return _fieldElectricalEntity;
                    }
                    value = ((InternalIObject)_fieldElectricalEntity).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldElectricalVerificationHandling != null)
                {
                    if (_fieldElectricalVerificationHandling.OID_Long == nOid)
                    {
                        return _fieldElectricalVerificationHandling;
                    }
                    value = ((InternalIObject)_fieldElectricalVerificationHandling).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldFrontBacksideOffsetMeasurement != null)
                {
                    if (_fieldFrontBacksideOffsetMeasurement.OID_Long == nOid)
                    {
                        return _fieldFrontBacksideOffsetMeasurement;
                    }
                    value = ((InternalIObject)_fieldFrontBacksideOffsetMeasurement).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldCrackedDieInspection != null)
                {
                    if (_fieldCrackedDieInspection.OID_Long == nOid)
                    {
                        return _fieldCrackedDieInspection;
                    }
                    value = ((InternalIObject)_fieldCrackedDieInspection).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldIndividualPickupRejectRateHandling != null)
                {
                    if (_fieldIndividualPickupRejectRateHandling.OID_Long == nOid)
                    {
                        return _fieldIndividualPickupRejectRateHandling;
                    }
                    value = ((InternalIObject)_fieldIndividualPickupRejectRateHandling).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // The settings object whose parent link Undo maintains is searched here. An Undo
                // that swaps it also changes which subtree this lookup walks.
                if (_fieldAutomaticOrientationCheckSettings != null)
                {
                    if (_fieldAutomaticOrientationCheckSettings.OID_Long == nOid)
                    {
                        return _fieldAutomaticOrientationCheckSettings;
                    }
                    value = ((InternalIObject)_fieldAutomaticOrientationCheckSettings).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldAdditionalProcessingSteps != null)
                {
                    if (_fieldAdditionalProcessingSteps.OID_Long == nOid)
                    {
                        return _fieldAdditionalProcessingSteps;
                    }
                    value = ((InternalIObject)_fieldAdditionalProcessingSteps).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // The shape is loaded lazily. When the field is null but the id holder reports
                // IsLoaded, the shape is fetched or created from the session and cached in the
                // field, so a lookup can change this object's state.
                if (_fieldComponentShape == null)
                {
                    if (_fieldComponentShapeId.IsLoaded)
                    {
                        _fieldComponentShape = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ComponentShape>(this.SessionInstance, _fieldComponentShapeId);
                    }
                }
                // After any lazy load, the shape is searched like the other children.
                if (_fieldComponentShape != null)
                {
                    if (_fieldComponentShape.OID_Long == nOid)
                    {
                        return _fieldComponentShape;
                    }
                    value = ((InternalIObject)_fieldComponentShape).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // The effective reserve and feeder types are checked after the shape, then the
                // default feeder type last among the fields.
                if (_fieldEffectiveDefaultReserveType != null)
                {
                    if (_fieldEffectiveDefaultReserveType.OID_Long == nOid)
                    {
                        return _fieldEffectiveDefaultReserveType;
                    }
                    value = ((InternalIObject)_fieldEffectiveDefaultReserveType).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldEffectiveDefaultFeederType != null)
                {
                    if (_fieldEffectiveDefaultFeederType.OID_Long == nOid)
                    {
                        return _fieldEffectiveDefaultFeederType;
                    }
                    value = ((InternalIObject)_fieldEffectiveDefaultFeederType).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldDefaultFeederType != null)
                {
                    if (_fieldDefaultFeederType.OID_Long == nOid)
                    {
                        return _fieldDefaultFeederType;
                    }
                    value = ((InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // When nothing matches, OnInternalFindObjectDeep decides the result, and whatever
                // it returns, null included, goes to the caller.
                value = OnInternalFindObjectDeep(nOid);
                return value;
            }
            catch (Exception ex)
            {
                // The failure is logged and rethrown unchanged, including exceptions raised inside
                // children's deep searches or the lazy shape load.
                Logger.DoLog("Component.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Widens the int id to long and hands it to the long overload of InternalFindServerObject.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        #endregion Overrides
    }
}
