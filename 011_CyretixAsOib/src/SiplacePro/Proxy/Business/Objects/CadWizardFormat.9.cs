/*
 * Reverts a single recorded property edit on a CAD wizard format object, and finds objects by OID
 * within it. Undo reads the first property of an UndoOperation and picks the backing field by its
 * PropertyId. It logs the current and recorded values, then swaps them: the field gets the
 * recorded value and the record gets the value that was replaced. Because of that swap, applying
 * the same record twice returns the field to where it started, so one record can serve both undo
 * and redo. Ids without a case go to OnCustomUndo. InternalFindObject checks this object's own OID
 * before searching sub-objects, and logs and rethrows any exception.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.Collection;
using Cyretix.As.Oib.SiplacePro.Proxy.Infos;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#pragma warning disable 1591


  #region CadWizardFormat
  
  		public sealed partial class CadWizardFormat : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {

		// Methods
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
			// Only the entry at index 0 is read, so each call reverts one property and leaves any
			// further entries in the operation untouched.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
			// The property id decides which backing field is swapped. It also goes into the log
			// text, where ToString gives the enum member name, such as CadWizardFormat_Radix.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = property.Id;
			// originalValue starts as the recorded value, and each case replaces it with the value
			// the field held before the swap. The write-back after the switch then stores it into
			// the record. Example: _fieldBottomOffsetX is 5.0 and the record holds 3.0; after Undo
			// the field is 3.0 and the record holds 5.0, and a second Undo with the same record
			// restores 5.0.
			object originalValue = property.Value;
			// Each case writes the private backing field directly and casts the boxed record value
			// to that field's exact type, so the record must hold a value boxed from that same
			// type.
			switch (id) {
				// The double cases unbox with (double). A record holding a boxed int or float,
				// such as 3 instead of 3.0, throws InvalidCastException, and a null record value
				// throws NullReferenceException, before anything is assigned.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomOffsetX:
				{
					// The log text is built before the swap, so "Value" shows the field as it is
					// now and "Orig Value" shows the value about to be restored. With the example
					// numbers above it ends with Value ] [5] Orig Value = [3]. The object array
					// passes "Undo" as the only extra argument.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBottomOffsetX + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					// The current value is boxed into previousValue before the assignment; without
					// this copy the value being undone would be lost and the record could not be
					// used to redo.
					object previousValue = _fieldBottomOffsetX;
					// If this cast throws, both the field and the record keep their old values,
					// because neither this assignment nor the write-back after the switch is
					// reached.
					_fieldBottomOffsetX = ((double)(originalValue));
					// Hands the replaced value to the shared write-back after the switch.
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomOffsetY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBottomOffsetY + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					// previousValue lives inside the braces of its own case, which is why every
					// branch can declare a variable with the same name.
					object previousValue = _fieldBottomOffsetY;
					_fieldBottomOffsetY = ((double)(originalValue));
					originalValue = previousValue;
					break;
				}
				// The int cases unbox with (int). A boxed long or short throws
				// InvalidCastException even when the number would fit in an int.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_UnitType:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldUnitType + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldUnitType;
					_fieldUnitType = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				// The multiplier is restored as a double like the offsets, so the same unboxing
				// rule applies: a boxed integer such as 1 instead of 1.0 throws.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_UnitMultiplier:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldUnitMultiplier + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldUnitMultiplier;
					_fieldUnitMultiplier = ((double)(originalValue));
					originalValue = previousValue;
					break;
				}
				// The bool cases unbox with (bool), so only a boxed bool is accepted; a stored 0
				// or 1 integer throws InvalidCastException.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CreateComponent:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldCreateComponent + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldCreateComponent;
					_fieldCreateComponent = ((bool)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CreatePackageForm:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldCreatePackageForm + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldCreatePackageForm;
					_fieldCreatePackageForm = ((bool)(originalValue));
					originalValue = previousValue;
					break;
				}
				// The string cases use a reference cast. A null record value is accepted and
				// stored in the field, while any object that is not a string throws
				// InvalidCastException.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_LegalChars:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldLegalChars + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldLegalChars;
					// If the field was null before the undo, previousValue is null, and the record
					// holds null after the write-back.
					_fieldLegalChars = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CommentLine:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldCommentLine + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldCommentLine;
					_fieldCommentLine = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				// No case validates the value it restores. _fieldRadix takes any int found in the
				// record, including 0 or a negative number.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_Radix:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldRadix + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldRadix;
					_fieldRadix = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_RefDesPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldRefDesPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldRefDesPos;
					_fieldRefDesPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_ComponentPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldComponentPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldComponentPos;
					_fieldComponentPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_PackageFormPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldPackageFormPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldPackageFormPos;
					_fieldPackageFormPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_XPosition:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldXPosition + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldXPosition;
					_fieldXPosition = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_YPosition:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldYPosition + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldYPosition;
					_fieldYPosition = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_AnglePosition:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldAnglePosition + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldAnglePosition;
					_fieldAnglePosition = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_SidePos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldSidePos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldSidePos;
					_fieldSidePos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CommentPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldCommentPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldCommentPos;
					_fieldCommentPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopName:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldTopName + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldTopName;
					_fieldTopName = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomName:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBottomName + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBottomName;
					_fieldBottomName = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				// The rotation direction cases unbox to RotationDirection. The runtime also
				// accepts a boxed value of the enum's underlying type here, and such a value is
				// stored even if it matches no named member.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopRotateDirection:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldTopRotateDirection + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldTopRotateDirection;
					_fieldTopRotateDirection = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomRotateDirection:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBottomRotateDirection + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBottomRotateDirection;
					_fieldBottomRotateDirection = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopAngleOffset:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldTopAngleOffset + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldTopAngleOffset;
					_fieldTopAngleOffset = ((double)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomAngleOffset:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBottomAngleOffset + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBottomAngleOffset;
					_fieldBottomAngleOffset = ((double)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopSideOrient:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldTopSideOrient + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldTopSideOrient;
					_fieldTopSideOrient = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomSideOrient:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBottomSideOrient + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBottomSideOrient;
					_fieldBottomSideOrient = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TCDAO:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldTCDAO + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldTCDAO;
					_fieldTCDAO = ((bool)(originalValue));
					originalValue = previousValue;
					break;
				}
				// The delimiter is swapped as a whole string, so a multi-character value or null
				// is restored exactly as the record holds it.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_FieldDelimiter:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldFieldDelimiter + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldFieldDelimiter;
					_fieldFieldDelimiter = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				// The folder fields are plain strings with no path checking or normalising on
				// undo, so the restored text is exactly what the record held.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_ComponentFolder:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldComponentFolder + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldComponentFolder;
					_fieldComponentFolder = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_PackageFormFolder:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldPackageFormFolder + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldPackageFormFolder;
					_fieldPackageFormFolder = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_ComponentReadFolder:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldComponentReadFolder + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldComponentReadFolder;
					_fieldComponentReadFolder = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_ComponentShapeReadFolder:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldComponentShapeReadFolder + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldComponentShapeReadFolder;
					_fieldComponentShapeReadFolder = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CADShape:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldCADShape + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldCADShape;
					_fieldCADShape = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CADDescription:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldCADDescription + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldCADDescription;
					_fieldCADDescription = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_ComponentDescription:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldComponentDescription + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldComponentDescription;
					_fieldComponentDescription = ((string)(originalValue));
					originalValue = previousValue;
					break;
				}
				// Like the other Pos fields, this one is an int swap with no range check. Nothing
				// here compares positions, so two of them can hold the same value after an undo.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CADShapePos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldCADShapePos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldCADShapePos;
					_fieldCADShapePos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CADDescriptionPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldCADDescriptionPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldCADDescriptionPos;
					_fieldCADDescriptionPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_ComponentDescriptionPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldComponentDescriptionPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldComponentDescriptionPos;
					_fieldComponentDescriptionPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_LevelPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldLevelPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldLevelPos;
					_fieldLevelPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_OmitPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldOmitPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldOmitPos;
					_fieldOmitPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_ExlusivePos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldExlusivePos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldExlusivePos;
					_fieldExlusivePos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				// Barcode1Pos through Barcode6Pos are six separate fields with a case each, so
				// undoing one never moves the others.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_Barcode1Pos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBarcode1Pos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBarcode1Pos;
					_fieldBarcode1Pos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_Barcode2Pos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBarcode2Pos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBarcode2Pos;
					_fieldBarcode2Pos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_Barcode3Pos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBarcode3Pos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBarcode3Pos;
					_fieldBarcode3Pos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_Barcode4Pos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBarcode4Pos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBarcode4Pos;
					_fieldBarcode4Pos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_Barcode5Pos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBarcode5Pos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBarcode5Pos;
					_fieldBarcode5Pos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_Barcode6Pos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldBarcode6Pos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldBarcode6Pos;
					_fieldBarcode6Pos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TransparentPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldTransparentPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldTransparentPos;
					_fieldTransparentPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_MappingDataPos:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldMappingDataPos + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldMappingDataPos;
					_fieldMappingDataPos = ((int)(originalValue));
					originalValue = previousValue;
					break;
				}
				// This case swaps an object reference rather than a value. It also updates
				// _fieldMappingRulesId from the restored reference, so the id and the reference
				// change together.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_MappingRulesRef:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldMappingRules + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldMappingRules;
					// The reference cast accepts null, meaning no rule is linked. An object of any
					// other type throws before either field changes.
					_fieldMappingRules = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadImportMappingRule)(originalValue));
					// The id is refreshed after the reference so it matches the restored rule, not
					// the one that was replaced. Example: restoring a rule whose OID is 42 sets
					// the id to 42, and restoring null sets it to 0.
					if ((_fieldMappingRules != null)) {
						// SetOID receives the rule's OID converted to int, together with the
						// current SessionInstance.
						this._fieldMappingRulesId.SetOID(((int)(this._fieldMappingRules.OID)), SessionInstance);
					}
					else {
						// Zero is written when no rule is linked, so the id does not keep the OID
						// of the rule that was just undone.
						this._fieldMappingRulesId.SetOID(((int)(0)), SessionInstance);
					}
					// The record keeps the previous reference, which may be null. Redoing this
					// step restores that rule and recomputes the id from it.
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopOffsetX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldTopOffsetX + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldTopOffsetX;
					_fieldTopOffsetX = ((double)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopOffsetY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldTopOffsetY + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldTopOffsetY;
					_fieldTopOffsetY = ((double)(originalValue));
					originalValue = previousValue;
					break;
				}
				// The two recursive-matching flags are the last explicit cases; any id not listed
				// above reaches the default branch.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_MatchComponentsRecursively:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldMatchComponentsRecursively + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldMatchComponentsRecursively;
					_fieldMatchComponentsRecursively = ((bool)(originalValue));
					originalValue = previousValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_MatchComponentShapesRecursively:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((((("Object [" + Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadWizardFormat.ObjectTypeName) + "] OID [") + OID.ToString() + "] PropertyId [")
								+ (id.ToString() + ("] Value ] [" + (_fieldMatchComponentShapesRecursively + ("] Orig Value = [" + (originalValue + "].")))))), new object[] {
						"Undo"});
					object previousValue = _fieldMatchComponentShapesRecursively;
					_fieldMatchComponentShapesRecursively = ((bool)(originalValue));
					originalValue = previousValue;
					break;
				}
				default:
				{
					// Any id without a case here is passed to OnCustomUndo along with the recorded
					// value. Whatever it returns is written back into the record just like the
					// swapped-out value of the listed cases, so that return value is what a later
					// redo restores.
					originalValue = OnCustomUndo(id, originalValue);
					break;
				}
			}
			// This single write-back serves every branch and turns the record into the redo value.
			// It runs only if the branch finished without throwing.
			property.Value = originalValue;
		}
		/// <summary>
		/// Resolves an OID to an object in this object's tree: this object is returned on a match,
		/// otherwise the result of InternalFindSubObject is returned unchanged.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
			try {
				// The check on this object comes first, so a sub-object with the same OID is never
				// returned.
				if ((OID == nOid)) {
					return this;
				}
				return this.InternalFindSubObject(nOid);
			}
			catch (System.Exception commandError) {
				// Failures are logged at Error level with the exception attached before being
				// passed on.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, commandError);
				// The bare throw keeps the original stack trace, so callers see where the search
				// actually failed.
				throw;
			}
		}
	}
	#endregion
#pragma warning restore 1591
}
