/*
 * Reverses single property edits on a board-side proxy and finds objects by OID among the
 * sub-objects it holds. Undo reads the first recorded property of an operation, puts its stored
 * value back into the matching backing field, and for the two object references also re-points the
 * matching OID coupler. InternalFindObject and InternalFindObjectDeep visit child objects in a
 * fixed order, return the first match, and otherwise fall back to the OnInternalFindObject and
 * OnInternalFindObjectDeep hooks. The deep variant also visits the support pin list and placement
 * list, creating them from their couplers through the session when only the id is loaded. Both
 * searches log any exception at error level and rethrow it.
 */
#pragma warning disable 1591
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary> The generated wrapper class for the Cyretix.As.Oib.SiplacePro.Server.Business.Objects.BoardSide class.</summary>
	public sealed partial class BoardSide : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Restores one property from an undo operation by switching on its PropertyId. Each known
		/// id maps to exactly one backing field, and any other id goes to OnCustomUndo.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation )
		{
			// Only the first recorded property is applied. Any further entries in the operation
			// are not read here.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];

			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id   = prop.Id;
			// The stored value is boxed, and each case casts it to the exact type of its field. A
			// boxed Int32 for a Double field throws InvalidCastException, and a null for a
			// value-type field such as Double, Boolean or Color throws NullReferenceException.
			object           curr = prop.Value;

			// Every case follows the same swap: log the field's current value next to the value
			// being restored, keep the current value in a temporary, assign the restored value,
			// then let curr hold the old value. For example, if OffsetZeroPointX is 5.0 and the
			// recorded value is 2.5, the field becomes 2.5 and curr becomes 5.0.
			switch ( id )
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointX		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + curr + "].", "Undo" ); object tmp1 = _fieldOffsetZeroPointX;  _fieldOffsetZeroPointX = (System.Double) curr; curr = tmp1 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointY		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + curr + "].", "Undo" ); object tmp2 = _fieldOffsetZeroPointY;  _fieldOffsetZeroPointY = (System.Double) curr; curr = tmp2 ;break;
				// Boolean flags unbox the same way as the doubles, so the recorded value must be a
				// boxed bool, not an int or a string.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Omit		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOmit + "] Orig Value = [" + curr + "].", "Undo" ); object tmp3 = _fieldOmit;  _fieldOmit = (System.Boolean) curr; curr = tmp3 ;break;
				// Color is a struct, so the restored value cannot be null here. It must be a boxed
				// System.Drawing.Color.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Color		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + curr + "].", "Undo" ); object tmp4 = _fieldColor;  _fieldColor = (System.Drawing.Color) curr; curr = tmp4 ;break;
				// Enum-typed fields such as the coordinate system unbox from a boxed value of that
				// enum type. A boxed value of a different enum type does not unbox and throws.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_CoordSys		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCoordSys + "] Orig Value = [" + curr + "].", "Undo" ); object tmp5 = _fieldCoordSys;  _fieldCoordSys = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys) curr; curr = tmp5 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Standoff		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldStandoff + "] Orig Value = [" + curr + "].", "Undo" ); object tmp6 = _fieldStandoff;  _fieldStandoff = (System.Double) curr; curr = tmp6 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_PrintFrontLimit		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPrintFrontLimit + "] Orig Value = [" + curr + "].", "Undo" ); object tmp7 = _fieldPrintFrontLimit;  _fieldPrintFrontLimit = (System.Double) curr; curr = tmp7 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_PrintRearLimit		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPrintRearLimit + "] Orig Value = [" + curr + "].", "Undo" ); object tmp8 = _fieldPrintRearLimit;  _fieldPrintRearLimit = (System.Double) curr; curr = tmp8 ;break;
				// String fields accept a null recorded value, which simply clears the reference.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_GlobalInkSpotRef		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldGlobalInkSpotRef + "] Orig Value = [" + curr + "].", "Undo" ); object tmp9 = _fieldGlobalInkSpotRef;  _fieldGlobalInkSpotRef = (System.String) curr; curr = tmp9 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Transparent		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + curr + "].", "Undo" ); object tmp10 = _fieldTransparent;  _fieldTransparent = (System.Boolean) curr; curr = tmp10 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_DefaultBoardOrientation		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDefaultBoardOrientation + "] Orig Value = [" + curr + "].", "Undo" ); object tmp11 = _fieldDefaultBoardOrientation;  _fieldDefaultBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation) curr; curr = tmp11 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_GlobalDetectionInkSpotRef		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldGlobalDetectionInkSpotRef + "] Orig Value = [" + curr + "].", "Undo" ); object tmp12 = _fieldGlobalDetectionInkSpotRef;  _fieldGlobalDetectionInkSpotRef = (System.String) curr; curr = tmp12 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_InterferingEdgeZ		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldInterferingEdgeZ + "] Orig Value = [" + curr + "].", "Undo" ); object tmp13 = _fieldInterferingEdgeZ;  _fieldInterferingEdgeZ = (System.Double) curr; curr = tmp13 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_UseExtendedFiducialSet		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldUseExtendedFiducialSet + "] Orig Value = [" + curr + "].", "Undo" ); object tmp14 = _fieldUseExtendedFiducialSet;  _fieldUseExtendedFiducialSet = (System.Boolean) curr; curr = tmp14 ;break;
				// Object references carry a second piece of state. Besides the field, the OID
				// coupler is re-pointed to the restored list's OID in SessionInstance, or to 0
				// when the restored value is null, so the coupler and the cached reference
				// describe the same object.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_SupportPinListRef		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSupportPinList + "] Orig Value = [" + curr + "].", "Undo" ); object tmp15 = _fieldSupportPinList;  _fieldSupportPinList = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinList) curr; if (_fieldSupportPinList != null) { _fieldSupportPinListId.SetOID(_fieldSupportPinList.OID, SessionInstance); } else { _fieldSupportPinListId.SetOID(0, SessionInstance); } curr = tmp15 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_WarpageMode		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldWarpageMode + "] Orig Value = [" + curr + "].", "Undo" ); object tmp16 = _fieldWarpageMode;  _fieldWarpageMode = (System.Boolean) curr; curr = tmp16 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_WarpageMaximum		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldWarpageMaximum + "] Orig Value = [" + curr + "].", "Undo" ); object tmp17 = _fieldWarpageMaximum;  _fieldWarpageMaximum = (System.Double) curr; curr = tmp17 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_ComponentShortageTracking		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldComponentShortageTracking + "] Orig Value = [" + curr + "].", "Undo" ); object tmp18 = _fieldComponentShortageTracking;  _fieldComponentShortageTracking = (System.Boolean) curr; curr = tmp18 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_BoardGrouping		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldBoardGrouping + "] Orig Value = [" + curr + "].", "Undo" ); object tmp19 = _fieldBoardGrouping;  _fieldBoardGrouping = (System.Boolean) curr; curr = tmp19 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_ProductGroupName		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldProductGroupName + "] Orig Value = [" + curr + "].", "Undo" ); object tmp20 = _fieldProductGroupName;  _fieldProductGroupName = (System.String) curr; curr = tmp20 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_GroupGuid		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldGroupGuid + "] Orig Value = [" + curr + "].", "Undo" ); object tmp21 = _fieldGroupGuid;  _fieldGroupGuid = (System.String) curr; curr = tmp21 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_CorrectionMethod		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCorrectionMethod + "] Orig Value = [" + curr + "].", "Undo" ); object tmp22 = _fieldCorrectionMethod;  _fieldCorrectionMethod = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod) curr; curr = tmp22 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_ProductionSequence		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldProductionSequence + "] Orig Value = [" + curr + "].", "Undo" ); object tmp23 = _fieldProductionSequence;  _fieldProductionSequence = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence) curr; curr = tmp23 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_CountAsAssembledPCB		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCountAsAssembledPCB + "] Orig Value = [" + curr + "].", "Undo" ); object tmp24 = _fieldCountAsAssembledPCB;  _fieldCountAsAssembledPCB = (System.Boolean) curr; curr = tmp24 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_BoardWeightClass		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldBoardWeightClass + "] Orig Value = [" + curr + "].", "Undo" ); object tmp25 = _fieldBoardWeightClass;  _fieldBoardWeightClass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass) curr; curr = tmp25 ;break;
				// This field is an Int32, so a value recorded as a long or a double would fail to
				// unbox.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_FiducialMeasurementExpirationTime		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFiducialMeasurementExpirationTime + "] Orig Value = [" + curr + "].", "Undo" ); object tmp26 = _fieldFiducialMeasurementExpirationTime;  _fieldFiducialMeasurementExpirationTime = (System.Int32) curr; curr = tmp26 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldBarcodeLocatedOnTheOtherSide + "] Orig Value = [" + curr + "].", "Undo" ); object tmp27 = _fieldBarcodeLocatedOnTheOtherSide;  _fieldBarcodeLocatedOnTheOtherSide = (System.Boolean) curr; curr = tmp27 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldEnforceMeasureOfHeightMeasurementPoints + "] Orig Value = [" + curr + "].", "Undo" ); object tmp28 = _fieldEnforceMeasureOfHeightMeasurementPoints;  _fieldEnforceMeasureOfHeightMeasurementPoints = (System.Boolean) curr; curr = tmp28 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDualGantryAlignmentPositionCorrectionMode + "] Orig Value = [" + curr + "].", "Undo" ); object tmp29 = _fieldDualGantryAlignmentPositionCorrectionMode;  _fieldDualGantryAlignmentPositionCorrectionMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode) curr; curr = tmp29 ;break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Name		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldName + "] Orig Value = [" + curr + "].", "Undo" ); object tmp30 = _fieldName;  _fieldName = (System.String) curr; curr = tmp30 ;break;
				// Same two-part restore as the support pin list: assign the PlacementList
				// reference, then set the placement-list coupler to its OID, or to 0 for null.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_PlacementListRef		: Logger.DoLog( @"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPlacementList + "] Orig Value = [" + curr + "].", "Undo" ); object tmp31 = _fieldPlacementList;  _fieldPlacementList = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList) curr; if (_fieldPlacementList != null) { _fieldPlacementListId.SetOID(_fieldPlacementList.OID, SessionInstance); } else { _fieldPlacementListId.SetOID(0, SessionInstance); } curr = tmp31 ;break;

				// Ids not listed above, including those of other types, are handed to OnCustomUndo
				// together with the recorded value, and its return value becomes curr.
				default: curr = OnCustomUndo( id, curr );  break;
			}
		}

		/// <inheritdoc />
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( int nOid )
		{
			// The whole search runs inside one try block. Any exception from a child or the hook
			// is logged at error level with the exception attached, then rethrown unchanged by the
			// bare throw.
			try
			{
				// The board side itself is checked before any child, so asking for its own OID
				// never touches the children.
				if (OID == nOid) return this;

				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject found = null;
				// Children are visited in a fixed order: BoardDIB, ChildPanels, FiducialList,
				// InkSpotList, Barcodes, GerberData, ProcessAttributes, HeightMeasurementPoints,
				// then VacuumToolList. The first hit returns, so if two objects report the same
				// OID, the one in the earlier branch wins, and null children are skipped.
				if ( _fieldBoardDIB != null )
				{
					// The child's own subtree is searched first, and only when that yields null is
					// the child's OID compared. Either way a matching child is returned.
					found = _fieldBoardDIB.InternalFindObject( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldBoardDIB.OID == nOid )
					{
						return _fieldBoardDIB;
					}
				}

				// Child panels are searched through the same shallow call, so the search recurses
				// into whatever the panel collection's InternalFindObject covers.
				if ( _fieldChildPanels != null )
				{
					found = _fieldChildPanels.InternalFindObject( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldChildPanels.OID == nOid )
					{
						return _fieldChildPanels;
					}
				}

				// The fiducial list is searched next, with the same subtree-then-self order as
				// BoardDIB.
				if ( _fieldFiducialList != null )
				{
					found = _fieldFiducialList.InternalFindObject( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldFiducialList.OID == nOid )
					{
						return _fieldFiducialList;
					}
				}

				// The ink spot list is searched after the fiducial list; a match in BoardDIB,
				// panels or fiducials returns before it is reached.
				if ( _fieldInkSpotList != null )
				{
					found = _fieldInkSpotList.InternalFindObject( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldInkSpotList.OID == nOid )
					{
						return _fieldInkSpotList;
					}
				}

				// The barcode collection is searched in the same subtree-then-self way.
				if ( _fieldBarcodes != null )
				{
					found = _fieldBarcodes.InternalFindObject( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldBarcodes.OID == nOid )
					{
						return _fieldBarcodes;
					}
				}

				// The Gerber data is searched in the same way.
				if ( _fieldGerberData != null )
				{
					found = _fieldGerberData.InternalFindObject( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldGerberData.OID == nOid )
					{
						return _fieldGerberData;
					}
				}

				// The shallow search never visits the support pin list or placement list
				// references and never loads anything from a coupler. It goes straight from Gerber
				// data to process attributes.
				if ( _fieldProcessAttributes != null )
				{
					found = _fieldProcessAttributes.InternalFindObject( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldProcessAttributes.OID == nOid )
					{
						return _fieldProcessAttributes;
					}
				}

				// Height measurement points come second to last among the children.
				if ( _fieldHeightMeasurementPoints != null )
				{
					found = _fieldHeightMeasurementPoints.InternalFindObject( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldHeightMeasurementPoints.OID == nOid )
					{
						return _fieldHeightMeasurementPoints;
					}
				}

				// The vacuum tool list is the last child; a null field here simply moves on to the
				// hook.
				if ( _fieldVacuumToolList != null )
				{
					found = _fieldVacuumToolList.InternalFindObject( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldVacuumToolList.OID == nOid )
					{
						return _fieldVacuumToolList;
					}
				}

				// When no child matched, the OnInternalFindObject hook decides the result.
				// Whatever it returns, including null for "not found", is passed straight back to
				// the caller.
				found = OnInternalFindObject( nOid );

				return found;
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("BoardSide.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <inheritdoc />
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep( int nOid )
		{
			// Same error handling as the shallow search: log at error level, then rethrow the
			// original exception.
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject found = null;

				// As in the shallow search, a match on this board side returns before any child is
				// visited.
				if(OID == nOid) return this;

				// The deep search keeps the shallow order but calls InternalFindObjectDeep on each
				// child. It adds the support pin list between GerberData and ProcessAttributes and
				// the placement list after VacuumToolList.
				if ( _fieldBoardDIB != null )
				{
					found = _fieldBoardDIB.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldBoardDIB.OID == nOid )
					{
						return _fieldBoardDIB;
					}
				}

				// Child panels are searched deeply, so objects nested below each panel are also
				// found.
				if ( _fieldChildPanels != null )
				{
					found = _fieldChildPanels.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldChildPanels.OID == nOid )
					{
						return _fieldChildPanels;
					}
				}

				// The fiducial list and its contents are searched after the panels.
				if ( _fieldFiducialList != null )
				{
					found = _fieldFiducialList.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldFiducialList.OID == nOid )
					{
						return _fieldFiducialList;
					}
				}

				// The ink spot list follows the fiducial list and uses the same subtree-then-self
				// checks.
				if ( _fieldInkSpotList != null )
				{
					found = _fieldInkSpotList.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldInkSpotList.OID == nOid )
					{
						return _fieldInkSpotList;
					}
				}

				// The barcode collection is searched next.
				if ( _fieldBarcodes != null )
				{
					found = _fieldBarcodes.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldBarcodes.OID == nOid )
					{
						return _fieldBarcodes;
					}
				}

				// The Gerber data is the last child visited before the lazily held support pin
				// list.
				if ( _fieldGerberData != null )
				{
					found = _fieldGerberData.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldGerberData.OID == nOid )
					{
						return _fieldGerberData;
					}
				}

				// If the support pin list has not been materialized but its coupler has a loaded
				// id, the object is fetched or created in SessionInstance and cached in the field.
				// A deep search can therefore fill this reference as a side effect, and later
				// calls reuse it. If the coupler is not loaded, the list is skipped.
				if ( _fieldSupportPinList == null && _fieldSupportPinListId.IsLoaded )
				{
					_fieldSupportPinList = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Objects.SupportPinList>( SessionInstance, _fieldSupportPinListId );
				}

				// Once present, whether cached earlier or just created, the support pin list is
				// searched like any other child.
				if ( _fieldSupportPinList != null )
				{
					found = _fieldSupportPinList.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldSupportPinList.OID == nOid )
					{
						return _fieldSupportPinList;
					}
				}

				// Process attributes are searched after the support pin list, so a match under the
				// support pin list returns first.
				if ( _fieldProcessAttributes != null )
				{
					found = _fieldProcessAttributes.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldProcessAttributes.OID == nOid )
					{
						return _fieldProcessAttributes;
					}
				}

				// Height measurement points follow process attributes.
				if ( _fieldHeightMeasurementPoints != null )
				{
					found = _fieldHeightMeasurementPoints.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldHeightMeasurementPoints.OID == nOid )
					{
						return _fieldHeightMeasurementPoints;
					}
				}

				// The vacuum tool list is searched before the placement list, so a hit here means
				// the placement list is never loaded.
				if ( _fieldVacuumToolList != null )
				{
					found = _fieldVacuumToolList.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldVacuumToolList.OID == nOid )
					{
						return _fieldVacuumToolList;
					}
				}

				// The placement list is materialized from its coupler only when every earlier
				// branch has missed. A match anywhere before it returns without creating the
				// placement list.
				if ( _fieldPlacementList == null && _fieldPlacementListId.IsLoaded )
				{
					_fieldPlacementList = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Objects.PlacementList>( SessionInstance, _fieldPlacementListId );
				}

				// After loading, the placement list is searched deeply and then compared by OID,
				// like the other children.
				if ( _fieldPlacementList != null )
				{
					found = _fieldPlacementList.InternalFindObjectDeep( nOid );

					if ( found != null )
					{
						return found;
					}

					if ( _fieldPlacementList.OID == nOid )
					{
						return _fieldPlacementList;
					}
				}

				// With no child match, the OnInternalFindObjectDeep hook gets the last word, and
				// its result, which may be null, is returned as is.
				found = OnInternalFindObjectDeep( nOid );

				return found;
			}
			catch(System.Exception ex)
			{
				// The log message names the deep variant, so errors from the two searches can be
				// told apart in the log.
				Logger.DoLog("BoardSide.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
#pragma warning restore 1591
