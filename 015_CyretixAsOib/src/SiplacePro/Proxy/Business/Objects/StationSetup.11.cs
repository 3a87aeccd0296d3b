/*
 * Keeps a StationSetup proxy's local field values in step with server change notifications and
 * with local undo, and wraps object lookups and traversals in logging. ProcessUpdateNotification
 * and IUndo.Undo both dispatch on a property id. Notifications hand a version and a new value to
 * SetVersionAndUpdate or SetVersionAndUpdateReference. Undo writes the stored value straight back
 * into the field, re-parenting owned child objects and resyncing reference ids. Both send ids they
 * don't list to OnCustom hooks. The lookup methods delegate to Internal counterparts, log their
 * start only at debug level, log errors and rethrow, and log the outcome in finally blocks, so an
 * outcome line appears even when the call fails.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class StationSetup : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Applies one server notification to this proxy packet by packet. Each packet carries a
        /// property id, a version and a boxed new value. Whether a packet's version is accepted is
        /// decided inside SetVersionAndUpdate or SetVersionAndUpdateReference, not here.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Packets are taken in the order Packets yields them. An exception from a cast or a
            // helper stops the loop, so earlier packets stay applied and later ones are not
            // applied.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                // The version is read once and passed unchanged to whichever update helper the
                // switch picks.
                int version = packet.Version;
                // Matches the raw integer id against PropertyId values cast to int. Each case
                // casts the id back to PropertyId for the helper, and ids with no case fall to the
                // default branch.
                switch (packet.PropertyId_Int) {
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_VisionSystem)):
                        // Value properties go through SetVersionAndUpdate with the backing field
                        // passed by ref, so the helper can overwrite the field itself. NewValue is
                        // cast to the field's type. A class cast lets null through, while an
                        // unboxing cast such as (bool) throws if NewValue is null or a different
                        // boxed type.
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldVisionSystem, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystem)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PCBCameraRef)):
                        // References work differently: the packet carries a long OID, not an
                        // object, and both the object field and its id holder are passed so the
                        // helper can update them together. The (long) unboxing cast needs exactly
                        // a boxed long; a boxed int would throw InvalidCastException.
                        this.SetVersionAndUpdateReference(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldPCBCamera, this._fieldPCBCameraId, ((long)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_EndOfCluster)):
                        // Bool properties, like the other value types below, unbox NewValue, so
                        // the packet must carry a boxed bool.
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldEndOfCluster, ((bool)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_BarcodeSystem)):
                        // BarcodeSystem also arrives as a long OID, with its own id holder passed
                        // alongside the field.
                        this.SetVersionAndUpdateReference(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldBarcodeSystem, this._fieldBarcodeSystemId, ((long)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_WhisperDownTheMachine)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldWhisperDownTheMachine, ((bool)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_SlowConveyorMode)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldSlowConveyorMode, ((bool)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_StationConveyorSystemSetup)):
                        // StationConveyorSystemSetup is handled here as a value property. The Undo
                        // switch below has no case for it, so undoing it goes through
                        // OnCustomUndo.
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldStationConveyorSystemSetup, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorSystemSetup)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_OmitStation)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldOmitStation, ((bool)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_HeavyBoardConveyorMode)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldHeavyBoardConveyorMode, ((bool)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_SoftwareVersion)):
                        // The string cast is a reference cast, so a null NewValue clears the field
                        // instead of throwing.
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldSoftwareVersion, ((string)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_ArbitrarySetupMode)):
                        // Enum properties unbox to their enum type. A boxed value of that enum or
                        // of its underlying integer type is accepted.
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldArbitrarySetupMode, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ArbitrarySetupMode)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_IsSupportPinModuleActive)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldIsSupportPinModuleActive, ((bool)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PlacementDistributionMode)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldPlacementDistributionMode, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPlacementDistributionMode)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PrePickMode)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldPrePickMode, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPrePickMode)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldActivatePeriodicFiducialMeasurement, ((bool)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_StationTopologyConfiguration)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldStationTopologyConfiguration, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_WhisperDownTheLineModeBarcode)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldWhisperDownTheLineModeBarcode, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes)(packet.NewValue)));
                        break;
                    case ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_ActivateConveyorSupportToolBarcodeVerification)):
                        this.SetVersionAndUpdate(((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)), version, ref this._fieldActivateConveyorSupportToolBarcodeVerification, ((bool)(packet.NewValue)));
                        break;
                    default:
                        // Any id without a case above goes to OnCustomProcessUpdateNotification,
                        // and the loop then moves on to the next packet.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Marked obsolete, so code compiled against this overload gets a warning pointing to the
        /// long version.
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // Widening int to long keeps every value, negatives included, so this behaves exactly
            // like FindObject(long) for the same number; for example, 42 becomes 42L.
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Looks an object up by OID through InternalFindObject and returns it, or null. The
        /// surrounding code only adds logging and never changes the result.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            // The start message and its argument array are built only when debug logging is on.
            // The outcome messages in the finally block are not gated this way.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationSetup[{1}]:FindObject({0})", new object[] {
                            nOid,
                            OID_Long});
            }
            try {
                result = this.InternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                // Errors are logged with the exception, then rethrown with a bare throw so the
                // caller sees the original stack trace.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
            finally {
                // The finally block runs on success and on failure. When InternalFindObject
                // throws, result is still null here, so a "did not find" line is logged before the
                // exception propagates.
                if ((result != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup[{2}].FindObject({0}) found object type: {1}", new object[] {
                                nOid,
                                result.GetType().Name,
                                OID_Long});
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup[{1}].FindObject({0}) did not find Object", new object[] {
                                nOid,
                                OID_Long});
                }
            }
            return result;
        }
        
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            // Same lossless int-to-long widening as the other obsolete overloads.
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Deep variant of FindObject: it delegates to InternalFindObjectDeep and follows the same
        /// logging and rethrow pattern, but runs inside a named Log4NetRuntimeContextScope.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            // The using block disposes the scope on every exit path, including the rethrow. The
            // return sits inside the block, so the scope is still open while all the logging runs.
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep")) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                // As in FindObject, only the start line depends on IsDebugEnabled.
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationSetup[{1}]:FindObjectDeep({0})", new object[] {
                                nOid,
                                OID_Long});
                }
                try {
                    result = this.InternalFindObjectDeep(nOid);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
                finally {
                    // A failing search leaves result null, so it is logged here as "did not find"
                    // before the exception leaves the method.
                    if ((result != null)) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup[{2}].FindObjectDeep({0}) found object type: {1}", new object[] {
                                    nOid,
                                    result.GetType().Name,
                                    OID_Long});
                    }
                    else {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup[{1}].FindObjectDeep({0}) did not find Object", new object[] {
                                    nOid,
                                    OID_Long});
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Collects child server objects into a dictionary the caller supplies.
        /// InternalGetChildServerObjects does the filling and receives bOnlyIncludeLoaded and
        /// nHierarchyLevel unchanged.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects")) {
                // Checked first, before any logging or delegation. This guarantees that the Count
                // read in the finally block below cannot fail on null.
                if (dictServerObjects == null) {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                // The start line records both arguments and this object's OID, and is written only
                // at debug level.
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationSetup[{2}]:GetChildServerObjects({0},{1})", new object[] {
                                bOnlyIncludeLoaded,
                                nHierarchyLevel,
                                OID_Long});
                }
                try {
                    // Results come back through the caller's dictionary, not through a return
                    // value.
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (System.Exception ex) {
                    // A failure is logged and rethrown, but the finally block still logs the
                    // count, which then reflects whatever was added before the failure.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
                finally {
                    // Count is the dictionary's total size after the call, so it also includes
                    // entries the caller put in beforehand. With 3 existing entries and 2 added,
                    // the log says 5.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] {
                                bOnlyIncludeLoaded,
                                nHierarchyLevel,
                                OID_Long,
                                dictServerObjects.Count});
                }
            }
        }
        
        /// <summary>
        /// Adds this object's child sub-objects to the caller's list through
        /// InternalGetChildSubObjects. Unlike the other wrappers, it writes no start or outcome log
        /// and opens no context scope; it logs only failures.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // A null list is rejected before delegation with an ArgumentNullException naming the
            // parameter.
            if (childObjects == null) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                // The exception is logged, then rethrown unchanged.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            // Widens the id to long without loss and forwards to the long overload.
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Finds a server object by id through InternalFindServerObject. It uses the same debug
        /// start log, error log with rethrow, and outcome log as FindObject, but opens no context
        /// scope.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationSetup[{1}]:FindServerObject({0})", new object[] {
                            nServerObjectId,
                            OID_Long});
            }
            try {
                result = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
            finally {
                // result stays null if the lookup threw, so failures are also logged as "did not
                // find".
                if ((result != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup[{2}].FindServerObject({0}) found object type: {1}", new object[] {
                                nServerObjectId,
                                result.GetType().Name,
                                OID_Long});
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup[{1}].FindServerObject({0}) did not find Object", new object[] {
                                nServerObjectId,
                                OID_Long});
                }
            }
            return result;
        }
        
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            // Widens the id to long without loss and forwards to the long overload.
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Reports whether nOid is referenced anywhere in this object's hierarchy, as decided by
        /// InternalIsReferencedInHierarchy, inside a named context scope.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                // Starts as false. When the inner call throws, the finally block logs "returning:
                // False" before the exception propagates, even though nothing is actually
                // returned.
                bool result = false;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationSetup[{1}]:IsReferencedInHierarchy({0})", new object[] {
                                nOid,
                                OID_Long});
                }
                try {
                    result = this.InternalIsReferencedInHierarchy(nOid);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
                finally {
                    // The result is logged on every call, not only at debug level.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] {
                                nOid,
                                result,
                                OID_Long});
                }
                return result;
            }
        }
        
        /// <summary>
        /// Reverts one property of this object. It is an explicit IUndo implementation, so it can
        /// only be called through an IUndo reference. Each case logs the current and target values,
        /// swaps the target into the backing field and leaves the replaced value in undoValue.
        /// Unlike ProcessUpdateNotification, it writes fields directly and uses no version.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first UndoProperty of the operation is read; any further entries are not
            // looked at here.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
             // undoValue does double duty: it arrives as the value to restore, and after each case
             // it holds the value that was replaced.
             object undoValue = property.Value; 
            // Switches on the enum itself, so each case must name a PropertyId member. Ids without
            // a case go to OnCustomUndo.
            switch (propertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_VisionSystem: 
                    // The message is built by string concatenation before the field changes, so it
                    // records the value being replaced next to the one being restored. Null values
                    // print as empty text.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldVisionSystem + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    // An owned child that is being replaced is detached first: it is removed from
                    // the sub-object cache and its parent is cleared. If the restore target is the
                    // same instance, it is not detached, though it is still re-parented and
                    // re-added below.
                    if (((this._fieldVisionSystem != null) 
                                && (this._fieldVisionSystem != ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystem)(undoValue))))) {
                        this._fieldVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    // The current child is saved before the field is overwritten so it can be
                    // handed back through undoValue.
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystem VisionSystemtmpValue = this._fieldVisionSystem;
                    // A null target simply clears the child, because the class cast passes null
                    // through.
                    this._fieldVisionSystem = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystem)(undoValue));
                    if ((this._fieldVisionSystem != null)) {
                        // The restored child is re-attached in two steps: SetParent links it to
                        // this object, then it is added to the sub-object cache with this object
                        // passed in. Both steps run only for a non-null child.
                        this._fieldVisionSystem.SetParent(this, false, true);
                        this._fieldVisionSystem.AddToServerObjectSubObjectCache(this);
                    }
                    // undoValue now holds the child that was just replaced, which may be null.
                    undoValue = VisionSystemtmpValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PCBCameraRef: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldPCBCamera + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    // The camera is handled as a reference: no parent or cache calls are made, and
                    // only the object field and its id holder are updated.
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType PCBCameraRefValue = this._fieldPCBCamera;
                    this._fieldPCBCamera = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType)(undoValue));
                    // Keeps the id holder in step with the object. A restored camera writes its
                    // OID_Long, and null writes 0, so 0 is what a cleared reference stores.
                    if ((this._fieldPCBCamera != null)) {
                        this._fieldPCBCameraId.SetOID(this._fieldPCBCamera.OID_Long, this.SessionInstance);
                    }
                    else {
                        this._fieldPCBCameraId.SetOID(0, this.SessionInstance);
                    }
                    undoValue = PCBCameraRefValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_EndOfCluster: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldEndOfCluster + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    // Storing the old bool in an object boxes a copy, so the saved value is not
                    // affected when the field is overwritten on the next line.
                    object EndOfClusterValue = this._fieldEndOfCluster;
                    // Unboxing to bool throws NullReferenceException for a null undoValue and
                    // InvalidCastException for any other boxed type, so the undo entry must hold a
                    // boxed bool.
                    this._fieldEndOfCluster = ((bool)(undoValue));
                    undoValue = EndOfClusterValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_BarcodeSystem: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldBarcodeSystem + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    // The scanner is treated like VisionSystem here: a different scanner already
                    // in place is detached before the restored one is attached.
                    if (((this._fieldBarcodeSystem != null) 
                                && (this._fieldBarcodeSystem != ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Scanner)(undoValue))))) {
                        this._fieldBarcodeSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    // Saved before overwriting, for the same hand-back through undoValue.
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Scanner BarcodeSystemValue = this._fieldBarcodeSystem;
                    this._fieldBarcodeSystem = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Scanner)(undoValue));
                    // Attached with the same SetParent and cache calls as VisionSystem, and only
                    // when non-null.
                    if ((this._fieldBarcodeSystem != null)) {
                        this._fieldBarcodeSystem.SetParent(this, false, true);
                        this._fieldBarcodeSystem.AddToServerObjectSubObjectCache(this);
                    }
                    undoValue = BarcodeSystemValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_WhisperDownTheMachine: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldWhisperDownTheMachine + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object WhisperDownTheMachineValue = this._fieldWhisperDownTheMachine;
                    this._fieldWhisperDownTheMachine = ((bool)(undoValue));
                    undoValue = WhisperDownTheMachineValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_SlowConveyorMode: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldSlowConveyorMode + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object SlowConveyorModeValue = this._fieldSlowConveyorMode;
                    this._fieldSlowConveyorMode = ((bool)(undoValue));
                    undoValue = SlowConveyorModeValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_OmitStation: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldOmitStation + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object OmitStationValue = this._fieldOmitStation;
                    this._fieldOmitStation = ((bool)(undoValue));
                    undoValue = OmitStationValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_HeavyBoardConveyorMode: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldHeavyBoardConveyorMode + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object HeavyBoardConveyorModeValue = this._fieldHeavyBoardConveyorMode;
                    this._fieldHeavyBoardConveyorMode = ((bool)(undoValue));
                    undoValue = HeavyBoardConveyorModeValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_SoftwareVersion: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldSoftwareVersion + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    // The string cast is a reference cast, so a null undoValue restores a null
                    // version string without throwing.
                    object SoftwareVersionValue = this._fieldSoftwareVersion;
                    this._fieldSoftwareVersion = ((string)(undoValue));
                    undoValue = SoftwareVersionValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_ArbitrarySetupMode: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldArbitrarySetupMode + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    // The enum field is boxed into the saved value. The cast on the next line must
                    // unbox a value of ArbitrarySetupMode or of its underlying integer type.
                    object ArbitrarySetupModeValue = this._fieldArbitrarySetupMode;
                    this._fieldArbitrarySetupMode = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ArbitrarySetupMode)(undoValue));
                    undoValue = ArbitrarySetupModeValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_IsSupportPinModuleActive: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldIsSupportPinModuleActive + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object IsSupportPinModuleActiveValue = this._fieldIsSupportPinModuleActive;
                    this._fieldIsSupportPinModuleActive = ((bool)(undoValue));
                    undoValue = IsSupportPinModuleActiveValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PlacementDistributionMode: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldPlacementDistributionMode + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object PlacementDistributionModeValue = this._fieldPlacementDistributionMode;
                    this._fieldPlacementDistributionMode = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPlacementDistributionMode)(undoValue));
                    undoValue = PlacementDistributionModeValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PrePickMode: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldPrePickMode + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object PrePickModeValue = this._fieldPrePickMode;
                    this._fieldPrePickMode = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPrePickMode)(undoValue));
                    undoValue = PrePickModeValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldActivatePeriodicFiducialMeasurement + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object ActivatePeriodicFiducialMeasurementValue = this._fieldActivatePeriodicFiducialMeasurement;
                    this._fieldActivatePeriodicFiducialMeasurement = ((bool)(undoValue));
                    undoValue = ActivatePeriodicFiducialMeasurementValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_StationTopologyConfiguration: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldStationTopologyConfiguration + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object StationTopologyConfigurationValue = this._fieldStationTopologyConfiguration;
                    this._fieldStationTopologyConfiguration = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration)(undoValue));
                    undoValue = StationTopologyConfigurationValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_WhisperDownTheLineModeBarcode: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldWhisperDownTheLineModeBarcode + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object WhisperDownTheLineModeBarcodeValue = this._fieldWhisperDownTheLineModeBarcode;
                    this._fieldWhisperDownTheLineModeBarcode = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes)(undoValue));
                    undoValue = WhisperDownTheLineModeBarcodeValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_ActivateConveyorSupportToolBarcodeVerification: 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long + ("] PropertyId [" 
                                    + (propertyId + ("] Value ] [" 
                                    + (this._fieldActivateConveyorSupportToolBarcodeVerification + ("] Orig Value = [" 
                                    + (undoValue + "].")))))))))))), new object[] {
                                "Undo"});
                    object ActivateConveyorSupportToolBarcodeVerificationValue = this._fieldActivateConveyorSupportToolBarcodeVerification;
                    this._fieldActivateConveyorSupportToolBarcodeVerification = ((bool)(undoValue));
                    undoValue = ActivateConveyorSupportToolBarcodeVerificationValue;
                    break;
                default: 
                    // Unlisted ids, StationConveyorSystemSetup among them, go to OnCustomUndo. Its
                    // return value is stored in undoValue, just as the replaced values are in the
                    // other cases.
                    undoValue = this.OnCustomUndo(propertyId, undoValue);
                    break;
            }
}
        
        /// <summary>
        /// Obsolete int overload of the internal lookup. It widens the id and forwards to
        /// InternalFindObject(long), which FindObject(long) above calls directly.
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return this.InternalFindObject(((long)(nOid)));
        }
    }
}
