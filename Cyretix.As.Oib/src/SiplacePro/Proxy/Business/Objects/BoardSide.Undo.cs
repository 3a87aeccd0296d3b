/*
 * Wraps this board side's hierarchy walk, object lookup and reference check, each of which
 * delegates to a matching Internal method, with argument checks, debug and completion logging, and
 * error logging that rethrows. The int-OID overloads widen the id to long and forward to the long
 * overloads. The explicit IUndo.Undo takes the first property of an undo operation and swaps the
 * stored value into the matching backing field. For reference properties it also sets the
 * companion id holder to the restored object's OID, or to 0 when null. Ids without a case here go
 * to OnCustomUndo.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Proxy;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Code Block F1

        /// <summary>
        /// Collects the server objects below this board side into the caller's dictionary by
        /// handing the two flags and the dictionary to InternalGetChildServerObjects. Nothing is
        /// returned, and the int values stored per object are whatever the internal method writes.
        /// Entries already in the dictionary are left for the internal method to handle.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The context scope is created before any logging and disposed when the using block
            // ends. The start, error and completion messages below, including the one in finally,
            // are all written while it is active.
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The check runs before the try block, so a null argument throws
                // ArgumentNullException without reaching the finally block. That block reads
                // dictServerObjects.Count, which would otherwise fail with a
                // NullReferenceException and hide the real cause.
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }

                // Only the start message is guarded by the debug check. The completion message in
                // finally is written at the logger's default level on every call.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardSide[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                }
                try
                {
                    // The internal method fills the dictionary in place, so the Count logged below
                    // is the total after this call, not the number this call added.
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardSide.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    // A bare throw rethrows the same exception with its original stack trace after
                    // logging it once here. Callers still see the failure.
                    throw;
                }
                finally
                {
                    // This runs on success and on failure. If the internal method adds two objects
                    // and then throws, the error entry is followed by this message reporting 2
                    // objects.
                    Logger.DoLog("BoardSide[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Same delegation pattern as GetChildServerObjects, but without a context scope and
        /// without start or completion messages. Only a failure is logged, and the exception is
        /// then rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                // Sub-objects are appended to the caller's list. The list is not cleared first, so
                // existing items stay in front.
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardSide.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Kept for callers that still pass an int OID. The widening cast to long is lossless for
        /// every int, so 42 becomes 42L and -5 becomes -5L before forwarding.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(
			int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Returns the object with the given OID as found by InternalFindServerObject, or null when
        /// it reports none. A null result is logged, not treated as an error.
        /// </summary>
        public override IObject FindServerObject(
			long nServerObjectId)
		{
			// Starting at null lets the finally block tell a found object apart from a miss or a
			// thrown exception.
			IObject oJectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardSide[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				// Any exception from the lookup leaves oJectFound null. The finally block then
				// logs "did not find Object" after the error entry, and the exception still
				// propagates.
				oJectFound = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardSide.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The found branch logs the runtime type name of the result, so a hit on a child
				// object shows its concrete class, not IObject.
				if (null != oJectFound)
				{
					Logger.DoLog("BoardSide[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oJectFound.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("BoardSide[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
			// Reached only when no exception was thrown. The caller gets either the found object
			// or null.
			return oJectFound;
		}

        /// <summary>
        /// Int overload kept for older callers. It widens the OID to long and returns whatever the
        /// long overload returns.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Reports whether InternalIsReferencedInHierarchy finds the given OID referenced from this
        /// board side's hierarchy. The answer is logged on every call, not just at debug level.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				// Defaults to false, so when the internal check throws, the finally block logs
				// "returning: False" before the exception propagates.
				bool bIsReferenced = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting BoardSide[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
				}
				try
				{
					// The result is assigned inside try so the finally block can log the value
					// actually computed.
					bIsReferenced = this.InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("BoardSide.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("BoardSide[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, this.OID_Long);
				}
				// The return sits inside the using block, so the context scope is disposed after
				// the finally block has logged the result.
				return bIsReferenced;
			}
		}

        /// <summary>
        /// Int overload of InternalFindObject. It widens the OID and forwards to the long overload,
        /// so both signatures resolve the same way for any int value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
		{
            return InternalFindObject((long)nOid);
		}

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IUndo reference,
        /// not as a public member of BoardSide. Only the first property of the operation is read,
        /// so one call restores one property.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
		{
			// Any further properties in the operation are not touched by this method.
			UndoProperty prop = operation[0];
			PropertyId propertyEnumValue = prop.Id;
			// prop.Value holds the value the property had before the change being undone. It is
			// the value written back into the field below.
			object oldPropertyValue = prop.Value;
			// Each case follows the same steps: log the current field value and the stored value,
			// keep the current value in a local, cast the stored value to the field's type and
			// assign it, then put the previous value into oldPropertyValue. Fields are written
			// directly, not through property setters.
			switch (propertyEnumValue)
			{ 
				case PropertyId.BoardSide_OffsetZeroPointX:
					// The null-conditional ToString makes a null stored value print as an empty
					// string in the log instead of throwing. The log call passes "Undo" as its
					// second argument.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					double oldFieldOffsetZeroPointX = _fieldOffsetZeroPointX;
					// Unboxing needs a boxed double. A null stored value throws
					// NullReferenceException, and a boxed float or int throws
					// InvalidCastException, leaving the field unchanged because the throw comes
					// before the assignment.
					_fieldOffsetZeroPointX = (double)oldPropertyValue;
					// oldPropertyValue now holds the value that was current before this undo, the
					// reverse of what it held on entry.
					oldPropertyValue = oldFieldOffsetZeroPointX;
				    break;
				case PropertyId.BoardSide_OffsetZeroPointY:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					double oldFieldOffsetZeroPointY = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = (double)oldPropertyValue;
					oldPropertyValue = oldFieldOffsetZeroPointY;
				    break;
				case PropertyId.BoardSide_Omit:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldOmit + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldOmit = _fieldOmit;
					// The bool cast accepts only a boxed bool. A null stored value throws, as with
					// every value-type field here.
					_fieldOmit = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldOmit;
				    break;
				case PropertyId.BoardSide_Color:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldColor + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					Color oldFieldColor = _fieldColor;
					// Color is a struct, so the stored value must be a boxed Color. The restored
					// value replaces the whole color, including its alpha component.
					_fieldColor = (Color)oldPropertyValue;
					oldPropertyValue = oldFieldColor;
				    break;
				case PropertyId.BoardSide_CoordSys:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldCoordSys + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					CoordSys oldFieldCoordSys = _fieldCoordSys;
					// Unboxing succeeds only when the stored object is a boxed CoordSys.
					_fieldCoordSys = (CoordSys)oldPropertyValue;
					oldPropertyValue = oldFieldCoordSys;
				    break;
				case PropertyId.BoardSide_Standoff:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldStandoff + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					double oldFieldStandoff = _fieldStandoff;
					_fieldStandoff = (double)oldPropertyValue;
					oldPropertyValue = oldFieldStandoff;
				    break;
				case PropertyId.BoardSide_PrintFrontLimit:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldPrintFrontLimit + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					double oldFieldPrintFrontLimit = _fieldPrintFrontLimit;
					_fieldPrintFrontLimit = (double)oldPropertyValue;
					oldPropertyValue = oldFieldPrintFrontLimit;
				    break;
				case PropertyId.BoardSide_PrintRearLimit:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldPrintRearLimit + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					double oldFieldPrintRearLimit = _fieldPrintRearLimit;
					_fieldPrintRearLimit = (double)oldPropertyValue;
					oldPropertyValue = oldFieldPrintRearLimit;
				    break;
				case PropertyId.BoardSide_GlobalInkSpotRef:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldGlobalInkSpotRef + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					string oldFieldGlobalInkSpotRef = _fieldGlobalInkSpotRef;
					// String casts accept null, so a string property can be restored to null.
					// Value-type properties cannot.
					_fieldGlobalInkSpotRef = (string)oldPropertyValue;
					oldPropertyValue = oldFieldGlobalInkSpotRef;
				    break;
				case PropertyId.BoardSide_Transparent:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldTransparent = _fieldTransparent;
					_fieldTransparent = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldTransparent;
				    break;
				case PropertyId.BoardSide_DefaultBoardOrientation:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldDefaultBoardOrientation + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					BoardOrientation oldFieldDefaultBoardOrientation = _fieldDefaultBoardOrientation;
					// Enum unboxing also accepts a boxed value of the enum's underlying integral
					// type. Any other boxed type throws InvalidCastException.
					_fieldDefaultBoardOrientation = (BoardOrientation)oldPropertyValue;
					oldPropertyValue = oldFieldDefaultBoardOrientation;
				    break;
				case PropertyId.BoardSide_GlobalDetectionInkSpotRef:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldGlobalDetectionInkSpotRef + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					string oldFieldGlobalDetectionInkSpotRef = _fieldGlobalDetectionInkSpotRef;
					_fieldGlobalDetectionInkSpotRef = (string)oldPropertyValue;
					oldPropertyValue = oldFieldGlobalDetectionInkSpotRef;
				    break;
				case PropertyId.BoardSide_InterferingEdgeZ:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldInterferingEdgeZ + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					double oldFieldInterferingEdgeZ = _fieldInterferingEdgeZ;
					_fieldInterferingEdgeZ = (double)oldPropertyValue;
					oldPropertyValue = oldFieldInterferingEdgeZ;
				    break;
				case PropertyId.BoardSide_UseExtendedFiducialSet:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldUseExtendedFiducialSet + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldUseExtendedFiducialSet = _fieldUseExtendedFiducialSet;
					_fieldUseExtendedFiducialSet = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldUseExtendedFiducialSet;
				    break;
				case PropertyId.BoardSide_SupportPinListRef:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldSupportPinList + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					SupportPinList oldFieldSupportPinList = _fieldSupportPinList;
					// For this reference property, both the object field and its companion id
					// field are restored so they stay in step. For example, restoring a list whose
					// OID_Long is 1234 sets the id to 1234 in this session.
					_fieldSupportPinList = (SupportPinList)oldPropertyValue;
					// The null check picks the OID to store. A restored object supplies its own
					// OID, and a null restore writes 0 instead.
					if (null != _fieldSupportPinList)
					{
						_fieldSupportPinListId.SetOID(_fieldSupportPinList.OID_Long, this.SessionInstance);
					}
					else
					{
						// With no list restored, the id is set to 0 in the current session rather
						// than keeping the OID of the list being replaced.
						_fieldSupportPinListId.SetOID(0, this.SessionInstance);
					}
					oldPropertyValue = oldFieldSupportPinList;
				    break;
				case PropertyId.BoardSide_UseCustomWarpage:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldUseCustomWarpage + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldUseCustomWarpage = _fieldUseCustomWarpage;
					_fieldUseCustomWarpage = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldUseCustomWarpage;
				    break;
				case PropertyId.BoardSide_WarpageMaximum:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldWarpageMaximum + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					double oldFieldWarpageMaximum = _fieldWarpageMaximum;
					_fieldWarpageMaximum = (double)oldPropertyValue;
					oldPropertyValue = oldFieldWarpageMaximum;
				    break;
				case PropertyId.BoardSide_ComponentShortageTracking:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldComponentShortageTracking + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldComponentShortageTracking = _fieldComponentShortageTracking;
					_fieldComponentShortageTracking = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldComponentShortageTracking;
				    break;
				case PropertyId.BoardSide_BoardGrouping:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldBoardGrouping + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldBoardGrouping = _fieldBoardGrouping;
					_fieldBoardGrouping = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldBoardGrouping;
				    break;
				case PropertyId.BoardSide_ProductGroupName:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldProductGroupName + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					string oldFieldProductGroupName = _fieldProductGroupName;
					_fieldProductGroupName = (string)oldPropertyValue;
					oldPropertyValue = oldFieldProductGroupName;
				    break;
				case PropertyId.BoardSide_GroupGuid:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldGroupGuid + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					string oldFieldGroupGuid = _fieldGroupGuid;
					_fieldGroupGuid = (string)oldPropertyValue;
					oldPropertyValue = oldFieldGroupGuid;
				    break;
				case PropertyId.BoardSide_CorrectionMethod:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldCorrectionMethod + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					PositionCorrectionMethod oldFieldCorrectionMethod = _fieldCorrectionMethod;
					_fieldCorrectionMethod = (PositionCorrectionMethod)oldPropertyValue;
					oldPropertyValue = oldFieldCorrectionMethod;
				    break;
				case PropertyId.BoardSide_ProductionSequence:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldProductionSequence + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					BoardSideProductionSequence oldFieldProductionSequence = _fieldProductionSequence;
					// The cast accepts only a BoardSideProductionSequence or null here, the same
					// as a reference field.
					_fieldProductionSequence = (BoardSideProductionSequence)oldPropertyValue;
					oldPropertyValue = oldFieldProductionSequence;
				    break;
				case PropertyId.BoardSide_CountAsAssembledPCB:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldCountAsAssembledPCB + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldCountAsAssembledPCB = _fieldCountAsAssembledPCB;
					_fieldCountAsAssembledPCB = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldCountAsAssembledPCB;
				    break;
				case PropertyId.BoardSide_BoardWeightClass:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldBoardWeightClass + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					BoardWeightClass oldFieldBoardWeightClass = _fieldBoardWeightClass;
					_fieldBoardWeightClass = (BoardWeightClass)oldPropertyValue;
					oldPropertyValue = oldFieldBoardWeightClass;
				    break;
				case PropertyId.BoardSide_FiducialMeasurementExpirationTime:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldFiducialMeasurementExpirationTime + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					int oldFieldFiducialMeasurementExpirationTime = _fieldFiducialMeasurementExpirationTime;
					// Unboxing to int requires a boxed int exactly. A boxed long or short stored
					// for this property would throw InvalidCastException.
					_fieldFiducialMeasurementExpirationTime = (int)oldPropertyValue;
					oldPropertyValue = oldFieldFiducialMeasurementExpirationTime;
				    break;
				case PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldBarcodeLocatedOnTheOtherSide + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldBarcodeLocatedOnTheOtherSide = _fieldBarcodeLocatedOnTheOtherSide;
					_fieldBarcodeLocatedOnTheOtherSide = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldBarcodeLocatedOnTheOtherSide;
				    break;
				case PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldEnforceMeasureOfHeightMeasurementPoints + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldEnforceMeasureOfHeightMeasurementPoints = _fieldEnforceMeasureOfHeightMeasurementPoints;
					_fieldEnforceMeasureOfHeightMeasurementPoints = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldEnforceMeasureOfHeightMeasurementPoints;
				    break;
				case PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldDualGantryAlignmentPositionCorrectionMode + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					DualGantryPositionCorrectionAlignmentMode oldFieldDualGantryAlignmentPositionCorrectionMode = _fieldDualGantryAlignmentPositionCorrectionMode;
					_fieldDualGantryAlignmentPositionCorrectionMode = (DualGantryPositionCorrectionAlignmentMode)oldPropertyValue;
					oldPropertyValue = oldFieldDualGantryAlignmentPositionCorrectionMode;
				    break;
				case PropertyId.BoardSide_VariantSpecificStencilImageRef:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldVariantSpecificStencilImage + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					StencilImage oldFieldVariantSpecificStencilImage = _fieldVariantSpecificStencilImage;
					// Same object-plus-id pattern as the support pin list: the stencil image id
					// gets the restored image's OID, or 0 when the restored value is null.
					_fieldVariantSpecificStencilImage = (StencilImage)oldPropertyValue;
					if (null != _fieldVariantSpecificStencilImage)
					{
						_fieldVariantSpecificStencilImageId.SetOID(_fieldVariantSpecificStencilImage.OID_Long, this.SessionInstance);
					}
					else
					{
						_fieldVariantSpecificStencilImageId.SetOID(0, this.SessionInstance);
					}
					oldPropertyValue = oldFieldVariantSpecificStencilImage;
				    break;
				case PropertyId.BoardSide_UseCustomVacuumToolingDelayTime:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldUseCustomVacuumToolingDelayTime + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					bool oldFieldUseCustomVacuumToolingDelayTime = _fieldUseCustomVacuumToolingDelayTime;
					_fieldUseCustomVacuumToolingDelayTime = (bool)oldPropertyValue;
					oldPropertyValue = oldFieldUseCustomVacuumToolingDelayTime;
				    break;
				case PropertyId.BoardSide_ConveyorSupportToolRef:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldConveyorSupportTool + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					ConveyorSupportToolType oldFieldConveyorSupportTool = _fieldConveyorSupportTool;
					// Same object-plus-id pattern: the conveyor support tool id follows the
					// restored tool's OID, or becomes 0 when the restored value is null.
					_fieldConveyorSupportTool = (ConveyorSupportToolType)oldPropertyValue;
					if (null != _fieldConveyorSupportTool)
					{
						_fieldConveyorSupportToolId.SetOID(_fieldConveyorSupportTool.OID_Long, this.SessionInstance);
					}
					else
					{
						_fieldConveyorSupportToolId.SetOID(0, this.SessionInstance);
					}
					oldPropertyValue = oldFieldConveyorSupportTool;
				    break;
				case PropertyId.BoardSide_CustomVacuumToolingDelayTime:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldCustomVacuumToolingDelayTime + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					int oldFieldCustomVacuumToolingDelayTime = _fieldCustomVacuumToolingDelayTime;
					_fieldCustomVacuumToolingDelayTime = (int)oldPropertyValue;
					oldPropertyValue = oldFieldCustomVacuumToolingDelayTime;
				    break;
				case PropertyId.BoardSide_ConveyorSupportToolMode:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldConveyorSupportToolMode + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					int oldFieldConveyorSupportToolMode = _fieldConveyorSupportToolMode;
					// This mode is kept as a plain int, not an enum, so any boxed int value is
					// restored as is, without range checking.
					_fieldConveyorSupportToolMode = (int)oldPropertyValue;
					oldPropertyValue = oldFieldConveyorSupportToolMode;
				    break;
				case PropertyId.BoardSide_Name:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldName + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					string oldFieldName = _fieldName;
					// A null stored value restores a null name. The log line above shows it as
					// empty.
					_fieldName = (string)oldPropertyValue;
					oldPropertyValue = oldFieldName;
				    break;
				case PropertyId.BoardSide_PlacementListRef:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyEnumValue + "] Value ] [" + _fieldPlacementList + "] Orig Value = [" + oldPropertyValue?.ToString() + "].", "Undo");
					PlacementList oldFieldPlacementList = _fieldPlacementList;
					// Same object-plus-id pattern: _fieldPlacementListId is set from the restored
					// list's OID, or to 0 when no list is restored.
					_fieldPlacementList = (PlacementList)oldPropertyValue;
					if (null != _fieldPlacementList)
					{
						_fieldPlacementListId.SetOID(_fieldPlacementList.OID_Long, this.SessionInstance);
					}
					else
					{
						_fieldPlacementListId.SetOID(0, this.SessionInstance);
					}
					oldPropertyValue = oldFieldPlacementList;
				    break;
				// Ids with no case here are passed to OnCustomUndo together with the stored value.
				// Its return value is assigned to oldPropertyValue, matching what the explicit
				// cases do.
				default:
					oldPropertyValue = this.OnCustomUndo(propertyEnumValue, oldPropertyValue);
					break;
             }
		}
		#endregion Code Block F1
	}
}

#pragma warning restore 1591
