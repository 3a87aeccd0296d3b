/*
 * Panel's undo handler and its walks over the objects it owns and references. Undo sets one stored
 * property value back into its backing field and logs it. The lookup and collection methods check,
 * in a fixed order, the child panels, the fiducial list, the polygon points and the height
 * measurement points, and, depending on the method, the placement list. Each method ends with its
 * matching On... hook. Three of the walks may load the placement list from _fieldPlacementListId
 * through ObjectInstanceHelper and keep it in _fieldPlacementList, so later walks see it already
 * loaded. Every walk logs any exception and rethrows it with its stack trace intact.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Panel : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read; any further items in it are
            // not touched by this method.
            UndoProperty undoPropertyItem = operation[0];
            PropertyId propertyId = undoPropertyItem.Id;

            // The stored value arrives as object, so each case below unboxes it to the field's
            // type. A boxed value of another type (an int for a double field, for instance) throws
            // InvalidCastException, and null throws for the value-typed fields.
            object undoValue = undoPropertyItem.Value;

            // Each case logs first, so the message shows both the value being replaced and the
            // stored value. It then keeps the current field in a local before overwriting the
            // field.
            switch (propertyId)
            {
                case PropertyId.Panel_Color:
                    // The message is built before the assignment below, so "Value" is the field as
                    // it was before this undo and "Orig Value" is the one about to be set.
                    string stringToLog = "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + undoValue + "].";
                    Logger.DoLog(stringToLog, "Undo");

                    object value = _fieldColor;
                    // Color is a struct, so this unboxes a copy of the stored colour into the
                    // field.
                    _fieldColor = (Color)undoValue;
                    undoValue = value;
                    break;

                case PropertyId.Panel_CoordSys:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCoordSys + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vCoordSys = _fieldCoordSys;
                    _fieldCoordSys = (CoordSys)undoValue;
                    undoValue = vCoordSys;
                    break;

                case PropertyId.Panel_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vOffsetZeroPointX = _fieldOffsetZeroPointX;
                    // The unboxing cast must match exactly: a stored float or int would not
                    // convert to double here but throw.
                    _fieldOffsetZeroPointX = (double)undoValue;
                    undoValue = vOffsetZeroPointX;
                    break;

                case PropertyId.Panel_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vOffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)undoValue;
                    undoValue = vOffsetZeroPointY;
                    break;

                case PropertyId.Panel_Height:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHeight + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vHeight = _fieldHeight;
                    _fieldHeight = (double)undoValue;
                    undoValue = vHeight;
                    break;

                case PropertyId.Panel_Transparent:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vTransparent = _fieldTransparent;
                    // Transparent and the transparency level are separate fields, and each has its
                    // own undo case. Undoing one leaves the other as it is.
                    _fieldTransparent = (bool)undoValue;
                    undoValue = vTransparent;
                    break;

                case PropertyId.Panel_TransparencyLevel:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vTransparencyLevel = _fieldTransparencyLevel;
                    // The level is restored as given, with no range check in this method.
                    _fieldTransparencyLevel = (int)undoValue;
                    undoValue = vTransparencyLevel;
                    break;

                case PropertyId.Panel_CorrectionMethod:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCorrectionMethod + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vCorrectionMethod = _fieldCorrectionMethod;
                    _fieldCorrectionMethod = (PositionCorrectionMethod)undoValue;
                    undoValue = vCorrectionMethod;
                    break;

                case PropertyId.Panel_CountAsAssembledPCB:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCountAsAssembledPCB + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vCountAsAssembledPCB = _fieldCountAsAssembledPCB;
                    _fieldCountAsAssembledPCB = (bool)undoValue;
                    undoValue = vCountAsAssembledPCB;
                    break;

                case PropertyId.Panel_Angle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vAngle = _fieldAngle;
                    _fieldAngle = (double)undoValue;
                    undoValue = vAngle;
                    break;

                case PropertyId.Panel_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)undoValue;
                    undoValue = vOffsetX;
                    break;

                case PropertyId.Panel_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + undoValue + "].", "Undo");

                    object vOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)undoValue;
                    undoValue = vOffsetY;
                    break;

                // The placement list is held twice, as the object in _fieldPlacementList and as
                // the coupler _fieldPlacementListId. Both must be set here so that the OID-based
                // lookups below stay consistent with the object.
                case PropertyId.Panel_PlacementListRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPlacementList + "] Orig Value = [" + undoValue + "].", "Undo");

                    PlacementList vPlacementList = _fieldPlacementList;
                    _fieldPlacementList = (PlacementList)undoValue;
                    // A null stored value means the panel had no placement list. The coupler is
                    // then set to OID 0, while a real list puts its OID_Long in the coupler.
                    if (_fieldPlacementList != null)
                    {
                        _fieldPlacementListId.SetOID(_fieldPlacementList.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldPlacementListId.SetOID(0, SessionInstance);
                    }
                    undoValue = vPlacementList;
                    break;

                default:
                    // Properties without a case here go to OnCustomUndo, and its return value
                    // takes the place of the stored value.
                    undoValue = OnCustomUndo(propertyId, undoValue);
                    break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widening int to long is lossless, so for example OID 42 is searched as 42L and
            // negative values keep their sign.
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Searches this panel and its owned members by OID and returns the first hit, or what
        /// OnInternalFindObject returns when nothing here matches. The placement list is not
        /// searched in this method, unlike in InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                IObject foundObject;

                // A match on the panel's own OID returns at once, so no member is visited.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject childObject = null;

                if (_fieldChildPanels != null)
                {
                    // Each member is tested on its own OID before its contents are searched, so a
                    // collection whose OID matches is returned itself rather than an item inside
                    // it.
                    if (_fieldChildPanels.OID_Long == nOid)
                    {
                        return _fieldChildPanels;
                    }

                    // Recursion uses InternalFindObject on the member, so the search stays shallow
                    // all the way down.
                    foundObject = ((InternalIObject) _fieldChildPanels).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid)
                    {
                        return _fieldFiducialList;
                    }

                    foundObject = ((InternalIObject) _fieldFiducialList).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }

                    foundObject = ((InternalIObject) _fieldPolygonPoints).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid)
                    {
                        return _fieldHeightMeasurementPoints;
                    }

                    foundObject = ((InternalIObject) _fieldHeightMeasurementPoints).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // Reached only when no member matched. The hook's result, which may be null, is
                // the method's result.
                childObject = OnInternalFindObject(nOid);
                return childObject;
            }
            catch (Exception exp)
            {
                Logger.DoLog("Panel.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exp);
                // A bare throw keeps the original exception and stack trace after logging, so
                // callers see the fault from where it arose.
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Same search as InternalFindObject, except that it recurses with InternalFindObjectDeep
        /// and also searches the placement list, loading it first when needed.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Look in self
                IObject childObject = null;

                if (OID_Long == nOid) return this;
                
                // Look in Collections/Dictionaries

                if (_fieldChildPanels != null)
                {
                    if (_fieldChildPanels.OID_Long == nOid) return _fieldChildPanels;
                    // Members are searched in order and the first non-null result returns. If two
                    // members held the same OID, the one in the earlier member would win.
                    childObject = ((InternalIObject) _fieldChildPanels).InternalFindObjectDeep(nOid);
                    if (childObject != null) return childObject;
                }

                if (_fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid) return _fieldFiducialList;
                    childObject = ((InternalIObject) _fieldFiducialList).InternalFindObjectDeep(nOid);
                    if (childObject != null) return childObject;
                }

                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid) return _fieldPolygonPoints;
                    childObject = ((InternalIObject) _fieldPolygonPoints).InternalFindObjectDeep(nOid);
                    if (childObject != null) return childObject;
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid) return _fieldHeightMeasurementPoints;
                    childObject = ((InternalIObject) _fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
                    if (childObject != null) return childObject;
                }

                
                // The placement list is loaded from its coupler only when it is not held yet and
                // the coupler reports IsLoaded. The loaded object is kept in the field, so a deep
                // search can change the panel's state.
                if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                {
                    _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                }

                if (_fieldPlacementList != null)
                {
                    // As with the owned members, the list's own OID is compared before its
                    // contents are searched.
                    if (_fieldPlacementList.OID_Long == nOid) return _fieldPlacementList;
                    childObject = ((InternalIObject) _fieldPlacementList).InternalFindObjectDeep(nOid);
                    if (childObject != null) return childObject;
                }

                // Only reached when nothing above matched; the hook's result, null or not, is
                // returned as is.
                childObject = OnInternalFindObjectDeep(nOid);
                return childObject;
            }
            catch (Exception exp)
            {
                Logger.DoLog("Panel.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Looks up an object by server object id. The panel's own id is not compared, and the four
        /// owned members are only searched inside, not matched themselves.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject serverObject = null;

                if (_fieldChildPanels != null)
                {
                    serverObject = ((InternalIObject) _fieldChildPanels).InternalFindServerObject(nServerObjectId);
                    if (serverObject != null) return serverObject;
                }

                if (_fieldFiducialList != null)
                {
                    serverObject = ((InternalIObject) _fieldFiducialList).InternalFindServerObject(nServerObjectId);
                    if (serverObject != null) return serverObject;
                }

                if (_fieldPolygonPoints != null)
                {
                    serverObject = ((InternalIObject) _fieldPolygonPoints).InternalFindServerObject(nServerObjectId);
                    if (serverObject != null) return serverObject;
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    serverObject = ((InternalIObject) _fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
                    if (serverObject != null) return serverObject;
                }

                
                // The placement list is matched by the OID stored in its coupler, so it can be
                // found without being loaded first. It is loaded here only once it is known to be
                // the match.
                if (_fieldPlacementListId.IsLoaded && _fieldPlacementListId.OID == nServerObjectId)
                {
                    if (_fieldPlacementList == null)
                    {
                        _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                    }

                    // The list is read after the load above, so ObjectType is taken from the
                    // resolved object.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPlacementList.ObjectType);
                    return _fieldPlacementList;
                }

                // When neither the members nor the placement list match, the hook decides the
                // result.
                serverObject = OnInternalFindServerObject(nServerObjectId);
                return serverObject;
            }
            catch (Exception exp)
            {
                Logger.DoLog("Panel.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects beneath this panel into dictServerObjects, mapped to the
        /// hierarchy level at which each was first seen. Owned members are recursed into. The
        /// placement list is the one object this method adds itself.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once, before any member is visited, so every direct child
                // gets the same level. A call with 0 records the placement list at 1, and members
                // recurse with 1 as their starting level.
                nHierarchyLevel++;

                if (_fieldChildPanels != null)
                {
                    // Members flagged as resource objects are skipped with all their contents.
                    if (!_fieldChildPanels.IsResourceObject)
                    {
                        ((InternalIObject) _fieldChildPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                if (_fieldFiducialList != null)
                {
                    if (!_fieldFiducialList.IsResourceObject)
                    {
                        ((InternalIObject) _fieldFiducialList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                if (_fieldPolygonPoints != null)
                {
                    if (!_fieldPolygonPoints.IsResourceObject)
                    {
                        ((InternalIObject) _fieldPolygonPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    if (!_fieldHeightMeasurementPoints.IsResourceObject)
                    {
                        ((InternalIObject) _fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                
                // With bOnlyIncludeLoaded set, an unloaded placement list is left alone and not
                // collected. Otherwise it is loaded from the coupler and kept in the field.
                if (!bOnlyIncludeLoaded && _fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                {
                    _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                }

                // The list is added only if it reports IsServerObject, so a list held in the field
                // but not a server object is neither added nor recursed into.
                if (_fieldPlacementList != null && _fieldPlacementList.IsServerObject)
                {
                    // Dictionary.Add throws on a duplicate key. The check avoids that and keeps
                    // the level from the first visit, so a list reached twice keeps its first
                    // level.
                    if (!dictServerObjects.ContainsKey(_fieldPlacementList))
                    {
                        dictServerObjects.Add(_fieldPlacementList, nHierarchyLevel);
                    }
                    ((InternalIObject) _fieldPlacementList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                // The hook is called even if nothing was collected above, with the same raised
                // level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog("Panel.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }


        /// <summary>
        /// Builds a flat list of this panel and its owned sub-objects. The placement list is not
        /// included here.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The panel is added before its members, so the list is in pre-order: a parent
                // always comes before its children.
                childObjects.Add(this);

                if (_fieldChildPanels != null)
                {
                    // A member is descended into only when it is neither a resource object nor a
                    // named object, and a skipped member contributes none of its items.
                    if (!_fieldChildPanels.IsResourceObject && !_fieldChildPanels.IsNamedObject)
                    {
                        ((InternalIObject) _fieldChildPanels).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldFiducialList != null)
                {
                    if (!_fieldFiducialList.IsResourceObject && !_fieldFiducialList.IsNamedObject)
                    {
                        ((InternalIObject) _fieldFiducialList).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldPolygonPoints != null)
                {
                    if (!_fieldPolygonPoints.IsResourceObject && !_fieldPolygonPoints.IsNamedObject)
                    {
                        ((InternalIObject) _fieldPolygonPoints).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    if (!_fieldHeightMeasurementPoints.IsResourceObject && !_fieldHeightMeasurementPoints.IsNamedObject)
                    {
                        ((InternalIObject) _fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog("Panel.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Returns true as soon as nOid is found as this panel, one of its members or anything
        /// below them. The hook gives the answer when nothing matches.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The panel counts as referencing itself, so its own OID always gives true.
                if (OID_Long == nOid) return true;

                if (_fieldChildPanels != null)
                {
                    if (_fieldChildPanels.OID_Long == nOid) return true;

                    if (((InternalIObject) _fieldChildPanels).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid) return true;

                    if (((InternalIObject) _fieldFiducialList).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid) return true;

                    if (((InternalIObject) _fieldPolygonPoints).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid) return true;

                    if (((InternalIObject) _fieldHeightMeasurementPoints).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                // Unlike the deep and server lookups, the placement list is only checked if it is
                // already held in the field. An unloaded list is not loaded here, so its contents
                // do not count.
                if (_fieldPlacementList != null)
                {
                    if (_fieldPlacementList.OID_Long == nOid) return true;

                    if (((InternalIObject) _fieldPlacementList).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                // Reached only with no match above; the hook's bool is returned unchanged.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exp)
            {
                Logger.DoLog("Panel.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
    }
}
