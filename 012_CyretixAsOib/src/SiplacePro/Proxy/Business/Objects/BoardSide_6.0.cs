/*
 * Implements undo and object lookup for a board side object. Undo reads one recorded property
 * change and swaps the matching field with the recorded value, so the field takes the earlier
 * value and the value it held is kept in a local. The shallow lookup checks the object itself and
 * then each owned child object, in a fixed order, for a matching OID. The deep lookup does the
 * same, but also visits the referenced support pin list and placement list, loading them from the
 * session through their OID holders when needed. Both lookups fall back to a hook when nothing
 * matches, and they log any exception and rethrow it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Runtime.Serialization;
    using System.Timers;

    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        
        #region protected methods
        /// <summary>
        /// Reverts one property from an undo record. Only entry 0 of the operation is read, so if
        /// an operation holds several properties, only the first is applied here. Each case first
        /// logs the current and the recorded value. It then swaps them: the field gets the recorded
        /// value, cast to its own type, and the value it replaced is kept in oldValue. If the
        /// recorded object does not match the field's type, the cast throws InvalidCastException
        /// before the field changes.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // The first undo entry holds both the id of the changed property and the value to put
            // back.
            UndoProperty property = operation[0];
            // The id picks the switch case below and so decides which field is written.
            PropertyId propertyId = property.Id;
            object oldValue = property.Value;
        
            switch (propertyId)
            {
                case PropertyId.BoardSide_OffsetZeroPointX:
                    // Logging runs before the swap, so "Value" in the message is the field as it
                    // is now and "Orig Value" is the value about to be restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    // Example: the field is 5.0 and the record holds 2.5. After these three lines
                    // the field is 2.5 and oldValue is 5.0. The temp is needed because the next
                    // line overwrites the field.
                    double temp = _fieldOffsetZeroPointX;
                    // This unboxes the object, so it must hold a double. A boxed int or float
                    // throws InvalidCastException, and null throws NullReferenceException.
                    _fieldOffsetZeroPointX = (double)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    double temp = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_Omit:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOmit + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldOmit;
                    // Unboxing to bool: a null recorded value throws, and the field is left as it
                    // was.
                    _fieldOmit = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    System.Drawing.Color temp = _fieldColor;
                    // Color is a value type, so the same unboxing rule applies: the record must
                    // hold a boxed Color.
                    _fieldColor = (System.Drawing.Color)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_CoordSys:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCoordSys + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    CoordSys temp = _fieldCoordSys;
                    // The cast to CoordSys only succeeds if the recorded object is a CoordSys.
                    _fieldCoordSys = (CoordSys)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_Standoff:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStandoff + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    double temp = _fieldStandoff;
                    _fieldStandoff = (double)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_PrintFrontLimit:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrintFrontLimit + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    double temp = _fieldPrintFrontLimit;
                    _fieldPrintFrontLimit = (double)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_PrintRearLimit:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrintRearLimit + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    double temp = _fieldPrintRearLimit;
                    _fieldPrintRearLimit = (double)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_GlobalInkSpotRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldGlobalInkSpotRef + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    string temp = _fieldGlobalInkSpotRef;
                    // A string cast accepts null, so a null record sets this reference string back
                    // to null without an error.
                    _fieldGlobalInkSpotRef = (string)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_Transparent:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldTransparent;
                    _fieldTransparent = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_DefaultBoardOrientation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDefaultBoardOrientation + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    BoardOrientation temp = _fieldDefaultBoardOrientation;
                    // The cast to BoardOrientation only succeeds if the recorded object is a
                    // BoardOrientation.
                    _fieldDefaultBoardOrientation = (BoardOrientation)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_GlobalDetectionInkSpotRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldGlobalDetectionInkSpotRef + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    string temp = _fieldGlobalDetectionInkSpotRef;
                    _fieldGlobalDetectionInkSpotRef = (string)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_InterferingEdgeZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldInterferingEdgeZ + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    double temp = _fieldInterferingEdgeZ;
                    _fieldInterferingEdgeZ = (double)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_UseExtendedFiducialSet:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseExtendedFiducialSet + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldUseExtendedFiducialSet;
                    _fieldUseExtendedFiducialSet = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                // The support pin list is a reference to another object. Restoring it means
                // changing both the object field and the separate OID holder used to resolve it
                // later.
                case PropertyId.BoardSide_SupportPinListRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupportPinList + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    SupportPinList temp = _fieldSupportPinList;
                    _fieldSupportPinList = (SupportPinList)(oldValue);
                    // Keeps the OID holder in step with the restored object. A lookup that later
                    // goes through the holder must reach the same list that the field points to.
                    if (null != _fieldSupportPinList)
                    {
                        _fieldSupportPinListId.SetOID(_fieldSupportPinList.OID_Long, SessionInstance);
                    }
                    else
                    {
                        // A null restored reference stores OID 0. Example: undoing the assignment
                        // of a list to a side that had none leaves the field null and the holder
                        // at 0.
                        _fieldSupportPinListId.SetOID(0, SessionInstance);
                    }
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_UseCustomWarpage:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseCustomWarpage + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldUseCustomWarpage;
                    _fieldUseCustomWarpage = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_WarpageMaximum:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldWarpageMaximum + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    double temp = _fieldWarpageMaximum;
                    _fieldWarpageMaximum = (double)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_ComponentShortageTracking:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentShortageTracking + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldComponentShortageTracking;
                    _fieldComponentShortageTracking = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_BoardGrouping:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardGrouping + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldBoardGrouping;
                    _fieldBoardGrouping = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_ProductGroupName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldProductGroupName + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    string temp = _fieldProductGroupName;
                    _fieldProductGroupName = (string)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_GroupGuid:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldGroupGuid + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    string temp = _fieldGroupGuid;
                    _fieldGroupGuid = (string)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_CorrectionMethod:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCorrectionMethod + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    PositionCorrectionMethod temp = _fieldCorrectionMethod;
                    _fieldCorrectionMethod = (PositionCorrectionMethod)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_ProductionSequence:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldProductionSequence + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    BoardSideProductionSequence temp = _fieldProductionSequence;
                    _fieldProductionSequence = (BoardSideProductionSequence)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_CountAsAssembledPCB:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCountAsAssembledPCB + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldCountAsAssembledPCB;
                    _fieldCountAsAssembledPCB = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_BoardWeightClass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardWeightClass + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    BoardWeightClass temp = _fieldBoardWeightClass;
                    _fieldBoardWeightClass = (BoardWeightClass)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_FiducialMeasurementExpirationTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFiducialMeasurementExpirationTime + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    int temp = _fieldFiducialMeasurementExpirationTime;
                    // The record must hold a boxed int. A boxed long with the same number still
                    // fails the cast.
                    _fieldFiducialMeasurementExpirationTime = (int)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBarcodeLocatedOnTheOtherSide + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldBarcodeLocatedOnTheOtherSide;
                    _fieldBarcodeLocatedOnTheOtherSide = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldEnforceMeasureOfHeightMeasurementPoints + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldEnforceMeasureOfHeightMeasurementPoints;
                    _fieldEnforceMeasureOfHeightMeasurementPoints = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDualGantryAlignmentPositionCorrectionMode + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    DualGantryPositionCorrectionAlignmentMode temp = _fieldDualGantryAlignmentPositionCorrectionMode;
                    _fieldDualGantryAlignmentPositionCorrectionMode = (DualGantryPositionCorrectionAlignmentMode)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_UseCustomVacuumToolingDelayTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseCustomVacuumToolingDelayTime + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    bool temp = _fieldUseCustomVacuumToolingDelayTime;
                    _fieldUseCustomVacuumToolingDelayTime = (bool)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_CustomVacuumToolingDelayTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCustomVacuumToolingDelayTime + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    int temp = _fieldCustomVacuumToolingDelayTime;
                    // The record must hold a boxed int, as for the other integer fields.
                    _fieldCustomVacuumToolingDelayTime = (int)(oldValue);
                    oldValue = temp;
                }
                    break;
                case PropertyId.BoardSide_Name:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldName + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    string temp = _fieldName;
                    _fieldName = (string)(oldValue);
                    oldValue = temp;
                }
                    break;
                // The placement list is kept the same way as the support pin list: the object
                // field and its OID holder are updated together.
                case PropertyId.BoardSide_PlacementListRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPlacementList + "] Orig Value = [" + oldValue + "].", "Undo");
                    {
                    PlacementList temp = _fieldPlacementList;
                    _fieldPlacementList = (PlacementList)(oldValue);
                    if (null != _fieldPlacementList)
                    {
                        // The holder takes the OID of the restored list, so resolving through the
                        // holder gives back this same object.
                        _fieldPlacementListId.SetOID(_fieldPlacementList.OID_Long, SessionInstance);
                    }
                    else
                    {
                        // Null restores OID 0 in the holder, which matches the now-empty field.
                        _fieldPlacementListId.SetOID(0, SessionInstance);
                    }
                    oldValue = temp;
                }
                    break;
                default:
                    // Any property id not listed above goes to OnCustomUndo with the recorded
                    // value, and its return value is stored in oldValue.
                    oldValue = this.OnCustomUndo(propertyId, oldValue);
                    break;
            }
        }
        #endregion
        
        #region internal methods
        /// <summary>
        /// The int OID is widened to long without loss, so this gives the same result as the long
        /// overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject ((long)nOid);
        }
        /// <summary>
        /// Finds the object with the given OID among this object and the children it owns. The
        /// order is fixed: this object, then BoardDIB, ChildPanels, FiducialList, InkSpotList,
        /// Barcodes, GerberData, ProcessAttributes, HeightMeasurementPoints and VacuumToolList.
        /// Each child is checked itself first, then searched recursively. The first match is
        /// returned. The referenced support pin and placement lists are not visited here.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object is checked before any child, so a child with the same OID would
                // never be returned.
                if (OID_Long == nOid)
                	return this;
        
                IObject retVal = null;
                // A null child is skipped, not searched. A missing branch therefore never causes
                // an error here.
                if (null != _fieldBoardDIB)
                {
                    if (_fieldBoardDIB.OID_Long == nOid)
                    	return _fieldBoardDIB;
        
                    // The child must implement InternalIObject, or this cast throws. The catch
                    // below logs that error and rethrows it.
                    retVal = ((InternalIObject)_fieldBoardDIB).InternalFindObject(nOid);
                	// A non-null result ends the search at once, so the children after this one
                	// are not looked at.
                	if(null!= retVal)
                		return retVal;
                }
        
                if (null != _fieldChildPanels)
                {
                    if (_fieldChildPanels.OID_Long == nOid)
                    	return _fieldChildPanels;
        
                    // The search goes down into the child panels' own contents. Any match found
                    // there is returned before the fiducial list is checked.
                    retVal = ((InternalIObject)_fieldChildPanels).InternalFindObject(nOid);
                	if(null!= retVal)
                		return retVal;
                }
        
                if (null != _fieldFiducialList)
                {
                    if (_fieldFiducialList.OID_Long == nOid)
                    	return _fieldFiducialList;
        
                    retVal = ((InternalIObject)_fieldFiducialList).InternalFindObject(nOid);
                	if(null!= retVal)
                		return retVal;
                }
        
                if (null != _fieldInkSpotList)
                {
                    if (_fieldInkSpotList.OID_Long == nOid)
                    	return _fieldInkSpotList;
        
                    retVal = ((InternalIObject)_fieldInkSpotList).InternalFindObject(nOid);
                	if(null!= retVal)
                		return retVal;
                }
        
                if (null != _fieldBarcodes)
                {
                    if (_fieldBarcodes.OID_Long == nOid)
                    	return _fieldBarcodes;
        
                    retVal = ((InternalIObject)_fieldBarcodes).InternalFindObject(nOid);
                	if(null!= retVal)
                		return retVal;
                }
        
                if (null != _fieldGerberData)
                {
                    if (_fieldGerberData.OID_Long == nOid)
                    	return _fieldGerberData;
        
                    retVal = ((InternalIObject)_fieldGerberData).InternalFindObject(nOid);
                	if(null!= retVal)
                		return retVal;
                }
        
                if (null != _fieldProcessAttributes)
                {
                    if (_fieldProcessAttributes.OID_Long == nOid)
                    	return _fieldProcessAttributes;
        
                    retVal = ((InternalIObject)_fieldProcessAttributes).InternalFindObject(nOid);
                	if(null!= retVal)
                		return retVal;
                }
        
                if (null != _fieldHeightMeasurementPoints)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid)
                    	return _fieldHeightMeasurementPoints;
        
                    retVal = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObject(nOid);
                	if(null!= retVal)
                		return retVal;
                }
        
                // VacuumToolList is the last owned child searched in the shallow lookup.
                if (null != _fieldVacuumToolList)
                {
                    if (_fieldVacuumToolList.OID_Long == nOid)
                    	return _fieldVacuumToolList;
        
                    retVal = ((InternalIObject)_fieldVacuumToolList).InternalFindObject(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                // Called only when nothing in the fixed list matched. Its result, which may be
                // null, is returned unchanged.
                retVal = this.OnInternalFindObject(nOid);
                return retVal;
            }
            catch (Exception ex)
            {
                // The error is logged with the exception, and then the bare throw rethrows it with
                // its original stack trace.
                Logger.DoLog("BoardSide.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same lossless widening to long as the shallow int overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep ((long)nOid);
        }
        /// <summary>
        /// Uses the same fixed order as the shallow lookup and calls InternalFindObjectDeep on each
        /// child. It adds the support pin list after GerberData and the placement list last, just
        /// before the fallback hook. Because those two are loaded on demand, this search can change
        /// state: it may fill their fields.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retVal = null;
                // This object still matches first, before any loading or child search.
                if (OID_Long == nOid)
                	return this;
                if (null != _fieldBoardDIB)
                {
                    if (_fieldBoardDIB.OID_Long == nOid)
                    	return _fieldBoardDIB;
        
                    // Each child is asked for a deep search, so references held further down are
                    // visited too.
                    retVal = ((InternalIObject)_fieldBoardDIB).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                if (null != _fieldChildPanels)
                {
                    if (_fieldChildPanels.OID_Long == nOid)
                    	return _fieldChildPanels;
        
                    retVal = ((InternalIObject)_fieldChildPanels).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                if (null != _fieldFiducialList)
                {
                    if (_fieldFiducialList.OID_Long == nOid)
                    	return _fieldFiducialList;
        
                    retVal = ((InternalIObject)_fieldFiducialList).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                if (null != _fieldInkSpotList)
                {
                    if (_fieldInkSpotList.OID_Long == nOid)
                    	return _fieldInkSpotList;
        
                    retVal = ((InternalIObject)_fieldInkSpotList).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                if (null != _fieldBarcodes)
                {
                    if (_fieldBarcodes.OID_Long == nOid)
                    	return _fieldBarcodes;
        
                    retVal = ((InternalIObject)_fieldBarcodes).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                if (null != _fieldGerberData)
                {
                    if (_fieldGerberData.OID_Long == nOid)
                    	return _fieldGerberData;
        
                    retVal = ((InternalIObject)_fieldGerberData).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                // On-demand load: if the support pin list field is empty but its OID holder
                // reports IsLoaded, the object is fetched or created through the session and
                // stored in the field. Later calls then use the stored object instead of resolving
                // it again.
                if (null == _fieldSupportPinList && _fieldSupportPinListId.IsLoaded)
                {
                    _fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(SessionInstance, _fieldSupportPinListId);
                }
                // If no object could be found, for example because the holder was not loaded, the
                // field stays null and this branch is skipped.
                if (null != _fieldSupportPinList)
                {
                    if (_fieldSupportPinList.OID_Long == nOid)
                    	return _fieldSupportPinList;
        
                    retVal = ((InternalIObject)_fieldSupportPinList).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                // ProcessAttributes comes after the support pin list in the deep order, but after
                // GerberData in the shallow order.
                if (null != _fieldProcessAttributes)
                {
                    if (_fieldProcessAttributes.OID_Long == nOid)
                    	return _fieldProcessAttributes;
        
                    retVal = ((InternalIObject)_fieldProcessAttributes).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                if (null != _fieldHeightMeasurementPoints)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid)
                    	return _fieldHeightMeasurementPoints;
        
                    retVal = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                // The vacuum tool list is searched before the placement list. An OID found under
                // it wins over one under the placement list.
                if (null != _fieldVacuumToolList)
                {
                    if (_fieldVacuumToolList.OID_Long == nOid)
                    	return _fieldVacuumToolList;
        
                    retVal = ((InternalIObject)_fieldVacuumToolList).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                // The placement list is resolved the same way as the support pin list. It is the
                // last child searched, so a match in any earlier branch is returned first.
                if (null == _fieldPlacementList && _fieldPlacementListId.IsLoaded)
                {
                    _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                }
                if (null != _fieldPlacementList)
                {
                    if (_fieldPlacementList.OID_Long == nOid)
                    	return _fieldPlacementList;
        
                    // The deep search continues inside the placement list, reaching objects held
                    // by that list.
                    retVal = ((InternalIObject)_fieldPlacementList).InternalFindObjectDeep(nOid);
                	if(null!= retVal)
                		return retVal;
                }
                // Fallback hook for the deep search. It runs only after every child, including the
                // lists loaded on demand, has failed to match.
                retVal = this.OnInternalFindObjectDeep (nOid);
                return retVal;
            }
            catch (Exception ex)
            {
                // The error is logged with the exception and rethrown unchanged, as in the shallow
                // lookup.
                Logger.DoLog("BoardSide.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Widens the int id to long and forwards to the long overload of InternalFindServerObject.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject ((long)nServerObjectId);
        }
        #endregion
    }
}
