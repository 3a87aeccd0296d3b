/*
 * Restores single grid-board properties from undo records and finds objects by OID within the
 * board's tree. Undo swaps the recorded value with the current field value and writes the replaced
 * value back into the same record, so applying that record again reverses the change.
 * InternalFindObjectDeep searches this board, then each owned child and its subtree in a fixed
 * order, then a fallback hook. While it searches, it may load the stencil image and conveyor
 * support tool references from their id couplers. The obsolete int overloads only widen the OID to
 * long and forward the call.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Works as a swap rather than a plain restore. Example: _fieldLength is 100.0 and the
		/// record holds 80.0; after the call the field is 80.0 and the record holds 100.0, so a
		/// second call sets the field back to 100.0.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read; the switch restores that one
			// property.
			UndoProperty undoProperty = operation[0];
			PropertyId id = undoProperty.Id;
			// On entry value is the value to restore; every case reassigns it to the value being
			// replaced, and it is written back into the record at the end.
			object value = undoProperty.Value;
			switch (id)
			{
			// Each scalar case logs the current and recorded values, boxes the current field,
			// overwrites the field, then hands the boxed old value back. Unboxing needs the exact
			// boxed type: a boxed int here throws InvalidCastException and null throws
			// NullReferenceException.
			case PropertyId.GridBoard_Length:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldLength + "] Orig Value = [" + value + "].", "Undo");
				// The boxed copy must be taken before the assignment; otherwise the old length is
				// lost and the record cannot be swapped.
				object previousLength = _fieldLength;
				_fieldLength = (double)value;
				value = previousLength;
				break;
			case PropertyId.GridBoard_Width:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldWidth + "] Orig Value = [" + value + "].", "Undo");
				object previousWidth = _fieldWidth;
				_fieldWidth = (double)value;
				value = previousWidth;
				break;
			case PropertyId.GridBoard_Height:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldHeight + "] Orig Value = [" + value + "].", "Undo");
				object previousHeight = _fieldHeight;
				_fieldHeight = (double)value;
				value = previousHeight;
				break;
			case PropertyId.GridBoard_RequiresTraceInformation:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRequiresTraceInformation + "] Orig Value = [" + value + "].", "Undo");
				object previousRequiresTraceInformation = _fieldRequiresTraceInformation;
				_fieldRequiresTraceInformation = (bool)value;
				value = previousRequiresTraceInformation;
				break;
			case PropertyId.GridBoard_RequiresPCBBarcodeForTraceability:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRequiresPCBBarcodeForTraceability + "] Orig Value = [" + value + "].", "Undo");
				object previousRequiresPCBBarcode = _fieldRequiresPCBBarcodeForTraceability;
				_fieldRequiresPCBBarcodeForTraceability = (bool)value;
				value = previousRequiresPCBBarcode;
				break;
			case PropertyId.GridBoard_Color:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
				object previousColor = _fieldColor;
				// Color is a struct, so the record must hold a boxed System.Drawing.Color for this
				// unbox to succeed.
				_fieldColor = (Color)value;
				value = previousColor;
				break;
			case PropertyId.GridBoard_Transparent:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + value + "].", "Undo");
				object previousTransparent = _fieldTransparent;
				_fieldTransparent = (bool)value;
				value = previousTransparent;
				break;
			case PropertyId.GridBoard_DefaultBoardOrientation:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDefaultBoardOrientation + "] Orig Value = [" + value + "].", "Undo");
				object previousDefaultBoardOrientation = _fieldDefaultBoardOrientation;
				_fieldDefaultBoardOrientation = (BoardOrientation)value;
				value = previousDefaultBoardOrientation;
				break;
			case PropertyId.GridBoard_TransparencyLevel:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + value + "].", "Undo");
				object previousTransparencyLevel = _fieldTransparencyLevel;
				// Stored as a plain int, so no range check is applied when the level is restored.
				_fieldTransparencyLevel = (int)value;
				value = previousTransparencyLevel;
				break;
			case PropertyId.GridBoard_CorrectionMethod:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCorrectionMethod + "] Orig Value = [" + value + "].", "Undo");
				object previousCorrectionMethod = _fieldCorrectionMethod;
				_fieldCorrectionMethod = (PositionCorrectionMethod)value;
				value = previousCorrectionMethod;
				break;
			case PropertyId.GridBoard_OffsetZeroPointX:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + value + "].", "Undo");
				object previousOffsetZeroPointX = _fieldOffsetZeroPointX;
				_fieldOffsetZeroPointX = (double)value;
				value = previousOffsetZeroPointX;
				break;
			case PropertyId.GridBoard_OffsetZeroPointY:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + value + "].", "Undo");
				object previousOffsetZeroPointY = _fieldOffsetZeroPointY;
				_fieldOffsetZeroPointY = (double)value;
				value = previousOffsetZeroPointY;
				break;
			case PropertyId.GridBoard_EnforcedFiducialCount:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldEnforcedFiducialCount + "] Orig Value = [" + value + "].", "Undo");
				object previousEnforcedFiducialCount = _fieldEnforcedFiducialCount;
				_fieldEnforcedFiducialCount = (EnforcedFiducialCount)value;
				value = previousEnforcedFiducialCount;
				break;
			case PropertyId.GridBoard_UseExtendedFiducialSet:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldUseExtendedFiducialSet + "] Orig Value = [" + value + "].", "Undo");
				object previousUseExtendedFiducialSet = _fieldUseExtendedFiducialSet;
				_fieldUseExtendedFiducialSet = (bool)value;
				value = previousUseExtendedFiducialSet;
				break;
			case PropertyId.GridBoard_BoardWeightClass:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldBoardWeightClass + "] Orig Value = [" + value + "].", "Undo");
				object previousBoardWeightClass = _fieldBoardWeightClass;
				_fieldBoardWeightClass = (BoardWeightClass)value;
				value = previousBoardWeightClass;
				break;
			case PropertyId.GridBoard_FiducialMeasurementExpirationTime:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldFiducialMeasurementExpirationTime + "] Orig Value = [" + value + "].", "Undo");
				object previousExpirationTime = _fieldFiducialMeasurementExpirationTime;
				// Restored as a plain int with no validation; whatever integer the record holds
				// becomes the field value.
				_fieldFiducialMeasurementExpirationTime = (int)value;
				value = previousExpirationTime;
				break;
			case PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldEnforceMeasureOfHeightMeasurementPoints + "] Orig Value = [" + value + "].", "Undo");
				object previousEnforceMeasure = _fieldEnforceMeasureOfHeightMeasurementPoints;
				_fieldEnforceMeasureOfHeightMeasurementPoints = (bool)value;
				value = previousEnforceMeasure;
				break;
			case PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDualGantryAlignmentPositionCorrectionMode + "] Orig Value = [" + value + "].", "Undo");
				object previousAlignmentMode = _fieldDualGantryAlignmentPositionCorrectionMode;
				_fieldDualGantryAlignmentPositionCorrectionMode = (DualGantryPositionCorrectionAlignmentMode)value;
				value = previousAlignmentMode;
				break;
			case PropertyId.GridBoard_BarcodeFiducial:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldBarcodeFiducial + "] Orig Value = [" + value + "].", "Undo");
				// The cast to object makes this a reference comparison. The old fiducial is
				// detached from its parent and the sub-object cache only when a different
				// instance, or null, is being restored. If the same instance comes back, removal
				// is skipped, but the attach steps below still run on it.
				if (_fieldBarcodeFiducial != null && (object)_fieldBarcodeFiducial != (FiducialPlacement)value)
				{
					_fieldBarcodeFiducial.RemoveFromSubObjectCacheAndSetParentNull();
				}
				// Keeps the outgoing reference so the record can return to it; it is typed, not
				// boxed, because FiducialPlacement is a reference type.
				FiducialPlacement fieldBarcodeFiducial = _fieldBarcodeFiducial;
				_fieldBarcodeFiducial = (FiducialPlacement)value;
				// A null restore leaves the board with no barcode fiducial attached. The outgoing
				// one was already detached above.
				if (_fieldBarcodeFiducial != null)
				{
					// The restored fiducial is re-parented to this board and registered in the
					// board's sub-object cache. This keeps it reachable through the cache as well
					// as through the deep lookup below.
					_fieldBarcodeFiducial.SetParent(this, false, true);
					_fieldBarcodeFiducial.AddToServerObjectSubObjectCache(this);
				}
				value = fieldBarcodeFiducial;
				break;
			case PropertyId.GridBoard_UsePlacementsAsFiducials:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldUsePlacementsAsFiducials + "] Orig Value = [" + value + "].", "Undo");
				object previousUsePlacementsAsFiducials = _fieldUsePlacementsAsFiducials;
				_fieldUsePlacementsAsFiducials = (bool)value;
				value = previousUsePlacementsAsFiducials;
				break;
			case PropertyId.GridBoard_UseCustomWarpage:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldUseCustomWarpage + "] Orig Value = [" + value + "].", "Undo");
				object previousUseCustomWarpage = _fieldUseCustomWarpage;
				_fieldUseCustomWarpage = (bool)value;
				value = previousUseCustomWarpage;
				break;
			case PropertyId.GridBoard_WarpageMaximum:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldWarpageMaximum + "] Orig Value = [" + value + "].", "Undo");
				object previousWarpageMaximum = _fieldWarpageMaximum;
				_fieldWarpageMaximum = (double)value;
				value = previousWarpageMaximum;
				break;
			case PropertyId.GridBoard_UseCustomVacuumToolingDelayTime:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldUseCustomVacuumToolingDelayTime + "] Orig Value = [" + value + "].", "Undo");
				object previousUseCustomDelayTime = _fieldUseCustomVacuumToolingDelayTime;
				_fieldUseCustomVacuumToolingDelayTime = (bool)value;
				value = previousUseCustomDelayTime;
				break;
			case PropertyId.GridBoard_CustomVacuumToolingDelayTime:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCustomVacuumToolingDelayTime + "] Orig Value = [" + value + "].", "Undo");
				object previousCustomDelayTime = _fieldCustomVacuumToolingDelayTime;
				_fieldCustomVacuumToolingDelayTime = (int)value;
				value = previousCustomDelayTime;
				break;
			case PropertyId.GridBoard_VariantSpecificStencilImageRef:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVariantSpecificStencilImage + "] Orig Value = [" + value + "].", "Undo");
				// A reference property is held twice: as the resolved object and as an id coupler.
				// Both must change together, or the field and the stored OID would point at
				// different stencil images.
				StencilImage fieldVariantSpecificStencilImage = _fieldVariantSpecificStencilImage;
				_fieldVariantSpecificStencilImage = (StencilImage)value;
				if (_fieldVariantSpecificStencilImage != null)
				{
					// The coupler takes the restored image's OID within this board's session.
					_fieldVariantSpecificStencilImageId.SetOID(_fieldVariantSpecificStencilImage.OID_Long, base.SessionInstance);
				}
				else
				{
					// A null image is stored in the coupler as OID 0.
					_fieldVariantSpecificStencilImageId.SetOID(0L, base.SessionInstance);
				}
				value = fieldVariantSpecificStencilImage;
				break;
			case PropertyId.GridBoard_ConveyorSupportToolRef:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldConveyorSupportTool + "] Orig Value = [" + value + "].", "Undo");
				// Same two-part update as the stencil image: the resolved reference and its
				// coupler change together, and the outgoing reference goes back into the record.
				ConveyorSupportToolType fieldConveyorSupportTool = _fieldConveyorSupportTool;
				_fieldConveyorSupportTool = (ConveyorSupportToolType)value;
				if (_fieldConveyorSupportTool != null)
				{
					_fieldConveyorSupportToolId.SetOID(_fieldConveyorSupportTool.OID_Long, base.SessionInstance);
				}
				else
				{
					// A null tool is stored in the coupler as OID 0.
					_fieldConveyorSupportToolId.SetOID(0L, base.SessionInstance);
				}
				value = fieldConveyorSupportTool;
				break;
			case PropertyId.GridBoard_ConveyorSupportToolMode:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldConveyorSupportToolMode + "] Orig Value = [" + value + "].", "Undo");
				object previousConveyorSupportToolMode = _fieldConveyorSupportToolMode;
				// This mode is stored as an int, unlike the enum-typed mode fields above, so the
				// record must hold a boxed int.
				_fieldConveyorSupportToolMode = (int)value;
				value = previousConveyorSupportToolMode;
				break;
			// Any id without its own case goes to OnCustomUndo. Its return value becomes what the
			// record holds afterwards.
			default:
				value = OnCustomUndo(id, value);
				break;
			}
			// After this assignment the record holds the replaced value, or whatever OnCustomUndo
			// returned, so the operation is ready to be applied in the opposite direction.
			undoProperty.Value = value;
		}

		/// <summary>
		/// Every int fits in a long, so this returns the same result as calling the long overload
		/// directly.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Shallow lookup: it matches only this board's own OID, otherwise it defers to
		/// InternalFindSubObject. Exceptions are logged and rethrown with "throw;", which keeps the
		/// original stack trace.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (base.OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridBoard.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Depth-first search in this fixed order: fiducials, grid panel types, grid panels,
		/// comments, external links, height measurement points, vacuum tool list, barcode fiducial,
		/// stencil image, conveyor support tool, board holes, special handling data. For each child
		/// it compares the child's own OID, then recurses into it. The first hit wins and null
		/// children are skipped. If the same OID occurred twice, the earlier child in this order
		/// would be returned.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// obj carries each child's recursive result. It holds null until some subtree
				// finds a match.
				IObject obj = null;
				// A match on the board itself ends the search before any child is touched, so no
				// lazy loading happens in that case.
				if (base.OID_Long == nOid)
				{
					return this;
				}
				if (_fieldFiducials != null)
				{
					if (_fieldFiducials.OID_Long == nOid)
					{
						return _fieldFiducials;
					}
					// Recursion goes through InternalIObject, so every child searched here must
					// implement that interface, or the cast throws InvalidCastException.
					obj = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldGridPanelTypes != null)
				{
					if (_fieldGridPanelTypes.OID_Long == nOid)
					{
						return _fieldGridPanelTypes;
					}
					obj = ((InternalIObject)_fieldGridPanelTypes).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldGridPanels != null)
				{
					if (_fieldGridPanels.OID_Long == nOid)
					{
						return _fieldGridPanels;
					}
					obj = ((InternalIObject)_fieldGridPanels).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					obj = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					obj = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldHeightMeasurementPoints != null)
				{
					if (_fieldHeightMeasurementPoints.OID_Long == nOid)
					{
						return _fieldHeightMeasurementPoints;
					}
					obj = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldVacuumToolList != null)
				{
					if (_fieldVacuumToolList.OID_Long == nOid)
					{
						return _fieldVacuumToolList;
					}
					obj = ((InternalIObject)_fieldVacuumToolList).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldBarcodeFiducial != null)
				{
					if (_fieldBarcodeFiducial.OID_Long == nOid)
					{
						return _fieldBarcodeFiducial;
					}
					obj = ((InternalIObject)_fieldBarcodeFiducial).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				// Lazy resolution: if the reference is unset but its coupler reports loaded, the
				// image is fetched or created from the session and cached in the field. A lookup
				// can therefore populate _fieldVariantSpecificStencilImage as a side effect, even
				// when the OID is found elsewhere later.
				if (_fieldVariantSpecificStencilImage == null && _fieldVariantSpecificStencilImageId.IsLoaded)
				{
					// After this the field holds the resolved image, so later lookups skip this
					// step and reuse the cached reference.
					_fieldVariantSpecificStencilImage = ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(base.SessionInstance, _fieldVariantSpecificStencilImageId);
				}
				if (_fieldVariantSpecificStencilImage != null)
				{
					if (_fieldVariantSpecificStencilImage.OID_Long == nOid)
					{
						return _fieldVariantSpecificStencilImage;
					}
					obj = ((InternalIObject)_fieldVariantSpecificStencilImage).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				// Same lazy resolution for the conveyor support tool: the search may cache the
				// resolved tool in _fieldConveyorSupportTool.
				if (_fieldConveyorSupportTool == null && _fieldConveyorSupportToolId.IsLoaded)
				{
					// The tool is resolved through the session and the coupler that Undo keeps in
					// step with the reference.
					_fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(base.SessionInstance, _fieldConveyorSupportToolId);
				}
				if (_fieldConveyorSupportTool != null)
				{
					if (_fieldConveyorSupportTool.OID_Long == nOid)
					{
						return _fieldConveyorSupportTool;
					}
					obj = ((InternalIObject)_fieldConveyorSupportTool).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldBoardHoles != null)
				{
					if (_fieldBoardHoles.OID_Long == nOid)
					{
						return _fieldBoardHoles;
					}
					obj = ((InternalIObject)_fieldBoardHoles).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldSpecialBoardHandlingData != null)
				{
					if (_fieldSpecialBoardHandlingData.OID_Long == nOid)
					{
						return _fieldSpecialBoardHandlingData;
					}
					obj = ((InternalIObject)_fieldSpecialBoardHandlingData).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				// When no owned child matches, OnInternalFindObjectDeep decides the result.
				// Whatever it returns, including null, is the method's answer.
				obj = OnInternalFindObjectDeep(nOid);
				return obj;
			}
			catch (Exception ex)
			{
				// The failure is logged with the exception attached, then rethrown unchanged to
				// the caller.
				Logger.DoLog("GridBoard.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Widens the id to long and forwards it. Any int value converts to long without loss.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
	}
}
