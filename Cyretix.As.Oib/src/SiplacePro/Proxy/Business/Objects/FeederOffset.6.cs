/*
 * Reverts single property changes on a feeder offset object and searches or lists the objects
 * reachable from it. Undo swaps the value held in an undo operation with the matching field, so
 * the operation afterwards holds the value that was replaced and a second call reverses the first.
 * The search and listing methods walk three references: the embedded barcode interpolation object
 * and two fiducial type references, each of which is cached in a field and backed by a coupler id.
 * Deep search, server-object search and child-server listing may load a fiducial type from its
 * coupler id and cache it, while shallow search and the hierarchy reference check only look at
 * what is already cached. Ids or references these methods do not handle go to the matching On...
 * hook, and every method logs an exception and rethrows it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System				;
    using System.Collections.Generic	;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;

    
    public sealed partial class FeederOffset : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo  {
        
        /// <summary>
        /// Swaps the stored value with the current field value, then writes the replaced value back
        /// into the operation. Example: PackXTolerance is 0.5 and the operation holds 0.3;
        /// afterwards the field is 0.3 and the operation holds 0.5, so undoing again restores 0.5.
        /// Each stored value must be boxed as the exact field type, because unboxing a boxed int as
        /// double throws InvalidCastException and unboxing null into a value type throws
        /// NullReferenceException.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) 
		{
			// Only the first property of the operation is read, so one call reverts one property.
			UndoProperty undoPd = operation[0];
			PropertyId id = undoPd.Id;
			object orig = undoPd.Value;
        
			switch (id)
			{
				case PropertyId.FeederOffset_MeasurePickupPositionBeforeInitialPick:
				{
					// The log line is written before the assignment, so "Value" shows the value
					// being replaced and "Orig Value" the one being restored; a null stored value
					// prints as empty text.
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldMeasurePickupPositionBeforeInitialPick.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					// The current value is kept boxed so it can be handed back to the operation
					// after the field is overwritten.
					object tmpOrig = _fieldMeasurePickupPositionBeforeInitialPick;
					// A boolean property, so the operation must hold a boxed bool.
					_fieldMeasurePickupPositionBeforeInitialPick = (bool)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_UseAsSpareComponent:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldUseAsSpareComponent.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldUseAsSpareComponent;
					_fieldUseAsSpareComponent = (bool)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_PackXTolerance:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldPackXTolerance.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldPackXTolerance;
					// A double property; a boxed float or int here fails the unboxing cast.
					_fieldPackXTolerance = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_PackYTolerance:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldPackYTolerance.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldPackYTolerance;
					_fieldPackYTolerance = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_PackAngleTolerance:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldPackAngleTolerance.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldPackAngleTolerance;
					_fieldPackAngleTolerance = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_ComponentLocationX:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldComponentLocationX.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldComponentLocationX;
					_fieldComponentLocationX = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_ComponentLocationY:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldComponentLocationY.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldComponentLocationY;
					_fieldComponentLocationY = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_ComponentLocationZ:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldComponentLocationZ.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldComponentLocationZ;
					_fieldComponentLocationZ = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_Angle:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldAngle.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldAngle;
					_fieldAngle = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_WaitTime:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldWaitTime.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldWaitTime;
					// An int property, so the operation must hold a boxed int and not a long or a
					// double.
					_fieldWaitTime = (int)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_ComponentCutOffCount:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldComponentCutOffCount.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldComponentCutOffCount;
					_fieldComponentCutOffCount = (int)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_OffsetFiducialX:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldOffsetFiducialX.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldOffsetFiducialX;
					_fieldOffsetFiducialX = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_OffsetFiducialY:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldOffsetFiducialY.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldOffsetFiducialY;
					_fieldOffsetFiducialY = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_FiducialTypeRef:
				{
					// Here the reference itself is concatenated instead of calling ToString on it,
					// so a null reference logs as empty text instead of throwing.
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldFiducialType + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					// Reference property: the object is swapped together with its coupler id,
					// unlike the value fields above.
					FiducialType _fieldOrig = _fieldFiducialType;
					// Null passes this cast and clears the reference; any object that is not a
					// FiducialType throws InvalidCastException.
					_fieldFiducialType = (FiducialType)orig;
					
					// The coupler id is kept in step with the restored object, so later lazy loads
					// from the id resolve the same fiducial type.
					if (_fieldFiducialType != null)
					{
						_fieldFiducialTypeId.SetOID(_fieldFiducialType.OID_Long, SessionInstance);
					}
					else
					{
						// With no object restored, the coupler id is set to OID 0.
						_fieldFiducialTypeId.SetOID(0, SessionInstance);
					}
					// The previous reference, which may be null, goes back into the operation so
					// the swap can be repeated.
					orig = _fieldOrig;
					
					break;
				}
				case PropertyId.FeederOffset_XFeederTravelProfile:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldXFeederTravelProfile.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldXFeederTravelProfile;
					_fieldXFeederTravelProfile = (int)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_ComponentChangingTime:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldComponentChangingTime.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldComponentChangingTime;
					_fieldComponentChangingTime = (int)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_Pitch:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldPitch.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldPitch;
					_fieldPitch = (int)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldUserDefinedTapeFeederPickUpPosition.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldUserDefinedTapeFeederPickUpPosition;
					_fieldUserDefinedTapeFeederPickUpPosition = (int)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_OffsetBarcodeFiducialX:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldOffsetBarcodeFiducialX.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldOffsetBarcodeFiducialX;
					_fieldOffsetBarcodeFiducialX = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_OffsetBarcodeFiducialY:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldOffsetBarcodeFiducialY.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldOffsetBarcodeFiducialY;
					_fieldOffsetBarcodeFiducialY = (double)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_BarcodeFiducialTypeRef:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldBarcodeFiducialType + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					FiducialType _fieldOrig = _fieldBarcodeFiducialType;
					// Same swap as the fiducial type case, applied to the barcode fiducial
					// reference and its own coupler id.
					_fieldBarcodeFiducialType = (FiducialType)orig;
					
					if (_fieldBarcodeFiducialType != null)
					{
						_fieldBarcodeFiducialTypeId.SetOID(_fieldBarcodeFiducialType.OID_Long, SessionInstance);
					}
					else
					{
						// Restoring null writes OID 0 into the barcode fiducial coupler id.
						_fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
					}
					orig = _fieldOrig;
					
					break;
				}
				case PropertyId.FeederOffset_BulkFeederXParameterIndex:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldBulkFeederXParameterIndex.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldBulkFeederXParameterIndex;
					_fieldBulkFeederXParameterIndex = (int)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_CustomWaitingTime:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldCustomWaitingTime.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldCustomWaitingTime;
					_fieldCustomWaitingTime = (bool)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_CustomTapeFeederPickupWindowTypeID:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldCustomTapeFeederPickupWindowTypeID.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldCustomTapeFeederPickupWindowTypeID;
					_fieldCustomTapeFeederPickupWindowTypeID = (int)orig;
					orig = tmpOrig;
					break;
				}
				case PropertyId.FeederOffset_UseCustomTapeFeederPickupWindow:
				{
					Logger.DoLog(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat(String.Concat("Object [", ObjectTypeName), "] OID ["), OID_Long.ToString()), "] PropertyId ["), id.ToString()), "] Value ] [" + this._fieldUseCustomTapeFeederPickupWindow.ToString() + "] Orig Value = [" + ((!Object.Equals(orig, null)) ? orig.ToString() : null) + "]."), "Undo");
					object tmpOrig = _fieldUseCustomTapeFeederPickupWindow;
					_fieldUseCustomTapeFeederPickupWindow = (bool)orig;
					orig = tmpOrig;
					break;
				}
				default:
				{
					// Any other property id is passed to OnCustomUndo, and its return value
					// becomes the value stored back in the operation.
					orig = OnCustomUndo(id, orig);
					break;
				}
			}
		
			// Writing the replaced value back is what makes the operation reversible; without it a
			// repeated Undo would apply the same value again.
			undoPd.Value = orig;	// set restored value into UndoOperation
		}
        
        // new method InternalFindObject(int)
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid) 
        {
        	// The int OID is widened to long without loss and handled by the long overload.
        	return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Shallow search order: this object, then the barcode interpolation object and its own
        /// subtree, then the OnInternalFindObject hook. The fiducial type references are not
        /// examined here, neither cached nor in their coupler ids.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // Stays null if no step finds a match; the hook's result, possibly null, is
                // returned as is.
                IObject ret = null;
                
                // for performance, we return first here if OID is found (no need
                // to create couplers for all sub objects)
				if (this.OID_Long == nOid)
				{
					return this;
				}
				
				// if the OID is in the hierarchy, then the relevant coupler will be created: recursive call
				// with this loop, we only call sub couplers that actually hold objects (PERFORMANCE!)
				if (null != _fieldBarcodeInterpolation)
				{
					// couplers can also be CouplerCircles or CouplerObjectsSameType
					// in that case, this test does not make too much sense because OIDs of other object will probably be containedd
					if (_fieldBarcodeInterpolation.OID_Long == nOid)
					{
						return _fieldBarcodeInterpolation;
					}
					// The embedded object must implement InternalIObject; this cast throws
					// otherwise. Its result comes from its own shallow search.
					ret = ((InternalIObject)_fieldBarcodeInterpolation).InternalFindObject(nOid);
					if (null != ret)
					{
						return ret;
					}
				}
				// Reached only when neither this object nor the barcode interpolation subtree
				// matched.
				ret = OnInternalFindObject(nOid);
				return ret;
            }
            catch (Exception ex)
            {
                // The exception is logged at error level and rethrown with a bare throw, so
                // callers see the original stack trace.
                Logger.DoLog(String.Format("FeederOffset.InternalFindObject(): Got exception!"), Logger.LogLevel.Error, ex);
                
                throw;
            }
        }
        
        // new method InternalFindObjectDeep(int)
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid) 
        {
        	// Widened to long and forwarded like the shallow search overload.
        	return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same order as the shallow search, but it then also covers both fiducial type references,
        /// in FiducialType then BarcodeFiducialType order. A search can therefore load and cache
        /// those objects as a side effect, even when the OID is found somewhere else later or not
        /// at all.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject ret = null;
                
                // for performance, we return first here if OID is found (no need
                // to create couplers for all sub objects)
				if (this.OID_Long == nOid)
				{
					return this;
				}
				
				// if the OID is in the hierarchy, then the relevant coupler will be created: recursive call
				// with this loop, we only call sub couplers that actually hold objects (PERFORMANCE!)
				if (null != _fieldBarcodeInterpolation)
				{
					// couplers can also be CouplerCircles or CouplerObjectsSameType
					// in that case, this test does not make too much sense because OIDs of other object will probably be containedd
					if (_fieldBarcodeInterpolation.OID_Long == nOid)
					{
						return _fieldBarcodeInterpolation;
					}
					// The deep variant is used for recursion so the embedded object's own
					// references are searched as well.
					ret = ((InternalIObject)_fieldBarcodeInterpolation).InternalFindObjectDeep(nOid);
					if (null != ret)
					{
						return ret;
					}
				}
				// The object is loaded only when nothing is cached yet and the coupler id reports
				// IsLoaded; the loaded object is kept in the field for later calls.
				if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
				{
					_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler <Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(SessionInstance, _fieldFiducialTypeId);
				}
				// If the coupler id was not loaded the reference stays null and this branch is
				// skipped.
				if (_fieldFiducialType != null)
				{
					// couplers can also be CouplerCircles or CouplerObjectsSameType
					// in that case, this test does not make too much sense because OIDs of other object will probably be containedd
					if (_fieldFiducialType.OID_Long == nOid)
					{
						return _fieldFiducialType;
					}
					// Recurses into the fiducial type's own hierarchy when its OID is not the one
					// searched for.
					ret = ((InternalIObject)_fieldFiducialType).InternalFindObjectDeep(nOid);
					if (null != ret)
					{
						return ret;
					}
				}
				if (_fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
				{
					// Same lazy load for the barcode fiducial reference, cached in its field.
					_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler <Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
				}
				if (_fieldBarcodeFiducialType != null)
				{
					// couplers can also be CouplerCircles or CouplerObjectsSameType
					// in that case, this test does not make too much sense because OIDs of other object will probably be containedd
					if (_fieldBarcodeFiducialType.OID_Long == nOid)
					{
						return _fieldBarcodeFiducialType;
					}
					ret = ((InternalIObject)_fieldBarcodeFiducialType).InternalFindObjectDeep(nOid);
					if (null != ret)
					{
						return ret;
					}
				}
				// The hook is asked last, after all three references failed to match.
				ret = OnInternalFindObjectDeep(nOid);
				return ret;
            }
            catch (Exception ex)
            {
                Logger.DoLog(String.Format("FeederOffset.InternalFindObjectDeep(): Got exception!"), Logger.LogLevel.Error, ex);
                
                throw;
            }
        }
        
        // new method InternalFindServerObject(int)
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
        {
        	// Widened to long and forwarded to the long overload.
        	return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Searches by server object id without checking this object itself. The barcode
        /// interpolation subtree is searched first; then each fiducial reference matches on its
        /// coupler id's OID, so a hit does not need the object loaded beforehand.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject ret = null;
				
				// if the OID is in the hierarchy, then the relevant coupler will be created: recursive call
				// with this loop, we only call sub couplers that actually hold objects (PERFORMANCE!)
				if (null != _fieldBarcodeInterpolation)
				{
					// A non-null result from the embedded object ends the search before the
					// coupler ids are compared.
					ret = ((InternalIObject)_fieldBarcodeInterpolation).InternalFindServerObject(nServerObjectId);
					if (null != ret)
					{
						return ret;
					}
				}
				// Both conditions are needed: the coupler id must be loaded and its OID must equal
				// the requested id.
				if (_fieldFiducialTypeId.IsLoaded && _fieldFiducialTypeId.OID == nServerObjectId)
				{
					// due to loose couplers we can not make an OID-check with _id; must assume object
					if (_fieldFiducialType == null)
					{
						// The object is created only on a match and only if not already cached.
						_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler <Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(SessionInstance, _fieldFiducialTypeId);
					}
				
					// A hit is logged with the found object's type.
					Logger.DoLog(String.Format("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFiducialType.ObjectType));
					
					return _fieldFiducialType;
				}
				// Same check against the barcode fiducial coupler id, reached only if the
				// FiducialType id did not match.
				if (_fieldBarcodeFiducialTypeId.IsLoaded && _fieldBarcodeFiducialTypeId.OID == nServerObjectId)
				{
					// due to loose couplers we can not make an OID-check with _id; must assume object
					if (_fieldBarcodeFiducialType == null)
					{
						_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler <Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
					}
				
					Logger.DoLog(String.Format("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBarcodeFiducialType.ObjectType));
					
					return _fieldBarcodeFiducialType;
				}
				
				// With no match in the subtree or the two coupler ids, the result is whatever the
				// hook returns.
				ret = OnInternalFindServerObject(nServerObjectId);
				return ret;
            }
            catch (Exception ex)
            {
                Logger.DoLog(String.Format("FeederOffset.InternalFindServerObject(): Got exception!"), Logger.LogLevel.Error, ex);
                
                throw;
            }
        }

        /// <summary>
        /// Collects reachable server objects into the dictionary, keyed by object, with their
        /// depth. The level is raised once here, so with a caller level of 0 a fiducial type is
        /// recorded at 1 and anything it adds is recorded at 2. With bOnlyIncludeLoaded false,
        /// unloaded fiducial references are loaded from their coupler ids first.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment is local, so all references of this object get the same level.
                nHierarchyLevel++;
                
				// A resource object is not descended into. The barcode interpolation object is not
				// added itself; only server objects below it can be collected.
				if (null != _fieldBarcodeInterpolation && !(_fieldBarcodeInterpolation.IsResourceObject))
				{
					((InternalIObject)_fieldBarcodeInterpolation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Loading is skipped when the caller asked only for already loaded objects; then
				// an unloaded reference is left out.
				if (!bOnlyIncludeLoaded && _fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
				{
					_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler <Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(SessionInstance, _fieldFiducialTypeId);
				}
				// here we can blindly call the method because the type of this reference is [Application]
				// it must be invoked, in case e.g. a couple of a nested Couple-Instance is NOT server-type
				if (null != _fieldFiducialType && _fieldFiducialType.IsServerObject)
				{
					// An object that is already present keeps the level it got first, though its
					// children are still visited below.
					if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldFiducialType))
					{
						dictServerObjects.Add((ServerObjectBase)_fieldFiducialType, nHierarchyLevel);
					}
					((InternalIObject)_fieldFiducialType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Same optional load for the barcode fiducial reference.
				if (!bOnlyIncludeLoaded && _fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
				{
					_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler <Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
				}
				// here we can blindly call the method because the type of this reference is [Application]
				// it must be invoked, in case e.g. a couple of a nested Couple-Instance is NOT server-type
				if (null != _fieldBarcodeFiducialType && _fieldBarcodeFiducialType.IsServerObject)
				{
					// The same duplicate guard protects Dictionary.Add from throwing
					// ArgumentException for an object reached twice.
					if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldBarcodeFiducialType))
					{
						dictServerObjects.Add((ServerObjectBase)_fieldBarcodeFiducialType, nHierarchyLevel);
					}
					((InternalIObject)_fieldBarcodeFiducialType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
                // The hook runs with the raised level, so anything it adds sits at the same depth
                // as the fiducial types.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(String.Format("FeederOffset.InternalGetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, ex);
                
                throw;
            }
        }

        /// <summary>
        /// Builds a depth-first list with this object first, then the barcode interpolation
        /// subtree. The fiducial type references are not listed, being references and not contained
        /// sub objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
				childObjects.Add(this);
				
				// Resource objects and named objects are left out together with their subtrees.
				if (null != _fieldBarcodeInterpolation && !(_fieldBarcodeInterpolation.IsResourceObject) && !(_fieldBarcodeInterpolation.IsNamedObject))
				{
					((InternalIObject)_fieldBarcodeInterpolation).InternalGetChildSubObjects(childObjects);
				}
                // The hook can append further sub objects after the built-in ones.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(String.Format("FeederOffset.InternalGetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, ex);
                
                throw;
            }
        }
        
        // new method InternalIsReferencedInHierarchy(int)
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid) 
        {
        	// Widened to long and forwarded to the long overload.
        	return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true if this object, the barcode interpolation subtree, or a cached fiducial
        /// type or its hierarchy has the OID. Unlike the deep search, nothing is loaded from a
        /// coupler id, so an uncached reference is not found unless the hook reports it.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
				{
					return true;
				}
				if (null != _fieldBarcodeInterpolation)
				{
					if (_fieldBarcodeInterpolation.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldBarcodeInterpolation).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// Only a fiducial type that is already cached in the field is examined.
				if (_fieldFiducialType != null)
				{
					if (_fieldFiducialType.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldFiducialType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldBarcodeFiducialType != null)
				{
					if (_fieldBarcodeFiducialType.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldBarcodeFiducialType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				
                // The hook decides the result when no known reference matched, so false here means
                // the hook found nothing either.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(String.Format("FeederOffset.InternalIsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, ex);
                
                throw;
            }
        }
    }
}
