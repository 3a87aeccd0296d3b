/*
 * Reverts one recorded property change on a CadWizardFormat object by swapping the value held in
 * an undo record with the matching backing field. The undo machinery calls Undo through the IUndo
 * interface with an UndoOperation. Only its first UndoProperty is read: the PropertyId picks the
 * field, and the Value is unboxed or cast into that field. The field's previous value is then
 * written back into the same UndoProperty, so the record holds whatever state the next call should
 * return to, and one record can serve for undo and then redo. Each listed case logs before it
 * changes anything; the one reference-valued case also re-syncs a stored object identifier, and
 * any other identifier goes to OnCustomUndo.
 */
using System;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using static Cyretix.As.Oib.SiplacePro.Proxy.Helper;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region CadWizardFormat
	/// <summary>
	/// Container CadWizardFormat
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class CadWizardFormat : ServerObjectBase, IProxy, IUndo, System.Runtime.Serialization.IDeserializationCallback
	{
		#region Undo
		/// <summary>
		/// This is an explicit interface implementation, so it can only be called through an IUndo
		/// reference. Precondition: operation has at least one entry, and that entry's Value is
		/// boxed as exactly the field's type: double, int, bool, RotationDirection, string or
		/// CadImportMappingRule. A mismatched type, such as a boxed long for an int field, or null
		/// for a value-type field, throws at the cast. By then the log line has been written, but
		/// neither the field nor the record has changed.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty is used. Any further entries in the operation are not
			// read by this method, so each record carries exactly one property change.
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			// value starts as the recorded value to restore. After the switch it holds the value
			// being replaced, and that value becomes the record's new contents.
			object value = property.Value;
			// Every listed case uses the same four steps: log, save the current field, assign the
			// recorded value, then hand the saved value out through value. The save must come
			// before the assignment. In the other order the record would get back the value it
			// already held, and the previous field state would be lost.
			switch(propertyId)
			{
				// Worked example: _fieldBottomOffsetX is 2.5 and the record holds 1.0. The log
				// shows 2.5 and then 1.0, the field becomes 1.0, and the record becomes 2.5.
				// Calling Undo again with the same operation sets the field back to 2.5 and the
				// record back to 1.0.
				case PropertyId.CadWizardFormat_BottomOffsetX:
					// The message is built before the swap. The first bracket shows the field's
					// current value and the Orig Value bracket shows the recorded value about to
					// be restored. A null recorded value prints as nothing, because string
					// concatenation treats null as an empty string.
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBottomOffsetX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					// The old double is boxed into an object so it can go straight into the
					// untyped UndoProperty.Value slot without another conversion.
					object xundo_BottomOffsetX = this._fieldBottomOffsetX;
					// Unboxing needs the record to hold a boxed double. A boxed int or float here
					// throws InvalidCastException, so whatever creates the record must store the
					// value as the field's exact type.
					this._fieldBottomOffsetX = (double)value;
					value = xundo_BottomOffsetX;
					break;
				// BottomOffsetY is undone on its own, separately from BottomOffsetX. Reverting
				// both offsets therefore takes two records, since each call reads only one entry.
				case PropertyId.CadWizardFormat_BottomOffsetY:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBottomOffsetY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_BottomOffsetY = this._fieldBottomOffsetY;
					this._fieldBottomOffsetY = (double)value;
					value = xundo_BottomOffsetY;
					break;
				// UnitType is the first int field. From here on, each case's cast matches its own
				// field's type, not a shared type.
				case PropertyId.CadWizardFormat_UnitType:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldUnitType.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_UnitType = this._fieldUnitType;
					// This case unboxes to int, not double. Building a record for UnitType with a
					// double, or for UnitMultiplier below with an int, fails at the cast.
					this._fieldUnitType = (int)value;
					value = xundo_UnitType;
					break;
				// UnitMultiplier is a double again, so a record for it needs a boxed double even
				// when the number is whole. For example, 1.0 works but a boxed 1 throws.
				case PropertyId.CadWizardFormat_UnitMultiplier:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldUnitMultiplier.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_UnitMultiplier = this._fieldUnitMultiplier;
					this._fieldUnitMultiplier = (double)value;
					value = xundo_UnitMultiplier;
					break;
				// CreateComponent, CreatePackageForm and the other bool cases further down all
				// follow the same swap with a bool cast.
				case PropertyId.CadWizardFormat_CreateComponent:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCreateComponent.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_CreateComponent = this._fieldCreateComponent;
					// A null recorded value throws NullReferenceException when unboxed, because
					// bool has no null state. Only the string cases and the mapping rule case
					// accept null.
					this._fieldCreateComponent = (bool)value;
					value = xundo_CreateComponent;
					break;
				case PropertyId.CadWizardFormat_CreatePackageForm:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCreatePackageForm.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_CreatePackageForm = this._fieldCreatePackageForm;
					this._fieldCreatePackageForm = (bool)value;
					value = xundo_CreatePackageForm;
					break;
				// LegalChars is the first string case. String cases differ from the value-type
				// cases in logging and in how null is handled.
				case PropertyId.CadWizardFormat_LegalChars:
					// The current string field is printed with ?. so that a null field does not
					// throw while logging. The value-type cases need no guard because their fields
					// can never be null.
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLegalChars?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					// The saved value is kept as a string, not an object, because no boxing is
					// involved. Together with the cast below, this lets a null string be cleared
					// and restored without error.
					string xundo_LegalChars = this._fieldLegalChars;
					// Casting a non-string, such as a boxed int, throws InvalidCastException.
					// Casting null gives null, which is stored as is and later handed back to the
					// record.
					this._fieldLegalChars = (string)value;
					value = xundo_LegalChars;
					break;
				case PropertyId.CadWizardFormat_CommentLine:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCommentLine?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_CommentLine = this._fieldCommentLine;
					this._fieldCommentLine = (string)value;
					value = xundo_CommentLine;
					break;
				// Radix is stored as an int, so the record must hold a boxed int.
				case PropertyId.CadWizardFormat_Radix:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldRadix.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_Radix = this._fieldRadix;
					this._fieldRadix = (int)value;
					value = xundo_Radix;
					break;
				// RefDesPos and the other int fields through MappingDataPos each use the int
				// pattern. Each is restored only when its own PropertyId arrives, so undoing one
				// never touches the others.
				case PropertyId.CadWizardFormat_RefDesPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldRefDesPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_RefDesPos = this._fieldRefDesPos;
					this._fieldRefDesPos = (int)value;
					value = xundo_RefDesPos;
					break;
				case PropertyId.CadWizardFormat_ComponentPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldComponentPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_ComponentPos = this._fieldComponentPos;
					this._fieldComponentPos = (int)value;
					value = xundo_ComponentPos;
					break;
				case PropertyId.CadWizardFormat_PackageFormPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldPackageFormPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_PackageFormPos = this._fieldPackageFormPos;
					this._fieldPackageFormPos = (int)value;
					value = xundo_PackageFormPos;
					break;
				case PropertyId.CadWizardFormat_XPosition:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldXPosition.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_XPosition = this._fieldXPosition;
					this._fieldXPosition = (int)value;
					value = xundo_XPosition;
					break;
				case PropertyId.CadWizardFormat_YPosition:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldYPosition.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_YPosition = this._fieldYPosition;
					this._fieldYPosition = (int)value;
					value = xundo_YPosition;
					break;
				case PropertyId.CadWizardFormat_AnglePosition:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAnglePosition.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_AnglePosition = this._fieldAnglePosition;
					this._fieldAnglePosition = (int)value;
					value = xundo_AnglePosition;
					break;
				case PropertyId.CadWizardFormat_SidePos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSidePos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_SidePos = this._fieldSidePos;
					this._fieldSidePos = (int)value;
					value = xundo_SidePos;
					break;
				case PropertyId.CadWizardFormat_CommentPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCommentPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_CommentPos = this._fieldCommentPos;
					this._fieldCommentPos = (int)value;
					value = xundo_CommentPos;
					break;
				// TopName and BottomName are strings, so a null in the record clears the name, and
				// a later undo can bring the old text back.
				case PropertyId.CadWizardFormat_TopName:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTopName?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_TopName = this._fieldTopName;
					this._fieldTopName = (string)value;
					value = xundo_TopName;
					break;
				case PropertyId.CadWizardFormat_BottomName:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBottomName?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_BottomName = this._fieldBottomName;
					this._fieldBottomName = (string)value;
					value = xundo_BottomName;
					break;
				// RotationDirection is unboxed like the numeric cases, so the record must hold a
				// boxed value of that enum. The log prints the enum's ToString text for both the
				// current and the recorded value.
				case PropertyId.CadWizardFormat_TopRotateDirection:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTopRotateDirection.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_TopRotateDirection = this._fieldTopRotateDirection;
					// Top and bottom rotation directions are separate fields with separate
					// PropertyIds. Restoring one leaves the other as it was.
					this._fieldTopRotateDirection = (RotationDirection)value;
					value = xundo_TopRotateDirection;
					break;
				case PropertyId.CadWizardFormat_BottomRotateDirection:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBottomRotateDirection.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_BottomRotateDirection = this._fieldBottomRotateDirection;
					this._fieldBottomRotateDirection = (RotationDirection)value;
					value = xundo_BottomRotateDirection;
					break;
				// TopAngleOffset and BottomAngleOffset are doubles. They need the same exact
				// double boxing as the offsets at the top of the switch.
				case PropertyId.CadWizardFormat_TopAngleOffset:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTopAngleOffset.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_TopAngleOffset = this._fieldTopAngleOffset;
					this._fieldTopAngleOffset = (double)value;
					value = xundo_TopAngleOffset;
					break;
				case PropertyId.CadWizardFormat_BottomAngleOffset:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBottomAngleOffset.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_BottomAngleOffset = this._fieldBottomAngleOffset;
					this._fieldBottomAngleOffset = (double)value;
					value = xundo_BottomAngleOffset;
					break;
				// TopSideOrient and BottomSideOrient are ints, even though they sit next to the
				// double angle offsets. The records must follow each field's own type.
				case PropertyId.CadWizardFormat_TopSideOrient:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTopSideOrient.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_TopSideOrient = this._fieldTopSideOrient;
					this._fieldTopSideOrient = (int)value;
					value = xundo_TopSideOrient;
					break;
				case PropertyId.CadWizardFormat_BottomSideOrient:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBottomSideOrient.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_BottomSideOrient = this._fieldBottomSideOrient;
					this._fieldBottomSideOrient = (int)value;
					value = xundo_BottomSideOrient;
					break;
				// TCDAO uses the bool pattern, so a null or non-bool recorded value throws before
				// the field changes.
				case PropertyId.CadWizardFormat_TCDAO:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTCDAO.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_TCDAO = this._fieldTCDAO;
					this._fieldTCDAO = (bool)value;
					value = xundo_TCDAO;
					break;
				// FieldDelimiter and the folder paths below are strings. Each can go to or from
				// null through an undo without error.
				case PropertyId.CadWizardFormat_FieldDelimiter:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFieldDelimiter?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_FieldDelimiter = this._fieldFieldDelimiter;
					this._fieldFieldDelimiter = (string)value;
					value = xundo_FieldDelimiter;
					break;
				case PropertyId.CadWizardFormat_ComponentFolder:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldComponentFolder?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_ComponentFolder = this._fieldComponentFolder;
					this._fieldComponentFolder = (string)value;
					value = xundo_ComponentFolder;
					break;
				case PropertyId.CadWizardFormat_PackageFormFolder:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldPackageFormFolder?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_PackageFormFolder = this._fieldPackageFormFolder;
					this._fieldPackageFormFolder = (string)value;
					value = xundo_PackageFormFolder;
					break;
				case PropertyId.CadWizardFormat_ComponentReadFolder:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldComponentReadFolder?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_ComponentReadFolder = this._fieldComponentReadFolder;
					this._fieldComponentReadFolder = (string)value;
					value = xundo_ComponentReadFolder;
					break;
				case PropertyId.CadWizardFormat_ComponentShapeReadFolder:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldComponentShapeReadFolder?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_ComponentShapeReadFolder = this._fieldComponentShapeReadFolder;
					this._fieldComponentShapeReadFolder = (string)value;
					value = xundo_ComponentShapeReadFolder;
					break;
				// CADShape, CADDescription and ComponentDescription are string fields. Their Pos
				// counterparts below are separate int fields, so undoing the text never changes
				// the int beside it.
				case PropertyId.CadWizardFormat_CADShape:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCADShape?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_CADShape = this._fieldCADShape;
					this._fieldCADShape = (string)value;
					value = xundo_CADShape;
					break;
				case PropertyId.CadWizardFormat_CADDescription:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCADDescription?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_CADDescription = this._fieldCADDescription;
					this._fieldCADDescription = (string)value;
					value = xundo_CADDescription;
					break;
				case PropertyId.CadWizardFormat_ComponentDescription:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldComponentDescription?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					string xundo_ComponentDescription = this._fieldComponentDescription;
					this._fieldComponentDescription = (string)value;
					value = xundo_ComponentDescription;
					break;
				// CADShapePos and the other Pos fields up to LevelPos use the int pattern, one
				// record per field.
				case PropertyId.CadWizardFormat_CADShapePos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCADShapePos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_CADShapePos = this._fieldCADShapePos;
					this._fieldCADShapePos = (int)value;
					value = xundo_CADShapePos;
					break;
				case PropertyId.CadWizardFormat_CADDescriptionPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCADDescriptionPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_CADDescriptionPos = this._fieldCADDescriptionPos;
					this._fieldCADDescriptionPos = (int)value;
					value = xundo_CADDescriptionPos;
					break;
				case PropertyId.CadWizardFormat_ComponentDescriptionPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldComponentDescriptionPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_ComponentDescriptionPos = this._fieldComponentDescriptionPos;
					this._fieldComponentDescriptionPos = (int)value;
					value = xundo_ComponentDescriptionPos;
					break;
				case PropertyId.CadWizardFormat_LevelPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLevelPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_LevelPos = this._fieldLevelPos;
					this._fieldLevelPos = (int)value;
					value = xundo_LevelPos;
					break;
				case PropertyId.CadWizardFormat_OmitPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOmitPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_OmitPos = this._fieldOmitPos;
					this._fieldOmitPos = (int)value;
					value = xundo_OmitPos;
					break;
				case PropertyId.CadWizardFormat_ExlusivePos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldExlusivePos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_ExlusivePos = this._fieldExlusivePos;
					this._fieldExlusivePos = (int)value;
					value = xundo_ExlusivePos;
					break;
				// There are six separate barcode position fields, each with its own case. A record
				// names exactly one of them.
				case PropertyId.CadWizardFormat_Barcode1Pos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBarcode1Pos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_Barcode1Pos = this._fieldBarcode1Pos;
					this._fieldBarcode1Pos = (int)value;
					value = xundo_Barcode1Pos;
					break;
				case PropertyId.CadWizardFormat_Barcode2Pos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBarcode2Pos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_Barcode2Pos = this._fieldBarcode2Pos;
					this._fieldBarcode2Pos = (int)value;
					value = xundo_Barcode2Pos;
					break;
				case PropertyId.CadWizardFormat_Barcode3Pos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBarcode3Pos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_Barcode3Pos = this._fieldBarcode3Pos;
					this._fieldBarcode3Pos = (int)value;
					value = xundo_Barcode3Pos;
					break;
				case PropertyId.CadWizardFormat_Barcode4Pos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBarcode4Pos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_Barcode4Pos = this._fieldBarcode4Pos;
					this._fieldBarcode4Pos = (int)value;
					value = xundo_Barcode4Pos;
					break;
				case PropertyId.CadWizardFormat_Barcode5Pos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBarcode5Pos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_Barcode5Pos = this._fieldBarcode5Pos;
					this._fieldBarcode5Pos = (int)value;
					value = xundo_Barcode5Pos;
					break;
				case PropertyId.CadWizardFormat_Barcode6Pos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBarcode6Pos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_Barcode6Pos = this._fieldBarcode6Pos;
					this._fieldBarcode6Pos = (int)value;
					value = xundo_Barcode6Pos;
					break;
				// TransparentPos and MappingDataPos use the int pattern as well. MappingDataPos is
				// a plain int and is not tied to the mapping rule reference handled next.
				case PropertyId.CadWizardFormat_TransparentPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTransparentPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_TransparentPos = this._fieldTransparentPos;
					this._fieldTransparentPos = (int)value;
					value = xundo_TransparentPos;
					break;
				case PropertyId.CadWizardFormat_MappingDataPos:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldMappingDataPos.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_MappingDataPos = this._fieldMappingDataPos;
					this._fieldMappingDataPos = (int)value;
					value = xundo_MappingDataPos;
					break;
				// This is the only case whose value is an object reference rather than a scalar.
				// The object keeps both the CadImportMappingRule instance and a separate
				// identifier field, and the two must stay in step.
				case PropertyId.CadWizardFormat_MappingRulesRef:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldMappingRules?.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					// The saved value is the rule instance itself, not its identifier. The next
					// call therefore restores the same object and works out the identifier again
					// from it.
					CadImportMappingRule xundo_MappingRulesRef = this._fieldMappingRules;
					// A record holding anything other than a CadImportMappingRule or null throws
					// here, before the identifier below is touched, so the pair stays consistent.
					this._fieldMappingRules = (CadImportMappingRule)value;
					// The identifier must follow the reference after every change. Without this
					// step, _fieldMappingRulesId would still name the rule just undone while
					// _fieldMappingRules held the restored one.
					if(this._fieldMappingRules != null)
					{
						// Copies the restored rule's OID into the identifier, passing
						// SessionInstance along. For example, restoring a rule whose OID_Long is
						// 42 sets the identifier to 42. Undoing again back to null then sets it to
						// 0.
						this._fieldMappingRulesId.SetOID(this._fieldMappingRules.OID_Long, SessionInstance);
					}
					else
					{
						// 0L is the identifier written when no rule is assigned, so a null
						// reference and an OID of zero describe the same state.
						this._fieldMappingRulesId.SetOID(0L, SessionInstance);
					}
					value = xundo_MappingRulesRef;
					break;
				// TopOffsetX and TopOffsetY are doubles, like the bottom offsets at the start of
				// the switch, and each is undone by its own record.
				case PropertyId.CadWizardFormat_TopOffsetX:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTopOffsetX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_TopOffsetX = this._fieldTopOffsetX;
					this._fieldTopOffsetX = (double)value;
					value = xundo_TopOffsetX;
					break;
				case PropertyId.CadWizardFormat_TopOffsetY:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTopOffsetY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_TopOffsetY = this._fieldTopOffsetY;
					this._fieldTopOffsetY = (double)value;
					value = xundo_TopOffsetY;
					break;
				// The two Match...Recursively flags are bools. A recorded null for either throws
				// during unboxing.
				case PropertyId.CadWizardFormat_MatchComponentsRecursively:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldMatchComponentsRecursively.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_MatchComponentsRecursively = this._fieldMatchComponentsRecursively;
					this._fieldMatchComponentsRecursively = (bool)value;
					value = xundo_MatchComponentsRecursively;
					break;
				case PropertyId.CadWizardFormat_MatchComponentShapesRecursively:
					Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldMatchComponentShapesRecursively.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString(): null) + "].", "Undo");
					object xundo_MatchComponentShapesRecursively = this._fieldMatchComponentShapesRecursively;
					this._fieldMatchComponentShapesRecursively = (bool)value;
					value = xundo_MatchComponentShapesRecursively;
					break;
				// Any PropertyId not listed above goes to OnCustomUndo without a log line from
				// this method.
				default:
					// OnCustomUndo receives the recorded value, and whatever it returns is written
					// back into the record. It plays the same role as the saved field value in the
					// listed cases.
					value = OnCustomUndo(propertyId, value);
					break;
			}
			// Writing the swapped-out value back is what makes the record reversible. After an
			// undo it holds the pre-undo value, so passing the same operation to Undo again acts
			// as a redo. If a cast above threw, this line does not run and the record keeps its
			// old contents.
			property.Value = value;
		}
		#endregion Undo

	}
	#endregion CadWizardFormat

}
