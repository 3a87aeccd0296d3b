namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Interfaces;

    public sealed partial class Station
    {
        /// <summary>
        /// Finds an object in the Object Tree.<br/><br/>
        /// 
        /// The system clients navigate within the data model to the object they
        /// are interested in.<br/>
        /// This function has the same functionality as FindObject, but
        /// this method is used if there is no reference to the object tree
        /// itself.<br/><br/>
        /// The methods attributes are MustCallAfterCtor, IgnoreRecursion, IgnoreResources.
        /// </summary>
        /// <param name="nServerObjectId">The id to get the object for.</param>
        /// <returns><br/>
        /// The found object
        /// </returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // This stays null unless the search returns a match. The finally block relies on it to
            // choose its message, and it is also still null when the search throws.
            IObject theObject = null;

            // Only the start message is guarded by the debug check. The result message in the
            // finally block is written unconditionally.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }

            try
            {
                // The long overload checks this station first, then its direct children in a fixed
                // order, then the OnInternalFindServerObject hook.
                theObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("Station.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                // A bare throw keeps the original stack trace; the error entry is written just
                // before the rethrow.
                throw;
            }
            finally
            {
                // The finally block also runs on the exception path. There theObject is still
                // null, so the error entry is followed by a "did not find" entry.
                if (theObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, theObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }

            return theObject;
        }


        /// <summary>
        /// Checks if this object is referenced somewhere in the object tree.<br/><br/>
        /// 
        /// Tests the passed OID and any associated sub-objects if they are referenced somewhere
        /// in the data model.<br/>
        /// This method assumes that the object tree includes every single object in the local cache.<br/><br/>
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <returns><br/>
        /// Reference status.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widening int to long keeps every int value unchanged, so this returns the same
            // result as the long overload.
            return this.IsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// Checks if this object is referenced somewhere in the object tree.<br/><br/>
        /// 
        /// Tests the passed OID and any associated sub-objects if they are referenced somewhere
        /// in the data model.<br/>
        /// This method assumes that the object tree includes every single object in the local cache.<br/><br/>
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <returns><br/>
        /// Reference status.
        /// </returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // The scope is disposed when the using block ends, including when an exception is
            // rethrown, so every entry written inside carries this context.
            using (Log4NetRuntimeContextScope theLogContext = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // This defaults to false. If the internal check throws, the finally block logs
                // false before the exception propagates.
                var referenced = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
                }
                try
                {
                    referenced = this.InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Station.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // This is written unconditionally, unlike the start message, so every call
                    // leaves a result entry.
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, referenced, this.ToString());
                }

                return referenced;
            }
        }


        /// <summary>
        /// Reverts an operation.
        /// </summary>
        /// <param name="operation">
        /// </param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read; any further entries in the same
            // UndoOperation are ignored by this method.
            var theUndoProperty = operation[0];
            var theUndoPropertyId = theUndoProperty.Id;
            var theUndoPropertyValue = theUndoProperty.Value;
            switch (theUndoPropertyId)
            {
                case PropertyId.Station_CanScanComponentBarcodes:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldCanScanComponentBarcodes.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldCanScanComponentBarcodes = this._fieldCanScanComponentBarcodes;
                    // This is an unboxing cast. A null or differently typed value throws before
                    // the field changes, though the log line above has already been written.
                    this._fieldCanScanComponentBarcodes = (bool)theUndoPropertyValue;
                    // The old value goes back into the undo entry, so after this call the entry
                    // holds the value that was just replaced. Applying the same operation again
                    // swaps the two values back.
                    theUndoPropertyValue = oldCanScanComponentBarcodes;
                    break;

                case PropertyId.Station_HasPCBBarcodeReadingSystem:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldHasPCBBarcodeReadingSystem.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldHasPCBBarcodeReadingSystem = this._fieldHasPCBBarcodeReadingSystem;
                    this._fieldHasPCBBarcodeReadingSystem = (bool)theUndoPropertyValue;
                    theUndoPropertyValue = oldHasPCBBarcodeReadingSystem;
                    break;

                case PropertyId.Station_OffsetX:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldOffsetX.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldOffsetX = this._fieldOffsetX;
                    this._fieldOffsetX = (double)theUndoPropertyValue;
                    theUndoPropertyValue = oldOffsetX;
                    break;

                case PropertyId.Station_OffsetY:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldOffsetY.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldOffsetY = this._fieldOffsetY;
                    this._fieldOffsetY = (double)theUndoPropertyValue;
                    theUndoPropertyValue = oldOffsetY;
                    break;

                case PropertyId.Station_OffsetZ:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldOffsetZ.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldOffsetZ = this._fieldOffsetZ;
                    this._fieldOffsetZ = (double)theUndoPropertyValue;
                    theUndoPropertyValue = oldOffsetZ;
                    break;

                case PropertyId.Station_SkipPCB:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldSkipPCB.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldSkipPCB = this._fieldSkipPCB;
                    this._fieldSkipPCB = (SkipBoardWithUnknownBarcode)theUndoPropertyValue;
                    theUndoPropertyValue = oldSkipPCB;
                    break;

                case PropertyId.Station_IPAddress:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldIPAddress.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldIPAddress = this._fieldIPAddress;
                    // The undo value must be a boxed int. A boxed long or uint fails this unboxing
                    // cast even when the number would fit.
                    this._fieldIPAddress = (int)theUndoPropertyValue;
                    theUndoPropertyValue = oldIPAddress;
                    break;

                case PropertyId.Station_FixedConveyorRailDefaultDistanceOffset:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldFixedConveyorRailDefaultDistanceOffset.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldFixedConveyorRailDefaultDistanceOffset = this._fieldFixedConveyorRailDefaultDistanceOffset;
                    this._fieldFixedConveyorRailDefaultDistanceOffset = (double)theUndoPropertyValue;
                    theUndoPropertyValue = oldFixedConveyorRailDefaultDistanceOffset;
                    break;

                case PropertyId.Station_Allow407TraceSOKO:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldAllow407TraceSOKO.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldAllow407TraceSOKO = this._fieldAllow407TraceSOKO;
                    this._fieldAllow407TraceSOKO = (bool)theUndoPropertyValue;
                    theUndoPropertyValue = oldAllow407TraceSOKO;
                    break;

                case PropertyId.Station_MaxNumberOfPlacementsPerGantry:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldMaxNumberOfPlacementsPerGantry.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldMaxNumberOfPlacementsPerGantry = this._fieldMaxNumberOfPlacementsPerGantry;
                    this._fieldMaxNumberOfPlacementsPerGantry = (int)theUndoPropertyValue;
                    theUndoPropertyValue = oldMaxNumberOfPlacementsPerGantry;
                    break;

                case PropertyId.Station_TraceabilitySystem:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldTraceabilitySystem.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldTraceabilitySystem = this._fieldTraceabilitySystem;
                    this._fieldTraceabilitySystem = (bool)theUndoPropertyValue;
                    theUndoPropertyValue = oldTraceabilitySystem;
                    break;

                case PropertyId.Station_HardwareConfiguration:

                    // The null-conditional is needed because this child reference may be null. The
                    // string fields in the IPName and SoftwareVersion cases are concatenated
                    // without ToString, since string concatenation treats null as empty.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldHardwareConfiguration?.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    // The current child is detached from the sub-object cache and from its parent
                    // before the field is overwritten. This is skipped when the undo value is the
                    // same instance, which is re-attached below anyway.
                    if ((this._fieldHardwareConfiguration != null) && (!ReferenceEquals(this._fieldHardwareConfiguration, theUndoPropertyValue)))
                    {
                        this._fieldHardwareConfiguration.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    var oldHardwareConfiguration = this._fieldHardwareConfiguration;
                    // A null undo value is allowed for this reference type. It leaves the station
                    // without a hardware configuration and skips the attach step.
                    this._fieldHardwareConfiguration = (HardwareConfiguration)theUndoPropertyValue;

                    if (this._fieldHardwareConfiguration != null)
                    {
                        // The attach runs after the assignment, so the incoming child gets this
                        // station as parent and is registered in this station's server-object
                        // sub-object cache.
                        this._fieldHardwareConfiguration.SetParent(this, false, true);
                        this._fieldHardwareConfiguration.AddToServerObjectSubObjectCache(this);
                    }

                    // The detached instance stays in the undo entry, so repeating the operation
                    // re-attaches it through this same case.
                    theUndoPropertyValue = oldHardwareConfiguration;
                    break;

                case PropertyId.Station_EnableAlternativeComponents:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldEnableAlternativeComponents.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldEnableAlternativeComponents = this._fieldEnableAlternativeComponents;
                    this._fieldEnableAlternativeComponents = (bool)theUndoPropertyValue;
                    theUndoPropertyValue = oldEnableAlternativeComponents;
                    break;

                case PropertyId.Station_OddShapedComponentOption:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldOddShapedComponentOption.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldOddShapedComponentOption = this._fieldOddShapedComponentOption;
                    this._fieldOddShapedComponentOption = (bool)theUndoPropertyValue;
                    theUndoPropertyValue = oldOddShapedComponentOption;
                    break;

                case PropertyId.Station_ProvideVisionDumps:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldProvideVisionDumps.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldProvideVisionDumps = this._fieldProvideVisionDumps;
                    this._fieldProvideVisionDumps = (bool)theUndoPropertyValue;
                    theUndoPropertyValue = oldProvideVisionDumps;
                    break;

                case PropertyId.Station_SoftwareVersion:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldSoftwareVersion + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldSoftwareVersion = this._fieldSoftwareVersion;
                    // A cast to string accepts null, so an undo value of null clears the field
                    // instead of throwing.
                    this._fieldSoftwareVersion = (string)theUndoPropertyValue;
                    theUndoPropertyValue = oldSoftwareVersion;
                    break;

                case PropertyId.Station_DefaultStationTopologyConfiguration:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldDefaultStationTopologyConfiguration.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldDefaultStationTopologyConfiguration = this._fieldDefaultStationTopologyConfiguration;
                    this._fieldDefaultStationTopologyConfiguration = (StationTopologyConfiguration)theUndoPropertyValue;
                    theUndoPropertyValue = oldDefaultStationTopologyConfiguration;
                    break;

                case PropertyId.Station_IPName:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldIPName + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldIPName = this._fieldIPName;
                    this._fieldIPName = (string)theUndoPropertyValue;
                    theUndoPropertyValue = oldIPName;
                    break;

                case PropertyId.Station_WhisperDownTheLine:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldWhisperDownTheLine.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldWhisperDownTheLine = this._fieldWhisperDownTheLine;
                    this._fieldWhisperDownTheLine = (bool)theUndoPropertyValue;
                    theUndoPropertyValue = oldWhisperDownTheLine;
                    break;

                case PropertyId.Station_StaticVisionSystem:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldStaticVisionSystem?.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    // Same detach, assign, attach order as the HardwareConfiguration case, for the
                    // same reason.
                    if ((this._fieldStaticVisionSystem != null) && (!ReferenceEquals(this._fieldStaticVisionSystem, theUndoPropertyValue)))
                    {
                        this._fieldStaticVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    var oldStaticVisionSystem = this._fieldStaticVisionSystem;
                    this._fieldStaticVisionSystem = (StaticVisionSystem)theUndoPropertyValue;

                    if (this._fieldStaticVisionSystem != null)
                    {
                        this._fieldStaticVisionSystem.SetParent(this, false, true);
                        this._fieldStaticVisionSystem.AddToServerObjectSubObjectCache(this);
                    }

                    theUndoPropertyValue = oldStaticVisionSystem;
                    break;

                case PropertyId.Station_SetupCenterServicesWithoutVerification:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + theUndoPropertyId + "] Value ] [" + this._fieldSetupCenterServicesWithoutVerification.ToString() + "] Orig Value = [" + (theUndoPropertyValue != null ? theUndoPropertyValue.ToString() : null) + "].", "Undo");

                    var oldSetupCenterServicesWithoutVerification = this._fieldSetupCenterServicesWithoutVerification;
                    this._fieldSetupCenterServicesWithoutVerification = (bool)theUndoPropertyValue;
                    theUndoPropertyValue = oldSetupCenterServicesWithoutVerification;
                    break;

                default:
                    // Ids not handled above are passed to OnCustomUndo, and its return value is
                    // stored as the new undo value. To keep the swap behaviour, it has to return
                    // the value it replaced.
                    theUndoPropertyValue = this.OnCustomUndo(theUndoPropertyId, theUndoPropertyValue);
                    break;
            }
            // This runs for every case, including the default, so the undo entry always ends up
            // holding the value that was replaced.
            theUndoProperty.Value = theUndoPropertyValue;
        }


        /// <summary>
        /// This method searches the current server object for its sub objects.
        /// This method is not for external client usage.<br/>
        /// This method will be overwritten by the glue code.<br/><br/>
        /// </summary>
        /// <param name="nOid">The id to get the object for.</param>
        /// <returns><br/>
        /// The found object
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // This is a widening cast, so every int OID reaches the long overload unchanged.
            return this.InternalFindObject((long)nOid);
        }


        /// <summary>
        /// This method searches the current server object for its sub objects.
        /// This method is not for external client usage.<br/>
        /// This method will be overwritten by the glue code.<br/><br/>
        /// </summary>
        /// <param name="nOid">The id to get the object for.</param>
        /// <returns><br/>
        /// The found object
        /// </returns>
        public override IObject InternalFindObject(long nOid)
        {
            // returns this object, DOES NOT CALL BASE
            try
            {
                // This only matches the station itself or whatever InternalFindSubObject returns.
                // It does not walk the whole subtree the way InternalFindObjectDeep does.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // returns first level of sub objects from first level of sub server objects
                return this.InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Station.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// This method searches this tree for objects with the specified OID.
        /// This method is not for external client usage.<br/>
        /// This method will be overwritten by the glue code.<br/><br/>
        /// </summary>
        /// <param name="nOid">The id to get the object for.</param>
        /// <returns><br/>
        /// The found object
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widening cast; same result as the long overload for every int value.
            return this.InternalFindObjectDeep((long)nOid);
        }


        /// <summary>
        /// This method searches this tree for objects with the specified OID.
        /// This method is not for external client usage.<br/>
        /// This method will be overwritten by the glue code.<br/><br/>
        /// </summary>
        /// <param name="nOid">The id to get the object for.</param>
        /// <returns><br/>
        /// The found object
        /// </returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // returns this object
            // returns references to all sub servers
            // returns entire sub tree

            // NO SAFETY CHECK; AGGREGATED ARE THE SAME AS CONTAINED
            try
            {
                // The search order is this station, Comments, HardwareConfiguration,
                // ExternalLinks, StaticVisionSystem, then the OnInternalFindObjectDeep hook. The
                // first hit wins, so if two objects share an OID, the one earlier in this order is
                // returned. Null children are skipped.
                IObject theFoundObject = null;

                // first check this object
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // second check all first level sub objects
                if (this._fieldComments != null)
                {
                    // The direct OID comparison returns the child itself without entering that
                    // child's own deep search.
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return this._fieldComments;
                    }
                    // now all sub object below this level
                    theFoundObject = ((InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                    // A null result only means nothing matched below this child, so the search
                    // moves on to the next child.
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }
                if (this._fieldHardwareConfiguration != null)
                {
                    if (this._fieldHardwareConfiguration.OID_Long == nOid)
                    {
                        return this._fieldHardwareConfiguration;
                    }
                    // now all sub object below this level
                    theFoundObject = ((InternalIObject)this._fieldHardwareConfiguration).InternalFindObjectDeep(nOid);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return this._fieldExternalLinks;
                    }
                    // now all sub object below this level
                    theFoundObject = ((InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }
                if (this._fieldStaticVisionSystem != null)
                {
                    if (this._fieldStaticVisionSystem.OID_Long == nOid)
                    {
                        return this._fieldStaticVisionSystem;
                    }
                    // now all sub object below this level
                    theFoundObject = ((InternalIObject)this._fieldStaticVisionSystem).InternalFindObjectDeep(nOid);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // The hook is reached only when no built-in child matched. Its result, possibly
                // null, is the final answer.
                theFoundObject = this.OnInternalFindObjectDeep(nOid);
                return theFoundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("Station.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// This method searches this tree for server objects with the specified OID.
        /// This method is not for external client usage.<br/>
        /// This method will be overwritten by the glue code.<br/><br/>
        /// </summary>
        /// <param name="nServerObjectId">The id to get the object for.</param>
        /// <returns><br/>
        /// The found object
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widening cast; the long overload sees the same OID value.
            return this.InternalFindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// This method searches this tree for server objects with the specified OID.
        /// This method is not for external client usage.<br/>
        /// This method will be overwritten by the glue code.<br/><br/>
        /// </summary>
        /// <param name="nServerObjectId">The id to get the object for.</param>
        /// <returns><br/>
        /// The found object
        /// </returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // returns references to all sub servers
            // does NOT return whole sub tree

            // NO SAFETY CHECK; AGGREGATED ARE THE SAME AS CONTAINED
            try
            {
                // The order is the same as the deep search, but children are not compared here.
                // Each child's InternalFindServerObject decides whether it, or something below it,
                // matches.
                IObject theFoundObject = null;

                // first check this object
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }

                // second check all first level sub objects
                if (this._fieldComments != null)
                {
                    // now all sub object below this level
                    theFoundObject = ((InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }
                if (this._fieldHardwareConfiguration != null)
                {
                    // now all sub object below this level
                    theFoundObject = ((InternalIObject)this._fieldHardwareConfiguration).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    // now all sub object below this level
                    theFoundObject = ((InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }
                if (this._fieldStaticVisionSystem != null)
                {
                    // now all sub object below this level
                    theFoundObject = ((InternalIObject)this._fieldStaticVisionSystem).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // The hook runs only when none of the four children produced a match, and its
                // result is returned as is.
                theFoundObject = this.OnInternalFindServerObject(nServerObjectId);
                return theFoundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("Station.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// This method returns all server objects managed by this server object.
        /// This method is not for external client usage.<br/>
        /// This method will be overwritten by the glue code.<br/><br/>
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// return only loaded server objects.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// the current level in the hierarchy.
        /// </param>
        /// <param name="dictServerObjects">
        /// the list of server objects to return.
        /// </param>
        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The int parameter is passed by value, so the increment below affects only this call
            // and the calls it makes.
            try
            {
                // increase hierarchy level
                nHierarchyLevel++;

                // NO SAFETY CHECK; AGGREGATED ARE THE SAME AS CONTAINED
                if ((this._fieldComments != null) && (!this._fieldComments.IsResourceObject))
                {
                    // IObject
                    ((InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // NO SAFETY CHECK; AGGREGATED ARE THE SAME AS CONTAINED
                if ((this._fieldHardwareConfiguration != null) && (!this._fieldHardwareConfiguration.IsResourceObject))
                {
                    // IObject
                    ((InternalIObject)this._fieldHardwareConfiguration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // NO SAFETY CHECK; AGGREGATED ARE THE SAME AS CONTAINED
                if ((this._fieldExternalLinks != null) && (!this._fieldExternalLinks.IsResourceObject))
                {
                    // IObject
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // NO SAFETY CHECK; AGGREGATED ARE THE SAME AS CONTAINED
                if ((this._fieldStaticVisionSystem != null) && (!this._fieldStaticVisionSystem.IsResourceObject))
                {
                    // IObject
                    ((InternalIObject)this._fieldStaticVisionSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook runs after the built-in children and receives the same incremented
                // level. Because the dictionary is shared, the hook sees what the children have
                // already added.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Station.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// This method returns all first level sub objects only.
        /// This method is not for external client usage, only for server internal usage.<br/>
        /// It will be overwritten by the glue code.<br/><br/>
        /// </summary>
        /// <param name="childObjects">read above</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Children that are resource objects or named objects are neither descended into nor
            // collected, so nothing below them reaches the list through this path.
            try
            {
                // first check all first level sub objects
                if ((this._fieldComments != null) && (!this._fieldComments.IsResourceObject) && (!this._fieldComments.IsNamedObject))
                {
                    // add this first level sub object to internal list
                    ((InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                }
                // The station adds nothing for itself. Only the children write into the shared
                // list, in the order Comments, HardwareConfiguration, ExternalLinks,
                // StaticVisionSystem.
                if ((this._fieldHardwareConfiguration != null) && (!this._fieldHardwareConfiguration.IsResourceObject) && (!this._fieldHardwareConfiguration.IsNamedObject))
                {
                    // add this first level sub object to internal list
                    ((InternalIObject)this._fieldHardwareConfiguration).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldExternalLinks != null) && (!this._fieldExternalLinks.IsResourceObject) && (!this._fieldExternalLinks.IsNamedObject))
                {
                    // add this first level sub object to internal list
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldStaticVisionSystem != null) && (!this._fieldStaticVisionSystem.IsResourceObject) && (!this._fieldStaticVisionSystem.IsNamedObject))
                {
                    // add this first level sub object to internal list
                    ((InternalIObject)this._fieldStaticVisionSystem).InternalGetChildSubObjects(childObjects);
                }

                // The hook runs last, so anything it adds follows the entries from the built-in
                // children.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Station.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// The glue code will overwrite this method to check the references on the server object.
        /// This method is not for external client usage, only for server internal usage.<br/><br/>
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <returns><br/>
        /// True if OID is referenced, otherwise False.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widening cast; the long overload sees the same OID value.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// The glue code will overwrite this method to check the references on the server object.
        /// This method is not for external client usage, only for server internal usage.<br/><br/>
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <returns><br/>
        /// True if OID is referenced, otherwise False.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // returns this object
            // returns one level down
            // returns entire sub tree

            // NO SAFETY CHECK; AGGREGATED ARE THE SAME AS CONTAINED
            try
            {
                // first check this object
                if (this.OID_Long == nOid)
                {
                    // The check short-circuits. The first match in the order self, Comments,
                    // HardwareConfiguration, ExternalLinks, StaticVisionSystem returns true
                    // without visiting the rest.
                    return true;
                }

                // second check all first level sub objects
                if (this._fieldComments != null)
                {
                    // The direct comparison catches the child itself before the recursive call
                    // looks below it.
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    // now all sub object below this level
                    if (((InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldHardwareConfiguration != null)
                {
                    if (this._fieldHardwareConfiguration.OID_Long == nOid)
                    {
                        return true;
                    }
                    // now all sub object below this level
                    if (((InternalIObject)this._fieldHardwareConfiguration).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    // now all sub object below this level
                    if (((InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldStaticVisionSystem != null)
                {
                    if (this._fieldStaticVisionSystem.OID_Long == nOid)
                    {
                        return true;
                    }
                    // now all sub object below this level
                    if (((InternalIObject)this._fieldStaticVisionSystem).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // The hook decides the result only when neither this station nor any built-in
                // child matched.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Station.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
