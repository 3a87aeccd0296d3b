/*
 * Implements this part of the Recipe proxy: undoing recorded property changes and walking the
 * object graph under a recipe by OID. Undo swaps a stored value with the matching backing field.
 * The lookup and collection methods visit the same eight owned members in a fixed order, then the
 * Line and Setup references. Those two references are kept both as an object field and as an OID
 * coupler (_fieldLineId, _fieldSetupId), and are created on demand through
 * ObjectInstanceHelper.GetOrCreateServerFromCoupler when the coupler is loaded but the object
 * field is still null. Most long-OID methods end by calling an On... hook for anything they do not
 * cover. The obsolete int overloads only widen the OID to long and forward to the long overload.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.Trees;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.Common.Proxy.DeepCopy;
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    
    
    /// <summary>
    /// Proxy class for the business object 'Recipe'
    /// </summary>
    public sealed partial class Recipe : ServerObjectBase, IUndo, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject {
        
        /// <summary>
        /// Reverses one recorded property change by swapping the stored value with the current
        /// backing field. The field takes the stored value, and the stored value takes what the
        /// field held, so calling Undo again on the same operation re-applies the change. Example:
        /// if _fieldRecipeCycleTime is 50 and the undo entry holds 40, the field becomes 40 and the
        /// entry becomes 50. A stored value of the wrong type for its property makes the cast
        /// throw, and the field is then left unchanged.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation) {
            // Only the first UndoProperty of the operation is read, so any further entries in the
            // same operation are not touched by this method.
            UndoProperty theProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = theProperty.Id;
            object thePreviousValue = theProperty.Value;
            switch (propertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_ConveyorLane:
                    // Logs the current field value, before the swap, next to the value being
                    // restored, so the log shows both sides of the change.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConveyorLane + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    // The old value is boxed into a temporary before the field is overwritten,
                    // because it must be handed back to the undo entry after the switch.
                    object tmpConveyorLane = _fieldConveyorLane;
                    _fieldConveyorLane = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)(thePreviousValue));
                    // The replaced value is not written to the undo entry here; every case only
                    // sets thePreviousValue, and the single assignment after the switch stores it.
                    thePreviousValue = tmpConveyorLane;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_RecipeCycleTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRecipeCycleTime + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpRecipeCycleTime = _fieldRecipeCycleTime;
                    _fieldRecipeCycleTime = ((int)(thePreviousValue));
                    thePreviousValue = tmpRecipeCycleTime;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_GenerateTraceInformation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldGenerateTraceInformation + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpGenerateTraceInformation = _fieldGenerateTraceInformation;
                    _fieldGenerateTraceInformation = ((bool)(thePreviousValue));
                    thePreviousValue = tmpGenerateTraceInformation;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_AverageUtilization:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAverageUtilization + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpAverageUtilization = _fieldAverageUtilization;
                    _fieldAverageUtilization = ((double)(thePreviousValue));
                    thePreviousValue = tmpAverageUtilization;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SplitTableModeSetting:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSplitTableModeSetting + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpSplitTableModeSetting = _fieldSplitTableModeSetting;
                    _fieldSplitTableModeSetting = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode)(thePreviousValue));
                    thePreviousValue = tmpSplitTableModeSetting;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SpecialHandling:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSpecialHandling + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpSpecialHandling = _fieldSpecialHandling;
                    _fieldSpecialHandling = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeHandling)(thePreviousValue));
                    thePreviousValue = tmpSpecialHandling;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionNumber:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFractionNumber + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpFractionNumber = _fieldFractionNumber;
                    _fieldFractionNumber = ((int)(thePreviousValue));
                    thePreviousValue = tmpFractionNumber;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFractionCount + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpFractionCount = _fieldFractionCount;
                    _fieldFractionCount = ((int)(thePreviousValue));
                    thePreviousValue = tmpFractionCount;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCheckIntegrityForAllConveyorLanes + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpCheckIntegrityForAllConveyorLanes = _fieldCheckIntegrityForAllConveyorLanes;
                    _fieldCheckIntegrityForAllConveyorLanes = ((bool)(thePreviousValue));
                    thePreviousValue = tmpCheckIntegrityForAllConveyorLanes;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_BoardElement2OptimzationMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardElement2OptimzationMode + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpBoardElement2OptimzationMode = _fieldBoardElement2OptimzationMode;
                    _fieldBoardElement2OptimzationMode = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeBoard2OptimizationMode)(thePreviousValue));
                    thePreviousValue = tmpBoardElement2OptimzationMode;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_EnableProxyMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldEnableProxyMode + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    object tmpEnableProxyMode = _fieldEnableProxyMode;
                    _fieldEnableProxyMode = ((bool)(thePreviousValue));
                    thePreviousValue = tmpEnableProxyMode;
                    break;
                // Reference properties need more than a field swap: the Line object and its OID
                // coupler must be kept in agreement, or later lookups by OID would resolve a
                // different object than the field holds.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_LineRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLine + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    Line tmpLine = _fieldLine;
                    _fieldLine = ((Line)(thePreviousValue));
                    // A restored non-null Line pushes its OID into the coupler, so lookups that
                    // only check the coupler find the same object.
                    if ((_fieldLine != null)) {
                        _fieldLineId.SetOID(_fieldLine.OID_Long, SessionInstance);
                    }
                    else {
                        // Restoring a null reference writes OID 0 into the coupler, so the coupler
                        // no longer points at the Line that was just removed.
                        _fieldLineId.SetOID(0, SessionInstance);
                    }
                    thePreviousValue = tmpLine;
                    break;
                // Same pattern as the Line reference: the Setup object field and _fieldSetupId are
                // updated together, with OID 0 written when the restored value is null.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SetupRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSetup + "] Orig Value = [" + thePreviousValue + "].", "Undo");
                    Setup tmpSetup = _fieldSetup;
                    _fieldSetup = ((Setup)(thePreviousValue));
                    if ((_fieldSetup != null)) {
                        _fieldSetupId.SetOID(_fieldSetup.OID_Long, SessionInstance);
                    }
                    else {
                        _fieldSetupId.SetOID(0, SessionInstance);
                    }
                    thePreviousValue = tmpSetup;
                    break;
                default:
                    // Any property id without its own case is passed to OnCustomUndo, and whatever
                    // that hook returns becomes the value stored back into the undo entry.
                    thePreviousValue = OnCustomUndo(propertyId, thePreviousValue);
                    break;
            }
            // Writing the replaced value back makes the undo entry symmetric. Without this line, a
            // second call would restore the same old value again instead of toggling between the
            // two values.
            theProperty.Value = thePreviousValue;
        }
        
        /// <summary>
        /// Obsolete int overload; it widens the OID to long and forwards, so every int OID is
        /// passed on unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Shallow lookup: returns this recipe when the OID is its own, otherwise hands the search
        /// to InternalFindSubObject. It does not load the Line or Setup references. Any exception
        /// is logged at Error level and rethrown.
        /// </summary>
        public override IObject InternalFindObject(long nOid) {
            try {
                // Internal find nOid in given object
                if ((OID_Long == nOid)) {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("Recipe.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers see where the failure really happened and not this catch block.
                throw;
            }
        }
        
        /// <summary>
        /// Obsolete int overload; it widens the OID to long and forwards to the deep search below.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Depth-first search that returns the first match in a fixed order: this recipe, the eight
        /// owned members, Line, Setup, then OnInternalFindObjectDeep. For each member its own OID
        /// is compared before recursing into it, so a collection can be returned as well as its
        /// contents. The result is null only when every step and the hook find nothing. As a side
        /// effect, the search can create the Line and Setup objects.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                // Internal find nOid in given object and in all referenced and collection objects
                IObject theFoundObject = null;
                // Check this reference
                if ((OID_Long == nOid)) {
                    return this;
                }
                // Check CommentCollection
                if ((_fieldComments != null)) {
                    // The collection object itself carries an OID and can be the target, so it is
                    // checked before its contents are searched.
                    if ((_fieldComments.OID_Long == nOid)) {
                        return _fieldComments;
                    }
                    // The cast to InternalIObject gives access to the internal recursive search on
                    // the member; the member then searches its own children the same way.
                    theFoundObject = ((InternalIObject)(_fieldComments)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // Check BoardElementCollection
                if ((_fieldBoardElements != null)) {
                    if ((_fieldBoardElements.OID_Long == nOid)) {
                        return _fieldBoardElements;
                    }
                    theFoundObject = ((InternalIObject)(_fieldBoardElements)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // Check BoardElement2Collection
                if ((_fieldBoard2Elements != null)) {
                    if ((_fieldBoard2Elements.OID_Long == nOid)) {
                        return _fieldBoard2Elements;
                    }
                    theFoundObject = ((InternalIObject)(_fieldBoard2Elements)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // Check AdditionalOperationInformation
                if ((_fieldAdditionalOperationInformation != null)) {
                    if ((_fieldAdditionalOperationInformation.OID_Long == nOid)) {
                        return _fieldAdditionalOperationInformation;
                    }
                    theFoundObject = ((InternalIObject)(_fieldAdditionalOperationInformation)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // Check WaferLevelPackageBoardElementCollection
                if ((_fieldWaferLevelPackageBoardElements != null)) {
                    if ((_fieldWaferLevelPackageBoardElements.OID_Long == nOid)) {
                        return _fieldWaferLevelPackageBoardElements;
                    }
                    theFoundObject = ((InternalIObject)(_fieldWaferLevelPackageBoardElements)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // Check ExternalLinkCollection
                if ((_fieldExternalLinks != null)) {
                    if ((_fieldExternalLinks.OID_Long == nOid)) {
                        return _fieldExternalLinks;
                    }
                    theFoundObject = ((InternalIObject)(_fieldExternalLinks)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // Check PrinterBoardElement
                if ((_fieldPrinterBoardElement != null)) {
                    if ((_fieldPrinterBoardElement.OID_Long == nOid)) {
                        return _fieldPrinterBoardElement;
                    }
                    theFoundObject = ((InternalIObject)(_fieldPrinterBoardElement)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // Check PrinterBoard2Element
                if ((_fieldPrinterBoard2Element != null)) {
                    if ((_fieldPrinterBoard2Element.OID_Long == nOid)) {
                        return _fieldPrinterBoard2Element;
                    }
                    theFoundObject = ((InternalIObject)(_fieldPrinterBoard2Element)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // Check LineRef
                if ((_fieldLine == null)) {
                    if (_fieldLineId.IsLoaded) {
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, _fieldLineId);
                    }
                }
                if ((_fieldLine != null)) {
                    if ((_fieldLine.OID_Long == nOid)) {
                        return _fieldLine;
                    }
                    // Unlike owned members, Line is a reference, so this recursion can reach
                    // objects outside the recipe's own tree.
                    theFoundObject = ((InternalIObject)(_fieldLine)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // Check SetupRef
                if ((_fieldSetup == null)) {
                    if (_fieldSetupId.IsLoaded) {
                        _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(this.SessionInstance, _fieldSetupId);
                    }
                }
                if ((_fieldSetup != null)) {
                    if ((_fieldSetup.OID_Long == nOid)) {
                        return _fieldSetup;
                    }
                    theFoundObject = ((InternalIObject)(_fieldSetup)).InternalFindObjectDeep(nOid);
                    if ((theFoundObject != null)) {
                        return theFoundObject;
                    }
                }
                // The hook's result is returned as it is. A null here means no object with this
                // OID was found.
                theFoundObject = OnInternalFindObjectDeep(nOid);
                return theFoundObject;
            }
            catch (Exception ex) {
                // Logged with the method name at Error level before rethrowing, like the other
                // lookup methods, so a failure deep in the recursion leaves a trace at every level
                // it passes through.
                Logger.DoLog("Recipe.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Obsolete int overload; it widens the server object id to long and forwards.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Looks for a server object by id. Owned members are not compared by their own OID here;
        /// each member's InternalFindServerObject decides what matches. Line and Setup are matched
        /// only by the OID in their coupler and are not searched into. Example: with _fieldLineId
        /// loaded at OID 7, a search for 7 returns the Line, creating it if needed, while a search
        /// for 8 skips Line without creating it.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject theFoundServerObject = null;
                // Check this reference
                if ((OID_Long == nServerObjectId)) {
                    return this;
                }
                // Check CommentCollection
                if ((_fieldComments != null)) {
                    // The first member that reports a match ends the search, so the member order
                    // decides which object wins if an id appears more than once.
                    theFoundServerObject = ((InternalIObject)(_fieldComments)).InternalFindServerObject(nServerObjectId);
                    if ((theFoundServerObject != null)) {
                        return theFoundServerObject;
                    }
                }
                // Check BoardElementCollection
                if ((_fieldBoardElements != null)) {
                    theFoundServerObject = ((InternalIObject)(_fieldBoardElements)).InternalFindServerObject(nServerObjectId);
                    if ((theFoundServerObject != null)) {
                        return theFoundServerObject;
                    }
                }
                // Check BoardElement2Collection
                if ((_fieldBoard2Elements != null)) {
                    theFoundServerObject = ((InternalIObject)(_fieldBoard2Elements)).InternalFindServerObject(nServerObjectId);
                    if ((theFoundServerObject != null)) {
                        return theFoundServerObject;
                    }
                }
                // Check AdditionalOperationInformation
                if ((_fieldAdditionalOperationInformation != null)) {
                    theFoundServerObject = ((InternalIObject)(_fieldAdditionalOperationInformation)).InternalFindServerObject(nServerObjectId);
                    if ((theFoundServerObject != null)) {
                        return theFoundServerObject;
                    }
                }
                // Check WaferLevelPackageBoardElementCollection
                if ((_fieldWaferLevelPackageBoardElements != null)) {
                    theFoundServerObject = ((InternalIObject)(_fieldWaferLevelPackageBoardElements)).InternalFindServerObject(nServerObjectId);
                    if ((theFoundServerObject != null)) {
                        return theFoundServerObject;
                    }
                }
                // Check ExternalLinkCollection
                if ((_fieldExternalLinks != null)) {
                    theFoundServerObject = ((InternalIObject)(_fieldExternalLinks)).InternalFindServerObject(nServerObjectId);
                    if ((theFoundServerObject != null)) {
                        return theFoundServerObject;
                    }
                }
                // Check PrinterBoardElement
                if ((_fieldPrinterBoardElement != null)) {
                    theFoundServerObject = ((InternalIObject)(_fieldPrinterBoardElement)).InternalFindServerObject(nServerObjectId);
                    if ((theFoundServerObject != null)) {
                        return theFoundServerObject;
                    }
                }
                // Check PrinterBoard2Element
                if ((_fieldPrinterBoard2Element != null)) {
                    theFoundServerObject = ((InternalIObject)(_fieldPrinterBoard2Element)).InternalFindServerObject(nServerObjectId);
                    if ((theFoundServerObject != null)) {
                        return theFoundServerObject;
                    }
                }
                // Check LineRef
                if (((_fieldLineId.IsLoaded 
                            && (_fieldLineId.OID == nServerObjectId)))) {
                    // The Line object is created only after its coupler OID has matched, so
                    // unmatched searches never load the reference.
                    if ((_fieldLine == null)) {
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, _fieldLineId);
                    }
                    // Logs the id with the found object's type through format arguments, then
                    // returns the object without searching further.
                    Logger.DoLog("FindServerObject({0}) found {1}.", new object[] {
                                nServerObjectId,
                                _fieldLine.ObjectType});
                    return _fieldLine;
                }
                // Check SetupRef
                if (((_fieldSetupId.IsLoaded 
                            && (_fieldSetupId.OID == nServerObjectId)))) {
                    // Setup follows the Line rule: it is created only when its coupler is loaded
                    // and its OID equals the requested id.
                    if ((_fieldSetup == null)) {
                        _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(this.SessionInstance, _fieldSetupId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", new object[] {
                                nServerObjectId,
                                _fieldSetup.ObjectType});
                    return _fieldSetup;
                }
                // Ids that match nothing above go to OnInternalFindServerObject, whose result,
                // possibly null, is returned.
                theFoundServerObject = OnInternalFindServerObject(nServerObjectId);
                return theFoundServerObject;
            }
            catch (Exception ex) {
                Logger.DoLog("Recipe.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Fills dictServerObjects with server objects reachable from this recipe, each mapped to a
        /// hierarchy level. Owned members that are not resource objects are recursed into. Line and
        /// Setup are added themselves, if they are server objects, and then recursed into. When
        /// bOnlyIncludeLoaded is true, unresolved references are not created and are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // Add child server objects to Internal collection
                ++nHierarchyLevel;
                // Resource objects are left out of the walk entirely, both as entries and as a
                // path to further children.
                if (((_fieldComments != null) 
                            && (_fieldComments.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldComments)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldBoardElements != null) 
                            && (_fieldBoardElements.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldBoardElements)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldBoard2Elements != null) 
                            && (_fieldBoard2Elements.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldBoard2Elements)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldAdditionalOperationInformation != null) 
                            && (_fieldAdditionalOperationInformation.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldAdditionalOperationInformation)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldWaferLevelPackageBoardElements != null) 
                            && (_fieldWaferLevelPackageBoardElements.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldWaferLevelPackageBoardElements)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldExternalLinks != null) 
                            && (_fieldExternalLinks.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldExternalLinks)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldPrinterBoardElement != null) 
                            && (_fieldPrinterBoardElement.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldPrinterBoardElement)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldPrinterBoard2Element != null) 
                            && (_fieldPrinterBoard2Element.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldPrinterBoard2Element)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Line is created only when the caller asked for more than loaded objects and the
                // coupler is loaded; otherwise a null Line stays null and is skipped below.
                if ((_fieldLine == null)) {
                    if (!bOnlyIncludeLoaded) {
                        if (_fieldLineId.IsLoaded) {
                            _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, _fieldLineId);
                        }
                    }
                }
                // Only references that are server objects are added to the dictionary and recursed
                // into.
                if (((_fieldLine != null) 
                            && _fieldLine.IsServerObject)) {
                    // Dictionary.Add throws on a duplicate key, so the check avoids that and keeps
                    // the level recorded when the object was first reached. The recursion still
                    // runs even when the object was already in the dictionary.
                    if ((dictServerObjects.ContainsKey(_fieldLine) == false)) {
                        dictServerObjects.Add(_fieldLine, nHierarchyLevel);
                    }
                    ((InternalIObject)(_fieldLine)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Same handling as Line: Setup is created only when bOnlyIncludeLoaded is false
                // and its coupler is loaded.
                if ((_fieldSetup == null)) {
                    if (!bOnlyIncludeLoaded) {
                        if (_fieldSetupId.IsLoaded) {
                            _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(this.SessionInstance, _fieldSetupId);
                        }
                    }
                }
                if (((_fieldSetup != null) 
                            && _fieldSetup.IsServerObject)) {
                    if ((dictServerObjects.ContainsKey(_fieldSetup) == false)) {
                        dictServerObjects.Add(_fieldSetup, nHierarchyLevel);
                    }
                    ((InternalIObject)(_fieldSetup)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the already raised level, so anything it adds sits at the same
                // depth as the children handled above.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("Recipe.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Appends sub-objects into the caller's list by recursing into owned members that are
        /// neither resource nor named objects. This method adds nothing to the list directly. Line
        /// and Setup are not visited, so references never contribute sub-objects here.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                // The condition (IsResourceObject || IsNamedObject) == false holds only when both
                // flags are false; a member that is either one is skipped with everything below
                // it.
                if (((_fieldComments != null) 
                            && ((_fieldComments.IsResourceObject || _fieldComments.IsNamedObject) == false))) {
                    ((InternalIObject)(_fieldComments)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldBoardElements != null) 
                            && ((_fieldBoardElements.IsResourceObject || _fieldBoardElements.IsNamedObject) == false))) {
                    ((InternalIObject)(_fieldBoardElements)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldBoard2Elements != null) 
                            && ((_fieldBoard2Elements.IsResourceObject || _fieldBoard2Elements.IsNamedObject) == false))) {
                    ((InternalIObject)(_fieldBoard2Elements)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldAdditionalOperationInformation != null) 
                            && ((_fieldAdditionalOperationInformation.IsResourceObject || _fieldAdditionalOperationInformation.IsNamedObject) == false))) {
                    ((InternalIObject)(_fieldAdditionalOperationInformation)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldWaferLevelPackageBoardElements != null) 
                            && ((_fieldWaferLevelPackageBoardElements.IsResourceObject || _fieldWaferLevelPackageBoardElements.IsNamedObject) == false))) {
                    ((InternalIObject)(_fieldWaferLevelPackageBoardElements)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldExternalLinks != null) 
                            && ((_fieldExternalLinks.IsResourceObject || _fieldExternalLinks.IsNamedObject) == false))) {
                    ((InternalIObject)(_fieldExternalLinks)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldPrinterBoardElement != null) 
                            && ((_fieldPrinterBoardElement.IsResourceObject || _fieldPrinterBoardElement.IsNamedObject) == false))) {
                    ((InternalIObject)(_fieldPrinterBoardElement)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldPrinterBoard2Element != null) 
                            && ((_fieldPrinterBoard2Element.IsResourceObject || _fieldPrinterBoard2Element.IsNamedObject) == false))) {
                    ((InternalIObject)(_fieldPrinterBoard2Element)).InternalGetChildSubObjects(childObjects);
                }
                // OnInternalGetChildSubObjects runs last, so anything it appends comes after the
                // owned members' sub-objects in the list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("Recipe.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Obsolete int overload; it widens the OID to long and forwards to the long version of the
        /// reference check.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy(((long)(nOid)));
        }
    }
}
