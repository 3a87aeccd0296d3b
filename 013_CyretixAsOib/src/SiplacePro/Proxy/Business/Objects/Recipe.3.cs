/*
 * Provides a Recipe's hierarchy walks, OID lookups and single-property undo. The public methods
 * GetChildServerObjects, FindServerObject and IsReferencedInHierarchy each wrap an Internal
 * counterpart with debug-only entry logging, error logging with rethrow, and a result log in
 * finally. InternalFindObjectDeep and InternalFindServerObject check the recipe itself first. They
 * then search the owned children in a fixed order: Comments, BoardElements, Board2Elements,
 * AdditionalOperationInformation, WaferLevelPackageBoardElements and ExternalLinks. Next come the
 * PrinterBoard, PrinterBoard2, Line and Setup references, whose cached fields are filled from
 * their OID couplers on demand. Last is an On hook. Undo swaps a field with a stored value, so
 * reapplying the same operation reverses itself.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   ///  <summary>
   /// Recipe
   ///  </summary>
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IUndo
    {
        /// <summary>
        /// Gets children objects
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits before the try so that the finally block, which reads
            // dictServerObjects.Count, never runs with a null dictionary.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            
            // The entry log is written only when debug logging is on; the closing log in finally
            // has no such guard and is written on every call.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
            }
            
            try
            {
                // Filling is delegated to InternalGetChildServerObjects and the caller's
                // dictionary is changed in place, so entries already present before the call are
                // included in the count logged in finally.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception exGCSO)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exGCSO);
                // throw; rethrows the same exception object with its original stack trace after
                // the error entry is written, so callers see the failure unchanged.
                throw;
            }
            finally
            {
                // Runs after success and after a rethrow alike; after a failure the logged count
                // reflects whatever entries were added before the exception.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets subobjects
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Rejecting null up front gives an ArgumentNullException naming the parameter instead
            // of a failure somewhere inside the internal walk.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            
            try
            {
                // Results are appended to the caller's list; unlike GetChildServerObjects there is
                // no entry or result logging here, only error logging.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exGCSO)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exGCSO);
                throw;
            }
        }

        /// <summary>
        ///  Finds the Server Object within complete hierarchy using OID as an id
        /// </summary>
        /// <param name="nServerObjectId">OID of a ServerObject which is to be searched for.</param>
        /// <returns>Server Object if found, null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widening int to long is lossless, so this obsolete overload gives the same result as
            // the long overload for every int OID, negative values included.
            return FindServerObject((long) nServerObjectId);
        }
        
        /// <summary>
        ///  Finds the Server Object within complete hierarchy using OID as an id
        /// </summary>
        /// <param name="nServerObjectId">OID of a ServerObject which is to be searched for.</param>
        /// <returns>Server Object if found, null otherwise.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Initialised to null so the finally block can tell found from not found; if
            // InternalFindServerObject throws, objReturn stays null and the "did not find" line is
            // logged after the error entry.
            IObject objReturn = null;
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
            }
            
            try
            {
                // InternalFindServerObject compares the OIDs of this recipe, its owned children
                // and its four referenced objects, and can load a referenced object into its field
                // as a side effect of a match.
                objReturn = InternalFindServerObject(nServerObjectId);
                return objReturn;
            }
            catch (Exception exIFSO)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exIFSO);
                throw;
            }
            finally
            {
                // The found-object log uses the runtime type name, so a match on the LineRef
                // coupler is logged with type name Line.
                if (objReturn != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, this);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
                }
            }
        }

        /// <summary>
        ///  Checks, whether the object is references somewhere in the hierarchy
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Same lossless int-to-long widening as the other obsolete overloads; nothing else
            // happens in this form.
            return IsReferencedInHierarchy((long) nOid);
        }
        
        /// <summary>
        ///  Checks, whether the object is references somewhere in the hierarchy
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts false, so if InternalIsReferencedInHierarchy throws, the finally block logs
            // "returning: False" although the caller receives the exception rather than a value.
            bool bRet = false;
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
            }
            
            try
            {
                bRet = InternalIsReferencedInHierarchy(nOid);
                return bRet;
            }
            catch (Exception exIRIH)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exIRIH);
                throw;
            }
            finally
            {
                // Written on every call, unlike the debug-only entry log above.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, this);
            }
        }

        ///  <summary>
        /// Reverts a single property change.
        ///  </summary>
        ///  <param name="operation"></param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read and updated; any further
            // entries in the operation are ignored here.
            UndoProperty ep = operation[0];
            PropertyId eProp = ep.Id;
            // Value starts as the stored value to restore and, after the switch, holds the value
            // it displaced, which is written back into ep at the end.
            Object Value = ep.Value;
            
            // Each case follows the same swap: log the current and stored values, keep the current
            // value, assign the stored value cast to the field's type, then return the old value
            // through Value.
            switch (eProp)
            {
                case PropertyId.Recipe_ConveyorLane:
                    // The log shows the current field value before the swap and then the stored
                    // value; a null stored value prints as an empty string because null
                    // concatenates as empty.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldConveyorLane.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempConveyorLane = _fieldConveyorLane;
                    // The cast runs after the log line, so a null or mismatched stored value
                    // throws here with the field left unchanged and ep.Value not updated.
                    _fieldConveyorLane = (ConveyorLaneType) Value;
                    Value = tempConveyorLane;
                    break;
                
                case PropertyId.Recipe_RecipeCycleTime:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldRecipeCycleTime.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempRecipeCycleTime = _fieldRecipeCycleTime;
                    // Example: with the field at 40 and a stored 35, the field becomes 35 and
                    // ep.Value becomes 40; running Undo again with the same operation puts 40
                    // back.
                    _fieldRecipeCycleTime = (int) Value;
                    Value = tempRecipeCycleTime;
                    break;
                
                case PropertyId.Recipe_GenerateTraceInformation:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldGenerateTraceInformation.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempGenerateTraceInformation = _fieldGenerateTraceInformation;
                    _fieldGenerateTraceInformation = (bool) Value;
                    Value = tempGenerateTraceInformation;
                    break;
                
                case PropertyId.Recipe_AverageUtilization:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldAverageUtilization.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempAverageUtilization = _fieldAverageUtilization;
                    // Unboxing to double requires a boxed double; a stored boxed int or float
                    // would throw InvalidCastException instead of converting.
                    _fieldAverageUtilization = (double) Value;
                    Value = tempAverageUtilization;
                    break;
                
                case PropertyId.Recipe_SplitTableModeSetting:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldSplitTableModeSetting.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempSplitTableModeSetting = _fieldSplitTableModeSetting;
                    _fieldSplitTableModeSetting = (SplitTableMode) Value;
                    Value = tempSplitTableModeSetting;
                    break;
                
                case PropertyId.Recipe_SpecialHandling:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldSpecialHandling.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempSpecialHandling = _fieldSpecialHandling;
                    _fieldSpecialHandling = (RecipeHandling) Value;
                    Value = tempSpecialHandling;
                    break;
                
                case PropertyId.Recipe_FractionNumber:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldFractionNumber.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempFractionNumber = _fieldFractionNumber;
                    _fieldFractionNumber = (int) Value;
                    Value = tempFractionNumber;
                    break;
                
                case PropertyId.Recipe_FractionCount:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldFractionCount.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempFractionCount = _fieldFractionCount;
                    // Each property is restored on its own; undoing FractionCount does not touch
                    // FractionNumber, and the reverse holds too.
                    _fieldFractionCount = (int) Value;
                    Value = tempFractionCount;
                    break;
                
                case PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldCheckIntegrityForAllConveyorLanes.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                     Object tempCheckIntegrityForAllConveyorLanes = _fieldCheckIntegrityForAllConveyorLanes;
                     _fieldCheckIntegrityForAllConveyorLanes = (bool) Value;
                     Value = tempCheckIntegrityForAllConveyorLanes;
                     break;
                     
                case PropertyId.Recipe_BoardElement2OptimzationMode:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldBoardElement2OptimzationMode.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempBoardElement2OptimzationMode = _fieldBoardElement2OptimzationMode;
                    _fieldBoardElement2OptimzationMode = (RecipeBoard2OptimizationMode) Value;
                    Value = tempBoardElement2OptimzationMode;
                    break;

                case PropertyId.Recipe_PrinterBoardRef:
                    // Reference properties are logged by string concatenation rather than
                    // ToString(), so a null current object prints as empty instead of throwing.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldPrinterBoard + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    PrinterBoard tempPrinterBoard = _fieldPrinterBoard;
                    _fieldPrinterBoard = (PrinterBoard) Value;
                    // Besides the object field, the coupler is set to the restored board's OID.
                    // InternalFindServerObject matches this reference by _fieldPrinterBoardId.OID,
                    // and InternalFindObjectDeep loads from the coupler when the field is null. A
                    // coupler left on the old OID would make those lookups disagree with the
                    // field.
                    if (_fieldPrinterBoard != null)
                    {
                        _fieldPrinterBoardId.SetOID(_fieldPrinterBoard.OID_Long, SessionInstance);
                    }
                    else
                    {
                        // Restoring a null reference writes OID 0 into the coupler.
                        _fieldPrinterBoardId.SetOID(0, SessionInstance);
                    }
                    Value = tempPrinterBoard;
                    break;
                
                case PropertyId.Recipe_PrinterBoardSide:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldPrinterBoardSide.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempPrinterBoardSide = _fieldPrinterBoardSide;
                    _fieldPrinterBoardSide = (BoardSide) Value;
                    Value = tempPrinterBoardSide;
                    break;
                
                case PropertyId.Recipe_PrinterBoard2Ref:
                    // Same handling as PrinterBoardRef, for the second board field and its own
                    // coupler.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldPrinterBoard2 + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    PrinterBoard tempPrinterBoard2 = _fieldPrinterBoard2;
                    _fieldPrinterBoard2 = (PrinterBoard) Value;
                    if (_fieldPrinterBoard2 != null)
                    {
                        _fieldPrinterBoard2Id.SetOID(_fieldPrinterBoard2.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldPrinterBoard2Id.SetOID(0, SessionInstance);
                    }
                    Value = tempPrinterBoard2;
                    break;
                
                case PropertyId.Recipe_PrinterBoardSide2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldPrinterBoardSide2.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempPrinterBoardSide2 = _fieldPrinterBoardSide2;
                    _fieldPrinterBoardSide2 = (BoardSide) Value;
                    Value = tempPrinterBoardSide2;
                    break;
                
                case PropertyId.Recipe_EnableProxyMode:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldEnableProxyMode.ToString() + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Object tempEnableProxyMode = _fieldEnableProxyMode;
                    _fieldEnableProxyMode = (bool) Value;
                    Value = tempEnableProxyMode;
                    break;

                case PropertyId.Recipe_LineRef:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldLine + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Line tempLine = _fieldLine;
                    _fieldLine = (Line) Value;
                    // Line keeps its coupler in step with the field exactly as the printer boards
                    // do, with 0 when the restored line is null.
                    if (_fieldLine != null)
                    {
                        _fieldLineId.SetOID(_fieldLine.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldLineId.SetOID(0, SessionInstance);
                    }
                    Value = tempLine;
                    break;

                case PropertyId.Recipe_SetupRef:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProp.ToString() + "] Value ] [" + _fieldSetup + "] Orig Value = [" + (Value != null ? Value.ToString() : null) + "].", "Undo");
                    Setup tempSetup = _fieldSetup;
                    // Setup is restored the same way, updating _fieldSetupId from the restored
                    // object or to 0.
                    _fieldSetup = (Setup) Value;
                    if (_fieldSetup != null)
                    {
                        _fieldSetupId.SetOID(_fieldSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldSetupId.SetOID(0, SessionInstance);
                    }
                    Value = tempSetup;
                    break;

                default:
                    // Properties not listed above go to OnCustomUndo; its return value is stored
                    // back into ep, just like the displaced values in the cases above.
                    Value = OnCustomUndo(eProp, Value);
                    break;
            }
            // Writing the displaced value back makes the record its own inverse: the next Undo
            // with this operation reapplies the change that was just undone.
            ep.Value = Value;
        }

        /// <summary>
        ///  This function will Find the Object within hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>Object or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Lossless int-to-long widening; the long overload does the work.
            return InternalFindObject((long) nOid);
        }
        
        /// <summary>
        ///  This function will Find the Object within hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>Object or null if not found.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This shallow lookup matches the recipe itself and otherwise defers to
                // InternalFindSubObject; it does not touch the reference couplers that
                // InternalFindObjectDeep follows.
                if (OID_Long == nOid)
                {
                    return this;
                }
                
                return InternalFindSubObject(nOid);
            }
            catch (Exception exIFO)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exIFO);
                throw;
            }
        }
        
        /// <summary>
        ///  This function will Find the Object within hierarchy AND SUbobject tree
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>Object or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }
        
        /// <summary>
        ///  This function will Find the Object within hierarchy AND SUbobject tree
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>Object or null if not found.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                //Define Temp Vars
                IObject objChild = null;
                
                // A match on the recipe itself returns before any child is inspected, so in that
                // case no coupler is read and no referenced object is loaded.
                if (OID_Long == nOid)
                {
                    return this;
                }
                
                //Lookup Dictionaryproxy
                
                if (_fieldComments != null)
                {
                    // Each child is checked first by its own OID and then searched recursively;
                    // the first hit in field order is returned, so if two children expose the same
                    // OID the earlier field wins.
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    
                    objChild = ((InternalIObject) _fieldComments).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Listproxy
                
                if (_fieldBoardElements != null)
                {
                    // A null proxy field is skipped rather than created, so collections that have
                    // not been materialised are not searched.
                    if (_fieldBoardElements.OID_Long == nOid)
                    {
                        return _fieldBoardElements;
                    }
                    
                    objChild = ((InternalIObject) _fieldBoardElements).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Listproxy
                
                if (_fieldBoard2Elements != null)
                {
                    if (_fieldBoard2Elements.OID_Long == nOid)
                    {
                        return _fieldBoard2Elements;
                    }
                    
                    objChild = ((InternalIObject) _fieldBoard2Elements).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup SubObject AdditionalOperationInformation
                
                if (_fieldAdditionalOperationInformation != null)
                {
                    // AdditionalOperationInformation is a single sub-object, not a collection, but
                    // is checked and searched the same way as the proxies.
                    if (_fieldAdditionalOperationInformation.OID_Long == nOid)
                    {
                        return _fieldAdditionalOperationInformation;
                    }
                    
                    objChild = ((InternalIObject) _fieldAdditionalOperationInformation).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Listproxy
                
                if (_fieldWaferLevelPackageBoardElements != null)
                {
                    if (_fieldWaferLevelPackageBoardElements.OID_Long == nOid)
                    {
                        return _fieldWaferLevelPackageBoardElements;
                    }
                    
                    objChild = ((InternalIObject) _fieldWaferLevelPackageBoardElements).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Listproxy
                
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    
                    objChild = ((InternalIObject) _fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Coupler PrinterBoardRef
                
                if (_fieldPrinterBoard == null && _fieldPrinterBoardId.IsLoaded)
                {
                    // When the board field is empty but its coupler is loaded, the board is
                    // fetched or created from the coupler and cached in _fieldPrinterBoard. A deep
                    // search can therefore populate reference fields, and later calls reuse the
                    // cached instance.
                    _fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoardId);
                }
                if (_fieldPrinterBoard != null)
                {
                    if (_fieldPrinterBoard.OID_Long == nOid)
                    {
                        return _fieldPrinterBoard;
                    }
                    
                    // Unlike InternalFindServerObject, this search also descends into referenced
                    // objects, so a match anywhere under the printer board, line or setup is
                    // returned.
                    objChild = ((InternalIObject) _fieldPrinterBoard).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Coupler PrinterBoard2Ref
                
                if (_fieldPrinterBoard2 == null && _fieldPrinterBoard2Id.IsLoaded)
                {
                    // Same lazy fill from the coupler for the second printer board.
                    _fieldPrinterBoard2 = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoard2Id);
                }
                if (_fieldPrinterBoard2 != null)
                {
                    if (_fieldPrinterBoard2.OID_Long == nOid)
                    {
                        return _fieldPrinterBoard2;
                    }
                    
                    objChild = ((InternalIObject) _fieldPrinterBoard2).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Coupler LineRef
                
                if (_fieldLine == null && _fieldLineId.IsLoaded)
                {
                    // Line and Setup are searched after both printer boards, so with repeated OIDs
                    // a match under a printer board wins over one under the line or setup.
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }
                if (_fieldLine != null)
                {
                    if (_fieldLine.OID_Long == nOid)
                    {
                        return _fieldLine;
                    }
                    
                    objChild = ((InternalIObject) _fieldLine).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Coupler SetupRef
                
                if (_fieldSetup == null && _fieldSetupId.IsLoaded)
                {
                    _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
                }
                if (_fieldSetup != null)
                {
                    if (_fieldSetup.OID_Long == nOid)
                    {
                        return _fieldSetup;
                    }
                    
                    objChild = ((InternalIObject) _fieldSetup).InternalFindObjectDeep(nOid);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                // Reached only when nothing above matched; the result of OnInternalFindObjectDeep,
                // possibly null, is returned as is.
                objChild = OnInternalFindObjectDeep(nOid);
                return objChild;
            }
            catch (Exception exIFOD)
            {
                // Any failure, including one while creating a referenced object, is logged at
                // Error level and rethrown; reference fields filled before the failure keep their
                // cached objects.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exIFOD);
                throw;
            }
        }
        
        /// <summary>
        ///  Finds the Server Object within complete hierarchy using OID as an id
        /// </summary>
        /// <param name="nServerObjectId">OID of a ServerObject which is to be searched for.</param>
        /// <returns>Server Object if found, null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Lossless int-to-long widening into the long overload.
            return InternalFindServerObject((long) nServerObjectId);
        }
        
        /// <summary>
        ///  Finds the Server Object within complete hierarchy using OID as an id
        /// </summary>
        /// <param name="nServerObjectId">OID of a ServerObject which is to be searched for.</param>
        /// <returns>Server Object if found, null otherwise.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                //Define Temp Vars
                IObject objChild = null;
                // This search differs from the deep one in two ways. Owned children are asked
                // through their own InternalFindServerObject, with no separate OID check here.
                // References are matched by coupler OID, and the search does not descend into
                // them.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                
                //Lookup Dictionaryproxy
                
                if (_fieldComments != null)
                {
                    // Any match on the Comments object itself has to come from its own
                    // InternalFindServerObject; _fieldComments.OID_Long is not compared here.
                    objChild = ((InternalIObject) _fieldComments).InternalFindServerObject(nServerObjectId);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Listproxy
                
                if (_fieldBoardElements != null)
                {
                    objChild = ((InternalIObject) _fieldBoardElements).InternalFindServerObject(nServerObjectId);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Listproxy
                
                if (_fieldBoard2Elements != null)
                {
                    objChild = ((InternalIObject) _fieldBoard2Elements).InternalFindServerObject(nServerObjectId);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup SubObject AdditionalOperationInformation
                
                if (_fieldAdditionalOperationInformation != null)
                {
                    objChild = ((InternalIObject) _fieldAdditionalOperationInformation).InternalFindServerObject(nServerObjectId);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Listproxy
                
                if (_fieldWaferLevelPackageBoardElements != null)
                {
                    objChild = ((InternalIObject) _fieldWaferLevelPackageBoardElements).InternalFindServerObject(nServerObjectId);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Listproxy
                
                if (_fieldExternalLinks != null)
                {
                    objChild = ((InternalIObject) _fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (objChild != null)
                    {
                        return objChild;
                    }
                }
                
                //Lookup Coupler PrinterBoardRef
                
                if (_fieldPrinterBoardId.IsLoaded)
                {
                    // The match is decided from the coupler's OID alone, so the board is created
                    // only when it is the object sought; a non-matching reference is never loaded
                    // by this search.
                    if (_fieldPrinterBoardId.OID == nServerObjectId)
                    {
                        // A board already cached in the field is returned without consulting the
                        // coupler again.
                        if (_fieldPrinterBoard == null)
                        {
                            _fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoardId);
                        }
                        
                        // This hit is logged on every call with the object's ObjectType, in
                        // addition to the result log written by FindServerObject.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPrinterBoard.ObjectType);
                        return _fieldPrinterBoard;
                    }
                }
                
                //Lookup Coupler PrinterBoard2Ref
                
                if (_fieldPrinterBoard2Id.IsLoaded)
                {
                    if (_fieldPrinterBoard2Id.OID == nServerObjectId)
                    {
                        if (_fieldPrinterBoard2 == null)
                        {
                            _fieldPrinterBoard2 = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoard2Id);
                        }
                        
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPrinterBoard2.ObjectType);
                        return _fieldPrinterBoard2;
                    }
                }
                
                //Lookup Coupler LineRef
                
                if (_fieldLineId.IsLoaded)
                {
                    // References are tested in the order PrinterBoard, PrinterBoard2, Line, Setup;
                    // if two couplers hold the same OID, the earlier one is returned.
                    if (_fieldLineId.OID == nServerObjectId)
                    {
                        if (_fieldLine == null)
                        {
                            _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                        }
                        
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);
                        return _fieldLine;
                    }
                }
                
                //Lookup Coupler SetupRef
                
                if (_fieldSetupId.IsLoaded)
                {
                    if (_fieldSetupId.OID == nServerObjectId)
                    {
                        if (_fieldSetup == null)
                        {
                            _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
                        }
                        
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetup.ObjectType);
                        return _fieldSetup;
                    }
                }
                
                // Used when neither the recipe, its owned children nor its four coupler OIDs
                // match; this result, possibly null, is what FindServerObject logs and returns.
                objChild = OnInternalFindServerObject(nServerObjectId);
                return objChild;
            }
            catch (Exception exIFSO)
            {
                // Logged at Error level under this method's name and rethrown; when
                // FindServerObject is the caller, it logs the same exception a second time.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exIFSO);
                throw;
            }
        }
    }
}
