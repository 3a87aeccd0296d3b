/*
 * Routes the station's object-tree operations through the four child objects it holds directly
 * (comments, hardware configuration, external links and static vision system), then through a
 * per-class hook. The public methods check their arguments, log, and hand off to a matching
 * Internal method. Each Internal method checks the station's own OID first, visits the children in
 * a fixed order, and finally calls an On... hook for anything beyond them. The Int32 OID overloads
 * are marked obsolete and only forward to the Int64 versions. IUndo.Undo swaps one recorded
 * property value with the current field value, so replaying the same operation reverses it.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation, IRestrictionTargetBase, IUndo
    {
    #region Methods

        #region ServerObject

        /// <summary>
        /// Collects server objects below this station into dictServerObjects, which the caller owns
        /// and which the Internal method and the children fill in place. The count logged in the
        /// finally block is the dictionary's size after the walk. It includes any entries the
        /// caller added beforehand and, on failure, whatever was added before the exception.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The Internal method has no null check of its own, so this is the only guard on the
            // dictionary in this file; a null dictionary fails before any logging or traversal.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            // The start message is built only when debug logging is on, while the closing message
            // in the finally block is not wrapped in this check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                // Exceptions are logged at Error level and rethrown with a bare throw, which keeps
                // the original stack trace for the caller.
                Logger.DoLog("Station.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
            }
        }

        #endregion

        #region SubObject

        /// <summary>
        /// Appends sub-objects to the caller's list. Unlike the server-object walk, no start or end
        /// message is logged and no hierarchy level is passed down.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region IObject

        /// <summary>
        /// Widens the Int32 OID and forwards it, so both overloads share one lookup and logging
        /// path.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject(nServerObjectId.ToLong());
        }
         
        /// <summary>
        /// Returns the first object in the station's subtree whose OID matches, or null; the search
        /// order is set by InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject iRetObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
            }

            try
            {
                iRetObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result message is written even when the lookup throws. iRetObject is still
                // null then, so the log shows "did not find Object" just before the rethrown
                // exception propagates.
                if (iRetObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, iRetObject.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
                }
            }

            return iRetObject;
        }


        /// <summary>
        /// Widens the Int32 OID and forwards it to the Int64 overload below.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy(nOid.ToLong());
        }

        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean blnRet = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
            }

            try
            {
                blnRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // On an exception blnRet is still false, so this logs "returning: False" even
                // though the method then rethrows instead of returning.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, blnRet, this);
            }

            return blnRet;
        }

        #endregion
    
        #region IUndo

        /// <summary>
        /// Restores one property from the first entry of the operation by swapping. The recorded
        /// value goes into the backing field, and the field's previous value is written back into
        /// the same UndoProperty, so applying the operation again switches the field back. Example:
        /// OffsetX is 5.0 and the entry holds 2.0; after Undo the field is 2.0 and the entry holds
        /// 5.0. Only operation[0] is read, and fields are assigned directly, so no property setter
        /// runs.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId propId = property.Id;
            Object value = property.Value;
            // Each case unboxes value to the field's exact type. For the Boolean, Double and Int32
            // fields, a null value throws NullReferenceException, and a boxed value of another
            // numeric type throws InvalidCastException. Either one happens after the log line but
            // before the field changes.
            switch (propId)
            {
                case PropertyId.Station_CanScanComponentBarcodes:
                {
                    // The log line records the current field value and the recorded value before
                    // the swap takes place.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldCanScanComponentBarcodes + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Boolean tempValue = _fieldCanScanComponentBarcodes;
                    _fieldCanScanComponentBarcodes = (Boolean)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_HasPCBBarcodeReadingSystem:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldHasPCBBarcodeReadingSystem + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Boolean tempValue = _fieldHasPCBBarcodeReadingSystem;
                    _fieldHasPCBBarcodeReadingSystem = (Boolean)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_OffsetX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Double tempValue = _fieldOffsetX;
                    _fieldOffsetX = (Double)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_OffsetY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Double tempValue = _fieldOffsetY;
                    _fieldOffsetY = (Double)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_OffsetZ:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Double tempValue = _fieldOffsetZ;
                    _fieldOffsetZ = (Double)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_SkipPCB:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSkipPCB + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    SkipBoardWithUnknownBarcode tempValue = _fieldSkipPCB;
                    _fieldSkipPCB = (SkipBoardWithUnknownBarcode)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_IPAddress:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldIPAddress + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Int32 tempValue = _fieldIPAddress;
                    _fieldIPAddress = (Int32)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_FixedConveyorRailDefaultDistanceOffset:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldFixedConveyorRailDefaultDistanceOffset + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Double tempValue = _fieldFixedConveyorRailDefaultDistanceOffset;
                    _fieldFixedConveyorRailDefaultDistanceOffset = (Double)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_Allow407TraceSOKO:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAllow407TraceSOKO + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Boolean tempValue = _fieldAllow407TraceSOKO;
                    _fieldAllow407TraceSOKO = (Boolean)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_MaxNumberOfPlacementsPerGantry:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldMaxNumberOfPlacementsPerGantry + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Int32 tempValue = _fieldMaxNumberOfPlacementsPerGantry;
                    _fieldMaxNumberOfPlacementsPerGantry = (Int32)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_TraceabilitySystem:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldTraceabilitySystem + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Boolean tempValue = _fieldTraceabilitySystem;
                    _fieldTraceabilitySystem = (Boolean)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_HardwareConfiguration:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldHardwareConfiguration + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // Child objects need more than a swap. The current child is passed to
                    // RemoveFromSubObjectCacheAndSetParentNull only when it is a different
                    // instance from the incoming one, so undoing to the same object does not
                    // detach it. A non-null incoming object then gets this station through
                    // SetParent and is registered through AddToServerObjectSubObjectCache. A null
                    // value leaves the station without this child.
                    if (_fieldHardwareConfiguration != null && !ReferenceEquals(_fieldHardwareConfiguration, (HardwareConfiguration)value))
                    {
                        _fieldHardwareConfiguration.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    // The outgoing reference is kept so it becomes the stored value for a later
                    // replay, even though it may have been detached above.
                    var temp = _fieldHardwareConfiguration;
                    _fieldHardwareConfiguration = (HardwareConfiguration)value;

                    if (_fieldHardwareConfiguration != null)
                    {
                        // SetParent runs before the cache registration, so the object already
                        // refers to this station when it is added.
                        _fieldHardwareConfiguration.SetParent(this, false, true);
                        _fieldHardwareConfiguration.AddToServerObjectSubObjectCache(this);
                    }

                    value = temp;
                    break;
                }
                case PropertyId.Station_EnableAlternativeComponents:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldEnableAlternativeComponents + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Boolean tempValue = _fieldEnableAlternativeComponents;
                    _fieldEnableAlternativeComponents = (Boolean)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_OddShapedComponentOption:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOddShapedComponentOption + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Boolean tempValue = _fieldOddShapedComponentOption;
                    _fieldOddShapedComponentOption = (Boolean)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_SoftwareVersion:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // String fields accept a null recorded value, unlike the value-typed cases.
                    String tempValue = _fieldSoftwareVersion;
                    _fieldSoftwareVersion = (String)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_DefaultStationTopologyConfiguration:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldDefaultStationTopologyConfiguration + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // Although this is an object reference, it is swapped like a plain value,
                    // without the detach and re-parent steps used for HardwareConfiguration and
                    // StaticVisionSystem.
                    StationTopologyConfiguration tempValue = _fieldDefaultStationTopologyConfiguration;
                    _fieldDefaultStationTopologyConfiguration = (StationTopologyConfiguration)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_IPName:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldIPName + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    String tempValue = _fieldIPName;
                    _fieldIPName = (String)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_WhisperDownTheLine:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldWhisperDownTheLine + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Boolean tempValue = _fieldWhisperDownTheLine;
                    _fieldWhisperDownTheLine = (Boolean)value;
                    value = tempValue;
                    break;
                }
                case PropertyId.Station_StaticVisionSystem:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldStaticVisionSystem + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // Same detach, swap and re-attach sequence as HardwareConfiguration.
                    // ReferenceEquals compares identity, so an equal but distinct instance still
                    // causes the current one to be detached.
                    if (_fieldStaticVisionSystem != null && !ReferenceEquals(_fieldStaticVisionSystem, (StaticVisionSystem)value))
                    {
                        _fieldStaticVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    var temp = _fieldStaticVisionSystem;
                    _fieldStaticVisionSystem = (StaticVisionSystem)value;

                    if (_fieldStaticVisionSystem != null)
                    {
                        _fieldStaticVisionSystem.SetParent(this, false, true);
                        _fieldStaticVisionSystem.AddToServerObjectSubObjectCache(this);
                    }

                    value = temp;
                    break;
                }
                case PropertyId.Station_SetupCenterServicesWithoutVerification:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSetupCenterServicesWithoutVerification + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    Boolean tempValue = _fieldSetupCenterServicesWithoutVerification;
                    _fieldSetupCenterServicesWithoutVerification = (Boolean)value;
                    value = tempValue;
                    break;
                }

                default:
                {
                    // Property ids not handled above go to OnCustomUndo, whose return value takes
                    // the place of the swapped-out previous value.
                    value = OnCustomUndo(propId, value);
                    break;
                }
            }

            // Writing the previous value back is what makes the entry reversible; without it, a
            // replay would reapply the same value.
            property.Value = value;
        }
        #endregion

        #region Search

        /// <summary>
        /// Widens the Int32 OID and forwards it to the Int64 overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject(nOid.ToLong());
        }

        /// <summary>
        /// Matches only this station itself or what InternalFindSubObject returns. Unlike
        /// InternalFindObjectDeep, this method does not walk the four child fields itself.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep(nOid.ToLong());
        }

        /// <summary>
        /// Depth-first search in a fixed order: self, then Comments, HardwareConfiguration,
        /// ExternalLinks and StaticVisionSystem, and last OnInternalFindObjectDeep. The first hit
        /// wins, so if two objects share an OID, the one under the earlier field is returned. Null
        /// children are skipped, and each child's own OID is tested before its subtree is searched.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject iRetObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    // The cast reaches the child's internal search; it throws InvalidCastException
                    // if the child's runtime type does not implement InternalIObject.
                    iRetObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (iRetObject != null)
                    {
                        return iRetObject;
                    }
                }

                if (_fieldHardwareConfiguration != null)
                {
                    if (_fieldHardwareConfiguration.OID_Long == nOid)
                    {
                        return _fieldHardwareConfiguration;
                    }
                    iRetObject = ((InternalIObject)_fieldHardwareConfiguration).InternalFindObjectDeep(nOid);
                    if (iRetObject != null)
                    {
                        return iRetObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    iRetObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (iRetObject != null)
                    {
                        return iRetObject;
                    }
                }

                if (_fieldStaticVisionSystem != null)
                {
                    if (_fieldStaticVisionSystem.OID_Long == nOid)
                    {
                        return _fieldStaticVisionSystem;
                    }
                    iRetObject = ((InternalIObject)_fieldStaticVisionSystem).InternalFindObjectDeep(nOid);
                    if (iRetObject != null)
                    {
                        return iRetObject;
                    }
                }

                // Reached only when no child subtree matched; the hook's result, possibly null, is
                // returned unchanged.
                iRetObject = OnInternalFindObjectDeep(nOid);

                return iRetObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject(nServerObjectId.ToLong());
        }

        /// <summary>
        /// Uses the same field order as InternalFindObjectDeep, but the children's OIDs are not
        /// compared here. Each child's own InternalFindServerObject decides whether it or something
        /// beneath it matches, and a null result moves on to the next field.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject iRetObject;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    iRetObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);

                    if (iRetObject != null)
                    {
                        return iRetObject;
                    }
                }

                if (_fieldHardwareConfiguration != null)
                {
                    iRetObject = ((InternalIObject)_fieldHardwareConfiguration).InternalFindServerObject(nServerObjectId);

                    if (iRetObject != null)
                    {
                        return iRetObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    iRetObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);

                    if (iRetObject != null)
                    {
                        return iRetObject;
                    }
                }

                if (_fieldStaticVisionSystem != null)
                {
                    iRetObject = ((InternalIObject)_fieldStaticVisionSystem).InternalFindServerObject(nServerObjectId);

                    if (iRetObject != null)
                    {
                        return iRetObject;
                    }
                }

                // Reached only when neither the station nor any child subtree matched; its result
                // is returned as is.
                iRetObject = OnInternalFindServerObject(nServerObjectId);

                return iRetObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region Hierarchy

        #region ServerObject

        /// <summary>
        /// Fills dictServerObjects by handing off to each child that is not a resource object, then
        /// to OnInternalGetChildServerObjects. The station does not add itself to the dictionary in
        /// this method.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a by-value copy, so the increment reaches every call below
                // but not the caller. If called with 2, all four children and the hook receive 3,
                // and siblings never see each other's increments.
                nHierarchyLevel++;

                // A resource object is skipped together with its whole subtree. bOnlyIncludeLoaded
                // is passed through unchanged and is not tested at this level.
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldHardwareConfiguration != null && !_fieldHardwareConfiguration.IsResourceObject)
                {
                    ((InternalIObject)_fieldHardwareConfiguration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldStaticVisionSystem != null && !_fieldStaticVisionSystem.IsResourceObject)
                {
                    ((InternalIObject)_fieldStaticVisionSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region SubObject

        /// <summary>
        /// Appends into the shared childObjects list in field order, then lets
        /// OnInternalGetChildSubObjects add more. The list is never cleared here, and nothing in
        /// this method removes duplicates.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Named objects are excluded as well as resource objects, which the server-object
                // walk does not do. A child failing either test contributes nothing, including its
                // descendants.
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldHardwareConfiguration != null && !_fieldHardwareConfiguration.IsResourceObject && !_fieldHardwareConfiguration.IsNamedObject)
                {
                    ((InternalIObject)_fieldHardwareConfiguration).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldStaticVisionSystem != null && !_fieldStaticVisionSystem.IsResourceObject && !_fieldStaticVisionSystem.IsNamedObject)
                {
                    ((InternalIObject)_fieldStaticVisionSystem).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region IReferenced
        /// <summary>
        /// Widens the Int32 OID and forwards it to the Int64 overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy(nOid.ToLong());
        }

        /// <summary>
        /// Returns true as soon as the OID equals this station's, a direct child's, or one found by
        /// a child's own recursive check, in the same field order as the searches. Only when all of
        /// these fail does OnInternalIsReferencedInHierarchy decide.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldHardwareConfiguration != null)
                {
                    if (_fieldHardwareConfiguration.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldHardwareConfiguration).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldStaticVisionSystem != null)
                {
                    if (_fieldStaticVisionSystem.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldStaticVisionSystem).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // The hook's answer is final: false here means no match among the station, its
                // four children, their subtrees or the hook's own objects.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion

    #endregion
    }
}
