/*
 * Implements the object-tree navigation for a component shape, which holds twelve child
 * references: eleven direct fields and one fiducial type that can be resolved lazily from a stored
 * coupler id. The lookup methods all visit the same children in the same fixed order, so when an
 * OID matches more than one child, the earlier field wins. Each method checks the shape itself
 * first, then the children, and ends with an On… hook for partial-class extensions. Only the
 * barcode fiducial type is created on demand through ObjectInstanceHelper and SessionInstance;
 * that happens only in deep lookup, server-object lookup and child-server collection. Every method
 * logs an error and rethrows, so callers still see the original exception.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Messaging;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Utils;
using Cyretix.As.Oib.Common.Proxy.Stream;
using Cyretix.As.Oib.Common.Proxy.Connection;
using Cyretix.As.Oib.Common.Proxy.Connection.ServiceReferences.JobManagement.v1;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Delegates;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utils.Progress;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.WCF.Callback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.Specific;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.WCF.Faults;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Connection.ServiceReferences.JobManagement.v1;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Connection.ServiceReferences.DataChangeNotification.v1;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Connection.ServiceReferences.PlacementModel.v1;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Connection.ServiceReferences.ResourceModel.v1;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Connection.ServiceReferences.Common.v1;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        #region Interface IBaseObject - Object Tree Methods

        /// <summary>
        /// Kept for callers that still pass int OIDs; it converts the value and forwards to the
        /// long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Converting int to long never loses information, even for negative values, so this
            // overload finds exactly what the long version finds for the same number.
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow lookup: it matches only the shape itself or whatever InternalFindSubObject
        /// resolves, without walking the twelve child fields the deep variant visits.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {

                // Matching the shape's own OID returns immediately, so a shape whose OID is, say,
                // 42 answers a lookup for 42 without touching its sub-objects.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // Every non-matching OID goes to the base sub-object search; a null result from
                // there is passed straight back as "not found".
                return this.InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                // The error is logged under this method's name before the bare throw rethrows,
                // which keeps the original stack trace for the caller.
                Logger.DoLog("ComponentShape.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same int-to-long widening shim as above, forwarding to the deep search.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Depth-first search: for each non-null child it compares the child's own OID, then
        /// recurses into that child, and returns the first hit. Children are tried in field order,
        /// DIPF first and DefaultFeederType last.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {

                // Holds each child's recursive result so a non-null value can short-circuit the
                // rest of the walk.
                IObject retObj = null;
                // Checked before any child so that the shape itself always wins, and the lazy
                // fiducial-type load further down never happens for a self-match.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // A null child is skipped entirely; an absent sub-object simply contributes
                // nothing to the search.
                if (this._fieldDIPF != null)
                {
                    if (this._fieldDIPF.OID_Long == nOid)
                    {
                        return this._fieldDIPF;
                    }
                    // The cast to InternalIObject reaches the internal deep-search member on the
                    // child, so the recursion continues through the child's own fields.
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // Reserve types come second, so an OID present under both DIPF and here resolves
                // to the DIPF branch.
                if (this._fieldReserveTypes != null)
                {
                    if (this._fieldReserveTypes.OID_Long == nOid)
                    {
                        return this._fieldReserveTypes;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // Each remaining child follows the same compare-then-recurse pattern; order only
                // matters when an OID is reachable through more than one branch.
                if (this._fieldNozzleCameraRel != null)
                {
                    if (this._fieldNozzleCameraRel.OID_Long == nOid)
                    {
                        return this._fieldNozzleCameraRel;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                if (this._fieldMTCAccel != null)
                {
                    if (this._fieldMTCAccel.OID_Long == nOid)
                    {
                        return this._fieldMTCAccel;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                if (this._fieldDipHandlingInfo != null)
                {
                    if (this._fieldDipHandlingInfo.OID_Long == nOid)
                    {
                        return this._fieldDipHandlingInfo;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // The default reserve type is searched even though the reserve-types child was
                // already walked, so an object reachable through both is found via the earlier
                // reserve-types branch.
                if (this._fieldDefaultReserveType != null)
                {
                    if (this._fieldDefaultReserveType.OID_Long == nOid)
                    {
                        return this._fieldDefaultReserveType;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // Comments are searched like any other child, so sub-objects under them can be
                // returned by OID.
                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return this._fieldComments;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                if (this._fieldGlueHandlingInfo != null)
                {
                    if (this._fieldGlueHandlingInfo.OID_Long == nOid)
                    {
                        return this._fieldGlueHandlingInfo;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // External links are the last eagerly held child before the lazily resolved
                // fiducial type.
                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return this._fieldExternalLinks;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // The barcode fiducial type may exist only as a coupler id. When the id is loaded
                // but no instance is held, the instance is materialized here so the search can
                // descend into it.
                if (this._fieldBarcodeFiducialType == null && this._fieldBarcodeFiducialTypeId.IsLoaded)
                {
                    // The created or reused FiducialType is cached in the field, so later lookups
                    // and the other tree methods see the same instance.
                    this._fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldBarcodeFiducialTypeId);
                }
                // Once materialized, it is searched like the eager children; if the id was not
                // loaded, the field stays null and is skipped.
                if (this._fieldBarcodeFiducialType != null)
                {
                    if (this._fieldBarcodeFiducialType.OID_Long == nOid)
                    {
                        return this._fieldBarcodeFiducialType;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldBarcodeFiducialType)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // The fiducial on top comes after the barcode fiducial type, so a shared OID
                // resolves through the barcode branch first.
                if (this._fieldFiducialOnTop != null)
                {
                    if (this._fieldFiducialOnTop.OID_Long == nOid)
                    {
                        return this._fieldFiducialOnTop;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // The default feeder type is the final child visited before the extension hook.
                if (this._fieldDefaultFeederType != null)
                {
                    if (this._fieldDefaultFeederType.OID_Long == nOid)
                    {
                        return this._fieldDefaultFeederType;
                    }
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // Only when no child matched does the partial-class hook get a chance; its result,
                // possibly null, becomes the method's result.
                retObj = this.OnInternalFindObjectDeep(nOid);
                return retObj;

            }
            catch (Exception ex)
            {
                // Logged with this method's name and rethrown unchanged, including failures from
                // the lazy fiducial-type creation above.
                Logger.DoLog("ComponentShape.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Int overload kept for old callers; widens and forwards to the long server-object search.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]

        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, this does not compare a child's own OID here; it delegates
        /// straight to each child's InternalFindServerObject, leaving the self-check to the child.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {

                IObject retObj = null;
                // The shape's own OID is still checked first, so a shape asked for its own id
                // returns itself.
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }
                // A null child is skipped; otherwise its recursive server-object search decides
                // whether it or anything below it matches.
                if (this._fieldDIPF != null)
                {
                    // A non-null result from any child ends the search immediately, so later
                    // children are not visited.
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // Reserve types are searched second, keeping the same priority order as the deep
                // search.
                if (this._fieldReserveTypes != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                if (this._fieldNozzleCameraRel != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                if (this._fieldMTCAccel != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                if (this._fieldDipHandlingInfo != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                if (this._fieldDefaultReserveType != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // Comments take part in the server-object search like any other eager child.
                if (this._fieldComments != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                if (this._fieldGlueHandlingInfo != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // External links are the last eager child before the coupler-based fiducial check.
                if (this._fieldExternalLinks != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // The barcode fiducial type is matched through its coupler id's OID, so a match is
                // possible even before an instance exists. Its own children are not searched here,
                // unlike the deep search.
                if (this._fieldBarcodeFiducialTypeId.IsLoaded && this._fieldBarcodeFiducialTypeId.OID == nServerObjectId)
                {
                    // The instance is created only once the id is known to match, so non-matching
                    // searches never trigger a load.
                    if (this._fieldBarcodeFiducialType == null)
                    {
                        this._fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldBarcodeFiducialTypeId);
                    }
                    // Records which object type satisfied the server-object lookup before
                    // returning it.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldBarcodeFiducialType.ObjectType);
                    return this._fieldBarcodeFiducialType;
                }
                // Reached only when the fiducial id was not loaded or did not match; the search
                // then continues with the fiducial on top.
                if (this._fieldFiducialOnTop != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // The default feeder type is the last child searched before the extension hook.
                if (this._fieldDefaultFeederType != null)
                {
                    retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }
                // Falls through to the partial-class hook when no child or coupler id matched.
                retObj = this.OnInternalFindServerObject(nServerObjectId);
                return retObj;

            }
            catch (Exception ex)
            {
                // Rethrown after logging so the caller's error handling is unchanged.
                Logger.DoLog("ComponentShape.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects below this shape into dictServerObjects, mapping each to its
        /// depth. The only entry this method adds itself is the barcode fiducial type; other
        /// children add entries through their own recursive calls.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {

                // Children are one level deeper than the shape: a caller passing 0 makes each
                // recursive call receive 1, and the barcode fiducial type is recorded at level 1.
                nHierarchyLevel = nHierarchyLevel + 1;
                // Resource objects are not walked, so their sub-trees contribute nothing to the
                // collected set.
                if ((this._fieldDIPF != null) && (!((this._fieldDIPF.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Each following non-resource child is walked the same way, sharing one dictionary
                // so entries accumulate across the whole tree.
                if ((this._fieldReserveTypes != null) && (!((this._fieldReserveTypes.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldNozzleCameraRel != null) && (!((this._fieldNozzleCameraRel.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldMTCAccel != null) && (!((this._fieldMTCAccel.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldDipHandlingInfo != null) && (!((this._fieldDipHandlingInfo.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldDefaultReserveType != null) && (!((this._fieldDefaultReserveType.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Comments are walked as long as they are not resource objects.
                if ((this._fieldComments != null) && (!((this._fieldComments.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldGlueHandlingInfo != null) && (!((this._fieldGlueHandlingInfo.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldExternalLinks != null) && (!((this._fieldExternalLinks.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // With bOnlyIncludeLoaded set, no instance is created, so an unresolved fiducial
                // type is left out. Otherwise a loaded coupler id is materialized so it can be
                // included.
                if (!bOnlyIncludeLoaded && this._fieldBarcodeFiducialType == null && this._fieldBarcodeFiducialTypeId.IsLoaded)
                {
                    this._fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldBarcodeFiducialTypeId);
                }
                // Only an instance that reports itself as a server object is recorded and walked;
                // a non-server instance and its sub-tree are skipped.
                if (this._fieldBarcodeFiducialType != null && this._fieldBarcodeFiducialType.IsServerObject)
                {
                    // The ContainsKey guard avoids the exception Dictionary.Add throws on
                    // duplicates. An object reached twice keeps the level from its first visit,
                    // not the smaller one.
                    if (!dictServerObjects.ContainsKey(this._fieldBarcodeFiducialType))
                    {
                        dictServerObjects.Add(this._fieldBarcodeFiducialType, nHierarchyLevel);
                    }
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldBarcodeFiducialType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The fiducial on top is walked with the same incremented level as the other
                // children.
                if ((this._fieldFiducialOnTop != null) && (!((this._fieldFiducialOnTop.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The default feeder type is the last child walked before the extension hook.
                if ((this._fieldDefaultFeederType != null) && (!((this._fieldDefaultFeederType.IsResourceObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the already incremented level, so any extra objects it adds
                // sit at the same depth as this shape's children.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                // Logged under this method's name and rethrown, including failures from the lazy
                // fiducial creation.
                Logger.DoLog("ComponentShape.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Appends sub-objects to childObjects by recursing into children that are neither resource
        /// nor named objects. The barcode fiducial type is never visited here.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            try
            {
                // Named objects are excluded as well as resource objects, so only unnamed, owned
                // parts are traversed.
                if ((this._fieldDIPF != null) && (!((this._fieldDIPF.IsResourceObject))) && (!((this._fieldDIPF.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalGetChildSubObjects(childObjects);
                }
                // Reserve types follow the same filter; a named or resource reserve-types object
                // and everything below it are left out of the list.
                if ((this._fieldReserveTypes != null) && (!((this._fieldReserveTypes.IsResourceObject))) && (!((this._fieldReserveTypes.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldNozzleCameraRel != null) && (!((this._fieldNozzleCameraRel.IsResourceObject))) && (!((this._fieldNozzleCameraRel.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldMTCAccel != null) && (!((this._fieldMTCAccel.IsResourceObject))) && (!((this._fieldMTCAccel.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldDipHandlingInfo != null) && (!((this._fieldDipHandlingInfo.IsResourceObject))) && (!((this._fieldDipHandlingInfo.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldDefaultReserveType != null) && (!((this._fieldDefaultReserveType.IsResourceObject))) && (!((this._fieldDefaultReserveType.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalGetChildSubObjects(childObjects);
                }
                // Comments are included only when they are neither resource nor named objects.
                if ((this._fieldComments != null) && (!((this._fieldComments.IsResourceObject))) && (!((this._fieldComments.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldGlueHandlingInfo != null) && (!((this._fieldGlueHandlingInfo.IsResourceObject))) && (!((this._fieldGlueHandlingInfo.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldExternalLinks != null) && (!((this._fieldExternalLinks.IsResourceObject))) && (!((this._fieldExternalLinks.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalGetChildSubObjects(childObjects);
                }
                // The fiducial on top is filtered like the other children; only the barcode
                // fiducial type, held as a coupler reference, is absent from this walk.
                if ((this._fieldFiducialOnTop != null) && (!((this._fieldFiducialOnTop.IsResourceObject))) && (!((this._fieldFiducialOnTop.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalGetChildSubObjects(childObjects);
                }
                // The default feeder type is the last child checked before the hook.
                if ((this._fieldDefaultFeederType != null) && (!((this._fieldDefaultFeederType.IsResourceObject))) && (!((this._fieldDefaultFeederType.IsNamedObject))))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalGetChildSubObjects(childObjects);
                }
                // The partial-class hook can append further sub-objects after the children have
                // been processed.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                // Logged and rethrown so the list's partial contents are left for the caller to
                // discard.
                Logger.DoLog("ComponentShape.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Int overload kept for old callers; widening to long preserves the value exactly.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Answers whether the OID is this shape or appears anywhere below it, using the same child
        /// order and compare-then-recurse steps as the deep search, but returning a boolean instead
        /// of the object.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A self-match is true at once, without inspecting any child.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                // Each non-null child is checked by its own OID and then recursively, so a match
                // at any depth returns true.
                if (this._fieldDIPF != null)
                {
                    if (this._fieldDIPF.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Reserve types are checked second; once any branch reports true, the remaining
                // children are not checked.
                if (this._fieldReserveTypes != null)
                {
                    if (this._fieldReserveTypes.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldNozzleCameraRel != null)
                {
                    if (this._fieldNozzleCameraRel.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldMTCAccel != null)
                {
                    if (this._fieldMTCAccel.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldDipHandlingInfo != null)
                {
                    if (this._fieldDipHandlingInfo.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldDefaultReserveType != null)
                {
                    if (this._fieldDefaultReserveType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Comments are checked the same way as any other child.
                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldGlueHandlingInfo != null)
                {
                    if (this._fieldGlueHandlingInfo.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalIsReferencedInHierarchy(nOid))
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
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Only an instance already held is checked; an id that is loaded but not yet
                // materialized is not resolved here, so it counts as not referenced.
                if (this._fieldBarcodeFiducialType != null)
                {
                    if (this._fieldBarcodeFiducialType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldBarcodeFiducialType)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The fiducial on top is checked after the barcode fiducial type, following the
                // shared child order.
                if (this._fieldFiducialOnTop != null)
                {
                    if (this._fieldFiducialOnTop.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The default feeder type is the last child checked before the hook.
                if (this._fieldDefaultFeederType != null)
                {
                    if (this._fieldDefaultFeederType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // With no match among the children, the partial-class hook decides the final true
                // or false.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                // Logged under this method's name and rethrown, so the caller never receives a
                // false answer caused by a failure.
                Logger.DoLog("ComponentShape.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

    }
}
