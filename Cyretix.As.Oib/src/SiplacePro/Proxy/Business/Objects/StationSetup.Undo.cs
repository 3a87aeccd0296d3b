/*
 * Keeps a cached StationSetup proxy in step with changes reported by the server and lets
 * individual property edits be rolled back. ProcessUpdateNotification applies incoming packets to
 * the backing fields through the shared SetVersionAndUpdate helpers, while IUndo.Undo writes a
 * stored earlier value straight back into the matching field. Both switch on the same PropertyId
 * values and pass any id they have no case for to the OnCustom hooks. Each lookup method wraps an
 * Internal counterpart with a start log, error logging and a rethrow, and each Int32 overload only
 * widens the id and forwards to the Int64 one.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Applies a server update notification to the cached fields. Each recognised property id
        /// maps to one backing field. Plain values and owned sub-objects go through
        /// SetVersionAndUpdate&lt;T&gt; with the field passed by ref. The two reference properties
        /// go through SetVersionAndUpdateReference, because for them the packet carries only the
        /// target's OID and the helper also needs the matching id holder.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied one at a time in the order they arrive. If a packet's NewValue
            // does not fit the cast for its property id, the cast throws and the loop stops, so
            // earlier packets stay applied and later ones are skipped.
            foreach (NotificationUpdatePacket m in notificationUpdate.Packets)
            {
                // Read once per packet and passed, together with the property id and the field, to
                // whichever helper the switch selects.
                Int32 iVersion = m.Version;
                // PropertyId_Int is a plain integer, and casting it to the enum never fails, even
                // for values with no named member. Such values fall through to the default branch.
                switch ((PropertyId)m.PropertyId_Int)
                {
                    // NewValue is cast to the field's own type before the call. For a Boolean
                    // field, a null NewValue would throw when it is unboxed.
                    case PropertyId.StationSetup_VisionSystem:
                        SetVersionAndUpdate<VisionSystem>(PropertyId.StationSetup_VisionSystem, iVersion, ref _fieldVisionSystem, (VisionSystem)m.NewValue);
                        break;
                    case PropertyId.StationSetup_PCBCameraRef:
                        // The new value is an Int64 OID rather than a camera object, so the helper
                        // receives both the cached object field and its id holder
                        // _fieldPCBCameraId to update them together.
                        SetVersionAndUpdateReference(PropertyId.StationSetup_PCBCameraRef, iVersion, ref _fieldPCBCamera, _fieldPCBCameraId, (Int64)m.NewValue);
                        break;
                    case PropertyId.StationSetup_EndOfCluster:
                        SetVersionAndUpdate<Boolean>(PropertyId.StationSetup_EndOfCluster, iVersion, ref _fieldEndOfCluster, (Boolean)m.NewValue);
                        break;
                    case PropertyId.StationSetup_BarcodeSystem:
                        // Handled the same way as the PCB camera: the packet carries the scanner's
                        // OID, not the object.
                        SetVersionAndUpdateReference(PropertyId.StationSetup_BarcodeSystem, iVersion, ref _fieldBarcodeSystem, _fieldBarcodeSystemId, (Int64)m.NewValue);
                        break;
                    case PropertyId.StationSetup_WhisperDownTheMachine:
                        SetVersionAndUpdate<Boolean>(PropertyId.StationSetup_WhisperDownTheMachine, iVersion, ref _fieldWhisperDownTheMachine, (Boolean)m.NewValue);
                        break;
                    case PropertyId.StationSetup_SlowConveyorMode:
                        SetVersionAndUpdate<Boolean>(PropertyId.StationSetup_SlowConveyorMode, iVersion, ref _fieldSlowConveyorMode, (Boolean)m.NewValue);
                        break;
                    // This property is updated here, but IUndo.Undo below has no case for it, so
                    // an undo of StationConveyorSystemSetup goes to OnCustomUndo instead.
                    case PropertyId.StationSetup_StationConveyorSystemSetup:
                        SetVersionAndUpdate<StationConveyorSystemSetup>(PropertyId.StationSetup_StationConveyorSystemSetup, iVersion, ref _fieldStationConveyorSystemSetup, (StationConveyorSystemSetup)m.NewValue);
                        break;
                    case PropertyId.StationSetup_OmitStation:
                        SetVersionAndUpdate<Boolean>(PropertyId.StationSetup_OmitStation, iVersion, ref _fieldOmitStation, (Boolean)m.NewValue);
                        break;
                    case PropertyId.StationSetup_HeavyBoardConveyorMode:
                        SetVersionAndUpdate<Boolean>(PropertyId.StationSetup_HeavyBoardConveyorMode, iVersion, ref _fieldHeavyBoardConveyorMode, (Boolean)m.NewValue);
                        break;
                    case PropertyId.StationSetup_SoftwareVersion:
                        // This is the only String property in the switch. A null NewValue casts to
                        // a null string without error.
                        SetVersionAndUpdate<String>(PropertyId.StationSetup_SoftwareVersion, iVersion, ref _fieldSoftwareVersion, (String)m.NewValue);
                        break;
                    case PropertyId.StationSetup_ArbitrarySetupMode:
                        SetVersionAndUpdate<ArbitrarySetupMode>(PropertyId.StationSetup_ArbitrarySetupMode, iVersion, ref _fieldArbitrarySetupMode, (ArbitrarySetupMode)m.NewValue);
                        break;
                    case PropertyId.StationSetup_IsSupportPinModuleActive:
                        SetVersionAndUpdate<Boolean>(PropertyId.StationSetup_IsSupportPinModuleActive, iVersion, ref _fieldIsSupportPinModuleActive, (Boolean)m.NewValue);
                        break;
                    case PropertyId.StationSetup_PlacementDistributionMode:
                        SetVersionAndUpdate<ComponentPlacementDistributionMode>(PropertyId.StationSetup_PlacementDistributionMode, iVersion, ref _fieldPlacementDistributionMode, (ComponentPlacementDistributionMode)m.NewValue);
                        break;
                    case PropertyId.StationSetup_PrePickMode:
                        SetVersionAndUpdate<StationPrePickMode>(PropertyId.StationSetup_PrePickMode, iVersion, ref _fieldPrePickMode, (StationPrePickMode)m.NewValue);
                        break;
                    case PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement:
                        SetVersionAndUpdate<Boolean>(PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement, iVersion, ref _fieldActivatePeriodicFiducialMeasurement, (Boolean)m.NewValue);
                        break;
                    case PropertyId.StationSetup_StationTopologyConfiguration:
                        SetVersionAndUpdate<StationTopologyConfiguration>(PropertyId.StationSetup_StationTopologyConfiguration, iVersion, ref _fieldStationTopologyConfiguration, (StationTopologyConfiguration)m.NewValue);
                        break;
                    case PropertyId.StationSetup_WhisperDownTheLineModeBarcode:
                        SetVersionAndUpdate<WhisperDownTheLineModeBarcodes>(PropertyId.StationSetup_WhisperDownTheLineModeBarcode, iVersion, ref _fieldWhisperDownTheLineModeBarcode, (WhisperDownTheLineModeBarcodes)m.NewValue);
                        break;
                    case PropertyId.StationSetup_ActivateConveyorSupportToolBarcodeVerification:
                        SetVersionAndUpdate<Boolean>(PropertyId.StationSetup_ActivateConveyorSupportToolBarcodeVerification, iVersion, ref _fieldActivateConveyorSupportToolBarcodeVerification, (Boolean)m.NewValue);
                        break;
                    default:
                        // Any property id without a case above is passed unchanged to
                        // OnCustomProcessUpdateNotification, one packet at a time.
                        OnCustomProcessUpdateNotification(m);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds an object using the oid.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The object that matches the specified <paramref name="nOid" />
        /// null if no object can be found. 
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Widening Int32 to Int64 loses nothing, so both overloads look up the same object for
            // the same id.
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Finds an object using the oid.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The object that matches the specified <paramref name="nOid" />
        /// null if no object can be found. 
        /// </returns>
        public override IObject FindObject(Int64 nOid)
        {
            // Stays null if InternalFindObject throws. The finally block then logs a miss before
            // the exception propagates.
            IObject resultObject = null;

            // Only this start message is guarded by IsDebugEnabled. The result messages in the
            // finally block are written on every call.
            if (Logger.IsDebugEnabled)
            {
                // Placeholder {0} is the id being searched and {1} is this object's own OID,
                // matching the argument order nOid, OID_Long.
                Logger.DoLog("Starting StationSetup[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                // call internal method
                resultObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                // logging
                Logger.DoLog("StationSetup.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // The bare throw rethrows the original exception with its stack trace intact after
                // logging it, so callers still see the failure.
                throw;
            }
            finally
            {
                // Runs on success and on failure alike. GetType().Name is read only when an object
                // was found, which avoids dereferencing null.
                if (resultObject != null)
                {
                    Logger.DoLog("StationSetup[{2}].FindObject({0}) found object type: {1}", nOid, resultObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("StationSetup[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            // return object
            return resultObject;
        }

        /// <summary>
        /// Finds an object using the oid deep in the hierarchy.
        /// </summary> 
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The object that matches the specified <paramref name="nOid" />
        /// null if no object can be found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            // Widens the id and forwards to the Int64 deep search, so both overloads share one
            // implementation.
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Finds an object using the oid deep in the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The object that matches the specified <paramref name="nOid" />
        /// null if no object can be found.
        /// </returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            // Uses the same wrapper shape as FindObject: optional start log, delegated search,
            // error log with rethrow, and an unconditional result log. Only the delegated call
            // differs.
            IObject resultObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationSetup[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }

            // call Try/Finally
            try
            {
                // call internal method
                resultObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                // logging
                Logger.DoLog("StationSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown unchanged once the error has been logged.
                throw;
            }
            finally
            {
                // As in FindObject, an exception leaves resultObject null, so a failed deep search
                // is also logged as not found before the exception moves on.
                if (resultObject != null)
                {
                    Logger.DoLog("StationSetup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, resultObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("StationSetup[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            // return object
            return resultObject;
        }

        /// <summary>
        /// Gets all child server objects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to true, then only loaded child objects are included.</param>
        /// <param name="nHierarchyLevel">The number of hierarchy levels (-1 to include all).</param>
        /// <param name="dictServerObjects">the dictionary which must store all child objects. The integer is the
        ///  hierarchy level of the object, relative to the master object (this object).</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check comes before any logging or delegation. The finally block reads
            // dictServerObjects.Count, and without this check it would throw a
            // NullReferenceException of its own.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                // Placeholder {0} is the include-loaded flag, {1} the hierarchy depth and {2} this
                // object's OID.
                Logger.DoLog("Starting StationSetup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            // call Try/Finally
            try
            {
                // call internal method
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                // logging
                Logger.DoLog("StationSetup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Count is the dictionary's total size after the call, so entries the caller added
                // before calling are counted too. This line is logged even when the internal call
                // failed part way through.
                Logger.DoLog("StationSetup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// This method is used, to collect all TxN object classes that are currently
        /// part of a cached object model.
        /// </summary>
        /// <param name="childObjects">List of IObject to determine all child objects.</param>
        /// <remarks>This is used for TxN undo handling and can be or is ignored, when no interface
        /// or object model change is considered.
        /// Per default the method does nothing and the final implementation must check if
        /// there are children and then add them here. It is not required to to that recursive
        /// as there is a general logic for that, once the method is implemented for the children
        /// too.
        /// </remarks>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike the other wrappers, this one has no start log and no finally block, so only
            // failures are logged. The caller's list is filled in place by
            // InternalGetChildSubObjects.
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            // call Try/Finally
            try
            {
                // call internal method
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                // logging
                Logger.DoLog("StationSetup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Tries to find a reference server object by an id.
        /// </summary>
        /// <param name="nServerObjectId">the oid of the server object.</param>
        /// <returns>the server object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            // Widens the id and forwards to the Int64 overload below.
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Tries to find a reference server object by an id.
        /// </summary>
        /// <param name="nServerObjectId">the oid of the server object.</param>
        /// <returns>the server object or null.</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            // Follows the same wrapper shape as FindObject but delegates to
            // InternalFindServerObject. A thrown exception leaves this null, and the finally block
            // logs it as a miss.
            IObject resultObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationSetup[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            // call Try/Finally
            try
            {
                // call internal method
                resultObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                // logging
                Logger.DoLog("StationSetup.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // GetType().Name is read only when a server object was found.
                if (resultObject != null)
                {
                    Logger.DoLog("StationSetup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, resultObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("StationSetup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }

            // return object
            return resultObject;
        }

        /// <summary>
        /// Return true if the given object is referenced somewhere under this object.
        /// </summary>
        /// <param name="nOid">the OID.</param>
        /// <returns>true if the given object is referenced.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            // Widens the id and forwards to the Int64 overload below.
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Return true if the given object is referenced somewhere under this object.
        /// </summary>
        /// <param name="nOid">the OID.</param>
        /// <returns>true if the given object is referenced.</returns>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            // Starts as false, so if InternalIsReferencedInHierarchy throws, the finally block
            // logs "returning: False" even though nothing is returned.
            Boolean bResult = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationSetup[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }

            // call Try/Finally
            try
            {
                // call internal method
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                // logging
                Logger.DoLog("StationSetup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logged on every call, with no IsDebugEnabled guard.
                Logger.DoLog("StationSetup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID_Long);
            }

            // Reached only when the internal call returned normally.
            return bResult;
        }

        /// <summary>
        /// Explicit interface implementation, callable only through an IUndo reference. It restores
        /// one property by writing the stored value directly into the backing field. This skips the
        /// property setters and the version handling that ProcessUpdateNotification does through
        /// SetVersionAndUpdate.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read. Any further entries are not looked at
            // here.
            UndoProperty propertyInfo = operation[0];

            PropertyId enmPropId = propertyInfo.Id;
            // For Boolean and other value-typed properties this is a boxed value. The unboxing
            // casts below need it to match the field type, and a null here for a Boolean property
            // would throw.
            object originalValue = propertyInfo.Value;


            // Each case follows the same order: log the current and original values, keep the
            // current value in a local, then assign the original to the field.
            switch (enmPropId)
            {
                case PropertyId.StationSetup_VisionSystem:
                    // The ?. operator and the null check let this log line cope with a property
                    // that is unset now or was unset before the change.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + _fieldVisionSystem?.ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    // The outgoing vision system is detached from this parent and from the
                    // sub-object cache only when, by the != operator, it differs from the object
                    // being restored. If both are the same instance, it is not detached.
                    if (_fieldVisionSystem != null && _fieldVisionSystem != (VisionSystem)originalValue)
                    {
                        _fieldVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    // Keep the outgoing object before the field is overwritten.
                    VisionSystem tVisionSystem = _fieldVisionSystem;
                    _fieldVisionSystem = (VisionSystem) originalValue;

                    // A non-null restored object is re-parented to this station setup and
                    // registered through AddToServerObjectSubObjectCache with this object. This
                    // also runs when the restored and outgoing objects are the same instance.
                    if (_fieldVisionSystem != null)
                    {
                        _fieldVisionSystem.SetParent(this, false, true);
                        _fieldVisionSystem.AddToServerObjectSubObjectCache(this);
                    }

                    originalValue = tVisionSystem;
                    break;
                case PropertyId.StationSetup_PCBCameraRef:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + _fieldPCBCamera?.ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    // The PCB camera is a reference rather than an owned child, so there are no
                    // parent or cache changes. Only the object field and its id holder are
                    // swapped.
                    var tPCBCamera = _fieldPCBCamera;
                    _fieldPCBCamera = (CameraType) originalValue;
                    // The id holder must stay in step with the object field, so it receives the
                    // restored camera's OID. When no camera is restored, it is set to 0 instead.
                    if (_fieldPCBCamera != null)
                    {
                        _fieldPCBCameraId.SetOID(_fieldPCBCamera.OID_Long, this.SessionInstance);
                    }
                    else
                    {
                        _fieldPCBCameraId.SetOID(0, this.SessionInstance);
                    }

                    originalValue = tPCBCamera;
                    break;
                case PropertyId.StationSetup_EndOfCluster:
                    // Plain value properties need only the swap, with no parent, cache or id
                    // bookkeeping.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldEndOfCluster).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tEndOfCluster = _fieldEndOfCluster;
                    // Unboxing cast: the stored value must be a boxed Boolean.
                    _fieldEndOfCluster = (Boolean) originalValue;

                    originalValue = tEndOfCluster;
                    break;
                case PropertyId.StationSetup_BarcodeSystem:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + _fieldBarcodeSystem?.ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    // Same detach, restore and re-attach sequence as for VisionSystem, applied
                    // here to the owned Scanner object.
                    if (_fieldBarcodeSystem != null && _fieldBarcodeSystem != (Scanner)originalValue)
                    {
                        _fieldBarcodeSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    Scanner tBarcodeSystem = _fieldBarcodeSystem;
                    _fieldBarcodeSystem = (Scanner) originalValue;

                    if (_fieldBarcodeSystem != null)
                    {
                        _fieldBarcodeSystem.SetParent(this, false, true);
                        _fieldBarcodeSystem.AddToServerObjectSubObjectCache(this);
                    }

                    originalValue = tBarcodeSystem;
                    break;
                case PropertyId.StationSetup_WhisperDownTheMachine:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldWhisperDownTheMachine).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tWhisperDownTheMachine = _fieldWhisperDownTheMachine;
                    _fieldWhisperDownTheMachine = (Boolean) originalValue;

                    originalValue = tWhisperDownTheMachine;
                    break;
                case PropertyId.StationSetup_SlowConveyorMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldSlowConveyorMode).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tSlowConveyorMode = _fieldSlowConveyorMode;
                    _fieldSlowConveyorMode = (Boolean) originalValue;

                    originalValue = tSlowConveyorMode;
                    break;
                case PropertyId.StationSetup_OmitStation:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldOmitStation).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tOmitStation = _fieldOmitStation;
                    _fieldOmitStation = (Boolean) originalValue;

                    originalValue = tOmitStation;
                    break;
                case PropertyId.StationSetup_HeavyBoardConveyorMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldHeavyBoardConveyorMode).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tHeavyBoardConveyorMode = _fieldHeavyBoardConveyorMode;
                    _fieldHeavyBoardConveyorMode = (Boolean) originalValue;

                    originalValue = tHeavyBoardConveyorMode;
                    break;
                case PropertyId.StationSetup_SoftwareVersion:
                    // The string is concatenated without calling ToString, so a null software
                    // version is logged as empty instead of throwing.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldSoftwareVersion) + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tSoftwareVersion = _fieldSoftwareVersion;
                    // A null stored value is valid here and leaves the software version unset.
                    _fieldSoftwareVersion = (String) originalValue;

                    originalValue = tSoftwareVersion;
                    break;
                case PropertyId.StationSetup_ArbitrarySetupMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldArbitrarySetupMode).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tArbitrarySetupMode = _fieldArbitrarySetupMode;
                    // The stored value must unbox to ArbitrarySetupMode. The same rule holds for
                    // the other mode and configuration casts below.
                    _fieldArbitrarySetupMode = (ArbitrarySetupMode) originalValue;

                    originalValue = tArbitrarySetupMode;
                    break;
                case PropertyId.StationSetup_IsSupportPinModuleActive:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldIsSupportPinModuleActive).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tIsSupportPinModuleActive = _fieldIsSupportPinModuleActive;
                    _fieldIsSupportPinModuleActive = (Boolean) originalValue;

                    originalValue = tIsSupportPinModuleActive;
                    break;
                case PropertyId.StationSetup_PlacementDistributionMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldPlacementDistributionMode).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tPlacementDistributionMode = _fieldPlacementDistributionMode;
                    _fieldPlacementDistributionMode = (ComponentPlacementDistributionMode) originalValue;

                    originalValue = tPlacementDistributionMode;
                    break;
                case PropertyId.StationSetup_PrePickMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldPrePickMode).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tPrePickMode = _fieldPrePickMode;
                    _fieldPrePickMode = (StationPrePickMode) originalValue;

                    originalValue = tPrePickMode;
                    break;
                case PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldActivatePeriodicFiducialMeasurement).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tActivatePeriodicFiducialMeasurement = _fieldActivatePeriodicFiducialMeasurement;
                    _fieldActivatePeriodicFiducialMeasurement = (Boolean) originalValue;

                    originalValue = tActivatePeriodicFiducialMeasurement;
                    break;
                case PropertyId.StationSetup_StationTopologyConfiguration:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldStationTopologyConfiguration).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tStationTopologyConfiguration = _fieldStationTopologyConfiguration;
                    _fieldStationTopologyConfiguration = (StationTopologyConfiguration) originalValue;

                    originalValue = tStationTopologyConfiguration;
                    break;
                case PropertyId.StationSetup_WhisperDownTheLineModeBarcode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldWhisperDownTheLineModeBarcode).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tWhisperDownTheLineModeBarcode = _fieldWhisperDownTheLineModeBarcode;
                    _fieldWhisperDownTheLineModeBarcode = (WhisperDownTheLineModeBarcodes) originalValue;

                    originalValue = tWhisperDownTheLineModeBarcode;
                    break;
                case PropertyId.StationSetup_ActivateConveyorSupportToolBarcodeVerification:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enmPropId.ToString() + "] Value ] [" + (_fieldActivateConveyorSupportToolBarcodeVerification).ToString() + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", "Undo");

                    var tActivateConveyorSupportToolBarcodeVerification = _fieldActivateConveyorSupportToolBarcodeVerification;
                    _fieldActivateConveyorSupportToolBarcodeVerification = (Boolean) originalValue;

                    originalValue = tActivateConveyorSupportToolBarcodeVerification;
                    break;
                default:
                    // Property ids without a case here are passed, with their stored value, to
                    // OnCustomUndo. Its return value is assigned to originalValue.
                    originalValue = OnCustomUndo(enmPropId, originalValue);
                    break;
            }
        }

        /// <summary>
        /// Finds an object using the oid.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>
        /// The object that matches the specified <paramref name="nOid" />
        /// null if no object can be found. 
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            // Obsolete Int32 entry point into the internal search. It widens the id and forwards
            // to the Int64 InternalFindObject, the same method the public FindObject calls.
            return InternalFindObject((Int64)nOid);
        }
    }
}
