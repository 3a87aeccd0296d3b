/*
 * Implements undo and object-hierarchy traversal for ComponentPlacement. Undo writes one recorded
 * property value back into its backing field. It also keeps the component id coupler, and the
 * parent links and sub-object cache entries of the owned PlacementOffset and
 * PlacementAccuracySpecification, in step with the restored reference. The find, collect and
 * reference-check methods visit the owned children in one fixed order: AlternativeComponents,
 * PlacementOffset, InspectionTypes, Accuracy. Some of them also visit the referenced Component
 * first. Each long-OID traversal ends with an On... hook for further children and logs any
 * exception at Error level before rethrowing it.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Business.Types;
    using Architecture.Interfaces;
    using System.Drawing;

    public sealed partial class ComponentPlacement : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region IUndo Members

        /// <summary>
        /// Reverts a single property change. It reads the recorded entry, logs the current and
        /// recorded values, and writes the recorded value straight into the backing field rather
        /// than through a property setter. Every case returns at once, so exactly one field changes
        /// per call, and property ids not listed here go to OnCustomUndo.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only index 0 is read, so any further entries in the operation are not applied by
            // this method.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object origValue = undoProperty.Value;

            switch (propertyId)
            {
                // The value-type cases unbox origValue, so it must hold exactly the field's type.
                // That means a boxed double for the offsets and Angle, a boxed int for Level,
                // TransparencyLevel and AlternativePlacementProcessIndex, and a boxed bool for the
                // flags. For example, a boxed int 5 in a double case throws InvalidCastException,
                // and null throws NullReferenceException.
                case PropertyId.ComponentPlacement_OffsetY:
                    // Each case logs before touching the field, so the log line pairs the value
                    // about to be replaced with the recorded one.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetY + "] Orig Value = [" + origValue + "].", "Undo");
                    double tempY = this._fieldOffsetY;
                    this._fieldOffsetY = ((double) origValue);
                    origValue = tempY;
                    return;
                case PropertyId.ComponentPlacement_OffsetX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetX + "] Orig Value = [" + origValue + "].", "Undo");
                    double tempX = this._fieldOffsetX;
                    this._fieldOffsetX = ((double) origValue);
                    origValue = tempX;
                    return;
                // Restoring the Component reference also rewrites the id coupler. Lookups that go
                // through _fieldComponentId, such as InternalFindServerObject and the lazy loads
                // in the deep search, then see the same component as the field.
                case PropertyId.ComponentPlacement_ComponentRef:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldComponent + "] Orig Value = [" + origValue + "].", "Undo");
                    Component tempComponent = this._fieldComponent;
                    this._fieldComponent = (Component) origValue;
                    // A restored null is allowed here, since this cast is a reference conversion,
                    // not an unboxing.
                    if (this._fieldComponent != null)
                    {
                        this._fieldComponentId.SetOID(this._fieldComponent.OID_Long, base.SessionInstance);
                    }
                    else
                    {
                        // A null component is recorded in the coupler as OID 0.
                        this._fieldComponentId.SetOID(0L, base.SessionInstance);
                    }
                    origValue = tempComponent;
                    return;
                case PropertyId.ComponentPlacement_Angle:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldAngle + "] Orig Value = [" + origValue + "].", "Undo");
                    double tempAngle = this._fieldAngle;
                    this._fieldAngle = ((double) origValue);
                    origValue = tempAngle;
                    return;
                case PropertyId.ComponentPlacement_Color:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldColor + "] Orig Value = [" + origValue + "].", "Undo");
                    Color tempColor = this._fieldColor;
                    // Color is a struct, so the same exact-type unboxing rule applies as for the
                    // numeric cases.
                    this._fieldColor = ((Color) origValue);
                    origValue = tempColor;
                    return;
                case PropertyId.ComponentPlacement_Level:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldLevel + "] Orig Value = [" + origValue + "].", "Undo");
                    int tempLevel = this._fieldLevel;
                    this._fieldLevel = ((int) origValue);
                    origValue = tempLevel;
                    return;
                case PropertyId.ComponentPlacement_CADShape:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCADShape + "] Orig Value = [" + origValue + "].", "Undo");
                    string tempCADShape = this._fieldCADShape;
                    // The string cases accept null, so the field can be restored to null; a value
                    // of any other type throws InvalidCastException.
                    this._fieldCADShape = ((string) origValue);
                    origValue = tempCADShape;
                    return;
                case PropertyId.ComponentPlacement_CADDescription:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCADDescription + "] Orig Value = [" + origValue + "].", "Undo");
                    string tempCADDescription = this._fieldCADDescription;
                    this._fieldCADDescription = ((string) origValue);
                    origValue = tempCADDescription;
                    return;
                case PropertyId.ComponentPlacement_ComponentDescription:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldComponentDescription + "] Orig Value = [" + origValue + "].", "Undo");
                    string tempComponentDescription = this._fieldComponentDescription;
                    this._fieldComponentDescription = ((string) origValue);
                    origValue = tempComponentDescription;
                    return;
                case PropertyId.ComponentPlacement_Transparent:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTransparent + "] Orig Value = [" + origValue + "].", "Undo");
                    bool tempTransparent = this._fieldTransparent;
                    this._fieldTransparent = ((bool) origValue);
                    origValue = tempTransparent;
                    return;
                case PropertyId.ComponentPlacement_TransparencyLevel:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTransparencyLevel + "] Orig Value = [" + origValue + "].", "Undo");
                    int tempTransparencyLevel = this._fieldTransparencyLevel;
                    this._fieldTransparencyLevel = ((int) origValue);
                    origValue = tempTransparencyLevel;
                    return;
                case PropertyId.ComponentPlacement_TeachPosition:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTeachPosition + "] Orig Value = [" + origValue + "].", "Undo");
                    bool tempTeachPosition = this._fieldTeachPosition;
                    this._fieldTeachPosition = ((bool) origValue);
                    origValue = tempTeachPosition;
                    return;
                case PropertyId.ComponentPlacement_PlacementOffset:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPlacementOffset + "] Orig Value = [" + origValue + "].", "Undo");
                    // The current offset is detached only when a different instance is being
                    // restored. It is removed from the sub-object cache and loses its parent, so
                    // it no longer appears under this placement. If the restored value is the same
                    // instance, it is not detached.
                    if (this._fieldPlacementOffset != null && !ReferenceEquals(this._fieldPlacementOffset, (PlacementOffset) origValue))
                    {
                        this._fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    PlacementOffset tempPlacementOffset = this._fieldPlacementOffset;
                    this._fieldPlacementOffset = ((PlacementOffset) origValue);
                    // The restored instance is re-parented to this placement and registered in the
                    // server object's sub-object cache. A restored null leaves the placement
                    // without an offset and registers nothing.
                    if (this._fieldPlacementOffset != null)
                    {
                        this._fieldPlacementOffset.SetParent(this, false, true);
                        this._fieldPlacementOffset.AddToServerObjectSubObjectCache(this);
                    }

                    origValue = tempPlacementOffset;
                    return;
                case PropertyId.ComponentPlacement_Glue:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldGlue + "] Orig Value = [" + origValue + "].", "Undo");
                    bool tempGlue = this._fieldGlue;
                    this._fieldGlue = ((bool) origValue);
                    origValue = tempGlue;
                    return;
                case PropertyId.ComponentPlacement_OpticalCenteringOfTopSide:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOpticalCenteringOfTopSide + "] Orig Value = [" + origValue + "].", "Undo");
                    bool tempOpticalCenteringOfTopSide = this._fieldOpticalCenteringOfTopSide;
                    this._fieldOpticalCenteringOfTopSide = ((bool) origValue);
                    origValue = tempOpticalCenteringOfTopSide;
                    return;
                case PropertyId.ComponentPlacement_Accuracy:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldAccuracy + "] Orig Value = [" + origValue + "].", "Undo");
                    // Same detach-then-attach sequence as for PlacementOffset, applied to the
                    // accuracy specification.
                    if (this._fieldAccuracy != null && !ReferenceEquals(this._fieldAccuracy, (PlacementAccuracySpecification) origValue))
                    {
                        this._fieldAccuracy.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    PlacementAccuracySpecification tempAccuracy = this._fieldAccuracy;
                    this._fieldAccuracy = ((PlacementAccuracySpecification) origValue);
                    if (this._fieldAccuracy != null)
                    {
                        this._fieldAccuracy.SetParent(this, false, true);
                        this._fieldAccuracy.AddToServerObjectSubObjectCache(this);
                    }

                    origValue = tempAccuracy;
                    return;
                case PropertyId.ComponentPlacement_UseAlternativePlacementProcess:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldUseAlternativePlacementProcess + "] Orig Value = [" + origValue + "].", "Undo");
                    bool tempUseAlternativePlacementProcess = this._fieldUseAlternativePlacementProcess;
                    this._fieldUseAlternativePlacementProcess = ((bool) origValue);
                    origValue = tempUseAlternativePlacementProcess;
                    return;
                case PropertyId.ComponentPlacement_AlternativePlacementProcessIndex:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldAlternativePlacementProcessIndex + "] Orig Value = [" + origValue + "].", "Undo");
                    int tempAlternativePlacementProcessIndex = this._fieldAlternativePlacementProcessIndex;
                    this._fieldAlternativePlacementProcessIndex = ((int) origValue);
                    origValue = tempAlternativePlacementProcessIndex;
                    return;
                case PropertyId.ComponentPlacement_Omit:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOmit + "] Orig Value = [" + origValue + "].", "Undo");
                    bool tempOmit = this._fieldOmit;
                    this._fieldOmit = ((bool) origValue);
                    origValue = tempOmit;
                    return;
                case PropertyId.ComponentPlacement_Exclusive:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldExclusive + "] Orig Value = [" + origValue + "].", "Undo");
                    bool tempExclusive = this._fieldExclusive;
                    this._fieldExclusive = ((bool) origValue);
                    origValue = tempExclusive;
                    return;
                case PropertyId.ComponentPlacement_RefDesignator:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + base.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldRefDesignator + "] Orig Value = [" + origValue + "].", "Undo");
                    string tempRefDesignator = this._fieldRefDesignator;
                    this._fieldRefDesignator = ((string) origValue);
                    origValue = tempRefDesignator;
                    return;

                default:
                    // Property ids without a case here are passed to OnCustomUndo together with
                    // the recorded value.
                    origValue = this.OnCustomUndo(propertyId, origValue);
                    return;
            }
        }

        #endregion

        #region BofInternalMethods

        /// <summary>
        /// Legacy overload: it widens the int OID to long and runs the long search, so both
        /// overloads return the same object for the same value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Shallow search that checks this object, then each owned sub-object, and returns the
        /// first hit. Each sub-object is tested by its own OID first, then searched recursively.
        /// The referenced Component is not searched here; only InternalFindObjectDeep follows it.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                IObject obj = null;

                // Null sub-objects are skipped. The direct OID test returns the child without a
                // recursive call when the child itself is the target.
                if (this._fieldAlternativeComponents != null)
                {
                    if (this._fieldAlternativeComponents.OID_Long == nOid)
                    {
                        return this._fieldAlternativeComponents;
                    }

                    // The order of these blocks decides which object is returned if two children
                    // could answer the same OID.
                    obj = ((InternalIObject)this._fieldAlternativeComponents).InternalFindObject(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldPlacementOffset != null)
                {
                    if (this._fieldPlacementOffset.OID_Long == nOid)
                    {
                        return this._fieldPlacementOffset;
                    }

                    obj = ((InternalIObject)this._fieldPlacementOffset).InternalFindObject(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldInspectionTypes != null)
                {
                    if (this._fieldInspectionTypes.OID_Long == nOid)
                    {
                        return this._fieldInspectionTypes;
                    }

                    obj = ((InternalIObject)this._fieldInspectionTypes).InternalFindObject(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldAccuracy != null)
                {
                    if (this._fieldAccuracy.OID_Long == nOid)
                    {
                        return this._fieldAccuracy;
                    }

                    obj = ((InternalIObject)this._fieldAccuracy).InternalFindObject(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                // Hook reached only when no built-in child matched; whatever it returns, including
                // null, is the method's result.
                obj = this.OnInternalFindObject(nOid);
                return obj;
            }
            catch (Exception ex)
            {
                // Logged at Error level and rethrown with a bare throw, which keeps the original
                // stack trace for the caller.
                Logger.DoLog("ComponentPlacement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Legacy overload that widens the int OID and forwards to the long deep search.
            return this.InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Deep search: like InternalFindObject, but it also follows the referenced Component. The
        /// Component is checked before the owned sub-objects, and every child is searched with
        /// InternalFindObjectDeep, so the walk continues through referenced objects as well.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject obj = null;

                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // Lazy load: when only the id coupler is loaded, the Component is fetched or
                // created from the session and cached in _fieldComponent. A deep search can
                // therefore materialize the reference as a side effect.
                if (this._fieldComponent == null && this._fieldComponentId.IsLoaded)
                {
                    this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(base.SessionInstance, this._fieldComponentId);
                }

                if (this._fieldComponent != null)
                {
                    if (this._fieldComponent.OID_Long == nOid)
                    {
                        return this._fieldComponent;
                    }

                    // Recursing into the Component means a match anywhere below the referenced
                    // component wins over any owned sub-object.
                    obj = ((InternalIObject)this._fieldComponent).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldAlternativeComponents != null)
                {
                    if (this._fieldAlternativeComponents.OID_Long == nOid)
                    {
                        return this._fieldAlternativeComponents;
                    }

                    obj = ((InternalIObject)this._fieldAlternativeComponents).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldPlacementOffset != null)
                {
                    if (this._fieldPlacementOffset.OID_Long == nOid)
                    {
                        return this._fieldPlacementOffset;
                    }

                    obj = ((InternalIObject)this._fieldPlacementOffset).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldInspectionTypes != null)
                {
                    if (this._fieldInspectionTypes.OID_Long == nOid)
                    {
                        return this._fieldInspectionTypes;
                    }

                    obj = ((InternalIObject)this._fieldInspectionTypes).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldAccuracy != null)
                {
                    if (this._fieldAccuracy.OID_Long == nOid)
                    {
                        return this._fieldAccuracy;
                    }

                    obj = ((InternalIObject)this._fieldAccuracy).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                // Hook reached only when neither the Component nor any owned sub-object matched.
                obj = this.OnInternalFindObjectDeep(nOid);
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentPlacement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Legacy overload that widens the int id and forwards to the long version.
            return this.InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Looks up a server object by id. The referenced Component is matched through its
        /// coupler's OID rather than its OID_Long, and this placement's own OID is not compared.
        /// The owned sub-objects are then asked in the usual order, without a direct OID test, and
        /// the first non-null answer is returned.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject obj = null;

                // The match requires a loaded coupler. For example, a coupler holding 42 and a
                // call with 42 returns the Component even if _fieldComponent was still null,
                // because it is resolved first.
                if (this._fieldComponentId.IsLoaded && (this._fieldComponentId.OID == nServerObjectId))
                {
                    if (this._fieldComponent == null)
                    {
                        this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(base.SessionInstance, this._fieldComponentId);
                    }

                    // The log records which object type answered the id.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldComponent.ObjectType);
                    return this._fieldComponent;
                }

                // The Component is not searched below itself here; only the owned sub-objects are
                // asked.
                if (this._fieldAlternativeComponents != null)
                {
                    obj = ((InternalIObject)this._fieldAlternativeComponents).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldPlacementOffset != null)
                {
                    obj = ((InternalIObject)this._fieldPlacementOffset).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldInspectionTypes != null)
                {
                    obj = ((InternalIObject)this._fieldInspectionTypes).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (this._fieldAccuracy != null)
                {
                    obj = ((InternalIObject)this._fieldAccuracy).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                // Hook reached only when nothing above produced a server object.
                obj = this.OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentPlacement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects reachable from this placement into dictServerObjects, each
        /// mapped to its depth. The level is increased once on entry, so if the caller passes 0 the
        /// Component is recorded at 1. The owned sub-objects receive that increased level and are
        /// searched but not added themselves.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                // With bOnlyIncludeLoaded false, the Component is resolved from its coupler first,
                // so it is collected even if it was not loaded yet. With true, an unresolved
                // reference is skipped.
                if (!bOnlyIncludeLoaded && this._fieldComponent == null && this._fieldComponentId.IsLoaded)
                {
                    this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(base.SessionInstance, this._fieldComponentId);
                }

                // Only a Component that reports itself as a server object is recorded and
                // descended into.
                if (this._fieldComponent != null && this._fieldComponent.IsServerObject)
                {
                    // The first depth recorded for an object is kept, and a later visit at another
                    // depth does not overwrite it. The recursion on the next line still runs on
                    // every visit.
                    if (!dictServerObjects.ContainsKey(this._fieldComponent))
                    {
                        dictServerObjects.Add(this._fieldComponent, nHierarchyLevel);
                    }

                    ((InternalIObject)this._fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Resource objects are not descended into, so server objects below them are not
                // collected.
                if (this._fieldAlternativeComponents != null && !this._fieldAlternativeComponents.IsResourceObject)
                {
                    ((InternalIObject)this._fieldAlternativeComponents).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldPlacementOffset != null && !this._fieldPlacementOffset.IsResourceObject)
                {
                    ((InternalIObject)this._fieldPlacementOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldInspectionTypes != null && !this._fieldInspectionTypes.IsResourceObject)
                {
                    ((InternalIObject)this._fieldInspectionTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (this._fieldAccuracy != null && !this._fieldAccuracy.IsResourceObject)
                {
                    ((InternalIObject)this._fieldAccuracy).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Hook for further children, given the same increased level and dictionary.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentPlacement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Appends this placement, then the trees of its owned sub-objects that are neither
        /// resource nor named objects, to childObjects. The referenced Component is not included,
        /// and the list is not checked for duplicates.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Adding this object before its children gives the list a pre-order, where every
                // object precedes its descendants.
                childObjects.Add(this);

                // Resource and named sub-objects are skipped together with everything below them.
                if (this._fieldAlternativeComponents != null && !this._fieldAlternativeComponents.IsResourceObject && !this._fieldAlternativeComponents.IsNamedObject)
                {
                    ((InternalIObject)this._fieldAlternativeComponents).InternalGetChildSubObjects(childObjects);
                }

                if (this._fieldPlacementOffset != null && !this._fieldPlacementOffset.IsResourceObject && !this._fieldPlacementOffset.IsNamedObject)
                {
                    ((InternalIObject)this._fieldPlacementOffset).InternalGetChildSubObjects(childObjects);
                }

                if (this._fieldInspectionTypes != null && !this._fieldInspectionTypes.IsResourceObject && !this._fieldInspectionTypes.IsNamedObject)
                {
                    ((InternalIObject)this._fieldInspectionTypes).InternalGetChildSubObjects(childObjects);
                }

                if (this._fieldAccuracy != null && !this._fieldAccuracy.IsResourceObject && !this._fieldAccuracy.IsNamedObject)
                {
                    ((InternalIObject)this._fieldAccuracy).InternalGetChildSubObjects(childObjects);
                }

                // Hook that may append further sub-objects after the built-in ones.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentPlacement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Legacy overload that widens the int OID and forwards to the long version.
            return this.InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Returns true if nOid is this placement, the referenced Component, an owned sub-object,
        /// or anything below them, and stops at the first match. Unlike the deep search, the
        /// Component is checked only if it is already resolved, so an unloaded reference is never
        /// fetched here.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (this._fieldComponent != null)
                {
                    if (this._fieldComponent.OID_Long == nOid)
                    {
                        return true;
                    }

                    // A reference found anywhere under the Component counts as part of this
                    // placement's hierarchy.
                    if (((InternalIObject)this._fieldComponent).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (this._fieldAlternativeComponents != null)
                {
                    if (this._fieldAlternativeComponents.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)this._fieldAlternativeComponents).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (this._fieldPlacementOffset != null)
                {
                    if (this._fieldPlacementOffset.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)this._fieldPlacementOffset).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (this._fieldInspectionTypes != null)
                {
                    if (this._fieldInspectionTypes.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)this._fieldInspectionTypes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (this._fieldAccuracy != null)
                {
                    if (this._fieldAccuracy.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)this._fieldAccuracy).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // When no built-in child matches, the answer comes from
                // OnInternalIsReferencedInHierarchy.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                // Logged at Error level and rethrown unchanged, as in the other traversals.
                Logger.DoLog("ComponentPlacement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}
