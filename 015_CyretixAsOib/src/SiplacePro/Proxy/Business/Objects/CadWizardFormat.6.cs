/*
 * Reverses one recorded property change on a CadWizardFormat by swapping a backing field's current
 * value with the value held in the undo record. The explicit IUndo.Undo reads the first
 * UndoProperty of the operation and picks the backing field by its PropertyId. It logs the field's
 * current value next to the incoming value, assigns the incoming value, and puts the displaced
 * value back on the property. Because it swaps rather than overwrites, the same record can be
 * applied again to move the value the other way. The mapping-rule reference also refreshes its OID
 * holder, and ids not listed go to OnCustomUndo.
 */
#region Using directives

using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// CadWizard format object type implementation.
    /// </summary>
    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
         {
        #region Public methods

        
        #region Undo

        /// <summary>
        /// Explicit interface implementation, so callers reach it only through an IUndo reference,
        /// not through a CadWizardFormat variable. The case branches write the private backing
        /// fields directly rather than calling property setters.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read, so an operation carrying several
            // properties has only its first one restored by this method.
            UndoProperty property = operation[0];
            // The PropertyId decides which backing field is swapped, and ids not matched below
            // fall to the default branch.
            PropertyId id = property.Id;
            // value does double duty: on entry it is the value to restore, and by the end of the
            // switch each typed branch has replaced it with the field's previous value, which is
            // then written back to the property.
            object value = property.Value;
            // Every typed branch follows the same four steps: log the current field and the
            // incoming value, keep the current field in a local, cast and assign the incoming
            // value, then move the kept value into value. Keeping the old value before assigning
            // matters, because reversing those two lines would lose it.
            switch (id)
            {
                // Worked example for a double field: if _fieldBottomOffsetX holds 4.0 and the
                // property carries 2.5, the field becomes 2.5 and the property ends up carrying
                // 4.0. Applying the same record again returns the field to 4.0.
                case PropertyId.CadWizardFormat_BottomOffsetX:
                    // The log is written before the cast, so an entry appears even when the cast
                    // below throws. A null incoming value prints as empty brackets, because
                    // concatenating a null string adds nothing.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBottomOffsetX.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    // Declaring the local as object boxes the double, so it can be assigned
                    // straight back into the object-typed value.
                    object oldBottomOffsetX = this._fieldBottomOffsetX;
                    // Unboxing needs value to be a boxed System.Double exactly. A boxed int or
                    // float throws InvalidCastException and null throws NullReferenceException, in
                    // both cases before the field is changed.
                    this._fieldBottomOffsetX = (System.Double)value;
                    // After this assignment value carries the displaced 4.0 from the example
                    // above, ready to be stored on the property after the switch.
                    value = oldBottomOffsetX;
                    break;
                // Same swap as the X offset, applied to the Y offset double.
                case PropertyId.CadWizardFormat_BottomOffsetY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBottomOffsetY.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBottomOffsetY = this._fieldBottomOffsetY;
                    this._fieldBottomOffsetY = (System.Double)value;
                    value = oldBottomOffsetY;
                    break;
                // Int32 branches begin here; they behave like the double ones but unbox to
                // System.Int32.
                case PropertyId.CadWizardFormat_UnitType:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldUnitType.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldUnitType = this._fieldUnitType;
                    // The boxed value must be an Int32. A boxed long or short, however small,
                    // throws InvalidCastException, and null throws NullReferenceException.
                    this._fieldUnitType = (System.Int32)value;
                    value = oldUnitType;
                    break;
                // Another double field: its incoming value must be boxed as System.Double, so a
                // boxed integer 1 fails where 1.0 works.
                case PropertyId.CadWizardFormat_UnitMultiplier:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldUnitMultiplier.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldUnitMultiplier = this._fieldUnitMultiplier;
                    this._fieldUnitMultiplier = (System.Double)value;
                    value = oldUnitMultiplier;
                    break;
                // Boolean branches unbox to System.Boolean, and Boolean.ToString in the log prints
                // True or False.
                case PropertyId.CadWizardFormat_CreateComponent:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldCreateComponent.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldCreateComponent = this._fieldCreateComponent;
                    // A null value here throws on unboxing, so a boolean undo entry must carry
                    // true or false.
                    this._fieldCreateComponent = (System.Boolean)value;
                    value = oldCreateComponent;
                    break;
                // Same boolean swap as the branch above, applied to its own field.
                case PropertyId.CadWizardFormat_CreatePackageForm:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldCreatePackageForm.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldCreatePackageForm = this._fieldCreatePackageForm;
                    this._fieldCreatePackageForm = (System.Boolean)value;
                    value = oldCreatePackageForm;
                    break;
                // String branches start here and differ from the value-type branches in the two
                // ways noted below.
                case PropertyId.CadWizardFormat_LegalChars:
                    // The field is concatenated without ToString, so a null string field logs as
                    // empty text instead of throwing NullReferenceException.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldLegalChars + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldLegalChars = this._fieldLegalChars;
                    // Casting to a reference type accepts null, so a string field can be restored
                    // to null; any non-string object still throws InvalidCastException.
                    this._fieldLegalChars = (System.String)value;
                    value = oldLegalChars;
                    break;
                // Same string swap. The old reference is kept rather than copied, which is enough
                // because strings cannot be changed in place.
                case PropertyId.CadWizardFormat_CommentLine:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldCommentLine + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldCommentLine = this._fieldCommentLine;
                    this._fieldCommentLine = (System.String)value;
                    value = oldCommentLine;
                    break;
                // From here the Int32 branches repeat one pattern: with 3 in the property and 7 in
                // _fieldRadix, the field ends at 3 and the property at 7.
                case PropertyId.CadWizardFormat_Radix:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldRadix.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldRadix = this._fieldRadix;
                    this._fieldRadix = (System.Int32)value;
                    value = oldRadix;
                    break;
                // Same Int32 swap; 0 is restored like any other number, since no branch treats
                // zero specially.
                case PropertyId.CadWizardFormat_RefDesPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldRefDesPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldRefDesPos = this._fieldRefDesPos;
                    this._fieldRefDesPos = (System.Int32)value;
                    value = oldRefDesPos;
                    break;
                case PropertyId.CadWizardFormat_ComponentPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldComponentPos = this._fieldComponentPos;
                    this._fieldComponentPos = (System.Int32)value;
                    value = oldComponentPos;
                    break;
                // Int32 swap for the package form position field.
                case PropertyId.CadWizardFormat_PackageFormPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldPackageFormPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldPackageFormPos = this._fieldPackageFormPos;
                    this._fieldPackageFormPos = (System.Int32)value;
                    value = oldPackageFormPos;
                    break;
                // The X and Y position fields are swapped independently, so restoring one leaves
                // the other as it is.
                case PropertyId.CadWizardFormat_XPosition:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldXPosition.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldXPosition = this._fieldXPosition;
                    this._fieldXPosition = (System.Int32)value;
                    value = oldXPosition;
                    break;
                case PropertyId.CadWizardFormat_YPosition:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldYPosition.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldYPosition = this._fieldYPosition;
                    this._fieldYPosition = (System.Int32)value;
                    value = oldYPosition;
                    break;
                // Same Int32 swap for the angle position field.
                case PropertyId.CadWizardFormat_AnglePosition:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldAnglePosition.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldAnglePosition = this._fieldAnglePosition;
                    this._fieldAnglePosition = (System.Int32)value;
                    value = oldAnglePosition;
                    break;
                case PropertyId.CadWizardFormat_SidePos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldSidePos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldSidePos = this._fieldSidePos;
                    this._fieldSidePos = (System.Int32)value;
                    value = oldSidePos;
                    break;
                // Int32 swap for the comment position field.
                case PropertyId.CadWizardFormat_CommentPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldCommentPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldCommentPos = this._fieldCommentPos;
                    this._fieldCommentPos = (System.Int32)value;
                    value = oldCommentPos;
                    break;
                // Two string name fields follow; each may be restored to null or to empty text
                // alike.
                case PropertyId.CadWizardFormat_TopName:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldTopName + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldTopName = this._fieldTopName;
                    this._fieldTopName = (System.String)value;
                    value = oldTopName;
                    break;
                case PropertyId.CadWizardFormat_BottomName:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBottomName + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBottomName = this._fieldBottomName;
                    this._fieldBottomName = (System.String)value;
                    value = oldBottomName;
                    break;
                // Enum branches: the field's ToString in the log prints the member name, or the
                // number when the stored value matches no named member.
                case PropertyId.CadWizardFormat_TopRotateDirection:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldTopRotateDirection.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldTopRotateDirection = this._fieldTopRotateDirection;
                    // The cast unboxes to RotationDirection: null throws NullReferenceException
                    // and an unrelated boxed type throws InvalidCastException.
                    this._fieldTopRotateDirection = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection)value;
                    value = oldTopRotateDirection;
                    break;
                // Same enum swap for the bottom direction field.
                case PropertyId.CadWizardFormat_BottomRotateDirection:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBottomRotateDirection.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBottomRotateDirection = this._fieldBottomRotateDirection;
                    this._fieldBottomRotateDirection = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection)value;
                    value = oldBottomRotateDirection;
                    break;
                // Double swap for the top angle offset field, under the same exact-type rule as
                // the other double branches.
                case PropertyId.CadWizardFormat_TopAngleOffset:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldTopAngleOffset.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldTopAngleOffset = this._fieldTopAngleOffset;
                    this._fieldTopAngleOffset = (System.Double)value;
                    value = oldTopAngleOffset;
                    break;
                case PropertyId.CadWizardFormat_BottomAngleOffset:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBottomAngleOffset.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBottomAngleOffset = this._fieldBottomAngleOffset;
                    this._fieldBottomAngleOffset = (System.Double)value;
                    value = oldBottomAngleOffset;
                    break;
                // The top and bottom side fields are separate Int32 values, and each undo record
                // touches only one of them.
                case PropertyId.CadWizardFormat_TopSideOrient:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldTopSideOrient.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldTopSideOrient = this._fieldTopSideOrient;
                    this._fieldTopSideOrient = (System.Int32)value;
                    value = oldTopSideOrient;
                    break;
                case PropertyId.CadWizardFormat_BottomSideOrient:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBottomSideOrient.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBottomSideOrient = this._fieldBottomSideOrient;
                    this._fieldBottomSideOrient = (System.Int32)value;
                    value = oldBottomSideOrient;
                    break;
                // Boolean swap: null or a non-boolean in the record throws before the field is
                // changed.
                case PropertyId.CadWizardFormat_TCDAO:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldTCDAO.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldTCDAO = this._fieldTCDAO;
                    this._fieldTCDAO = (System.Boolean)value;
                    value = oldTCDAO;
                    break;
                // The delimiter is a string, so it may come back as null, empty or several
                // characters; nothing here checks its length.
                case PropertyId.CadWizardFormat_FieldDelimiter:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldFieldDelimiter + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldFieldDelimiter = this._fieldFieldDelimiter;
                    this._fieldFieldDelimiter = (System.String)value;
                    value = oldFieldDelimiter;
                    break;
                // The four folder fields below are plain strings, swapped one per record.
                case PropertyId.CadWizardFormat_ComponentFolder:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentFolder + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldComponentFolder = this._fieldComponentFolder;
                    this._fieldComponentFolder = (System.String)value;
                    value = oldComponentFolder;
                    break;
                // String swap: the text is stored exactly as given, with no trimming or checks.
                case PropertyId.CadWizardFormat_PackageFormFolder:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldPackageFormFolder + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldPackageFormFolder = this._fieldPackageFormFolder;
                    this._fieldPackageFormFolder = (System.String)value;
                    value = oldPackageFormFolder;
                    break;
                case PropertyId.CadWizardFormat_ComponentReadFolder:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentReadFolder + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldComponentReadFolder = this._fieldComponentReadFolder;
                    this._fieldComponentReadFolder = (System.String)value;
                    value = oldComponentReadFolder;
                    break;
                case PropertyId.CadWizardFormat_ComponentShapeReadFolder:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentShapeReadFolder + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldComponentShapeReadFolder = this._fieldComponentShapeReadFolder;
                    this._fieldComponentShapeReadFolder = (System.String)value;
                    value = oldComponentShapeReadFolder;
                    break;
                // String swaps continue for the shape text field.
                case PropertyId.CadWizardFormat_CADShape:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldCADShape + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldCADShape = this._fieldCADShape;
                    this._fieldCADShape = (System.String)value;
                    value = oldCADShape;
                    break;
                // The CAD and component description fields are handled in separate cases, each a
                // plain string swap.
                case PropertyId.CadWizardFormat_CADDescription:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldCADDescription + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldCADDescription = this._fieldCADDescription;
                    this._fieldCADDescription = (System.String)value;
                    value = oldCADDescription;
                    break;
                case PropertyId.CadWizardFormat_ComponentDescription:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentDescription + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldComponentDescription = this._fieldComponentDescription;
                    this._fieldComponentDescription = (System.String)value;
                    value = oldComponentDescription;
                    break;
                // Int32 swaps resume here for the position fields and run through the barcode
                // positions.
                case PropertyId.CadWizardFormat_CADShapePos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldCADShapePos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldCADShapePos = this._fieldCADShapePos;
                    this._fieldCADShapePos = (System.Int32)value;
                    value = oldCADShapePos;
                    break;
                case PropertyId.CadWizardFormat_CADDescriptionPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldCADDescriptionPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldCADDescriptionPos = this._fieldCADDescriptionPos;
                    this._fieldCADDescriptionPos = (System.Int32)value;
                    value = oldCADDescriptionPos;
                    break;
                case PropertyId.CadWizardFormat_ComponentDescriptionPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentDescriptionPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldComponentDescriptionPos = this._fieldComponentDescriptionPos;
                    this._fieldComponentDescriptionPos = (System.Int32)value;
                    value = oldComponentDescriptionPos;
                    break;
                // Int32 swap; like every position branch, negative numbers pass through unchecked.
                case PropertyId.CadWizardFormat_LevelPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldLevelPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldLevelPos = this._fieldLevelPos;
                    this._fieldLevelPos = (System.Int32)value;
                    value = oldLevelPos;
                    break;
                case PropertyId.CadWizardFormat_OmitPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldOmitPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldOmitPos = this._fieldOmitPos;
                    this._fieldOmitPos = (System.Int32)value;
                    value = oldOmitPos;
                    break;
                case PropertyId.CadWizardFormat_ExlusivePos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldExlusivePos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldExlusivePos = this._fieldExlusivePos;
                    this._fieldExlusivePos = (System.Int32)value;
                    value = oldExlusivePos;
                    break;
                // The six barcode position fields are separate cases, so each record restores
                // exactly one of them.
                case PropertyId.CadWizardFormat_Barcode1Pos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBarcode1Pos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBarcode1Pos = this._fieldBarcode1Pos;
                    this._fieldBarcode1Pos = (System.Int32)value;
                    value = oldBarcode1Pos;
                    break;
                case PropertyId.CadWizardFormat_Barcode2Pos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBarcode2Pos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBarcode2Pos = this._fieldBarcode2Pos;
                    this._fieldBarcode2Pos = (System.Int32)value;
                    value = oldBarcode2Pos;
                    break;
                case PropertyId.CadWizardFormat_Barcode3Pos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBarcode3Pos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBarcode3Pos = this._fieldBarcode3Pos;
                    this._fieldBarcode3Pos = (System.Int32)value;
                    value = oldBarcode3Pos;
                    break;
                case PropertyId.CadWizardFormat_Barcode4Pos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBarcode4Pos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBarcode4Pos = this._fieldBarcode4Pos;
                    this._fieldBarcode4Pos = (System.Int32)value;
                    value = oldBarcode4Pos;
                    break;
                case PropertyId.CadWizardFormat_Barcode5Pos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBarcode5Pos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBarcode5Pos = this._fieldBarcode5Pos;
                    this._fieldBarcode5Pos = (System.Int32)value;
                    value = oldBarcode5Pos;
                    break;
                case PropertyId.CadWizardFormat_Barcode6Pos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldBarcode6Pos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldBarcode6Pos = this._fieldBarcode6Pos;
                    this._fieldBarcode6Pos = (System.Int32)value;
                    value = oldBarcode6Pos;
                    break;
                // Int32 swap for the transparent position field.
                case PropertyId.CadWizardFormat_TransparentPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldTransparentPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldTransparentPos = this._fieldTransparentPos;
                    this._fieldTransparentPos = (System.Int32)value;
                    value = oldTransparentPos;
                    break;
                // Last Int32 position branch before the reference case.
                case PropertyId.CadWizardFormat_MappingDataPos:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldMappingDataPos.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldMappingDataPos = this._fieldMappingDataPos;
                    this._fieldMappingDataPos = (System.Int32)value;
                    value = oldMappingDataPos;
                    break;
                // The only branch holding a reference to another business object, and the only one
                // with a second field to keep in step.
                case PropertyId.CadWizardFormat_MappingRulesRef:
                    // The null-conditional call logs a missing reference as empty text rather than
                    // throwing.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldMappingRules?.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    // The local keeps the field's own type because a reference needs no boxing. It
                    // is handed back unchanged as the displaced value.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadImportMappingRule oldMappingRules = this._fieldMappingRules;
                    // A null value is accepted and clears the reference. Any object that is not a
                    // CadImportMappingRule throws InvalidCastException before the field changes.
                    this._fieldMappingRules = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadImportMappingRule)value;
                    // The OID holder is recomputed from the reference just assigned, so after
                    // every pass through this branch the stored id matches whichever object is now
                    // referenced.
                    if (this._fieldMappingRules == null)
                    {
                        // With no referenced object, the holder is given OID 0 together with the
                        // current session.
                        this._fieldMappingRulesId.SetOID(0, base.SessionInstance);
                    }
                    else
                    {
                        // With a reference present, the holder takes that object's OID_Long: if
                        // the restored rule has OID 42, the holder is set to 42.
                        this._fieldMappingRulesId.SetOID(this._fieldMappingRules.OID_Long, base.SessionInstance);
                    }
                    // The previous reference, possibly null, goes back onto the property so the
                    // swap can be repeated in the other direction.
                    value = oldMappingRules;
                    break;
                // The top offsets come after the reference case but follow the same double pattern
                // as the bottom offsets at the start of the switch.
                case PropertyId.CadWizardFormat_TopOffsetX:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldTopOffsetX.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldTopOffsetX = this._fieldTopOffsetX;
                    this._fieldTopOffsetX = (System.Double)value;
                    value = oldTopOffsetX;
                    break;
                // Double swap for the Y top offset, independent of the X branch above.
                case PropertyId.CadWizardFormat_TopOffsetY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldTopOffsetY.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldTopOffsetY = this._fieldTopOffsetY;
                    this._fieldTopOffsetY = (System.Double)value;
                    value = oldTopOffsetY;
                    break;
                // The last two branches are boolean swaps and share the null and exact-type rules
                // of the earlier boolean cases.
                case PropertyId.CadWizardFormat_MatchComponentsRecursively:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldMatchComponentsRecursively.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldMatchComponentsRecursively = this._fieldMatchComponentsRecursively;
                    this._fieldMatchComponentsRecursively = (System.Boolean)value;
                    value = oldMatchComponentsRecursively;
                    break;
                // Boolean swap for the shapes flag; the component flag above is a separate field
                // with its own record.
                case PropertyId.CadWizardFormat_MatchComponentShapesRecursively:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldMatchComponentShapesRecursively.ToString() + "] Orig Value = [" + (value == null ? ((string)null) : value.ToString()) + "].", new object[] { "Undo" });
                    object oldMatchComponentShapesRecursively = this._fieldMatchComponentShapesRecursively;
                    this._fieldMatchComponentShapesRecursively = (System.Boolean)value;
                    value = oldMatchComponentShapesRecursively;
                    break;
                // Ids with no branch above are neither logged nor cast here.
                default:
                    // Whatever OnCustomUndo returns is written onto the property, just as the
                    // typed branches write back the displaced field value.
                    value = OnCustomUndo(id, value);
                    break;
            }
            // Runs after every branch, so the record's Value ends as the displaced field value or
            // the OnCustomUndo result. With that value in place, applying the same property again
            // trades the two values back. If a cast threw above, this line is not reached and the
            // record keeps its original value.
            property.Value = value;
        }

        #endregion

        #endregion
    }
}
