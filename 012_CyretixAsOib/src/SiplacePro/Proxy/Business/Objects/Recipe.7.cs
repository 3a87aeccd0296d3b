/*
 * Applies server-pushed property changes to a Recipe proxy, swaps property values for undo and
 * redo, and finds objects by OID in the recipe's object tree. The public find and query methods
 * wrap Internal counterparts: they log a start message when debug logging is on, log and rethrow
 * any exception, and log the outcome in a finally block. The deep search checks the recipe's own
 * OID, then each child field in a fixed order, recursing into each child, and finally a hook.
 * Setup and PrinterSetup are created from their ID couplers only when the search reaches them. The
 * int-OID overloads widen the OID to long and forward it.
 */
#pragma warning disable 1591
#pragma warning disable IDE1006
#pragma warning disable IDE0058

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Packets are handled one at a time, in the order the notification lists them. For a
        /// listed Recipe property, the packet's version and new value go to a helper together with
        /// the backing field passed by ref, so the helper can replace the field in place. Any other
        /// id reaches OnCustomProcessUpdateNotification, so no packet is silently dropped here.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                // PropertyId_Int is cast to the PropertyId enum; an integer with no named member
                // still converts without error and ends up in the default branch.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.Recipe_ConveyorLane:
                        SetVersionAndUpdate(PropertyId.Recipe_ConveyorLane, version, ref _fieldConveyorLane, (ConveyorLaneType)packet.NewValue);
                        break;
                    case PropertyId.Recipe_SetupRef:
                        // Reference properties arrive as a long OID, so the helper gets both the
                        // cached Setup field and its ID coupler, unlike plain values, which only
                        // pass the field.
                        SetVersionAndUpdateReference(PropertyId.Recipe_SetupRef, version, ref _fieldSetup, _fieldSetupId, (long)packet.NewValue);
                        break;
                    case PropertyId.Recipe_RecipeCycleTime:
                        SetVersionAndUpdate(PropertyId.Recipe_RecipeCycleTime, version, ref _fieldRecipeCycleTime, (int)packet.NewValue);
                        break;
                    case PropertyId.Recipe_GenerateTraceInformation:
                        SetVersionAndUpdate(PropertyId.Recipe_GenerateTraceInformation, version, ref _fieldGenerateTraceInformation, (bool)packet.NewValue);
                        break;
                    case PropertyId.Recipe_AverageUtilization:
                        SetVersionAndUpdate(PropertyId.Recipe_AverageUtilization, version, ref _fieldAverageUtilization, (double)packet.NewValue);
                        break;
                    case PropertyId.Recipe_AdditionalOperationInformation:
                        SetVersionAndUpdate(PropertyId.Recipe_AdditionalOperationInformation, version, ref _fieldAdditionalOperationInformation, (AdditionalOperationInformation)packet.NewValue);
                        break;
                    case PropertyId.Recipe_SplitTableModeSetting:
                        SetVersionAndUpdate(PropertyId.Recipe_SplitTableModeSetting, version, ref _fieldSplitTableModeSetting, (SplitTableMode)packet.NewValue);
                        break;
                    case PropertyId.Recipe_LotSizeCountUnit:
                        SetVersionAndUpdate(PropertyId.Recipe_LotSizeCountUnit, version, ref _fieldLotSizeCountUnit, (LotSizeCountUnit)packet.NewValue);
                        break;
                    case PropertyId.Recipe_SpecialHandling:
                        SetVersionAndUpdate(PropertyId.Recipe_SpecialHandling, version, ref _fieldSpecialHandling, (RecipeHandling)packet.NewValue);
                        break;
                    case PropertyId.Recipe_FractionNumber:
                        SetVersionAndUpdate(PropertyId.Recipe_FractionNumber, version, ref _fieldFractionNumber, (int)packet.NewValue);
                        break;
                    case PropertyId.Recipe_FractionCount:
                        SetVersionAndUpdate(PropertyId.Recipe_FractionCount, version, ref _fieldFractionCount, (int)packet.NewValue);
                        break;
                    case PropertyId.Recipe_PrinterSetupRef:
                        // Same reference pattern as SetupRef: the cached PrinterSetup object and
                        // its ID coupler are handed over with the new OID.
                        SetVersionAndUpdateReference(PropertyId.Recipe_PrinterSetupRef, version, ref _fieldPrinterSetup, _fieldPrinterSetupId, (long)packet.NewValue);
                        break;
                    case PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
                        SetVersionAndUpdate(PropertyId.Recipe_CheckIntegrityForAllConveyorLanes, version, ref _fieldCheckIntegrityForAllConveyorLanes, (bool)packet.NewValue);
                        break;
                    case PropertyId.Recipe_BoardElement2OptimzationMode:
                        SetVersionAndUpdate(PropertyId.Recipe_BoardElement2OptimzationMode, version, ref _fieldBoardElement2OptimzationMode, (RecipeBoard2OptimizationMode)packet.NewValue);
                        break;
                    case PropertyId.Recipe_EnableProxyMode:
                        SetVersionAndUpdate(PropertyId.Recipe_EnableProxyMode, version, ref _fieldEnableProxyMode, (bool)packet.NewValue);
                        break;
                    default:
                        // The hook gets the whole packet, not just the value, so it can read the
                        // id and version itself.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // int widens to long without loss, e.g. 42 becomes 42L and -5 becomes -5L, so this
            // overload adds no behaviour beyond the long version.
            return FindObject((long)nOid);
        }

        public override IObject FindObject(long nOid)
        {
            IObject result = null;

            // Only the start message depends on debug being enabled; the result messages in the
            // finally block are written without that check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                // The bare throw rethrows with the original stack trace. InternalFindObject logs
                // the same failure before rethrowing, so one exception produces two error entries.
                throw;
            }
            finally
            {
                // The finally block runs on failure too; result is then still null, so a "did not
                // find" line is logged before the exception propagates.
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            // Null means no object with that OID was found; that is not treated as an error.
            return result;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widening forward, same as the FindObject overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging wrapper as FindObject, but around the deep search that walks into child
        /// objects and references.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                // InternalFindObjectDeep also logs before rethrowing, so a failure in the deep
                // walk is logged twice.
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return result;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try so that the finally block's Count access never runs on a null
            // dictionary.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException(nameof(dictServerObjects));
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                // Returning inside the try still runs the finally block, so the count message is
                // logged on every exit, including exceptions.
                return;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // Count covers the whole dictionary, including entries the caller put in
                // beforehand: a caller passing 3 entries whose walk adds 2 sees 5 logged.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// The list is filled in place by the internal method. Unlike the other wrappers, there is
        /// no start or result logging, only error logging.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException(nameof(childObjects));
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widening forward to the long overload.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Same wrapper pattern as FindObject around InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return result;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// result starts false, so if the internal check throws, the finally block logs "returning:
        /// False" before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
            }
            return result;
        }

        /// <summary>
        /// Swaps rather than sets: each case stores the field's current value, writes the value
        /// held by the undo entry, and hands the displaced value back. The same operation applied
        /// again therefore reverses itself and can serve as redo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only index 0 is read, so each operation is handled here as a change to a single
            // property.
            var undoProperty = operation[0];
            var propertyId = undoProperty.Id;
            // Worked example for cycle time: field 120, entry value 100. The field becomes 100 and
            // the entry's value becomes 120, so a second call restores 120.
            object currentValue = undoProperty.Value;

            switch (propertyId)
            {
                case PropertyId.Recipe_ConveyorLane:
                    // The message shows the field's present value first, then the value about to
                    // be restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConveyorLane + "] Orig Value = [" + currentValue + "].","Undo");
                    // The old value is boxed into an object before the field is overwritten, so it
                    // can be written back into the undo entry afterwards.
                    object conveyorLane = _fieldConveyorLane;
                    _fieldConveyorLane = (ConveyorLaneType)currentValue;
                    currentValue = conveyorLane;
                    break;
                case PropertyId.Recipe_SetupRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSetup + "] Orig Value = [" + currentValue + "].", "Undo");
                    Setup setup = _fieldSetup;
                    // A reference cast from object passes null through, so an undo entry can
                    // restore "no setup".
                    _fieldSetup = (Setup)currentValue;
                    // The ID coupler is kept in step with the restored object; a null reference is
                    // recorded as OID 0L.
                    if (_fieldSetup != null)
                    {
                        _fieldSetupId.SetOID(_fieldSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldSetupId.SetOID(0L, SessionInstance);
                    }
                    currentValue = setup;
                    break;
                case PropertyId.Recipe_RecipeCycleTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRecipeCycleTime + "] Orig Value = [" + currentValue + "].", "Undo");
                    object recipeCycleTime = _fieldRecipeCycleTime;
                    _fieldRecipeCycleTime = (int)currentValue;
                    currentValue = recipeCycleTime;
                    break;
                case PropertyId.Recipe_GenerateTraceInformation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldGenerateTraceInformation.ToString() + "] Orig Value = [" + currentValue + "].", "Undo");
                    object generateTraceInformation = _fieldGenerateTraceInformation;
                    _fieldGenerateTraceInformation = (bool)currentValue;
                    currentValue = generateTraceInformation;
                    break;

                case PropertyId.Recipe_AverageUtilization:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAverageUtilization + "] Orig Value = [" + currentValue + "].", "Undo");
                    object averageUtilization = _fieldAverageUtilization;
                    _fieldAverageUtilization = (double)currentValue;
                    currentValue = averageUtilization;
                    break;

                case PropertyId.Recipe_SplitTableModeSetting:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSplitTableModeSetting + "] Orig Value = [" + currentValue + "].", "Undo");
                    object splitTableModeSetting = _fieldSplitTableModeSetting;
                    _fieldSplitTableModeSetting = (SplitTableMode)currentValue;
                    currentValue = splitTableModeSetting;
                    break;

                case PropertyId.Recipe_SpecialHandling:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSpecialHandling + "] Orig Value = [" + currentValue + "].", "Undo");
                    object specialHandling = _fieldSpecialHandling;
                    _fieldSpecialHandling = (RecipeHandling)currentValue;
                    currentValue = specialHandling;
                    break;

                case PropertyId.Recipe_FractionNumber:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFractionNumber + "] Orig Value = [" + currentValue + "].", "Undo");
                    object fractionNumber = _fieldFractionNumber;
                    _fieldFractionNumber = (int)currentValue;
                    currentValue = fractionNumber;
                    break;
                case PropertyId.Recipe_FractionCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFractionCount + "] Orig Value = [" + currentValue + "].", "Undo");
                    object fractionCount = _fieldFractionCount;
                    _fieldFractionCount = (int)currentValue;
                    currentValue = fractionCount;
                    break;
                case PropertyId.Recipe_PrinterSetupRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrinterSetup + "] Orig Value = [" + currentValue + "].", "Undo");
                    PrinterSetup printerSetup = _fieldPrinterSetup;
                    // Same pattern as the Setup case: the object is swapped and its coupler is set
                    // to its OID, or 0L when null.
                    _fieldPrinterSetup = (PrinterSetup)currentValue;
                    if (_fieldPrinterSetup != null)
                    {
                        _fieldPrinterSetupId.SetOID(_fieldPrinterSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldPrinterSetupId.SetOID(0L, SessionInstance);
                    }
                    currentValue = printerSetup;
                    break;
                case PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCheckIntegrityForAllConveyorLanes.ToString() + "] Orig Value = [" + currentValue + "].", "Undo");
                    object checkIntegrityForAllConveyorLanes = _fieldCheckIntegrityForAllConveyorLanes;
                    _fieldCheckIntegrityForAllConveyorLanes = (bool)currentValue;
                    currentValue = checkIntegrityForAllConveyorLanes;
                    break;

                case PropertyId.Recipe_BoardElement2OptimzationMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardElement2OptimzationMode + "] Orig Value = [" + currentValue + "].", "Undo");
                    object boardElement2OptimzationMode = _fieldBoardElement2OptimzationMode;
                    _fieldBoardElement2OptimzationMode = (RecipeBoard2OptimizationMode)currentValue;
                    currentValue = boardElement2OptimzationMode;
                    break;
                case PropertyId.Recipe_EnableProxyMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldEnableProxyMode.ToString() + "] Orig Value = [" + currentValue + "].", "Undo");
                    object enableProxyMode = _fieldEnableProxyMode;
                    _fieldEnableProxyMode = (bool)currentValue;
                    currentValue = enableProxyMode;
                    break;

                default:
                    // Ids not listed here go to the hook, and whatever it returns becomes the
                    // value stored back into the undo entry.
                    currentValue = OnCustomUndo(propertyId, currentValue);
                    break;
            }
            // Writing the displaced value back is what makes the entry reversible; without it, a
            // second call would reapply the same value.
            undoProperty.Value = currentValue;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widening forward to the long overload.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow lookup: it matches the recipe's own OID, otherwise it delegates to
        /// InternalFindSubObject, without the reference walk done by the deep variant.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception exception)
            {
                // Logged here and again by the public FindObject wrapper when called through it.
                Logger.DoLog("Recipe.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widening forward to the long overload.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Search order is self, Setup, comments, board elements, board 2 elements, additional
        /// operation information, wafer-level package board elements, external links, PrinterSetup,
        /// then the hook. The first match wins, so an OID present under two children resolves to
        /// the earlier one.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject result = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                // The Setup object is created only when no cached object exists and the coupler
                // reports it is loaded. A search can therefore fill _fieldSetup as a side effect;
                // when the coupler is not loaded, the Setup branch is skipped.
                if ((_fieldSetup == null) && _fieldSetupId.IsLoaded)
                {
                    _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
                }

                if (_fieldSetup != null)
                {
                    // Each child's own OID is compared before recursing, so a direct hit costs no
                    // descent.
                    if (_fieldSetup.OID_Long == nOid)
                    {
                        return _fieldSetup;
                    }
                    // The cast to InternalIObject reaches the child's internal deep search, which
                    // does not add the public wrapper's logging.
                    result = ((InternalIObject)_fieldSetup).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                // The following children are searched only if their fields are already non-null;
                // unlike Setup and PrinterSetup, nothing is created for them here.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    result = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (_fieldBoardElements != null)
                {
                    if (_fieldBoardElements.OID_Long == nOid)
                    {
                        return _fieldBoardElements;
                    }
                    result = ((InternalIObject)_fieldBoardElements).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (_fieldBoard2Elements != null)
                {
                    if (_fieldBoard2Elements.OID_Long == nOid)
                    {
                        return _fieldBoard2Elements;
                    }
                    result = ((InternalIObject)_fieldBoard2Elements).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (_fieldAdditionalOperationInformation != null)
                {
                    if (_fieldAdditionalOperationInformation.OID_Long == nOid)
                    {
                        return _fieldAdditionalOperationInformation;
                    }
                    result = ((InternalIObject)_fieldAdditionalOperationInformation).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (_fieldWaferLevelPackageBoardElements != null)
                {
                    if (_fieldWaferLevelPackageBoardElements.OID_Long == nOid)
                    {
                        return _fieldWaferLevelPackageBoardElements;
                    }
                    result = ((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    result = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                // Same lazy creation as Setup: PrinterSetup is built from its coupler only when it
                // is uncached and the coupler is loaded.
                if ((_fieldPrinterSetup == null) && _fieldPrinterSetupId.IsLoaded)
                {
                    _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
                }

                if (_fieldPrinterSetup != null)
                {
                    if (_fieldPrinterSetup.OID_Long == nOid)
                    {
                        return _fieldPrinterSetup;
                    }
                    result = ((InternalIObject)_fieldPrinterSetup).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                // Reached only when nothing matched; the hook's return value, possibly null, is
                // the final result.
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widening forward to the long overload of InternalFindServerObject.
            return InternalFindServerObject((long)nServerObjectId);
        }
    }
}
