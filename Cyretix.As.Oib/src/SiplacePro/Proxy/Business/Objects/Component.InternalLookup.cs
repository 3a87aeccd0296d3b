/*
 * Provides the object-tree traversal for a Component: finding a server object by its long OID,
 * collecting child server objects with their hierarchy depth, collecting child sub-objects, and
 * testing whether an OID occurs anywhere below this component. All four walks visit the child
 * fields in the same fixed order, cast each non-null child to InternalIObject, delegate the work
 * to it, and end with an On... hook for further handling by the class. The component shape differs
 * from the other children: it is known through an Id coupler and may be created on demand from
 * SessionInstance through ObjectInstanceHelper, so the search and collection walks can materialize
 * it. Each method logs any exception at Error level and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
        #region IObject Members

        /// <summary>
        /// Depth-first search that returns the first match in field order: this component itself,
        /// then each non-null child subtree, then the component shape by Id, then the remaining
        /// children, and finally OnInternalFindServerObject. For example, if this component's OID
        /// is 42 and 42 is requested, the method returns this before any child is inspected. If two
        /// subtrees hold the same OID, the earlier field in this list wins. Returns whatever the
        /// hook returns, possibly null, when nothing matched.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Any exception raised while searching a child subtree is logged and rethrown here, so
            // callers still see the failure.
            try
            {
                // Stays null until some subtree reports a match, so each check below only has to
                // test for non-null.
                IObject pTargetObject = null;

                // Eigener Kopf?
                if (OID_Long == nServerObjectId)
                    return (Component)this;


                // Untergeordnete Objektzweige durchsuchen.
                if (_fieldBarcodes != null)
                {
                    // The cast reaches the internal lookup on the child, which searches that
                    // child's own subtree recursively; a non-null result ends the whole search
                    // immediately.
                    pTargetObject = ((InternalIObject)_fieldBarcodes).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                // The remaining blocks repeat the same pattern for each child field; only their
                // order matters, because it decides which object is returned when several could
                // match.
                if (_fieldReserveTypes != null)
                {
                    pTargetObject = ((InternalIObject)_fieldReserveTypes).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                // The default reserve type is searched separately from the reserve-type collection
                // above, so an object reachable through both is found through the collection
                // first.
                if (_fieldDefaultReserveType != null)
                {
                    pTargetObject = ((InternalIObject)_fieldDefaultReserveType).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldComments != null)
                {
                    pTargetObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldExternalLinks != null)
                {
                    pTargetObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                // Alternative shape definitions are an ordinary child subtree; they are unrelated
                // to the single component shape handled by Id further down.
                if (_fieldAlternativeComponentShapeDefinitions != null)
                {
                    pTargetObject = ((InternalIObject)_fieldAlternativeComponentShapeDefinitions).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldElectricalEntity != null)
                {
                    pTargetObject = ((InternalIObject)_fieldElectricalEntity).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldElectricalVerificationHandling != null)
                {
                    pTargetObject = ((InternalIObject)_fieldElectricalVerificationHandling).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldFrontBacksideOffsetMeasurement != null)
                {
                    pTargetObject = ((InternalIObject)_fieldFrontBacksideOffsetMeasurement).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldCrackedDieInspection != null)
                {
                    pTargetObject = ((InternalIObject)_fieldCrackedDieInspection).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldIndividualPickupRejectRateHandling != null)
                {
                    pTargetObject = ((InternalIObject)_fieldIndividualPickupRejectRateHandling).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldAutomaticOrientationCheckSettings != null)
                {
                    pTargetObject = ((InternalIObject)_fieldAutomaticOrientationCheckSettings).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldAdditionalProcessingSteps != null)
                {
                    pTargetObject = ((InternalIObject)_fieldAdditionalProcessingSteps).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                // The component shape is matched by the OID stored in its Id coupler rather than
                // by recursing into a loaded instance, so a match is possible even before the
                // shape object exists. Only the shape itself can match here; objects below the
                // shape are not searched by this method.
                if (_fieldComponentShapeId.IsLoaded && _fieldComponentShapeId.OID == nServerObjectId)
                {
                    // Lazy creation: the shape instance is obtained or created from the session
                    // only when its OID is actually requested, and is cached in the field for
                    // later calls.
                    if (_fieldComponentShape == null)
                        _fieldComponentShape = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ComponentShape>(SessionInstance, _fieldComponentShapeId);
                    // Logs which object type was resolved for the requested OID, which helps trace
                    // shape lookups through the coupler.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponentShape.ObjectType);
                    return _fieldComponentShape;
                }
                // The effective default reserve and feeder types are searched after the shape and
                // before the plain default feeder type, keeping the same order used by the other
                // walks.
                if (_fieldEffectiveDefaultReserveType != null)
                {
                    pTargetObject = ((InternalIObject)_fieldEffectiveDefaultReserveType).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldEffectiveDefaultFeederType != null)
                {
                    pTargetObject = ((InternalIObject)_fieldEffectiveDefaultFeederType).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }
                if (_fieldDefaultFeederType != null)
                {
                    pTargetObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
                    if (pTargetObject != null) return pTargetObject;
                }

                // Fallback for anything not covered by the fixed field list; its result, null
                // included, becomes the result of the whole search.
                pTargetObject = OnInternalFindServerObject(nServerObjectId);
                return pTargetObject;
            }
            catch (Exception e)
            {
                // The class name is written into the message so the log shows which node in a
                // nested traversal failed.
                Logger.DoLog("Component.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);

                // A bare throw keeps the original stack trace, so the failing child call stays
                // visible to the caller.
                throw;
            }
        }

        /// <summary>
        /// Fills dictServerObjects with the server objects below this component, each mapped to its
        /// depth. Children are skipped when they are resource objects. When bOnlyIncludeLoaded is
        /// false, the component shape may be created from the session so that it can be included.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The same log-and-rethrow handling as the search method wraps the whole collection
            // walk.
            try
            {
                // The level is raised once before any child is visited, so every direct child is
                // recorded one level deeper than this component. For example, a call with level 0
                // passes level 1 to each child and records the shape at level 1.
                ++nHierarchyLevel;

                // Untergeordnete Objektzweige durchwandern.
                if (_fieldBarcodes != null && !_fieldBarcodes.IsResourceObject)
                    ((InternalIObject)_fieldBarcodes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                // Each guard skips null children and resource objects, so resource objects and
                // their subtrees add no entries through this component.
                if (_fieldReserveTypes != null && !_fieldReserveTypes.IsResourceObject)
                    ((InternalIObject)_fieldReserveTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldDefaultReserveType != null && !_fieldDefaultReserveType.IsResourceObject)
                    ((InternalIObject)_fieldDefaultReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                // Alternative shape definitions go through the generic child walk; only the single
                // component shape is handled specially below.
                if (_fieldAlternativeComponentShapeDefinitions != null && !_fieldAlternativeComponentShapeDefinitions.IsResourceObject)
                    ((InternalIObject)_fieldAlternativeComponentShapeDefinitions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldElectricalEntity != null && !_fieldElectricalEntity.IsResourceObject)
                    ((InternalIObject)_fieldElectricalEntity).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldElectricalVerificationHandling != null && !_fieldElectricalVerificationHandling.IsResourceObject)
                    ((InternalIObject)_fieldElectricalVerificationHandling).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldFrontBacksideOffsetMeasurement != null && !_fieldFrontBacksideOffsetMeasurement.IsResourceObject)
                    ((InternalIObject)_fieldFrontBacksideOffsetMeasurement).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldCrackedDieInspection != null && !_fieldCrackedDieInspection.IsResourceObject)
                    ((InternalIObject)_fieldCrackedDieInspection).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldIndividualPickupRejectRateHandling != null && !_fieldIndividualPickupRejectRateHandling.IsResourceObject)
                    ((InternalIObject)_fieldIndividualPickupRejectRateHandling).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldAutomaticOrientationCheckSettings != null && !_fieldAutomaticOrientationCheckSettings.IsResourceObject)
                    ((InternalIObject)_fieldAutomaticOrientationCheckSettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldAdditionalProcessingSteps != null && !_fieldAdditionalProcessingSteps.IsResourceObject)
                    ((InternalIObject)_fieldAdditionalProcessingSteps).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                // Only a full walk (bOnlyIncludeLoaded false) creates the shape from its loaded
                // Id. A loaded-only walk leaves an unmaterialized shape out entirely.
                if (!bOnlyIncludeLoaded && _fieldComponentShape == null && _fieldComponentShapeId.IsLoaded)
                {
                    // The created instance is stored in the field, so later walks and the other
                    // methods see it without creating it again.
                    _fieldComponentShape = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ComponentShape>(SessionInstance, _fieldComponentShapeId);
                }
                // The shape is filtered on IsServerObject instead of the resource-object test used
                // for the other children.
                if (_fieldComponentShape != null && _fieldComponentShape.IsServerObject)
                {
                    // The ContainsKey check avoids the exception Dictionary.Add throws on a
                    // duplicate key. It also keeps the level recorded first when the same shape is
                    // reached through more than one component.
                    if (!dictServerObjects.ContainsKey(_fieldComponentShape))
                    {
                        // Unlike the other children, the shape is added to the dictionary by this
                        // method itself, before its own subtree is walked at the same level.
                        dictServerObjects.Add(_fieldComponentShape, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldComponentShape).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The remaining children follow the generic pattern after the shape, keeping the
                // field order used in the search.
                if (_fieldEffectiveDefaultReserveType != null && !_fieldEffectiveDefaultReserveType.IsResourceObject)
                    ((InternalIObject)_fieldEffectiveDefaultReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldEffectiveDefaultFeederType != null && !_fieldEffectiveDefaultFeederType.IsResourceObject)
                    ((InternalIObject)_fieldEffectiveDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject)
                    ((InternalIObject)_fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                // The hook receives the already-incremented level, so any objects it adds sit at
                // the same depth as the direct children above.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                // Logged with this class name before rethrowing, matching the other traversal
                // methods.
                Logger.DoLog("Component.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);

                // Rethrowing leaves the dictionary holding whatever entries were added before the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Appends the sub-objects below this component to childObjects, without hierarchy levels.
        /// A child is skipped when it is null, a resource object or a named object. The component
        /// shape is not visited by this walk at all. OnInternalGetChildSubObjects runs last for
        /// anything not covered by the fields.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Exceptions from any child walk are logged and rethrown, the same as in the other
            // traversal methods.
            try
            {
                // Untergeordnete Subobjektzweige durchwandern.

                if (_fieldBarcodes != null && !_fieldBarcodes.IsResourceObject && !_fieldBarcodes.IsNamedObject)
                    ((InternalIObject)_fieldBarcodes).InternalGetChildSubObjects(childObjects);
                // The added named-object check keeps named children and their subtrees out of the
                // sub-object list, while the server-object walk above does include them.
                if (_fieldReserveTypes != null && !_fieldReserveTypes.IsResourceObject && !_fieldReserveTypes.IsNamedObject)
                    ((InternalIObject)_fieldReserveTypes).InternalGetChildSubObjects(childObjects);
                if (_fieldDefaultReserveType != null && !_fieldDefaultReserveType.IsResourceObject && !_fieldDefaultReserveType.IsNamedObject)
                    ((InternalIObject)_fieldDefaultReserveType).InternalGetChildSubObjects(childObjects);
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                // The alternative shape definitions are still walked here even though the
                // component shape itself is not.
                if (_fieldAlternativeComponentShapeDefinitions != null && !_fieldAlternativeComponentShapeDefinitions.IsResourceObject && !_fieldAlternativeComponentShapeDefinitions.IsNamedObject)
                    ((InternalIObject)_fieldAlternativeComponentShapeDefinitions).InternalGetChildSubObjects(childObjects);
                if (_fieldElectricalEntity != null && !_fieldElectricalEntity.IsResourceObject && !_fieldElectricalEntity.IsNamedObject)
                    ((InternalIObject)_fieldElectricalEntity).InternalGetChildSubObjects(childObjects);
                if (_fieldElectricalVerificationHandling != null && !_fieldElectricalVerificationHandling.IsResourceObject && !_fieldElectricalVerificationHandling.IsNamedObject)
                    ((InternalIObject)_fieldElectricalVerificationHandling).InternalGetChildSubObjects(childObjects);
                if (_fieldFrontBacksideOffsetMeasurement != null && !_fieldFrontBacksideOffsetMeasurement.IsResourceObject && !_fieldFrontBacksideOffsetMeasurement.IsNamedObject)
                    ((InternalIObject)_fieldFrontBacksideOffsetMeasurement).InternalGetChildSubObjects(childObjects);
                if (_fieldCrackedDieInspection != null && !_fieldCrackedDieInspection.IsResourceObject && !_fieldCrackedDieInspection.IsNamedObject)
                    ((InternalIObject)_fieldCrackedDieInspection).InternalGetChildSubObjects(childObjects);
                if (_fieldIndividualPickupRejectRateHandling != null && !_fieldIndividualPickupRejectRateHandling.IsResourceObject && !_fieldIndividualPickupRejectRateHandling.IsNamedObject)
                    ((InternalIObject)_fieldIndividualPickupRejectRateHandling).InternalGetChildSubObjects(childObjects);
                if (_fieldAutomaticOrientationCheckSettings != null && !_fieldAutomaticOrientationCheckSettings.IsResourceObject && !_fieldAutomaticOrientationCheckSettings.IsNamedObject)
                    ((InternalIObject)_fieldAutomaticOrientationCheckSettings).InternalGetChildSubObjects(childObjects);
                if (_fieldAdditionalProcessingSteps != null && !_fieldAdditionalProcessingSteps.IsResourceObject && !_fieldAdditionalProcessingSteps.IsNamedObject)
                    ((InternalIObject)_fieldAdditionalProcessingSteps).InternalGetChildSubObjects(childObjects);
                // The effective default types follow directly after the processing steps, since no
                // shape step sits between them in this walk.
                if (_fieldEffectiveDefaultReserveType != null && !_fieldEffectiveDefaultReserveType.IsResourceObject && !_fieldEffectiveDefaultReserveType.IsNamedObject)
                    ((InternalIObject)_fieldEffectiveDefaultReserveType).InternalGetChildSubObjects(childObjects);
                if (_fieldEffectiveDefaultFeederType != null && !_fieldEffectiveDefaultFeederType.IsResourceObject && !_fieldEffectiveDefaultFeederType.IsNamedObject)
                    ((InternalIObject)_fieldEffectiveDefaultFeederType).InternalGetChildSubObjects(childObjects);
                if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject && !_fieldDefaultFeederType.IsNamedObject)
                    ((InternalIObject)_fieldDefaultFeederType).InternalGetChildSubObjects(childObjects);

                // The hook runs after all fields, so anything it appends comes after the
                // field-derived entries in the list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                // The list keeps any entries added before the exception, because the rethrow does
                // not undo them.
                Logger.DoLog("Component.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);

                throw;
            }
        }

        /// <summary>
        /// Int32 widens to Int64 without loss, so this overload gives the same answer as the long
        /// version for any int value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            // The explicit cast selects the Int64 overload; without it the call would bind to this
            // method again and recurse.
            return this.InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Returns true if nOid is this component's OID or the OID of any child or any object below
        /// one. Each child's own OID is compared before its subtree is searched. Otherwise the
        /// result comes from OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            // Failures in any child check are logged and rethrown, so a failed check does not come
            // back as false.
            try
            {
                // Checking itself first means a component always counts as referenced in its own
                // hierarchy.
                if (OID_Long == nOid)
                    return true;

                // Untergeordnete Objektzweige durchwandern.
                if (_fieldBarcodes != null)
                {
                    // The direct comparison catches the child itself, so the recursive call below
                    // only has to cover what lies beneath it.
                    if (_fieldBarcodes.OID_Long == nOid)
                        return true;
                    // The recursive call returns true as soon as anything beneath this child
                    // matches, which ends the search early.
                    if (((InternalIObject)_fieldBarcodes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // The same two-step check repeats for every child field in the fixed order; the
                // first true ends the search.
                if (_fieldReserveTypes != null)
                {
                    if (_fieldReserveTypes.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldReserveTypes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldDefaultReserveType != null)
                {
                    if (_fieldDefaultReserveType.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldDefaultReserveType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // Alternative shape definitions are checked as an ordinary child, separate from
                // the component shape below.
                if (_fieldAlternativeComponentShapeDefinitions != null)
                {
                    if (_fieldAlternativeComponentShapeDefinitions.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldAlternativeComponentShapeDefinitions).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldElectricalEntity != null)
                {
                    if (_fieldElectricalEntity.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldElectricalEntity).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldElectricalVerificationHandling != null)
                {
                    if (_fieldElectricalVerificationHandling.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldElectricalVerificationHandling).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldFrontBacksideOffsetMeasurement != null)
                {
                    if (_fieldFrontBacksideOffsetMeasurement.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldFrontBacksideOffsetMeasurement).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldCrackedDieInspection != null)
                {
                    if (_fieldCrackedDieInspection.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldCrackedDieInspection).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldIndividualPickupRejectRateHandling != null)
                {
                    if (_fieldIndividualPickupRejectRateHandling.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldIndividualPickupRejectRateHandling).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldAutomaticOrientationCheckSettings != null)
                {
                    if (_fieldAutomaticOrientationCheckSettings.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldAutomaticOrientationCheckSettings).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldAdditionalProcessingSteps != null)
                {
                    if (_fieldAdditionalProcessingSteps.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldAdditionalProcessingSteps).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // The shape is checked only when an instance is already held in the field. Unlike
                // the search method, an OID known only through the Id coupler is not matched here,
                // and no shape is created.
                if (_fieldComponentShape != null)
                {
                    // A match on the shape's own OID returns true before its subtree is searched.
                    if (_fieldComponentShape.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldComponentShape).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // The effective default types follow the shape, keeping the order used by the
                // other walks.
                if (_fieldEffectiveDefaultReserveType != null)
                {
                    if (_fieldEffectiveDefaultReserveType.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldEffectiveDefaultReserveType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldEffectiveDefaultFeederType != null)
                {
                    if (_fieldEffectiveDefaultFeederType.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldEffectiveDefaultFeederType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // The plain default feeder type is checked last among the fields, after its
                // effective counterpart.
                if (_fieldDefaultFeederType != null)
                {
                    if (_fieldDefaultFeederType.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldDefaultFeederType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                // Only reached when no field matched; the hook decides the final answer for
                // anything outside the fixed fields.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                // Logged with this class name so a failure deep in a nested check can be traced to
                // the node that raised it.
                Logger.DoLog("Component.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);

                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        #endregion
    }
}
