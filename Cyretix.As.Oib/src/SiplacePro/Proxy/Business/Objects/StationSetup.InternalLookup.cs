/*
 * Provides the StationSetup methods that look up objects by id and collect child objects across
 * its subtree. Each method checks the same child fields in a fixed order: station locations,
 * vision system, the PCB camera where included, barcode system, placing areas, then conveyor
 * system setup. For each child it either delegates to that child's own InternalIObject method or
 * skips the child. Lookups return at the first match, so this order decides which object is
 * returned if the same id occurs more than once. Every method then calls its On-prefixed
 * counterpart, and that call's result or work completes the call. The PCB camera is held as a
 * coupler id plus a lazily created instance, and the methods differ in whether they create it, use
 * it only if already present, or skip it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    public sealed partial class StationSetup : NonServerObjectBase
    {
        /// <summary>
        /// Finds object with <paramref name="nOid"/> {InternalIObject.InternalFindObject}.
        /// </summary>
        /// <param name="nOid"> The id of the requested object</param>
        public override IObject InternalFindObject(long nOid)
        {
            // The try/catch logs the failure under this method's name at error level, then uses a
            // bare throw so the caller gets the original exception with its stack trace intact.
            try
            {
                // The object itself is tested before any child, so a request for this object's own
                // OID never walks the subtree.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject objFound = null;

                // A child field can be null if that part of the setup is absent, so each child is
                // null-checked before its OID is compared or its search is called.
                if (_fieldStationLocations != null)
                {
                    // The child's own OID is compared here because the child's InternalFindObject
                    // may begin with its subtree rather than itself; checking first makes the
                    // direct match cheap and certain.
                    if (_fieldStationLocations.OID_Long == nOid)
                    {
                        return _fieldStationLocations;
                    }
                    // The cast to InternalIObject reaches the internal lookup on the child, which
                    // searches that child's own subtree the same way.
                    objFound = ((InternalIObject) _fieldStationLocations).InternalFindObject(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                // This shallow search does not visit _fieldPCBCamera; only InternalFindObjectDeep
                // and InternalIsReferencedInHierarchy look at it by OID, and only
                // InternalFindObjectDeep creates it.
                if (_fieldVisionSystem != null)
                {
                    if (_fieldVisionSystem.OID_Long == nOid)
                    {
                        return _fieldVisionSystem;
                    }
                    objFound = ((InternalIObject) _fieldVisionSystem).InternalFindObject(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldBarcodeSystem != null)
                {
                    if (_fieldBarcodeSystem.OID_Long == nOid)
                    {
                        return _fieldBarcodeSystem;
                    }
                    objFound = ((InternalIObject) _fieldBarcodeSystem).InternalFindObject(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldPlacingAreas != null)
                {
                    if (_fieldPlacingAreas.OID_Long == nOid)
                    {
                        return _fieldPlacingAreas;
                    }
                    objFound = ((InternalIObject) _fieldPlacingAreas).InternalFindObject(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldStationConveyorSystemSetup != null)
                {
                    if (_fieldStationConveyorSystemSetup.OID_Long == nOid)
                    {
                        return _fieldStationConveyorSystemSetup;
                    }
                    objFound = ((InternalIObject) _fieldStationConveyorSystemSetup).InternalFindObject(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                // Reached only when no child matched. The On-prefixed method's answer is returned
                // as is, including null, which the caller sees as "not found".
                objFound = OnInternalFindObject(nOid);
                return objFound;
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationSetup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// Finds object with <paramref name="nOid"/> {InternalIObject.InternalFindObjectDeep}.
        /// </summary>
        /// <param name="nOid"> The id of the requested object</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widening int to long is lossless, so this overload gives exactly the same result as
            // the long version for any int id.
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Finds object with <paramref name="nOid"/> {InternalIObject.InternalFindObjectDeep}.
        /// </summary>
        /// <param name="nOid"> The id of the requested object</param>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objFound = null;

                // The deep search follows the shallow one's order, but it also includes the PCB
                // camera between the vision system and the barcode system.
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldStationLocations != null)
                {
                    if (_fieldStationLocations.OID_Long == nOid)
                    {
                        return _fieldStationLocations;
                    }
                    objFound = ((InternalIObject) _fieldStationLocations).InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldVisionSystem != null)
                {
                    if (_fieldVisionSystem.OID_Long == nOid)
                    {
                        return _fieldVisionSystem;
                    }
                    objFound = ((InternalIObject) _fieldVisionSystem).InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                // If the camera instance has not been created but its coupler id is loaded, the
                // instance is obtained from the session and cached in the field. As a result, a
                // deep search can create and hold the camera object as a side effect, and later
                // calls reuse it.
                if ((_fieldPCBCamera == null) && (_fieldPCBCameraId.IsLoaded))
                {
                    _fieldPCBCamera = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldPCBCameraId);
                }

                // Still null here means either the coupler id was not loaded or the helper
                // returned null; in both cases the camera is skipped.
                if (_fieldPCBCamera != null)
                {
                    if (_fieldPCBCamera.OID_Long == nOid)
                    {
                        return _fieldPCBCamera;
                    }
                    objFound = ((InternalIObject) _fieldPCBCamera).InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldBarcodeSystem != null)
                {
                    if (_fieldBarcodeSystem.OID_Long == nOid)
                    {
                        return _fieldBarcodeSystem;
                    }
                    objFound = ((InternalIObject) _fieldBarcodeSystem).InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldPlacingAreas != null)
                {
                    if (_fieldPlacingAreas.OID_Long == nOid)
                    {
                        return _fieldPlacingAreas;
                    }
                    objFound = ((InternalIObject) _fieldPlacingAreas).InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldStationConveyorSystemSetup != null)
                {
                    if (_fieldStationConveyorSystemSetup.OID_Long == nOid)
                    {
                        return _fieldStationConveyorSystemSetup;
                    }
                    objFound = ((InternalIObject) _fieldStationConveyorSystemSetup).InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                // The assignment to objFound has no further use; the value of the On-prefixed deep
                // search is returned directly, whether null or not.
                return objFound = OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationSetup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Finds server object with id <paramref name="nServerObjectId"/> {ServerInternalIObject.InternalFindServerObject}.
        /// </summary>
        /// <param name="nServerObjectId"> The id of the requested object</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Same lossless int-to-long widening as the other obsolete overloads.
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Finds server object with id <paramref name="nServerObjectId"/> {ServerInternalIObject.InternalFindServerObject}.
        /// </summary>
        /// <param name="nServerObjectId"> The id of the requested object</param>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the OID searches, this method does not compare this object's own id or
                // each child's id. It matches by server object id only, through each child's own
                // InternalFindServerObject.
                IObject objFound = null;

                if (_fieldStationLocations != null)
                {
                    objFound = ((InternalIObject) _fieldStationLocations).InternalFindServerObject(nServerObjectId);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldVisionSystem != null)
                {
                    objFound = ((InternalIObject) _fieldVisionSystem).InternalFindServerObject(nServerObjectId);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                // The PCB camera is matched by the OID stored in its coupler id, not by searching
                // inside the camera. This means a match is possible before the camera instance
                // exists, and the camera's own subtree is not searched here.
                if ((_fieldPCBCameraId.IsLoaded) && (_fieldPCBCameraId.OID == nServerObjectId))
                {
                    // The camera instance is created on demand only when its id actually matched,
                    // and it is cached in the field so later calls return the same instance.
                    if (_fieldPCBCamera == null)
                    {
                        _fieldPCBCamera = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldPCBCameraId);
                    }
                    // The match is logged with the requested id and the camera's object type
                    // before the instance is returned.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPCBCamera.ObjectType);
                    return _fieldPCBCamera;
                }

                if (_fieldBarcodeSystem != null)
                {
                    objFound = ((InternalIObject) _fieldBarcodeSystem).InternalFindServerObject(nServerObjectId);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldPlacingAreas != null)
                {
                    objFound = ((InternalIObject) _fieldPlacingAreas).InternalFindServerObject(nServerObjectId);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                if (_fieldStationConveyorSystemSetup != null)
                {
                    objFound = ((InternalIObject) _fieldStationConveyorSystemSetup).InternalFindServerObject(nServerObjectId);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                // Reached when no child and no camera id matched; the On-prefixed result, possibly
                // null, is returned unchanged.
                return objFound = OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationSetup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// Collects the child server objects of this object into <paramref name="dictServerObjects"/>.
        /// {InternalIObject.InternalGetChildServerObjects}
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"> Whether only loaded server objects are included</param>
        /// <param name="nHierarchyLevel"> The hierarchy level of this object</param>
        /// <param name="dictServerObjects"> The collected server objects with their hierarchy level</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Exceptions from any child or from the On-prefixed method are logged under this
            // method's name and rethrown unchanged. A dictionary that is partly filled at that
            // point keeps its entries.
            try
            {
                // Increment structure level.
                nHierarchyLevel++;

                // The local level is incremented first so children record themselves one level
                // below this object. For example, if this is called with 0, each child receives 1,
                // and the On-prefixed method also receives 1. The caller's value is not changed
                // because the int is passed by value.
                if ((_fieldStationLocations != null) && (_fieldStationLocations.IsResourceObject == false))
                {
                    ((InternalIObject) _fieldStationLocations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((_fieldVisionSystem != null) && (_fieldVisionSystem.IsResourceObject == false))
                {
                    ((InternalIObject) _fieldVisionSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((_fieldBarcodeSystem != null) && (_fieldBarcodeSystem.IsResourceObject == false))
                {
                    ((InternalIObject) _fieldBarcodeSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((_fieldPlacingAreas != null) && (_fieldPlacingAreas.IsResourceObject == false))
                {
                    ((InternalIObject) _fieldPlacingAreas).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((_fieldStationConveyorSystemSetup != null) && (_fieldStationConveyorSystemSetup.IsResourceObject == false))
                {
                    ((InternalIObject) _fieldStationConveyorSystemSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The On-prefixed method is called after the children, with the same incremented
                // level and the same dictionary, and adds to it.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationSetup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Adds all object references to passed list. {InternalIObject.InternalGetChildSubObjects}
        /// </summary>
        /// <param name="childObjects">child object</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // This collects a pre-order list: this object is added before any child, and each
            // child adds itself before its own children. Callers can therefore rely on a parent
            // appearing ahead of its descendants.
            try
            {
                childObjects.Add(this);

                // Children that are resource objects or named objects are left out of the list
                // together with their subtrees; only the other children are walked.
                if ((_fieldStationLocations != null) && (_fieldStationLocations.IsResourceObject == false) && (_fieldStationLocations.IsNamedObject == false))
                {
                    ((InternalIObject) _fieldStationLocations).InternalGetChildSubObjects(childObjects);
                }

                if ((_fieldVisionSystem != null) && (_fieldVisionSystem.IsResourceObject == false) && (_fieldVisionSystem.IsNamedObject == false))
                {
                    ((InternalIObject) _fieldVisionSystem).InternalGetChildSubObjects(childObjects);
                }

                if ((_fieldBarcodeSystem != null) && (_fieldBarcodeSystem.IsResourceObject == false) && (_fieldBarcodeSystem.IsNamedObject == false))
                {
                    ((InternalIObject) _fieldBarcodeSystem).InternalGetChildSubObjects(childObjects);
                }

                if ((_fieldPlacingAreas != null) && (_fieldPlacingAreas.IsResourceObject == false) && (_fieldPlacingAreas.IsNamedObject == false))
                {
                    ((InternalIObject) _fieldPlacingAreas).InternalGetChildSubObjects(childObjects);
                }

                // The PCB camera is not a candidate in this walk, so it is never added to
                // childObjects by this method.
                if ((_fieldStationConveyorSystemSetup != null) && (_fieldStationConveyorSystemSetup.IsResourceObject == false) &&
                    (_fieldStationConveyorSystemSetup.IsNamedObject == false))
                {
                    ((InternalIObject) _fieldStationConveyorSystemSetup).InternalGetChildSubObjects(childObjects);
                }

                // Runs last, so whatever the On-prefixed method appends comes after all of this
                // object's children.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationSetup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Determines if <paramref name="nOid"/> is referenced {StationSetup.InternalIsReferencedInHierarchy} in this object.
        /// </summary>
        /// <param name="nOid"> The id of the requested object</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Lossless int-to-long widening; same answer as the long overload.
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Determines if <paramref name="nOid"/> is referenced {StationSetup.InternalIsReferencedInHierarchy} in this object.
        /// </summary>
        /// <param name="nOid"> The id of the requested object</param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // This returns true as soon as the id equals this object's OID or any child's OID, or
            // is found inside a child's hierarchy. The order of checks affects only how soon it
            // stops, not the answer.
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldStationLocations != null)
                {
                    if (_fieldStationLocations.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) _fieldStationLocations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldVisionSystem != null)
                {
                    if (_fieldVisionSystem.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) _fieldVisionSystem).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // The PCB camera is checked only if its instance already exists; unlike the deep
                // search, this method does not create it from the coupler id. An id held only by
                // an unloaded camera is therefore not reported as referenced here.
                if (_fieldPCBCamera != null)
                {
                    if (_fieldPCBCamera.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) _fieldPCBCamera).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldBarcodeSystem != null)
                {
                    if (_fieldBarcodeSystem.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) _fieldBarcodeSystem).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldPlacingAreas != null)
                {
                    if (_fieldPlacingAreas.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) _fieldPlacingAreas).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // The conveyor system setup is checked last among the children, by its own OID
                // first and then through its own hierarchy.
                if (_fieldStationConveyorSystemSetup != null)
                {
                    if (_fieldStationConveyorSystemSetup.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) _fieldStationConveyorSystemSetup).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Reached when nothing in the walk matched; the On-prefixed method alone decides
                // the final result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                // The logging and rethrow here behave the same as in the other lookup methods, so
                // failures reach the caller unchanged after being recorded.
                Logger.DoLog("StationSetup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
}
