/*
 * Reverses one recorded property change on a CadWizardFormat proxy object and finds objects by OID
 * within it. Undo reads the first entry of an UndoOperation, selects the backing field by its
 * PropertyId, swaps the stored value into that field, and stores the value it displaced in the
 * entry's Value. Property ids not covered by the switch are passed to OnCustomUndo, and its return
 * value is stored the same way. The InternalFindObject overloads compare the requested OID with
 * this object's own OID first and otherwise search sub-objects; the int overloads only widen their
 * argument to long and forward it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Builder;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Requests;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Transaction;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

	/// <summary>
	/// Represents a CadWizardFormat object.
	/// </summary>
	/// <preliminary/>
	public sealed partial class CadWizardFormat : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IUndo
	{

		#region Public Methods

		/// <summary>
		/// Works as a swap, not a one-way restore. For example, if _fieldRadix is 16 and the entry
		/// holds a boxed 10, afterwards the field is 10 and the entry's Value is a boxed 16. Every
		/// case logs first, then keeps the current field value in a local, then assigns the cast
		/// incoming value, then replaces oldValue with the kept value. If a cast throws, the throw
		/// happens before the field assignment, so the field and the entry stay as they were,
		/// although the log line has already been written.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is read and changed; any later entries are
			// ignored here. The id and the value are copied into locals so the switch can work on
			// them and overwrite oldValue with the displaced value.
			UndoProperty propertyData = operation[0];
			PropertyId pId = propertyData.Id;
			object oldValue = propertyData.Value;
					
			// Each case unboxes oldValue to its field's exact type. A boxed value of another
			// numeric type, such as a long for an int field or a float for a double field, fails
			// with an InvalidCastException. A null for any value-type field fails with a
			// NullReferenceException during unboxing.
			switch (pId)
			{
				// Value Type: DoubleVector2D 
				case PropertyId.CadWizardFormat_BottomOffsetX:
					// Although the case is tagged DoubleVector2D, each offset component is its own
					// double field. The entry for BottomOffsetX must therefore hold a single boxed
					// double, not a vector.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBottomOffsetX +"] Orig Value = [" + oldValue +"].", "Undo");
					// The current value must be captured before the next line overwrites the
					// field, because that captured value is what goes back into the entry for the
					// reverse step.
					object objOldVectorDoubleBottomOffsetX = _fieldBottomOffsetX;
					_fieldBottomOffsetX = (double)oldValue;
					oldValue = objOldVectorDoubleBottomOffsetX;
					break;

				// Value Type: DoubleVector2D 
				case PropertyId.CadWizardFormat_BottomOffsetY:
					// The Y component is swapped on its own. Undoing a two-axis offset change
					// therefore needs one entry per axis, each handled by a separate Undo call.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBottomOffsetY +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldVectorDoubleBottomOffsetY = _fieldBottomOffsetY;
					_fieldBottomOffsetY = (double)oldValue;
					oldValue = objOldVectorDoubleBottomOffsetY;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_UnitType:
					// UnitType is stored as a plain int, so the entry must carry a boxed Int32
					// even though the case is tagged OInt32.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldUnitType +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadUnitType = _fieldUnitType;
					_fieldUnitType = (int)oldValue;
					oldValue = objOldValueCadUnitType;
					break;

				// Value Type: Double 
				case PropertyId.CadWizardFormat_UnitMultiplier:
					// The multiplier is unboxed as double. A boxed integer such as 1 would not
					// unbox here, so callers must record it as 1.0.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldUnitMultiplier +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadUnitMultiplier = _fieldUnitMultiplier;
					_fieldUnitMultiplier = (double)oldValue;
					oldValue = objOldValueCadUnitMultiplier;
					break;

				// Value Type: Boolean 
				case PropertyId.CadWizardFormat_CreateComponent:
					// For the bool fields, ToString only affects the logged text, where the value
					// prints as True or False. The swap itself uses the boxed bool.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldCreateComponent.ToString() +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadCreateComponent = _fieldCreateComponent;
					_fieldCreateComponent = (bool)oldValue;
					oldValue = objOldValueCadCreateComponent;
					break;

				// Value Type: Boolean 
				case PropertyId.CadWizardFormat_CreatePackageForm:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldCreatePackageForm.ToString() +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadCreatePackageForm = _fieldCreatePackageForm;
					_fieldCreatePackageForm = (bool)oldValue;
					oldValue = objOldValueCadCreatePackageForm;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_LegalChars:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldLegalChars +"] Orig Value = [" + oldValue +"].", "Undo");
					// The string cases keep the displaced value as a string rather than object. A
					// null entry is accepted by the cast and simply sets the field to null; in the
					// log it appears as an empty segment.
					string origValueLegalChars = _fieldLegalChars;
					_fieldLegalChars = (string)oldValue;
					oldValue = origValueLegalChars;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_CommentLine:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldCommentLine +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadCommentLine = _fieldCommentLine;
					_fieldCommentLine = (string)oldValue;
					oldValue = origValueCadCommentLine;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_Radix:
					// Radix and the many *Pos integer fields below follow the same int swap. No
					// range check is applied, so any int stored in the entry, including negative
					// values, is written back unchanged.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldRadix +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadRadix = _fieldRadix;
					_fieldRadix = (int)oldValue;
					oldValue = objOldValueCadRadix;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_RefDesPos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldRefDesPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadRefDesPos = _fieldRefDesPos;
					_fieldRefDesPos = (int)oldValue;
					oldValue = objOldValueCadRefDesPos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_ComponentPos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldComponentPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadComponentPos = _fieldComponentPos;
					_fieldComponentPos = (int)oldValue;
					oldValue = objOldValueCadComponentPos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_PackageFormPos:
					// The position fields are independent, so undoing one column position never
					// touches the others. Restoring several positions needs one entry per
					// position.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldPackageFormPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadPackageFormPos = _fieldPackageFormPos;
					_fieldPackageFormPos = (int)oldValue;
					oldValue = objOldValueCadPackageFormPos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_XPosition:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldXPosition +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadXPosition = _fieldXPosition;
					_fieldXPosition = (int)oldValue;
					oldValue = objOldValueCadXPosition;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_YPosition:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldYPosition +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadYPosition = _fieldYPosition;
					_fieldYPosition = (int)oldValue;
					oldValue = objOldValueCadYPosition;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_AnglePosition:
					// AnglePosition is an int like the other position fields. It is distinct from
					// the double TopAngleOffset and BottomAngleOffset handled further down.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldAnglePosition +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadAnglePosition = _fieldAnglePosition;
					_fieldAnglePosition = (int)oldValue;
					oldValue = objOldValueCadAnglePosition;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_SidePos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldSidePos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadSidePos = _fieldSidePos;
					_fieldSidePos = (int)oldValue;
					oldValue = objOldValueCadSidePos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_CommentPos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldCommentPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadCommentPos = _fieldCommentPos;
					_fieldCommentPos = (int)oldValue;
					oldValue = objOldValueCadCommentPos;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_TopName:
					// The top and bottom names are plain strings swapped as references. Null and
					// empty values pass through unchanged.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldTopName +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadTopName = _fieldTopName;
					_fieldTopName = (string)oldValue;
					oldValue = origValueCadTopName;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_BottomName:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBottomName +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadBottomName = _fieldBottomName;
					_fieldBottomName = (string)oldValue;
					oldValue = origValueCadBottomName;
					break;

				// Value Type: RotationDirection 
				case PropertyId.CadWizardFormat_TopRotateDirection:
					// The entry must hold a boxed RotationDirection; the cast unboxes it straight
					// into the enum field. No check is made that the value is a defined member of
					// the enum.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldTopRotateDirection +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadTopRotateDirection = _fieldTopRotateDirection;
					_fieldTopRotateDirection = (RotationDirection)oldValue;
					oldValue = objOldValueCadTopRotateDirection;
					break;

				// Value Type: RotationDirection 
				case PropertyId.CadWizardFormat_BottomRotateDirection:
					// The bottom-side rotation direction is tracked separately from the top side,
					// so each side needs its own entry.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBottomRotateDirection +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadBottomRotateDirection = _fieldBottomRotateDirection;
					_fieldBottomRotateDirection = (RotationDirection)oldValue;
					oldValue = objOldValueCadBottomRotateDirection;
					break;

				// Value Type: Double 
				case PropertyId.CadWizardFormat_TopAngleOffset:
					// The angle offsets are doubles and must arrive as boxed doubles, for example
					// 90.0 rather than 90.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldTopAngleOffset +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadTopAngleOffset = _fieldTopAngleOffset;
					_fieldTopAngleOffset = (double)oldValue;
					oldValue = objOldValueCadTopAngleOffset;
					break;

				// Value Type: Double 
				case PropertyId.CadWizardFormat_BottomAngleOffset:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBottomAngleOffset +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadBottomAngleOffset = _fieldBottomAngleOffset;
					_fieldBottomAngleOffset = (double)oldValue;
					oldValue = objOldValueCadBottomAngleOffset;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_TopSideOrient:
					// The side orientations are ints, separate from the RotationDirection enum
					// fields above, and follow the plain int swap.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldTopSideOrient +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadTopSideOrient = _fieldTopSideOrient;
					_fieldTopSideOrient = (int)oldValue;
					oldValue = objOldValueCadTopSideOrient;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_BottomSideOrient:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBottomSideOrient +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadBottomSideOrient = _fieldBottomSideOrient;
					_fieldBottomSideOrient = (int)oldValue;
					oldValue = objOldValueCadBottomSideOrient;
					break;

				// Value Type: Boolean 
				case PropertyId.CadWizardFormat_TCDAO:
					// TCDAO is a bool swapped like the other flags. The name is used exactly as it
					// appears in the property id.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldTCDAO.ToString() +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadTCDAO = _fieldTCDAO;
					_fieldTCDAO = (bool)oldValue;
					oldValue = objOldValueCadTCDAO;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_FieldDelimiter:
					// The delimiter is kept as a string rather than a char, so an entry may
					// restore a multi-character or empty delimiter.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldFieldDelimiter +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadFieldDelimiter = _fieldFieldDelimiter;
					_fieldFieldDelimiter = (string)oldValue;
					oldValue = origValueCadFieldDelimiter;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_ComponentFolder:
					// The folder properties are swapped as raw strings. No path normalisation or
					// existence check happens during undo.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldComponentFolder +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadComponentFolder = _fieldComponentFolder;
					_fieldComponentFolder = (string)oldValue;
					oldValue = origValueCadComponentFolder;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_PackageFormFolder:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldPackageFormFolder +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadPackageFormFolder = _fieldPackageFormFolder;
					_fieldPackageFormFolder = (string)oldValue;
					oldValue = origValueCadPackageFormFolder;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_ComponentReadFolder:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldComponentReadFolder +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadComponentReadFolder = _fieldComponentReadFolder;
					_fieldComponentReadFolder = (string)oldValue;
					oldValue = origValueCadComponentReadFolder;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_ComponentShapeReadFolder:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldComponentShapeReadFolder +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadComponentShapeReadFolder = _fieldComponentShapeReadFolder;
					_fieldComponentShapeReadFolder = (string)oldValue;
					oldValue = origValueCadComponentShapeReadFolder;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_CADShape:
					// The CAD shape and description strings are independent of their *Pos
					// companions further down. Undoing one does not move the other.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldCADShape +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadCADShape = _fieldCADShape;
					_fieldCADShape = (string)oldValue;
					oldValue = origValueCadCADShape;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_CADDescription:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldCADDescription +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadCADDescription = _fieldCADDescription;
					_fieldCADDescription = (string)oldValue;
					oldValue = origValueCadCADDescription;
					break;

				// Value Type: String 
				case PropertyId.CadWizardFormat_ComponentDescription:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldComponentDescription +"] Orig Value = [" + oldValue +"].", "Undo");
					string origValueCadComponentDescription = _fieldComponentDescription;
					_fieldComponentDescription = (string)oldValue;
					oldValue = origValueCadComponentDescription;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_CADShapePos:
					// The shape and description position fields repeat the int swap. The case tag
					// OInt32 still requires a boxed Int32 in the entry.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldCADShapePos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadCADShapePos = _fieldCADShapePos;
					_fieldCADShapePos = (int)oldValue;
					oldValue = objOldValueCadCADShapePos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_CADDescriptionPos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldCADDescriptionPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadCADDescriptionPos = _fieldCADDescriptionPos;
					_fieldCADDescriptionPos = (int)oldValue;
					oldValue = objOldValueCadCADDescriptionPos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_ComponentDescriptionPos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldComponentDescriptionPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadComponentDescriptionPos = _fieldComponentDescriptionPos;
					_fieldComponentDescriptionPos = (int)oldValue;
					oldValue = objOldValueCadComponentDescriptionPos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_LevelPos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldLevelPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadLevelPos = _fieldLevelPos;
					_fieldLevelPos = (int)oldValue;
					oldValue = objOldValueCadLevelPos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_OmitPos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldOmitPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadOmitPos = _fieldOmitPos;
					_fieldOmitPos = (int)oldValue;
					oldValue = objOldValueCadOmitPos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_ExlusivePos:
					// The property id, the field and the local all use the spelling Exlusive, so
					// any new code must match it exactly.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldExlusivePos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadExlusivePos = _fieldExlusivePos;
					_fieldExlusivePos = (int)oldValue;
					oldValue = objOldValueCadExlusivePos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_Barcode1Pos:
					// The six barcode position fields are handled by six separate cases with
					// identical bodies. Each entry restores exactly one of them.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBarcode1Pos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadBarcode1Pos = _fieldBarcode1Pos;
					_fieldBarcode1Pos = (int)oldValue;
					oldValue = objOldValueCadBarcode1Pos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_Barcode2Pos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBarcode2Pos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadBarcode2Pos = _fieldBarcode2Pos;
					_fieldBarcode2Pos = (int)oldValue;
					oldValue = objOldValueCadBarcode2Pos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_Barcode3Pos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBarcode3Pos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadBarcode3Pos = _fieldBarcode3Pos;
					_fieldBarcode3Pos = (int)oldValue;
					oldValue = objOldValueCadBarcode3Pos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_Barcode4Pos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBarcode4Pos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadBarcode4Pos = _fieldBarcode4Pos;
					_fieldBarcode4Pos = (int)oldValue;
					oldValue = objOldValueCadBarcode4Pos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_Barcode5Pos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBarcode5Pos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadBarcode5Pos = _fieldBarcode5Pos;
					_fieldBarcode5Pos = (int)oldValue;
					oldValue = objOldValueCadBarcode5Pos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_Barcode6Pos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldBarcode6Pos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadBarcode6Pos = _fieldBarcode6Pos;
					_fieldBarcode6Pos = (int)oldValue;
					oldValue = objOldValueCadBarcode6Pos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_TransparentPos:
					// The transparent and mapping data positions are the last int fields here and
					// follow the same pattern.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldTransparentPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadTransparentPos = _fieldTransparentPos;
					_fieldTransparentPos = (int)oldValue;
					oldValue = objOldValueCadTransparentPos;
					break;

				// Value Type: OInt32 
				case PropertyId.CadWizardFormat_MappingDataPos:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldMappingDataPos +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadMappingDataPos = _fieldMappingDataPos;
					_fieldMappingDataPos = (int)oldValue;
					oldValue = objOldValueCadMappingDataPos;
					break;

				// Value Type: CadImportMappingRule 
					case PropertyId.CadWizardFormat_MappingRulesRef:
					// This is the only reference-typed case that keeps two fields in step: the
					// rule object itself and the OID held in _fieldMappingRulesId.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldMappingRules +"] Orig Value = [" + oldValue +"].", "Undo");
					CadImportMappingRule objOldValueCadMappingRulesRef = _fieldMappingRules;
					// A null entry is valid here and means no mapping rule. Any other object must
					// be a CadImportMappingRule, or the cast throws before either field changes.
					_fieldMappingRules = (CadImportMappingRule)oldValue;
					// The id holder is updated from the restored object so the two cannot
					// disagree. For example, restoring a rule whose OID_Long is 42 sets the id to
					// 42.
					if (_fieldMappingRules != null)
					{
						_fieldMappingRulesId.SetOID(_fieldMappingRules.OID_Long, this.SessionInstance);
					}
					else
					{
						// With no rule restored, the id is set to 0, which stands for an empty
						// reference. The session is passed in both branches, just as in the branch
						// above.
						_fieldMappingRulesId.SetOID(0, this.SessionInstance);
					}
					// The entry receives the previous rule object, which may be null, rather than
					// its OID. A later swap therefore restores both the object and, through the
					// branch above, its id.
					oldValue = (CadImportMappingRule)objOldValueCadMappingRulesRef;
					break;

				// Value Type: DoubleVector2D 
				case PropertyId.CadWizardFormat_TopOffsetX:
					// The top offsets mirror the bottom offsets: separate X and Y double fields,
					// each swapped by its own entry despite the DoubleVector2D tag.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldTopOffsetX +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldVectorDoubleTopOffsetX = _fieldTopOffsetX;
					_fieldTopOffsetX = (double)oldValue;
					oldValue = objOldVectorDoubleTopOffsetX;
					break;

				// Value Type: DoubleVector2D 
				case PropertyId.CadWizardFormat_TopOffsetY:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldTopOffsetY +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldVectorDoubleTopOffsetY = _fieldTopOffsetY;
					_fieldTopOffsetY = (double)oldValue;
					oldValue = objOldVectorDoubleTopOffsetY;
					break;

				// Value Type: Boolean 
				case PropertyId.CadWizardFormat_MatchComponentsRecursively:
					// The two recursive-match flags are independent bools. Undoing one leaves the
					// other as it is.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldMatchComponentsRecursively.ToString() +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadMatchComponentsRecursively = _fieldMatchComponentsRecursively;
					_fieldMatchComponentsRecursively = (bool)oldValue;
					oldValue = objOldValueCadMatchComponentsRecursively;
					break;

				// Value Type: Boolean 
				case PropertyId.CadWizardFormat_MatchComponentShapesRecursively:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pId +"] Value ] [" + _fieldMatchComponentShapesRecursively.ToString() +"] Orig Value = [" + oldValue +"].", "Undo");
					object objOldValueCadMatchComponentShapesRecursively = _fieldMatchComponentShapesRecursively;
					_fieldMatchComponentShapesRecursively = (bool)oldValue;
					oldValue = objOldValueCadMatchComponentShapesRecursively;
					break;

				// Any property id not listed above, including ids of other object types, goes to
				// OnCustomUndo. Whatever it returns is treated as the displaced value and stored
				// in the entry.
				default:
					// The returned value replaces oldValue, so OnCustomUndo must follow the same
					// swap rule: return the value it replaced, so that the entry can be applied
					// again later.
					oldValue = OnCustomUndo(pId, oldValue);
					break;
			}
			// Writing the displaced value back turns the entry into the inverse of what was just
			// applied, so the same entry can be used to reapply the change.
			propertyData.Value = oldValue;
		}

		/// <summary>
		/// Kept for callers that still pass 32-bit OIDs. Widening an int to long is lossless, so
		/// the lookup result is the same as calling the long overload directly.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid) 
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Resolves an OID against this object first and only then searches its sub-objects. A
		/// match on this object's OID returns this object without any sub-object search.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A direct comparison against OID_Long. If a sub-object shared this OID, this
				// object would win, because the sub-object search is never reached.
				if(this.OID_Long == nOid) 
				{
					return this;
				}

				// The result for an OID that is neither this object nor found below it comes from
				// InternalFindSubObject unchanged.
				return this.InternalFindSubObject(nOid);
			}
			catch(Exception ex)
			{
				// Any failure in the comparison or the sub-object search is logged at Error level
				// with the exception attached before it propagates.
				Logger.DoLog("CadWizardFormat.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				// A bare throw rethrows the original exception with its stack trace, so callers
				// see where the lookup actually failed rather than this catch block.
				throw;
			}
		}		
		
		/// <summary>
		/// Like the shallow lookup, the deep lookup keeps an int overload that only widens the OID
		/// and forwards it to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid) 
		{
			// The cast to long selects the long overload; without it the call would resolve to
			// this same int overload and recurse without end.
			return InternalFindObjectDeep((long)nOid);
		}

		
		#endregion
	}
}
