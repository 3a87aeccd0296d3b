/*
 * Undoes property changes on a GridBoard and searches its tree of child objects by OID. The undo
 * handler swaps the field named by the first UndoProperty with the value that property carries,
 * then writes the replaced value back into the same UndoProperty. For the fields handled here,
 * applying the same operation twice therefore returns the board to where it started. Each search
 * method first compares this object's own OID. It then walks the child fields in one fixed order,
 * from Fiducials to BarcodeFiducial, and then calls an On... hook for anything the fixed list does
 * not cover. The first match wins, and every exception is logged at Error level and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Exceptions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.AlarmsAndWarnings;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ChangedObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CustomCollections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Lock;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Update;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Managers;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Ocean;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Resources;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Tree;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication.ClientSide;
using Cyretix.As.Oib.SiplacePro.Proxy.Globalization;
using Cyretix.As.Oib.SiplacePro.Proxy.Introspections;
using Cyretix.As.Oib.SiplacePro.Proxy.Introspections.Binary;
using Cyretix.As.Oib.SiplacePro.Proxy.Introspections.Measurements;
using Cyretix.As.Oib.SiplacePro.Proxy.Introspections.Pcb;
using Cyretix.As.Oib.SiplacePro.Proxy.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Sorting;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The class  represents a GridBoard.
    /// </summary>
    public sealed partial class GridBoard : Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region IUndo Members

        /// <summary>
        ///   Carries out an undo operation for the passed UndoOperation.
        /// </summary>
        /// <param name = "operation">The operation parameter contains a single operation or a group of operations.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read. Any further entries in a grouped
            // operation are not looked at by this method.
            UndoProperty undoProperty = operation[0];

            // The property id selects which single backing field is swapped. Ids not listed in the
            // switch fall through to OnCustomUndo.
            PropertyId propertyId = undoProperty.Id;

            // Before the switch, orig holds the value to restore. After the switch it holds the
            // value that was overwritten, which is what gets stored back into undoProperty.
            object orig   = undoProperty.Value;

            // Each case logs first, then saves the current field, assigns the restored value, and
            // hands the saved value back through orig. Example: _fieldLength is 12.5 and orig is
            // 10.0. Afterwards the field is 10.0 and undoProperty.Value becomes 12.5.
            switch (propertyId)
            {
                case PropertyId.GridBoard_Length:
                    // The log is written before the assignment, so it shows the value being
                    // replaced next to the value being restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    // The current value is boxed into an object so it can be returned through the
                    // object-typed orig.
                    object oLength = _fieldLength;
                    // Unboxing needs orig to hold a boxed Double. A boxed value of another numeric
                    // type would make this cast throw an InvalidCastException.
                    _fieldLength = (Double) orig;
                    orig = oLength;
                    break;
                case PropertyId.GridBoard_Width:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oWidth = _fieldWidth;
                    // The same swap as for Length. Width, Height and the other Double fields each
                    // keep their own saved local, so no case affects another field.
                    _fieldWidth = (Double) orig;
                    orig = oWidth;
                    break;
                case PropertyId.GridBoard_Height:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHeight.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oHeight = _fieldHeight;
                    _fieldHeight = (Double) orig;
                    orig = oHeight;
                    break;
                case PropertyId.GridBoard_RequiresTraceInformation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRequiresTraceInformation.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oRequiresTraceInformation = _fieldRequiresTraceInformation;
                    // Boolean flags follow the same swap pattern. Undoing a change from false to
                    // true sets the field back to false and leaves true in undoProperty.
                    _fieldRequiresTraceInformation = (System.Boolean) orig;
                    orig = oRequiresTraceInformation;
                    break;
                case PropertyId.GridBoard_RequiresPCBBarcodeForTraceability:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRequiresPCBBarcodeForTraceability.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oRequiresPCBBarcodeForTraceability = _fieldRequiresPCBBarcodeForTraceability;
                    _fieldRequiresPCBBarcodeForTraceability = (System.Boolean) orig;
                    orig = oRequiresPCBBarcodeForTraceability;
                    break;
                case PropertyId.GridBoard_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oColor = _fieldColor;
                    // Color is a value type, so the old and new values are independent copies and
                    // the swap cannot leave the field sharing state with the undo record.
                    _fieldColor = (Color) orig;
                    orig = oColor;
                    break;
                case PropertyId.GridBoard_Transparent:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparent.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oTransparent = _fieldTransparent;
                    _fieldTransparent = (System.Boolean) orig;
                    orig = oTransparent;
                    break;
                case PropertyId.GridBoard_DefaultBoardOrientation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDefaultBoardOrientation.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oDefaultBoardOrientation = _fieldDefaultBoardOrientation;
                    // Enum-typed fields such as this one are unboxed straight into the enum type,
                    // which needs the stored object to be compatible with BoardOrientation.
                    _fieldDefaultBoardOrientation = (BoardOrientation) orig;
                    orig = oDefaultBoardOrientation;
                    break;
                case PropertyId.GridBoard_TransparencyLevel:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparencyLevel.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oTransparencyLevel = _fieldTransparencyLevel;
                    // TransparencyLevel is stored as an Int32. No range check is applied on undo;
                    // whatever integer was recorded is put back.
                    _fieldTransparencyLevel = (System.Int32) orig;
                    orig = oTransparencyLevel;
                    break;
                case PropertyId.GridBoard_CorrectionMethod:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCorrectionMethod.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oCorrectionMethod = _fieldCorrectionMethod;
                    // PositionCorrectionMethod is restored with no further side effects. No
                    // dependent fields are recalculated here.
                    _fieldCorrectionMethod = (PositionCorrectionMethod) orig;
                    orig = oCorrectionMethod;
                    break;
                case PropertyId.GridBoard_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oOffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (Double) orig;
                    orig = oOffsetZeroPointX;
                    break;
                case PropertyId.GridBoard_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oOffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (Double) orig;
                    orig = oOffsetZeroPointY;
                    break;
                case PropertyId.GridBoard_EnforcedFiducialCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldEnforcedFiducialCount.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oEnforcedFiducialCount = _fieldEnforcedFiducialCount;
                    // EnforcedFiducialCount is an enum-typed setting, distinct from any collection
                    // count, and is swapped like the other scalar fields.
                    _fieldEnforcedFiducialCount = (EnforcedFiducialCount) orig;
                    orig = oEnforcedFiducialCount;
                    break;
                case PropertyId.GridBoard_UseExtendedFiducialSet:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseExtendedFiducialSet.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oUseExtendedFiducialSet = _fieldUseExtendedFiducialSet;
                    _fieldUseExtendedFiducialSet = (System.Boolean) orig;
                    orig = oUseExtendedFiducialSet;
                    break;
                case PropertyId.GridBoard_BoardWeightClass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardWeightClass.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oBoardWeightClass = _fieldBoardWeightClass;
                    _fieldBoardWeightClass = (BoardWeightClass) orig;
                    orig = oBoardWeightClass;
                    break;
                case PropertyId.GridBoard_FiducialMeasurementExpirationTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFiducialMeasurementExpirationTime.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oFiducialMeasurementExpirationTime = _fieldFiducialMeasurementExpirationTime;
                    // The expiration time is a plain Int32. The swap keeps whatever units the
                    // setter stored.
                    _fieldFiducialMeasurementExpirationTime = (System.Int32) orig;
                    orig = oFiducialMeasurementExpirationTime;
                    break;
                case PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldEnforceMeasureOfHeightMeasurementPoints.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oEnforceMeasureOfHeightMeasurementPoints = _fieldEnforceMeasureOfHeightMeasurementPoints;
                    _fieldEnforceMeasureOfHeightMeasurementPoints = (System.Boolean) orig;
                    orig = oEnforceMeasureOfHeightMeasurementPoints;
                    break;
                case PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDualGantryAlignmentPositionCorrectionMode.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oDualGantryAlignmentPositionCorrectionMode = _fieldDualGantryAlignmentPositionCorrectionMode;
                    // The restored value is cast to DualGantryPositionCorrectionAlignmentMode, the
                    // enum type of this field.
                    _fieldDualGantryAlignmentPositionCorrectionMode = (DualGantryPositionCorrectionAlignmentMode) orig;
                    orig = oDualGantryAlignmentPositionCorrectionMode;
                    break;
                case PropertyId.GridBoard_BarcodeFiducial:
                    // BarcodeFiducial is a child object rather than a scalar, so both the current
                    // value and the restored value may be null. String concatenation turns null
                    // into an empty string, so the log call does not need ToString here.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBarcodeFiducial + "] Orig Value = [" + orig + "].", "Undo");

                    // remove object form subobject cache if we are going to replace it
                    if ((_fieldBarcodeFiducial != null) && !ReferenceEquals(_fieldBarcodeFiducial, (FiducialPlacement) orig))
                    {
                        // The current placement leaves the sub-object cache and loses its parent
                        // only when a different instance is about to replace it. If orig is the
                        // very same reference, it stays registered.
                        _fieldBarcodeFiducial.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    // The outgoing reference is kept so it can be handed back through
                    // undoProperty. Its cache entry was already removed above, so it is held here
                    // detached.
                    FiducialPlacement oBarcodeFiducial = _fieldBarcodeFiducial;
                    // The cast accepts null, which clears the barcode fiducial when the recorded
                    // value was null.
                    _fieldBarcodeFiducial = (FiducialPlacement) orig;

                    // add new value to subobject cache if not null
                    if (_fieldBarcodeFiducial != null)
                    {
                      // The restored placement is re-parented to this board before it is added to
                      // the cache. That way lookups that go through the cache, or through this
                      // board's deep search, find it under the correct owner.
                      _fieldBarcodeFiducial.SetParent(this, false, true);
                      _fieldBarcodeFiducial.AddToServerObjectSubObjectCache(this);
                    }
                    // undoProperty now holds the detached previous placement, or null if there was
                    // none. Undoing again will reattach that object through the same path.
                    orig = oBarcodeFiducial;
                    break;
                case PropertyId.GridBoard_UsePlacementsAsFiducials:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUsePlacementsAsFiducials.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oUsePlacementsAsFiducials = _fieldUsePlacementsAsFiducials;
                    // UsePlacementsAsFiducials is a flag swapped like the other Booleans. Related
                    // fiducial collections are not touched here.
                    _fieldUsePlacementsAsFiducials = (System.Boolean) orig;
                    orig = oUsePlacementsAsFiducials;
                    break;
                case PropertyId.GridBoard_UseCustomWarpage:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseCustomWarpage.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oUseCustomWarpage = _fieldUseCustomWarpage;
                    _fieldUseCustomWarpage = (System.Boolean) orig;
                    orig = oUseCustomWarpage;
                    break;
                case PropertyId.GridBoard_WarpageMaximum:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldWarpageMaximum.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oWarpageMaximum = _fieldWarpageMaximum;
                    // WarpageMaximum is restored on its own and does not depend on
                    // UseCustomWarpage. Each of the two fields is undone through its own property
                    // id.
                    _fieldWarpageMaximum = (Double) orig;
                    orig = oWarpageMaximum;
                    break;
                case PropertyId.GridBoard_UseCustomVacuumToolingDelayTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseCustomVacuumToolingDelayTime.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oUseCustomVacuumToolingDelayTime = _fieldUseCustomVacuumToolingDelayTime;
                    _fieldUseCustomVacuumToolingDelayTime = (System.Boolean) orig;
                    orig = oUseCustomVacuumToolingDelayTime;
                    break;
                case PropertyId.GridBoard_CustomVacuumToolingDelayTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCustomVacuumToolingDelayTime.ToString() + "] Orig Value = [" + orig.ToString() + "].", "Undo");
                    object oCustomVacuumToolingDelayTime = _fieldCustomVacuumToolingDelayTime;
                    // The delay time and its UseCustom flag are separate undo entries, so undoing
                    // one leaves the other as it was.
                    _fieldCustomVacuumToolingDelayTime = (System.Int32) orig;
                    orig = oCustomVacuumToolingDelayTime;
                    break;
                default:
                    // Properties not handled in this switch are delegated to OnCustomUndo. Its
                    // return value is used as the replaced value that goes back into undoProperty.
                    orig = this.OnCustomUndo(propertyId, orig);
                    break;
            }

            // Restore the original value to the undoProperty object
            undoProperty.Value = orig;

        }

        #endregion

        #region Find Objects

        #region InternalFindObject

        /// <summary>
        ///   Only searches 1st level of internal subobjects
        /// </summary>
        /// <param name = "nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            // The obsolete Int32 overload widens the OID to long and forwards it. Widening never
            // changes the value, so both overloads give the same result for the same OID.
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        ///   Only searches 1st level of internal subobjects
        /// </summary>
        /// <param name = "nOid"></param>
        /// <returns></returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object is returned when the OID is its own. Otherwise only the first-level
                // search of InternalFindSubObject decides the result.
                if (OID_Long == nOid) return this;

                // Whatever InternalFindSubObject returns, including null for no match, is passed
                // straight to the caller.
                return InternalFindSubObject(nOid);
            }
            catch (Exception exception)
            {
                // The exception is logged with this class and method name, then rethrown with a
                // bare throw so the original stack trace is kept for the caller.
                Logger.DoLog("GridBoard.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion

        #region InternalFindObjectDeep

        /// <summary>
        ///   Internally searches all internal subobjects (also deeper levels)
        /// </summary>
        /// <param name = "nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            // This forwards to the long overload in the same way as InternalFindObject. The Int32
            // value always fits in a long.
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        ///   Internally searches all internal subobjects (also deeper levels)
        /// </summary>
        /// <param name = "nOid"></param>
        /// <returns></returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {

                // This stays null unless a child search reports a match. A null result from the
                // whole method means the OID was not found in this subtree.
                IObject objectToReturn = null;

                // Checking this object first means a board whose OID is requested is returned
                // without touching any child.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Each child field is skipped when null, so a board with unloaded or absent
                // children can still be searched. The field order sets priority: if two children
                // could match, the earlier field wins.
                if (_fieldFiducials != null)
                {
                    // The child's own OID is compared directly before recursing, so the search
                    // does not depend on the child checking itself.
                    if (_fieldFiducials.OID_Long == nOid)
                    {
                        return _fieldFiducials;
                    }
                    // The cast to InternalIObject exposes the internal deep search on the child.
                    // The recursion then continues through the child's own descendants.
                    objectToReturn = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    // The method stops at the first child that reports a match, so later fields
                    // are never searched once an object is found.
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldGridPanelTypes != null)
                {
                    if (_fieldGridPanelTypes.OID_Long == nOid)
                    {
                        return _fieldGridPanelTypes;
                    }
                    // Grid panel types are searched before the grid panels themselves, following
                    // the fixed field order.
                    objectToReturn = ((InternalIObject)_fieldGridPanelTypes).InternalFindObjectDeep(nOid);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldGridPanels != null)
                {
                    if (_fieldGridPanels.OID_Long == nOid)
                    {
                        return _fieldGridPanels;
                    }
                    // The grid panels collection is searched in full depth, including everything
                    // its elements contain.
                    objectToReturn = ((InternalIObject)_fieldGridPanels).InternalFindObjectDeep(nOid);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    // Comments and external links are searched the same way, as ordinary child
                    // objects of the board.
                    objectToReturn = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    objectToReturn = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid)
                    {
                        return _fieldHeightMeasurementPoints;
                    }
                    // Height measurement points are included in the deep search like any other
                    // child collection.
                    objectToReturn = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldVacuumToolList != null)
                {
                    if (_fieldVacuumToolList.OID_Long == nOid)
                    {
                        return _fieldVacuumToolList;
                    }
                    // The vacuum tool list is the last collection checked before the single
                    // barcode fiducial.
                    objectToReturn = ((InternalIObject)_fieldVacuumToolList).InternalFindObjectDeep(nOid);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

              // BarcodeFiducial is a single placement rather than a collection. It is still
              // checked by OID and then searched inside, just like the collections.
              if (_fieldBarcodeFiducial != null)
              {
                if (_fieldBarcodeFiducial.OID_Long == nOid)
                {
                  return _fieldBarcodeFiducial;
                }
                objectToReturn = ((InternalIObject) _fieldBarcodeFiducial).InternalFindObjectDeep(nOid);
                if (null != objectToReturn)
                {
                  return objectToReturn;
                }
              }
              // The hook covers children not in the fixed list. Its result, which may be null, is
              // the method's final answer.
              objectToReturn = this.OnInternalFindObjectDeep(nOid);
                return objectToReturn;
            }
            catch (Exception exception)
            {
                // As in the other search methods, the failure is logged with the method name and
                // rethrown unchanged.
                Logger.DoLog("GridBoard.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion

        #region InternalFindServerObject

        /// <summary>
        ///   Internally searches all subobjects, but this method goes only into subobject that are a serverobject
        /// </summary>
        /// <param name = "nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            // This forwards to the long overload after widening the OID, so both overloads share
            // one implementation.
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        ///   Internally searches all subobjects, but this method goes only into subobject that are a serverobject
        /// </summary>
        /// <param name = "nServerObjectId"></param>
        /// <returns></returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // This stays null unless a child reports a server object with the requested id.
                IObject objectToReturn = null;

                // The board itself counts as a server object, so a match on its own OID returns it
                // at once.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // Unlike the deep search, the child's own OID is not compared here. A child is
                // returned only if its own InternalFindServerObject reports it.
                if (_fieldFiducials != null)
                {
                    // The call recurses through the child's InternalFindServerObject, which limits
                    // the descent to server-object subtrees as described in the summary.
                    objectToReturn = ((InternalIObject) _fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldGridPanelTypes != null)
                {
                    // Each later field is only reached when every earlier one returned null, in
                    // the same order as the deep search.
                    objectToReturn = ((InternalIObject) _fieldGridPanelTypes).InternalFindServerObject(nServerObjectId);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldGridPanels != null)
                {
                    objectToReturn = ((InternalIObject) _fieldGridPanels).InternalFindServerObject(nServerObjectId);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldComments != null)
                {
                    objectToReturn = ((InternalIObject) _fieldComments).InternalFindServerObject(nServerObjectId);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    objectToReturn = ((InternalIObject) _fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    objectToReturn = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldVacuumToolList != null)
                {
                    objectToReturn = ((InternalIObject) _fieldVacuumToolList).InternalFindServerObject(nServerObjectId);
                    if (null != objectToReturn)
                    {
                        return objectToReturn;
                    }
                }

                if (_fieldBarcodeFiducial != null)
                {
                  // The barcode fiducial, when present, is searched last among the fields, before
                  // the hook.
                  objectToReturn = ((InternalIObject) _fieldBarcodeFiducial).InternalFindServerObject(nServerObjectId);
                  if (null != objectToReturn)
                  {
                    return objectToReturn;
                  }
                }

                // Children outside the fixed field list are handled by the hook, and its result is
                // returned without a further check.
                objectToReturn = this.OnInternalFindServerObject(nServerObjectId);
                return objectToReturn;
            }
            catch (Exception exception)
            {
                // The error is logged with the method name and then rethrown so callers see the
                // original exception.
                Logger.DoLog("GridBoard.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Internal method to cache all child server objects from this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">false = we want all objects in the subtree of this object, also the lazy-load objects;
        /// true  = we want only the objects in the subtree of this object which are really in the objecttree on the client (= not the lazy-loaded objects)</param>
        /// <param name="nHierarchyLevel">Just the actual hierarchylevel (recursive counter)</param>
        /// <param name="dictServerObjects">List of all serverobject-refs in the hierarchy of the caller</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised once before the children are visited, so every direct child
                // gets the same value. A call with level 0 passes level 1 to each child.
                nHierarchyLevel++;
                // Resource objects are skipped, so neither they nor anything below them is passed
                // to the dictionary through this path. This method adds no entries itself; only
                // the children and the hook fill dictServerObjects.
                if ((_fieldFiducials != null) && (!_fieldFiducials.IsResourceObject))
                {
                    ((InternalIObject) _fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Each child gets the same flag, level and dictionary, so all branches collect
                // into one shared dictionary owned by the caller.
                if ((_fieldGridPanelTypes != null) && (!_fieldGridPanelTypes.IsResourceObject))
                {
                    ((InternalIObject) _fieldGridPanelTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((_fieldGridPanels != null) && (!_fieldGridPanels.IsResourceObject))
                {
                    ((InternalIObject) _fieldGridPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((_fieldComments != null) && (!_fieldComments.IsResourceObject))
                {
                    ((InternalIObject) _fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((_fieldExternalLinks != null) && (!_fieldExternalLinks.IsResourceObject))
                {
                    ((InternalIObject) _fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((_fieldHeightMeasurementPoints != null) && (!_fieldHeightMeasurementPoints.IsResourceObject))
                {
                    ((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((_fieldVacuumToolList != null) && (!_fieldVacuumToolList.IsResourceObject))
                {
                    ((InternalIObject) _fieldVacuumToolList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The barcode fiducial follows the same resource check as the collections before
                // its subtree is gathered.
                if ((_fieldBarcodeFiducial != null) && (!_fieldBarcodeFiducial.IsResourceObject))
                {
                  ((InternalIObject) _fieldBarcodeFiducial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook runs after all fixed fields, with the already-raised level, so extra
                // children share the level of the fixed children.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                // The exception is logged and rethrown, so any entries already added to
                // dictServerObjects stay there.
                Logger.DoLog("GridBoard.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion

        #region InternalGetSubObjectHierarchyList (all subobjects - also named objects)

        /// <summary>
        /// Gets a list of all (internal) subobjects of this object.
        /// </summary>
        /// <param name="childObjects">pass an initialized list. All child objects will be added to this list.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Children that are resource objects or named objects are skipped together with
                // their whole subtrees. Only unnamed, non-resource branches contribute to
                // childObjects.
                if ((_fieldFiducials != null) && (!_fieldFiducials.IsResourceObject) && (!_fieldFiducials.IsNamedObject))
                {
                       ((InternalIObject)_fieldFiducials).InternalGetChildSubObjects(childObjects);
                }

                // The list is appended to, never cleared, so the caller's list must already exist
                // and keeps whatever it held before the call.
                if ((_fieldGridPanelTypes != null) && (!_fieldGridPanelTypes.IsResourceObject) && (!_fieldGridPanelTypes.IsNamedObject))
                {
                       ((InternalIObject)_fieldGridPanelTypes).InternalGetChildSubObjects(childObjects);
                }

                if ((_fieldGridPanels != null) && (!_fieldGridPanels.IsResourceObject) && (!_fieldGridPanels.IsNamedObject))
                {
                       ((InternalIObject)_fieldGridPanels).InternalGetChildSubObjects(childObjects);
                }

                if ((_fieldComments != null) && (!_fieldComments.IsResourceObject) && (!_fieldComments.IsNamedObject))
                {
                       ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if ((_fieldExternalLinks != null) && (!_fieldExternalLinks.IsResourceObject) && (!_fieldExternalLinks.IsNamedObject))
                {
                       ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                if ((_fieldHeightMeasurementPoints != null) && (!_fieldHeightMeasurementPoints.IsResourceObject) && (!_fieldHeightMeasurementPoints.IsNamedObject))
                {
                       ((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects);
                }

                if ((_fieldVacuumToolList != null) && (!_fieldVacuumToolList.IsResourceObject) && (!_fieldVacuumToolList.IsNamedObject))
                {
                       ((InternalIObject)_fieldVacuumToolList).InternalGetChildSubObjects(childObjects);
                }

              // The barcode fiducial is filtered with the same resource and named-object checks as
              // the collections.
              if ((_fieldBarcodeFiducial != null) && (!_fieldBarcodeFiducial.IsResourceObject) && (!_fieldBarcodeFiducial.IsNamedObject))
              {
                ((InternalIObject) _fieldBarcodeFiducial).InternalGetChildSubObjects(childObjects);
              }
                // The hook appends any extra sub-objects after the fixed fields, so their entries
                // come last in the list.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                // Items added before the failure remain in childObjects, because the exception is
                // only logged and rethrown.
                Logger.DoLog("GridBoard.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Searches if the given object is referenced by this
        /// object or one of its child objects.
        /// This only works if the referenced object is already in the cache!
        /// </summary>
        /// <param name="nOid">Oid of object to search</param>
        /// <returns>true if found, false if not</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            // The Int32 OID is widened to long and passed to the long overload of
            // InternalIsReferencedInHierarchy, which gives the true or false result.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        #endregion
    }
}
