/*
 * Reverts one recorded property change on a board-side proxy object and finds objects in its owned
 * subtree by OID. Undo reads the first property entry of an undo operation and matches its
 * PropertyId against the board-side properties stored in backing fields. It logs the current and
 * recorded values and writes the recorded value into the field. For references to other objects,
 * it also updates the matching OID holder through the session. Property IDs that are not listed go
 * to OnCustomUndo. InternalFindObject checks this object, then a fixed sequence of child objects
 * depth first, and falls back to OnInternalFindObject; the Int32 overloads widen the OID and
 * forward to the Int64 versions.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Defines a representative class that identifies the BoardSide  object, therefore almost
    /// all classes that implement these properties and methods refer to a <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>.
    /// </summary>
    public sealed partial class BoardSide : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
          //Please notice we need to implement here all properties with backing values that are affected by the UnDo operation
          void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
          {
               // Only the first UndoProperty of the operation is read, so each operation is
               // expected to carry one property change for this object; any further entries are
               // ignored by this method.
               Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];

               // The PropertyId selects the backing field below; each case label pairs one
               // BoardSide property ID with exactly one field and the runtime type that field's
               // boxed value must have.
               Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = property.Id;
               // origValue is the boxed value recorded before the change, the value the field is
               // restored to; it may be null for string and object-reference properties.
               Object origValue = property.Value;
               // tmpValue holds the field's current value during the swap so that it is not lost
               // when the recorded value is written over it.
               Object tmpValue;
      
               // A swap rather than a plain assignment is done in every listed case: the field's
               // current value is captured, the recorded value is unboxed into the field, and
               // origValue is then pointed at the captured value.
               switch (propId)
                    {
                         
                         // Offsets of the zero point are stored as System.Double, so the recorded
                         // value must be a boxed double; a boxed int or float would make the
                         // unboxing cast below throw InvalidCastException.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointX:
                         // The log line shows the value the field holds now and the recorded
                         // value. When origValue is null, the conditional yields a null string,
                         // which concatenation turns into an empty segment, so logging a null
                         // recorded value does not throw.
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldOffsetZeroPointX.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldOffsetZeroPointX;                                    
                                                            // Unboxing with (System.Double) needs the exact
                                                            // boxed type; for example, a recorded boxed 12.5
                                                            // restores 12.5, while a null origValue throws
                                                            // NullReferenceException here before the field
                                                            // changes.
                                                            _fieldOffsetZeroPointX = (System.Double) origValue;
                                                                                    // After this assignment origValue holds the value
                                                                                    // that was current before the undo. For example, a
                                                                                    // field at 3.0 with a recorded 1.5 ends with the
                                                                                    // field at 1.5 and origValue at 3.0.
                                                                                    origValue = tmpValue;
                         break;
                          
                         // Same swap as the X offset, applied to the Y component of the zero-point
                         // offset, again requiring a boxed double.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointY:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldOffsetZeroPointY.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldOffsetZeroPointY;                                    
                                                            _fieldOffsetZeroPointY = (System.Double) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // Boolean properties unbox with (System.Boolean); a recorded true
                         // restores true, and a null or non-bool recorded value throws at the
                         // cast.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Omit:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldOmit.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldOmit;                                    
                                                            _fieldOmit = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // The color is a System.Drawing.Color struct, so the recorded value must
                         // be a boxed Color; the whole struct, including its alpha, red, green and
                         // blue parts, is restored as one value.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Color:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldColor.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldColor;                                    
                                                            _fieldColor = (System.Drawing.Color) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // CoordSys is unboxed to its declared type; if that type is an enum, a
                         // boxed value of its underlying integer type is also accepted by the
                         // cast, but a boxed value of a different integer size is not.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_CoordSys:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldCoordSys.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldCoordSys;                                    
                                                            _fieldCoordSys = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // Standoff is another double property handled with the same capture,
                         // unbox and swap sequence.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Standoff:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldStandoff.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldStandoff;                                    
                                                            _fieldStandoff = (System.Double) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // The front and rear print limits are independent double fields; undoing
                         // one never touches the other, so a pair changed together needs two undo
                         // operations.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_PrintFrontLimit:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldPrintFrontLimit.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldPrintFrontLimit;                                    
                                                            _fieldPrintFrontLimit = (System.Double) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_PrintRearLimit:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldPrintRearLimit.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldPrintRearLimit;                                    
                                                            _fieldPrintRearLimit = (System.Double) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // String fields are concatenated directly rather than through ToString,
                         // so a null current value logs as empty instead of throwing; casting a
                         // null origValue to System.String is allowed and restores null.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_GlobalInkSpotRef:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldGlobalInkSpotRef + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldGlobalInkSpotRef;                                    
                                                            _fieldGlobalInkSpotRef = (System.String) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // Transparent is a Boolean flag restored by the same unboxing swap.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Transparent:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldTransparent.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldTransparent;                                    
                                                            _fieldTransparent = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // The default board orientation is unboxed to BoardOrientation, so the
                         // recorded value must be boxed as that type or, for an enum, as its
                         // underlying type.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_DefaultBoardOrientation:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldDefaultBoardOrientation.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldDefaultBoardOrientation;                                    
                                                            _fieldDefaultBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // As with the other string properties, a null recorded value restores
                         // null and the null-tolerant log line prints it as empty.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_GlobalDetectionInkSpotRef:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldGlobalDetectionInkSpotRef + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldGlobalDetectionInkSpotRef;                                    
                                                            _fieldGlobalDetectionInkSpotRef = (System.String) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // InterferingEdgeZ is a double field; its recorded value must be a boxed
                         // double.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_InterferingEdgeZ:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldInterferingEdgeZ.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldInterferingEdgeZ;                                    
                                                            _fieldInterferingEdgeZ = (System.Double) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // UseExtendedFiducialSet is restored as a plain Boolean with no side
                         // effects on other fields.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_UseExtendedFiducialSet:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldUseExtendedFiducialSet.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldUseExtendedFiducialSet;                                    
                                                            _fieldUseExtendedFiducialSet = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // Object references need more than a field swap: the proxy keeps both the
                         // object (_fieldSupportPinList) and a separate OID holder
                         // (_fieldSupportPinListId), and both must agree after the undo.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_SupportPinListRef:
                         // The null-conditional ?.ToString() keeps the log line from throwing when
                         // no support pin list is currently assigned.
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldSupportPinList?.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                               tmpValue = _fieldSupportPinList; 
                                                               // A reference cast on a null origValue succeeds and
                                                               // clears the reference; a non-null value of another
                                                               // type throws InvalidCastException.
                                                               _fieldSupportPinList = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinList) origValue; 
                                                               // The OID holder is updated from the object just
                                                               // restored, not from the one replaced, so it always
                                                               // describes the reference now in the field.
                                                               if (_fieldSupportPinList != null)
                                                               {
                                                                   // For example, restoring a support pin list whose
                                                                   // OID_Long is 42 calls SetOID(42, SessionInstance);
                                                                   // the session is passed along with the number.
                                                                   _fieldSupportPinListId.SetOID(_fieldSupportPinList.OID_Long, SessionInstance);
                                                               }
                                                               else
                                                               {
                                                                   // A cleared reference is recorded as OID 0, so 0
                                                                   // here means that no support pin list is assigned.
                                                                   _fieldSupportPinListId.SetOID(0, SessionInstance);
                                                               }                                    
                                                               // origValue ends up holding the previously assigned
                                                               // list, or null if none was assigned, matching the
                                                               // swap done for the value-type properties.
                                                               origValue = tmpValue;
                         break;
                          
                         // UseCustomWarpage is a Boolean switch; WarpageMaximum below is stored as
                         // its own field and is not changed when this flag is undone.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_UseCustomWarpage:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldUseCustomWarpage.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldUseCustomWarpage;                                    
                                                            _fieldUseCustomWarpage = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // WarpageMaximum is a double; undoing it does not look at or change
                         // UseCustomWarpage.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_WarpageMaximum:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldWarpageMaximum.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldWarpageMaximum;                                    
                                                            _fieldWarpageMaximum = (System.Double) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // ComponentShortageTracking is restored as a plain Boolean swap.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_ComponentShortageTracking:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldComponentShortageTracking.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldComponentShortageTracking;                                    
                                                            _fieldComponentShortageTracking = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // BoardGrouping is a Boolean. ProductGroupName and GroupGuid are separate
                         // string fields with their own cases, so each one is undone on its own.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_BoardGrouping:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldBoardGrouping.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldBoardGrouping;                                    
                                                            _fieldBoardGrouping = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // ProductGroupName is a string, so a null recorded value is valid and
                         // restores null.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_ProductGroupName:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldProductGroupName + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldProductGroupName;                                    
                                                            _fieldProductGroupName = (System.String) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // GroupGuid is stored as a string rather than a System.Guid, so the cast
                         // is a plain string cast; no GUID parsing or format check happens during
                         // undo.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_GroupGuid:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldGroupGuid + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldGroupGuid;                                    
                                                            _fieldGroupGuid = (System.String) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // CorrectionMethod is unboxed to PositionCorrectionMethod and needs a
                         // value boxed as that type.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_CorrectionMethod:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldCorrectionMethod.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldCorrectionMethod;                                    
                                                            _fieldCorrectionMethod = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // ProductionSequence is unboxed to BoardSideProductionSequence with the
                         // same exact-type rule.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_ProductionSequence:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldProductionSequence.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldProductionSequence;                                    
                                                            _fieldProductionSequence = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // CountAsAssembledPCB is restored as a plain Boolean swap.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_CountAsAssembledPCB:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldCountAsAssembledPCB.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldCountAsAssembledPCB;                                    
                                                            _fieldCountAsAssembledPCB = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // BoardWeightClass unboxes to its own declared type; a value boxed as a
                         // different enum type is rejected at the cast.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_BoardWeightClass:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldBoardWeightClass.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldBoardWeightClass;                                    
                                                            _fieldBoardWeightClass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // The expiration time is an Int32, so a recorded boxed long or double
                         // throws InvalidCastException even when its numeric value would fit; for
                         // example, a boxed 300L is rejected while a boxed 300 is accepted.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_FiducialMeasurementExpirationTime:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldFiducialMeasurementExpirationTime.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldFiducialMeasurementExpirationTime;                                    
                                                            _fieldFiducialMeasurementExpirationTime = (System.Int32) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // BarcodeLocatedOnTheOtherSide is a Boolean flag restored with the
                         // standard swap.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldBarcodeLocatedOnTheOtherSide.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldBarcodeLocatedOnTheOtherSide;                                    
                                                            _fieldBarcodeLocatedOnTheOtherSide = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // EnforceMeasureOfHeightMeasurementPoints is a Boolean, restored with the
                         // same swap.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldEnforceMeasureOfHeightMeasurementPoints.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldEnforceMeasureOfHeightMeasurementPoints;                                    
                                                            _fieldEnforceMeasureOfHeightMeasurementPoints = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // The dual-gantry correction mode unboxes to
                         // DualGantryPositionCorrectionAlignmentMode, with the same exact-type
                         // requirement as the other typed values.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldDualGantryAlignmentPositionCorrectionMode.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldDualGantryAlignmentPositionCorrectionMode;                                    
                                                            _fieldDualGantryAlignmentPositionCorrectionMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // UseCustomVacuumToolingDelayTime and CustomVacuumToolingDelayTime are
                         // separate fields with separate cases, so undoing the flag leaves the
                         // delay value unchanged and the reverse is also true.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_UseCustomVacuumToolingDelayTime:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldUseCustomVacuumToolingDelayTime.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldUseCustomVacuumToolingDelayTime;                                    
                                                            _fieldUseCustomVacuumToolingDelayTime = (System.Boolean) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // The conveyor support tool is an object reference, handled like the
                         // support pin list: the object field and its OID holder are both updated.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_ConveyorSupportToolRef:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldConveyorSupportTool?.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                               // The current tool object is captured before the
                                                               // overwrite, so it can be handed back through
                                                               // origValue after the swap.
                                                               tmpValue = _fieldConveyorSupportTool; 
                                                               // The recorded value must be a
                                                               // ConveyorSupportToolType instance or null; null
                                                               // clears the assignment.
                                                               _fieldConveyorSupportTool = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType) origValue; 
                                                               // Keeping _fieldConveyorSupportToolId in step
                                                               // matters because the object and the stored OID are
                                                               // two separate fields; updating only the object
                                                               // would leave the OID describing the replaced tool.
                                                               if (_fieldConveyorSupportTool != null)
                                                               {
                                                                   // The holder receives the restored tool's OID_Long
                                                                   // together with the current session.
                                                                   _fieldConveyorSupportToolId.SetOID(_fieldConveyorSupportTool.OID_Long, SessionInstance);
                                                               }
                                                               else
                                                               {
                                                                   // 0 is used as the OID when no tool is assigned
                                                                   // after the undo.
                                                                   _fieldConveyorSupportToolId.SetOID(0, SessionInstance);
                                                               }                                    
                                                               // origValue now holds the tool that was assigned
                                                               // before the undo, or null.
                                                               origValue = tmpValue;
                         break;
                          
                         // CustomVacuumToolingDelayTime is an Int32 and requires a recorded value
                         // boxed exactly as int.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_CustomVacuumToolingDelayTime:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldCustomVacuumToolingDelayTime.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldCustomVacuumToolingDelayTime;                                    
                                                            _fieldCustomVacuumToolingDelayTime = (System.Int32) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // ConveyorSupportToolMode is stored as a raw Int32, not an enum, so any
                         // recorded int is accepted here without a range check.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_ConveyorSupportToolMode:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldConveyorSupportToolMode.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldConveyorSupportToolMode;                                    
                                                            _fieldConveyorSupportToolMode = (System.Int32) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // Name is a string field; null is accepted by the cast and restored as
                         // null.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Name:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldName + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                            tmpValue = _fieldName;                                    
                                                            _fieldName = (System.String) origValue;
                                                                                    origValue = tmpValue;
                         break;
                          
                         // The placement list is the third object reference undone here and
                         // follows the same object-plus-OID pattern as the support pin list and
                         // the conveyor support tool.
                         case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_PlacementListRef:
                         Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] " + "Value ] [" + _fieldPlacementList?.ToString() + "]" +
                         " Orig Value = [" + ((origValue != null) ? origValue.ToString():null ) + "].","Undo");

                                                               // The previous placement list is captured first
                                                               // because the next line overwrites the field.
                                                               tmpValue = _fieldPlacementList; 
                                                               // A non-null recorded value that is not a
                                                               // PlacementList throws InvalidCastException; at that
                                                               // point the field has not changed.
                                                               _fieldPlacementList = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList) origValue; 
                                                               // The OID holder follows the object just restored,
                                                               // so after the undo both describe the same list.
                                                               if (_fieldPlacementList != null)
                                                               {
                                                                   // For example, restoring a list with OID_Long 1007
                                                                   // sets _fieldPlacementListId to 1007 in the current
                                                                   // session.
                                                                   _fieldPlacementListId.SetOID(_fieldPlacementList.OID_Long, SessionInstance);
                                                               }
                                                               else
                                                               {
                                                                   // When the restored reference is null, the holder is
                                                                   // set to 0, meaning that no placement list is
                                                                   // assigned.
                                                                   _fieldPlacementListId.SetOID(0, SessionInstance);
                                                               }                                    
                                                               // origValue takes the replaced placement list, or
                                                               // null when none was assigned.
                                                               origValue = tmpValue;
                         break;
                          

                         // Any PropertyId not matched above, including IDs that belong to other
                         // object types, reaches this branch instead of being ignored.
                         default:
                         // OnCustomUndo receives the property ID and the recorded value, and its
                         // return value is stored in origValue; the switch itself changes no field
                         // in this branch.
                         origValue = OnCustomUndo(propId, origValue);
                         break;
                    }
          }

          /// <summary>
          /// Returns an ProxyObject (Already loaded) that matches the specified OID.
          /// </summary>
          /// <param name="nOid">The OID of the object to return</param>
          /// <returns>The referenced object</returns>
        #region Deprecated
          [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
          public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int32 nOid)
          {
                // Widening Int32 to Int64 never loses information; for example, 5 becomes 5L and
                // -1 stays -1L, so this overload returns whatever the Int64 search returns.
                return this.InternalFindObject((System.Int64)nOid);
          }
        #endregion
          /// <summary>
          /// The search is depth first over a fixed child order, and the first object whose
          /// OID_Long equals nOid is returned; if OIDs were duplicated in the subtree, the earliest
          /// one in this order would win.
          /// </summary>
          public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int64 nOid)
          {
              // retObj stays null unless the fallback at the end finds something, so null means
              // that no object with this OID was found.
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObj = null;
              // Every lookup step runs inside the try, so a failure at any depth of the recursive
              // search is logged once at this level before it is rethrown.
              try
              {
                    // This object is checked first; a search for its own OID returns immediately
                    // without visiting any child.
                    if (this.OID_Long == nOid)
                    {
                        return this;
                    }

                    // found is reused for each child's recursive result; only a non-null result
                    // stops the walk.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject found = null;


                    // Absent children are skipped, so a partly populated board side is searched
                    // without errors.
                    if (_fieldBoardDIB != null)
                    {
                        // The child itself is compared before its subtree is searched, so an OID
                        // that matches the child returns the child without a recursive call.
                        if (_fieldBoardDIB.OID_Long == nOid)
                        {
                            return  _fieldBoardDIB;
                        }
                        // The child is cast to InternalIObject to reach its own recursive
                        // InternalFindObject; a child that does not implement it raises
                        // InvalidCastException, which the catch below logs and rethrows.
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBoardDIB).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // Child panels are searched second, and only when no match was found under the
                    // board DIB.
                    if (_fieldChildPanels != null)
                    {
                        if (_fieldChildPanels.OID_Long == nOid)
                        {
                            return  _fieldChildPanels;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldChildPanels).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // The fiducial list comes next in the order; as before, the container is
                    // compared first and then its contents.
                    if (_fieldFiducialList != null)
                    {
                        if (_fieldFiducialList.OID_Long == nOid)
                        {
                            return  _fieldFiducialList;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducialList).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // The ink spot list is searched only when none of the earlier children
                    // produced a match.
                    if (_fieldInkSpotList != null)
                    {
                        if (_fieldInkSpotList.OID_Long == nOid)
                        {
                            return  _fieldInkSpotList;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInkSpotList).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // The barcodes child follows the same compare-then-recurse pattern.
                    if (_fieldBarcodes != null)
                    {
                        if (_fieldBarcodes.OID_Long == nOid)
                        {
                            return  _fieldBarcodes;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBarcodes).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // Gerber data is searched in the same way, sixth in the fixed order.
                    if (_fieldGerberData != null)
                    {
                        if (_fieldGerberData.OID_Long == nOid)
                        {
                            return  _fieldGerberData;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldGerberData).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // Process attributes come after the Gerber data.
                    if (_fieldProcessAttributes != null)
                    {
                        if (_fieldProcessAttributes.OID_Long == nOid)
                        {
                            return  _fieldProcessAttributes;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldProcessAttributes).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // Height measurement points are searched with the same compare-then-recurse
                    // steps.
                    if (_fieldHeightMeasurementPoints != null)
                    {
                        if (_fieldHeightMeasurementPoints.OID_Long == nOid)
                        {
                            return  _fieldHeightMeasurementPoints;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHeightMeasurementPoints).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // The vacuum tool list is searched ninth.
                    if (_fieldVacuumToolList != null)
                    {
                        if (_fieldVacuumToolList.OID_Long == nOid)
                        {
                            return  _fieldVacuumToolList;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldVacuumToolList).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // Precedence calculation parameters are searched next, using the same pattern.
                    if (_fieldPrecedenceCalculationParameters != null)
                    {
                        if (_fieldPrecedenceCalculationParameters.OID_Long == nOid)
                        {
                            return  _fieldPrecedenceCalculationParameters;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPrecedenceCalculationParameters).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // Board holes are the last owned child searched here. Reference fields
                    // restored by Undo, such as _fieldPlacementList, are not part of this walk.
                    if (_fieldBoardHoles != null)
                    {
                        if (_fieldBoardHoles.OID_Long == nOid)
                        {
                            return  _fieldBoardHoles;
                        }
                        found = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBoardHoles).InternalFindObject(nOid);
                        if (found != null)
                        {
                           return found;
                        }
                    }

                    // When none of the listed children match, the search is handed to
                    // OnInternalFindObject, and its result, which may be null, becomes the return
                    // value.
                    retObj = this.OnInternalFindObject(nOid);
              }
              catch (System.Exception exc)
              {

                    // The error is logged with the exception attached, so the log names this
                    // method even when the failure happened deeper in a child's search.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.InternalFindObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    // A bare throw rethrows the same exception with its original stack trace, so
                    // callers still see the failure rather than a null result.
                    throw;
              }

              // This is reached only through the fallback path; every direct match has already
              // returned from inside the try.
              return retObj;
          }

          /// <summary>
          /// Returns an ProxyObject (Already loaded or not) that matches the specified OID.
          /// If the object is not yet loaded, it is loaded just for that purpose.
          /// </summary>
          /// <param name="nOid">The OID of the object to return</param>
          /// <returns>The referenced object</returns>
        #region Deprecated
          [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
          public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int32 nOid)
          {
                // Like the Int32 InternalFindObject overload, this only widens the OID and
                // forwards to the Int64 InternalFindObjectDeep, so both overloads return the same
                // result for the same number.
                return this.InternalFindObjectDeep((System.Int64)nOid);
          }
        #endregion
    }
}
