/*
 * Reverses recorded property changes on a grid board and looks up objects by OID within the
 * board's local object tree. IUndo.Undo reads one UndoProperty, swaps its value with the matching
 * backing field and stores the field's previous value back into the UndoProperty, so running the
 * same operation again flips the change back. The find methods check the board's own OID and then
 * walk its child collections and single references in a fixed order, returning the first hit and
 * ending with the OnInternalFindObjectDeep or OnInternalFindServerObject hook. The conveyor
 * support tool is held both as an object reference and as an id coupler; Undo keeps the two in
 * step, and the searches rebuild the reference from the coupler when it is null. Each non-obsolete
 * find method logs any exception at error level and rethrows it.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ExceptionManagement;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Geometry;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.PeerService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System.Drawing;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Grid board with grid based panels and placements
	/// </summary>
	public sealed partial class GridBoard :	ServerObjectBase,
		System.Runtime.Serialization.IDeserializationCallback,
		IProxy,
		IUndo
	{
		#region Undo

		/// <summary>
		/// Undo changed properties of this object.
		/// </summary>
		/// <param name="operation"></param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only index 0 of the operation is read, so any further properties it carries are left
			// untouched by this method.
			UndoProperty undoProperty = operation[0];
			PropertyId	id = undoProperty.Id;
			// value starts as the value to restore and is replaced in each case by the field's
			// value before the swap; that old value is written back at the end, turning the
			// UndoProperty into its own redo record.
			object		value = undoProperty.Value;

			// Each case unboxes value to the field's exact type, so a boxed value of another type
			// (for example an Int32 given for a Double field) throws InvalidCastException, and a
			// null value for a value-type field throws NullReferenceException.
			switch (id)
			{
				case PropertyId.GridBoard_Length:
				{
					// The log shows the field's current value first and the value about to be
					// restored second, before anything changes.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + value + "].", "Undo");
					// Example: if _fieldLength is 200.0 and the recorded value is 150.0, the field
					// becomes 150.0 and the UndoProperty ends holding 200.0, so a second Undo with
					// it sets the length back to 200.0.
					object origValue = _fieldLength;
					_fieldLength = (System.Double) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_Width:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldWidth;
					_fieldWidth = (System.Double) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_Height:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldHeight.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldHeight;
					_fieldHeight = (System.Double) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_RequiresTraceInformation:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRequiresTraceInformation.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldRequiresTraceInformation;
					_fieldRequiresTraceInformation = (System.Boolean) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_RequiresPCBBarcodeForTraceability:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRequiresPCBBarcodeForTraceability.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldRequiresPCBBarcodeForTraceability;
					_fieldRequiresPCBBarcodeForTraceability = (System.Boolean) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_Color:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldColor;
					// Color is a struct, so the boxed copy kept in origValue is unaffected by the
					// assignment to the field.
					_fieldColor = (System.Drawing.Color) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_Transparent:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTransparent.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldTransparent;
					_fieldTransparent = (System.Boolean) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_DefaultBoardOrientation:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDefaultBoardOrientation.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldDefaultBoardOrientation;
					// Enum fields are restored by unboxing the stored enum value; the value is not
					// checked against the enum's defined members.
					_fieldDefaultBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_TransparencyLevel:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTransparencyLevel.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldTransparencyLevel;
					_fieldTransparencyLevel = (System.Int32) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_CorrectionMethod:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCorrectionMethod.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldCorrectionMethod;
					_fieldCorrectionMethod = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_OffsetZeroPointX:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldOffsetZeroPointX;
					_fieldOffsetZeroPointX = (System.Double) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_OffsetZeroPointY:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = (System.Double) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_EnforcedFiducialCount:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldEnforcedFiducialCount.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldEnforcedFiducialCount;
					// Same swap for the fiducial-count enum; a boxed value of another enum type or
					// of its underlying integer type fails the cast here.
					_fieldEnforcedFiducialCount = (EnforcedFiducialCount) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_UseExtendedFiducialSet:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUseExtendedFiducialSet.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldUseExtendedFiducialSet;
					_fieldUseExtendedFiducialSet = (System.Boolean) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_BoardWeightClass:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldBoardWeightClass.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldBoardWeightClass;
					_fieldBoardWeightClass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_FiducialMeasurementExpirationTime:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldFiducialMeasurementExpirationTime.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldFiducialMeasurementExpirationTime;
					_fieldFiducialMeasurementExpirationTime = (System.Int32) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldEnforceMeasureOfHeightMeasurementPoints.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldEnforceMeasureOfHeightMeasurementPoints;
					_fieldEnforceMeasureOfHeightMeasurementPoints = (System.Boolean) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDualGantryAlignmentPositionCorrectionMode.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldDualGantryAlignmentPositionCorrectionMode;
					_fieldDualGantryAlignmentPositionCorrectionMode = (DualGantryPositionCorrectionAlignmentMode) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_BarcodeFiducial:
				{
					// The fiducial is concatenated directly instead of through ToString, because
					// it can be null and a null in string concatenation yields an empty string.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldBarcodeFiducial + "] Orig Value = [" + value + "].", "Undo");

					// The current barcode fiducial is detached from the sub-object cache and its
					// parent is cleared only when it is being replaced by a different object;
					// restoring the same instance keeps it attached.
					if ((_fieldBarcodeFiducial != null) && (_fieldBarcodeFiducial != (FiducialPlacement) value))
					{
						_fieldBarcodeFiducial.RemoveFromSubObjectCacheAndSetParentNull();
					}
					object origValue = _fieldBarcodeFiducial;
					// Casting a null value gives a null reference, so undo can remove the barcode
					// fiducial entirely.
					_fieldBarcodeFiducial = (FiducialPlacement) value;

					// A restored fiducial is made a child of this board again and re-entered into
					// the sub-object cache, so later searches and ownership see it; when the
					// restored value is null nothing is attached.
					if (_fieldBarcodeFiducial != null)
					{
						_fieldBarcodeFiducial.SetParent(this, false, true);
						_fieldBarcodeFiducial.AddToServerObjectSubObjectCache(this);
					}

					value = origValue;
				}
				break;
				case PropertyId.GridBoard_UsePlacementsAsFiducials:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUsePlacementsAsFiducials.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldUsePlacementsAsFiducials;
					_fieldUsePlacementsAsFiducials = (System.Boolean) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_UseCustomWarpage:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUseCustomWarpage.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldUseCustomWarpage;
					_fieldUseCustomWarpage = (System.Boolean) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_WarpageMaximum:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldWarpageMaximum.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldWarpageMaximum;
					_fieldWarpageMaximum = (System.Double) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_UseCustomVacuumToolingDelayTime:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUseCustomVacuumToolingDelayTime.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldUseCustomVacuumToolingDelayTime;
					_fieldUseCustomVacuumToolingDelayTime = (System.Boolean) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_CustomVacuumToolingDelayTime:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCustomVacuumToolingDelayTime.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldCustomVacuumToolingDelayTime;
					_fieldCustomVacuumToolingDelayTime = (System.Int32) value;
					value = origValue;
				}
				break;
				case PropertyId.GridBoard_ConveyorSupportToolRef:
				{
					// The tool reference may be null, so it is logged without ToString like the
					// barcode fiducial.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldConveyorSupportTool + "] Orig Value = [" + value + "].", "Undo");
					// The previous tool is kept typed rather than boxed; it plays the same role as
					// origValue in the other cases.
					ConveyorSupportToolType convSupTool = _fieldConveyorSupportTool;
					_fieldConveyorSupportTool = (ConveyorSupportToolType) value;
					// The id coupler must follow the object reference, because both search methods
					// rebuild _fieldConveyorSupportTool from the coupler when the reference is
					// null.
					if (_fieldConveyorSupportTool != null)
					{
						_fieldConveyorSupportToolId.SetOID(_fieldConveyorSupportTool.OID_Long, SessionInstance);
					}
					else
					{
						// Restoring a null tool writes OID 0 into the coupler.
						_fieldConveyorSupportToolId.SetOID(0, SessionInstance);
					}
					value = convSupTool;
				}
				break;
				case PropertyId.GridBoard_ConveyorSupportToolMode:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldConveyorSupportToolMode.ToString() + "] Orig Value = [" + value + "].", "Undo");
					object origValue = _fieldConveyorSupportToolMode;
					_fieldConveyorSupportToolMode = (System.Int32) value;
					value = origValue;
				}
				break;
				// Property ids with no case here go to OnCustomUndo, whose return value is written
				// back as the redo value, so that hook has to return the value it replaced for
				// redo to behave like the built-in cases.
				default:
					value = OnCustomUndo(id, value);
					break;
			}
			// Written back after the switch so every branch, including the default, leaves the
			// swapped-out value in the operation.
			undoProperty.Value = value;
		}

		#endregion Undo

		#region Search in Object Tree

		/// <summary>
		/// Find a specific object within the local tree of proxy objects.
		/// </summary>
		/// <param name="nOid">Identifier of object.</param>
		/// <returns>Valid object reference if found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// The obsolete int overload widens to long, which keeps every int OID unchanged, and
			// forwards to the long overload.
			return InternalFindObject((long) nOid);
		}

		/// <summary>
		/// Find a specific object within the local tree of proxy objects.
		/// </summary>
		/// <param name="nOid">Identifier of object.</param>
		/// <returns>Valid object reference if found.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Shallow lookup: only the board itself is compared here; everything below it is
				// delegated to InternalFindSubObject.
				if (this.OID_Long == nOid)
				{
					return this;
				}

				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridBoard.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				// A bare throw rethrows the original exception with its stack trace after it has
				// been logged.
				throw;
			}
		}

		/// <summary>
		/// Find a specific object within the local tree of proxy objects.
		/// </summary>
		/// <param name="nOid">Identifier of object.</param>
		/// <returns>Valid object reference if found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Widens the int OID to long and forwards to the long overload.
			return InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Find a specific object within the local tree of proxy objects.
		/// </summary>
		/// <param name="nOid">Identifier of object.</param>
		/// <returns>Valid object reference if found.</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject ret = null;

				// A match on the board itself ends the search before any child is visited.
				if (this.OID_Long == nOid)
				{
					return this;
				}

				// Children are searched in this fixed order: fiducials, panel types, panels,
				// comments, external links, height measurement points, vacuum tool list, barcode
				// fiducial, conveyor support tool, board holes; the first match wins. Each child's
				// own OID is compared before recursing into it.
				if (_fieldFiducials != null)
				{
					if (_fieldFiducials.OID_Long == nOid)
					{
						return _fieldFiducials;
					}

					// The child is cast to InternalIObject to reach its deep search, so a child
					// that does not implement that interface throws InvalidCastException, which is
					// logged and rethrown below.
					ret = ((InternalIObject) _fieldFiducials).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldGridPanelTypes != null)
				{
					if (_fieldGridPanelTypes.OID_Long == nOid)
					{
						return _fieldGridPanelTypes;
					}

					ret = ((InternalIObject) _fieldGridPanelTypes).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldGridPanels != null)
				{
					if (_fieldGridPanels.OID_Long == nOid)
					{
						return _fieldGridPanels;
					}

					ret = ((InternalIObject) _fieldGridPanels).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}

					ret = ((InternalIObject) _fieldComments).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}

					ret = ((InternalIObject) _fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldHeightMeasurementPoints != null)
				{
					if (_fieldHeightMeasurementPoints.OID_Long == nOid)
					{
						return _fieldHeightMeasurementPoints;
					}

					ret = ((InternalIObject) _fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldVacuumToolList != null)
				{
					if (_fieldVacuumToolList.OID_Long == nOid)
					{
						return _fieldVacuumToolList;
					}

					ret = ((InternalIObject) _fieldVacuumToolList).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldBarcodeFiducial != null)
				{
					if (_fieldBarcodeFiducial.OID_Long == nOid)
					{
						return _fieldBarcodeFiducial;
					}

					ret = ((InternalIObject) _fieldBarcodeFiducial).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				// When the coupler holds a loaded id but the reference is still null, the tool
				// object is fetched or created from the session first, so a deep search can
				// populate _fieldConveyorSupportTool as a side effect.
				if ((_fieldConveyorSupportTool == null) && (_fieldConveyorSupportToolId.IsLoaded))
				{
					_fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId);
				}
				// Once resolved, the tool is compared and searched like the other children.
				if (_fieldConveyorSupportTool != null)
				{
					if (_fieldConveyorSupportTool.OID_Long == nOid)
					{
						return _fieldConveyorSupportTool;
					}

					ret = ((InternalIObject) _fieldConveyorSupportTool).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldBoardHoles != null)
				{
					if (_fieldBoardHoles.OID_Long == nOid)
					{
						return _fieldBoardHoles;
					}

					ret = ((InternalIObject) _fieldBoardHoles).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
				}

				// Falls back to the hook for anything the listed children did not cover; its
				// result, possibly null, is returned as is.
				ret = OnInternalFindObjectDeep(nOid);
				return ret;
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridBoard.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Find a specific ServerObject within the local tree of proxy objects.
		/// </summary>
		/// <param name="nServerObjectId">Identifier of ServerObject.</param>
		/// <returns>Valid object reference if found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Find a specific ServerObject within the local tree of proxy objects.
		/// </summary>
		/// <param name="nServerObjectId">Identifier of ServerObject.</param>
		/// <returns>Valid object reference if found.</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject ret = null;

				// The board's own OID is checked first, as in the deep search.
				if (this.OID_Long == nServerObjectId)
				{
					return this;
				}

				// Unlike the deep search, the child's own OID is not compared here; each child's
				// InternalFindServerObject decides whether it matches itself or something beneath
				// it.
				if (_fieldFiducials != null)
				{
					ret = ((InternalIObject) _fieldFiducials).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldGridPanelTypes != null)
				{
					ret = ((InternalIObject) _fieldGridPanelTypes).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldGridPanels != null)
				{
					ret = ((InternalIObject) _fieldGridPanels).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldComments != null)
				{
					ret = ((InternalIObject) _fieldComments).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldExternalLinks != null)
				{
					ret = ((InternalIObject) _fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldHeightMeasurementPoints != null)
				{
					ret = ((InternalIObject) _fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldVacuumToolList != null)
				{
					ret = ((InternalIObject) _fieldVacuumToolList).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				if (_fieldBarcodeFiducial != null)
				{
					ret = ((InternalIObject) _fieldBarcodeFiducial).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				// The conveyor support tool is matched only by the OID stored in its coupler,
				// without searching inside the tool; the object is resolved from the session only
				// when that OID matches.
				if ((_fieldConveyorSupportToolId.IsLoaded) && (_fieldConveyorSupportToolId.OID == nServerObjectId))
				{
					if (_fieldConveyorSupportTool == null)
					{
						_fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId);
					}

					// Logs the OID searched for and the type of the tool object returned.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldConveyorSupportTool.ObjectType);
					return _fieldConveyorSupportTool;
				}

				// Board holes are searched after the conveyor support tool, so a match on the
				// tool's coupler OID returns before the holes are visited.
				if (_fieldBoardHoles != null)
				{
					ret = ((InternalIObject) _fieldBoardHoles).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				// The hook is the last resort and its result, possibly null, is returned
				// unchanged.
				ret = OnInternalFindServerObject(nServerObjectId);
				return ret;
			}
			catch (Exception ex)
			{
				// Logs at error level and rethrows the original exception.
				Logger.DoLog("GridBoard.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion Search in Object Tree

	} // class GridBoard
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
