/*
 * Searches and walks the tree of sub-objects owned by a station setup proxy, and rolls back single
 * property changes recorded for undo. The owned children are the station locations, the vision
 * system, the barcode system, the placing areas and the conveyor system setup. The PCB camera is
 * held only as a reference, through a coupler id that can be turned into a live object on demand.
 * Each public entry point checks its argument, logs, and hands off to an Internal counterpart that
 * visits the children in a fixed order and then falls back to an On… hook. The undo handler
 * restores one field per operation and re-links owned children to this parent.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy for StationSetup.
    /// </summary>
    public sealed partial class StationSetup : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Methods

        #region Internal

        /// <summary>
        /// Gathers the server objects below this setup into dictServerObjects, keyed by object with
        /// the hierarchy level it was reached at. The traversal itself is in
        /// InternalGetChildServerObjects; this wrapper adds the null check and the logging.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The dictionary is checked here because the finally block reads its Count. A null
            // dictionary would otherwise turn into a NullReferenceException inside the finally
            // block.
            if (dictServerObjects == null) { throw new ArgumentNullException("dictServerObjects"); }

            // The start message is only built when debug logging is on. This avoids formatting
            // arguments on every call.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationSetup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Common.Proxy.Logging.Logger.DoLog("StationSetup.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                // A bare throw rethrows the original exception with its stack trace intact.
                // Callers see the same exception they would get without this wrapper.
                throw;
            }
            finally
            {
                // The finally block runs after the rethrow as well. The count is therefore logged
                // even when the traversal failed, and it then reflects however many entries were
                // added before the failure.
                Common.Proxy.Logging.Logger.DoLog("StationSetup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Fills childObjects through InternalGetChildSubObjects. This wrapper only adds the null
        /// check and error logging, with no start or end trace.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) { throw new ArgumentNullException("childObjects"); }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Common.Proxy.Logging.Logger.DoLog("StationSetup.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Looks up a descendant by its server object id and returns null when nothing matches. The
        /// search order and the lazy loading of the PCB camera are in InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Starting from null means that a failed lookup is logged as "did not find Object" in
            // the finally block before the exception propagates.
            IObject result = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationSetup[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Common.Proxy.Logging.Logger.DoLog("StationSetup.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    // The runtime type name is logged rather than the declared interface, so the
                    // trace shows which concrete child matched.
                    Common.Proxy.Logging.Logger.DoLog("StationSetup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("StationSetup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return result;
        }

        /// <summary>
        /// Reports whether nOid is referenced anywhere under this setup, by delegating to
        /// InternalIsReferencedInHierarchy. The result is logged in the finally block, which shows
        /// false if the call threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retVal = false;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationSetup[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Common.Proxy.Logging.Logger.DoLog("StationSetup.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("StationSetup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
            }

            return retVal;
        }
        
        #endregion

        #region Undo

        /// <summary>
        /// Reverts one property change. Only the first entry of the operation is read, and its Id
        /// selects which field gets back the stored value.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propId = undoProperty.Id;
            // The stored value arrives boxed. In the bool and enum cases below it is unboxed with
            // a direct cast, so a null or mismatched value throws instead of being ignored.
            object originalValue = undoProperty.Value;

            switch (propId)
            {
                // The vision system is an owned child, so swapping it also has to fix parent links
                // and the sub-object cache, not just the field.
                case PropertyId.StationSetup_VisionSystem:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldVisionSystem + "] Orig Value = [" + originalValue + "].", "Undo");

                    // The current child is detached only when it is a different instance from the
                    // one being restored. Restoring the same instance keeps its registration, and
                    // the code below re-applies its parent.
                    if (_fieldVisionSystem != null && _fieldVisionSystem != (VisionSystem) originalValue)
                    {
                        _fieldVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    var oldVal7 = _fieldVisionSystem;
                    _fieldVisionSystem = (VisionSystem)originalValue;

                    if (_fieldVisionSystem != null)
                    {
                        // Re-attaches the restored child to this setup and registers it in the
                        // server object's sub-object cache. A null value leaves the slot empty
                        // with nothing registered.
                        _fieldVisionSystem.SetParent(this, false, true);
                        _fieldVisionSystem.AddToServerObjectSubObjectCache(this);
                    }

                    originalValue = oldVal7;
                    break;
                // The PCB camera is a reference, not an owned child. Only the field and its
                // coupler id change here; parent links and the sub-object cache are not touched.
                case PropertyId.StationSetup_PCBCameraRef:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldPCBCamera + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal = _fieldPCBCamera;
                    _fieldPCBCamera = (CameraType)originalValue;

                    if (_fieldPCBCamera != null)
                    {
                        // The coupler id is kept in step with the object field. FindServerObject
                        // and FindObjectDeep resolve the camera through this id, so a stale id
                        // would make them return the wrong camera.
                        _fieldPCBCameraId.SetOID(_fieldPCBCamera.OID, SessionInstance);
                    }
                    else
                    {
                        // A null camera is stored as OID 0 in the coupler id.
                        _fieldPCBCameraId.SetOID(0, SessionInstance);
                    }

                    originalValue = oldVal;
                    break;
                case PropertyId.StationSetup_EndOfCluster:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + _fieldEndOfCluster + "] Orig Value = [" + originalValue + "].", "Undo");
                    var oldVal1 = _fieldEndOfCluster;
                    _fieldEndOfCluster = (bool)originalValue;
                    originalValue = oldVal1;
                    break;
                // The barcode system follows the same ownership rules as the vision system: detach
                // the replaced instance, then set the parent and cache entry on the restored one.
                case PropertyId.StationSetup_BarcodeSystem:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldBarcodeSystem + "] Orig Value = [" + originalValue + "].", "Undo");

                    if (_fieldBarcodeSystem != null && _fieldBarcodeSystem != (Scanner) originalValue)
                    {
                        _fieldBarcodeSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    var oldVal0 = _fieldBarcodeSystem;
                    _fieldBarcodeSystem = (Scanner)originalValue;

                    if (_fieldBarcodeSystem != null)
                    {
                        _fieldBarcodeSystem.SetParent(this, false, true);
                        _fieldBarcodeSystem.AddToServerObjectSubObjectCache(this);
                    }

                    originalValue = oldVal0;
                    break;
                // The remaining cases are plain value fields (bools, enums and a string). They are
                // swapped with no side effects on other objects.
                case PropertyId.StationSetup_WhisperDownTheMachine:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldWhisperDownTheMachine + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal5 = _fieldWhisperDownTheMachine;
                    _fieldWhisperDownTheMachine = (bool)originalValue;
                    originalValue = oldVal5;
                    break;
                case PropertyId.StationSetup_SlowConveyorMode:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldSlowConveyorMode + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal3 = _fieldSlowConveyorMode;
                    _fieldSlowConveyorMode = (bool)originalValue;
                    originalValue = oldVal3;
                    break;
                case PropertyId.StationSetup_OmitStation:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldOmitStation + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal4 = _fieldOmitStation;
                    _fieldOmitStation = (bool)originalValue;
                    originalValue = oldVal4;
                    break;
                case PropertyId.StationSetup_HeavyBoardConveyorMode:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldHeavyBoardConveyorMode + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal9 = _fieldHeavyBoardConveyorMode;
                    _fieldHeavyBoardConveyorMode = (bool)originalValue;
                    originalValue = oldVal9;
                    break;
                case PropertyId.StationSetup_SoftwareVersion:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal6 = _fieldSoftwareVersion;
                    _fieldSoftwareVersion = (string)originalValue;
                    originalValue = oldVal6;
                    break;
                case PropertyId.StationSetup_ArbitrarySetupMode:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldArbitrarySetupMode + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal10 = _fieldArbitrarySetupMode;
                    _fieldArbitrarySetupMode = (ArbitrarySetupMode)originalValue;
                    originalValue = oldVal10;
                    break;
                case PropertyId.StationSetup_IsSupportPinModuleActive:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldIsSupportPinModuleActive + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal11 = _fieldIsSupportPinModuleActive;
                    _fieldIsSupportPinModuleActive = (bool)originalValue;
                    originalValue = oldVal11;
                    break;
                case PropertyId.StationSetup_PlacementDistributionMode:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldPlacementDistributionMode + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal12 = _fieldPlacementDistributionMode;
                    _fieldPlacementDistributionMode = (ComponentPlacementDistributionMode)originalValue;
                    originalValue = oldVal12;
                    break;
                case PropertyId.StationSetup_PrePickMode:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldPrePickMode + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal13 = _fieldPrePickMode;
                    _fieldPrePickMode = (StationPrePickMode)originalValue;
                    originalValue = oldVal13;
                    break;
                case PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldActivatePeriodicFiducialMeasurement + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal14 = _fieldActivatePeriodicFiducialMeasurement;
                    _fieldActivatePeriodicFiducialMeasurement = (bool)originalValue;
                    originalValue = oldVal14;
                    break;

                case PropertyId.StationSetup_StationTopologyConfiguration:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldStationTopologyConfiguration + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal2 = _fieldStationTopologyConfiguration;
                    _fieldStationTopologyConfiguration = (StationTopologyConfiguration)originalValue;
                    originalValue = oldVal2;
                    break;
                case PropertyId.StationSetup_WhisperDownTheLineModeBarcode:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId +  "] Value ] [" + _fieldWhisperDownTheLineModeBarcode + "] Orig Value = [" + originalValue + "].", "Undo");

                    var oldVal8 = _fieldWhisperDownTheLineModeBarcode;
                    _fieldWhisperDownTheLineModeBarcode = (WhisperDownTheLineModeBarcodes)originalValue;
                    originalValue = oldVal8;
                    break;
                // Any property id not listed above is passed to OnCustomUndo together with the
                // stored value.
                default:
                    originalValue = OnCustomUndo(propId, originalValue);
                    break;
            }
        }	                
        #endregion
                
        #region Protected

        /// <summary>
        /// Finds an object by OID among this setup and its owned children, checking itself first.
        /// Each child is searched inside before its own OID is compared, and the first match in the
        /// fixed child order wins. The PCB camera reference is not searched here.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                IObject retVal = null;

                // Example: if nOid equals the station locations' OID and no descendant of it has
                // that OID, the inner search returns null and the check below returns the station
                // locations object itself.
                if (_fieldStationLocations != null)
                {
                    retVal = _fieldStationLocations.InternalFindObject(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldStationLocations.OID == nOid)
                    {
                        return _fieldStationLocations;
                    }
                }

                if (_fieldVisionSystem != null)
                {
                    retVal = _fieldVisionSystem.InternalFindObject(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldVisionSystem.OID == nOid)
                    {
                        return _fieldVisionSystem;
                    }
                }

                if (_fieldBarcodeSystem != null)
                {
                    retVal = _fieldBarcodeSystem.InternalFindObject(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldBarcodeSystem.OID == nOid)
                    {
                        return _fieldBarcodeSystem;
                    }
                }

                if (_fieldPlacingAreas != null)
                {
                    retVal = _fieldPlacingAreas.InternalFindObject(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldPlacingAreas.OID == nOid)
                    {
                        return _fieldPlacingAreas;
                    }
                }

                if (_fieldStationConveyorSystemSetup != null)
                {
                    retVal = _fieldStationConveyorSystemSetup.InternalFindObject(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldStationConveyorSystemSetup.OID == nOid)
                    {
                        return _fieldStationConveyorSystemSetup;
                    }
                }

                // When no owned child matches, the result of OnInternalFindObject is returned as
                // is, which may be null.
                retVal = OnInternalFindObject(nOid);
                return retVal;
            }
            catch (Exception exception)
            {
                // Errors are logged at this level and rethrown. A failure deep in the tree
                // therefore produces one error entry for each ancestor it passes through.
                Common.Proxy.Logging.Logger.DoLog("StationSetup.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Works like InternalFindObject, but also searches through the PCB camera reference. Doing
        /// so can load that camera and keep it in the field.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject retVal = null;

                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldStationLocations != null)
                {
                    retVal = _fieldStationLocations.InternalFindObjectDeep(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldStationLocations.OID == nOid)
                    {
                        return _fieldStationLocations;
                    }
                }

                if (_fieldVisionSystem != null)
                {
                    retVal = _fieldVisionSystem.InternalFindObjectDeep(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldVisionSystem.OID == nOid)
                    {
                        return _fieldVisionSystem;
                    }
                }

                // Lazy resolution: if the coupler id is loaded but no object is held yet, the
                // camera is fetched or created for this session and cached. Later deep searches
                // and undo then see the same instance.
                if (_fieldPCBCamera == null && _fieldPCBCameraId.IsLoaded)
                {
                    _fieldPCBCamera = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldPCBCameraId);
                }

                // The camera is searched after the vision system and before the barcode system. An
                // OID that appears in both places is resolved to whichever comes first in that
                // order.
                if (_fieldPCBCamera != null)
                {
                    retVal = _fieldPCBCamera.InternalFindObjectDeep(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldPCBCamera.OID == nOid)
                    {
                        return _fieldPCBCamera;
                    }
                }

                if (_fieldBarcodeSystem != null)
                {
                    retVal = _fieldBarcodeSystem.InternalFindObjectDeep(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldBarcodeSystem.OID == nOid)
                    {
                        return _fieldBarcodeSystem;
                    }
                }

                if (_fieldPlacingAreas != null)
                {
                    retVal = _fieldPlacingAreas.InternalFindObjectDeep(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldPlacingAreas.OID == nOid)
                    {
                        return _fieldPlacingAreas;
                    }
                }

                if (_fieldStationConveyorSystemSetup != null)
                {
                    retVal = _fieldStationConveyorSystemSetup.InternalFindObjectDeep(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    if (_fieldStationConveyorSystemSetup.OID == nOid)
                    {
                        return _fieldStationConveyorSystemSetup;
                    }
                }

                // With no match among the children, OnInternalFindObjectDeep supplies the result.
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (Exception exception)
            {
                Common.Proxy.Logging.Logger.DoLog("StationSetup.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Finds a server object by id. Unlike the OID searches, this setup's own id is never
        /// compared, so only descendants, the PCB camera or the hook can match.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject retVal = null;

                if (_fieldStationLocations != null)
                {
                    retVal = _fieldStationLocations.InternalFindServerObject(nServerObjectId);

                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                if (_fieldVisionSystem != null)
                {
                    retVal = _fieldVisionSystem.InternalFindServerObject(nServerObjectId);

                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                // The camera is matched on its coupler id alone. A match is possible before the
                // camera object has been created, and the object is created only on a hit.
                if (_fieldPCBCameraId.IsLoaded && _fieldPCBCameraId.OID == nServerObjectId)
                {
                    if (_fieldPCBCamera == null)
                    {
                        // On a hit with no cached instance, the camera is fetched or created for
                        // this session and kept in the field. The returned value is then the same
                        // object later lookups will find.
                        _fieldPCBCamera = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldPCBCameraId);
                    }

                    // This log call runs without a debug-level check, so every camera hit is
                    // traced.
                    Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPCBCamera.ObjectType);
                    return _fieldPCBCamera;
                }

                if (_fieldBarcodeSystem != null)
                {
                    retVal = _fieldBarcodeSystem.InternalFindServerObject(nServerObjectId);

                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                if (_fieldPlacingAreas != null)
                {
                    retVal = _fieldPlacingAreas.InternalFindServerObject(nServerObjectId);

                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                if (_fieldStationConveyorSystemSetup != null)
                {
                    retVal = _fieldStationConveyorSystemSetup.InternalFindServerObject(nServerObjectId);

                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                // When nothing below this setup matches, OnInternalFindServerObject gives the
                // result, which may be null.
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (Exception exception)
            {
                Common.Proxy.Logging.Logger.DoLog("StationSetup.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Passes the collection request down to each owned child that is not a resource object.
        /// The hierarchy level is raised by one for those children. The PCB camera reference is not
        /// collected.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a value parameter, so incrementing it affects only the calls made
                // from here. For example, a call with level 0 hands level 1 to every child and to
                // OnInternalGetChildServerObjects.
                nHierarchyLevel++;

                // Resource objects are skipped entirely, and so is everything beneath them. Their
                // server objects never reach the dictionary through this setup.
                if (_fieldStationLocations != null && !_fieldStationLocations.IsResourceObject)
                {
                    _fieldStationLocations.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldVisionSystem != null && !_fieldVisionSystem.IsResourceObject)
                {
                    _fieldVisionSystem.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldBarcodeSystem != null && !_fieldBarcodeSystem.IsResourceObject)
                {
                    _fieldBarcodeSystem.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldPlacingAreas != null && !_fieldPlacingAreas.IsResourceObject)
                {
                    _fieldPlacingAreas.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldStationConveyorSystemSetup != null && !_fieldStationConveyorSystemSetup.IsResourceObject)
                {
                    _fieldStationConveyorSystemSetup.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook runs after the standard children and receives the same incremented
                // level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Common.Proxy.Logging.Logger.DoLog("StationSetup.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion

        #endregion

    }
}
