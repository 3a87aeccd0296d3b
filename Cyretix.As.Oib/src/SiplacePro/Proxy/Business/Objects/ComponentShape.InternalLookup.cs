/*
 * Finds objects by OID, gathers related server objects and sub-objects, and tests whether an OID
 * occurs beneath this component shape in the proxy object tree. The routines walk the child fields
 * in one fixed order, DIPF first and DefaultFeederType last, and then hand over to a matching
 * On... hook so the rest of the class can add its own results. Sub-object collection leaves
 * BarcodeFiducialType out. The BarcodeFiducialType child may exist only as a stored id: the deep
 * find, the server-object find and the server-object collection can load it on demand into
 * _fieldBarcodeFiducialType, and later calls then see it. Each int overload widens its argument to
 * long and forwards it, and each long overload logs any exception at Error level and rethrows it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Represents the shape of a component.
    /// </summary>
    public sealed partial class ComponentShape : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        /// <summary>
        ///  Returns the object with the specified Object-ID (OID).
        ///  This method is only intended for internal use.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            // Widening int to long loses nothing, so the same OID is searched. For example -5
            // becomes -5L and 42 becomes 42L, and the result is exactly that of the long overload.
            return this.InternalFindObject(((long)(nOid)));
        }

        /// <summary>
        ///  Returns the object with the specified Object-ID (OID).
        ///  This method is only intended for internal use.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            // The try block only wraps the lookup so that any exception can be logged under this
            // method's name before it leaves the method.
            try {
                // A match on this object's own OID returns the shape itself, so a lookup for the
                // shape never reaches the sub-object search.
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                // Any other OID goes to InternalFindSubObject, and its result is returned as is,
                // including null when nothing matches. Unlike InternalFindObjectDeep, this method
                // does not walk the child fields itself.
                return this.InternalFindSubObject(nOid);
            }
            catch (global::System.Exception ex) {
                // Logs at Error level with the exception attached. The empty object array means
                // the message has no format arguments.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers see the same failure that was logged.
                throw;
            }
        }

        /// <summary>
        ///  In-depth search for a specified server object.
        ///  This method is only intended for internal use.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            // Widens the int OID to long without loss and returns whatever the long overload
            // finds, including null.
            return this.InternalFindObjectDeep(((long)(nOid)));
        }

        /// <summary>
        ///  In-depth search for a specified server object.
        ///  This method is only intended for internal use.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            // Same shape as the other long overloads: the try block exists so a failure in any
            // nested child search is logged here before it propagates.
            try {
                // Holds each child's recursive result. It stays null until some child finds a
                // match.
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oReturnValue = null;
                // Checking the shape's own OID first means a search for the root never touches any
                // child field, not even the lazily loaded fiducial type.
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                // Each child block follows the same pattern. A null field is skipped, the child
                // itself is returned when its OID matches, and otherwise the search goes inside it
                // and returns the first non-null result. Because the method returns at the first
                // hit, the field order decides the answer when the same OID is reachable through
                // more than one child.
                if ((this._fieldDIPF != null)) {
                    if ((this._fieldDIPF.OID_Long == nOid)) {
                        return this._fieldDIPF;
                    }
                    // The cast to InternalIObject reaches the child's internal deep search. A null
                    // result means nothing was found there, and the search moves on to the next
                    // field.
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // ReserveTypes is visited only after DIPF and everything below it has produced no
                // match.
                if ((this._fieldReserveTypes != null)) {
                    if ((this._fieldReserveTypes.OID_Long == nOid)) {
                        return this._fieldReserveTypes;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldNozzleCameraRel != null)) {
                    if ((this._fieldNozzleCameraRel.OID_Long == nOid)) {
                        return this._fieldNozzleCameraRel;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldMTCAccel != null)) {
                    if ((this._fieldMTCAccel.OID_Long == nOid)) {
                        return this._fieldMTCAccel;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldDipHandlingInfo != null)) {
                    if ((this._fieldDipHandlingInfo.OID_Long == nOid)) {
                        return this._fieldDipHandlingInfo;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // DefaultReserveType is visited after DipHandlingInfo rather than next to
                // ReserveTypes. So an OID reachable through both ReserveTypes and
                // DefaultReserveType resolves through ReserveTypes.
                if ((this._fieldDefaultReserveType != null)) {
                    if ((this._fieldDefaultReserveType.OID_Long == nOid)) {
                        return this._fieldDefaultReserveType;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldComments != null)) {
                    if ((this._fieldComments.OID_Long == nOid)) {
                        return this._fieldComments;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldGlueHandlingInfo != null)) {
                    if ((this._fieldGlueHandlingInfo.OID_Long == nOid)) {
                        return this._fieldGlueHandlingInfo;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldExternalLinks != null)) {
                    if ((this._fieldExternalLinks.OID_Long == nOid)) {
                        return this._fieldExternalLinks;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // BarcodeFiducialType may be held only as an id. When the object field is still
                // null but the id reports IsLoaded, the object is fetched through the session and
                // cached so the search can go into it. If the id is not loaded, the field stays
                // null and this child is skipped.
                if (((this._fieldBarcodeFiducialType == null) 
                            && this._fieldBarcodeFiducialTypeId.IsLoaded)) {
                    // Assigning the field is a side effect of the lookup. After this call,
                    // InternalIsReferencedInHierarchy, which never loads, will also consider this
                    // child.
                    this._fieldBarcodeFiducialType = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, this._fieldBarcodeFiducialTypeId);
                }
                // From here the fetched or already cached instance is searched exactly like the
                // other children.
                if ((this._fieldBarcodeFiducialType != null)) {
                    if ((this._fieldBarcodeFiducialType.OID_Long == nOid)) {
                        return this._fieldBarcodeFiducialType;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldBarcodeFiducialType)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // Children after BarcodeFiducialType are searched only when nothing earlier
                // matched. By then the fiducial type may already have been loaded.
                if ((this._fieldFiducialOnTop != null)) {
                    if ((this._fieldFiducialOnTop.OID_Long == nOid)) {
                        return this._fieldFiducialOnTop;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldAlternativePlacementProcessParameters != null)) {
                    if ((this._fieldAlternativePlacementProcessParameters.OID_Long == nOid)) {
                        return this._fieldAlternativePlacementProcessParameters;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldAlternativePlacementProcessParameters)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // DefaultFeederType is the last field checked; only if it also yields null does
                // the hook get a turn.
                if ((this._fieldDefaultFeederType != null)) {
                    if ((this._fieldDefaultFeederType.OID_Long == nOid)) {
                        return this._fieldDefaultFeederType;
                    }
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalFindObjectDeep(nOid);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // When no child matches, the OnInternalFindObjectDeep hook decides the final
                // result, and its value, possibly null, is returned unchanged.
                oReturnValue = this.OnInternalFindObjectDeep(nOid);
                return oReturnValue;
            }
            catch (global::System.Exception ex) {
                // Logs under this method's own name, so the entry shows which of the lookup
                // routines failed.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                // Rethrows without wrapping, keeping the original exception type and stack trace
                // for the caller.
                throw;
            }
        }

        /// <summary>
        ///  In-depth search for a specified server object.
        ///  This method is only intended for internal use.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            // Widens the int id to long without loss and forwards it, so both overloads give the
            // same answer for the same number.
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }

        /// <summary>
        ///  In-depth search for a specified server object.
        ///  This method is only intended for internal use.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            // Failures anywhere in the child calls below are logged here and then rethrown.
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oReturnValue = null;
                // The shape's own OID is the only direct comparison this method makes for a
                // non-fiducial object.
                if ((this.OID_Long == nServerObjectId)) {
                    return this;
                }
                // Unlike InternalFindObjectDeep, no child's OID is compared here. Each child's own
                // InternalFindServerObject receives the id, so whether the child itself counts as
                // a match is decided by that child's override.
                if ((this._fieldDIPF != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // ReserveTypes is asked only after DIPF returned null; the first non-null answer
                // in field order wins.
                if ((this._fieldReserveTypes != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldNozzleCameraRel != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldMTCAccel != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldDipHandlingInfo != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // As in the deep search, DefaultReserveType comes after DipHandlingInfo, so
                // ReserveTypes takes precedence when both could answer.
                if ((this._fieldDefaultReserveType != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldComments != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldGlueHandlingInfo != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldExternalLinks != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // For BarcodeFiducialType the stored id is compared first, so nothing is loaded
                // unless the id matches. For example, with a loaded id of 7, a search for 7 loads
                // the fiducial type if needed and returns it, while a search for 8 moves on
                // without touching it. The fiducial type's own descendants are not searched here,
                // and a cached instance is passed over whenever its id is not loaded.
                if ((this._fieldBarcodeFiducialTypeId.IsLoaded 
                            && (this._fieldBarcodeFiducialTypeId.OID == nServerObjectId))) {
                    // Loads only on a match and caches the instance in the field, so later lookups
                    // and traversals reuse it.
                    if ((this._fieldBarcodeFiducialType == null)) {
                        this._fieldBarcodeFiducialType = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, this._fieldBarcodeFiducialTypeId);
                    }
                    // Logs the hit with the searched id and the object's ObjectType as format
                    // arguments, using the overload that takes no explicit log level.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", new object[] {
                                nServerObjectId,
                                this._fieldBarcodeFiducialType.ObjectType});
                    // Returned directly, ahead of FiducialOnTop and the later children, even if
                    // one of them would also answer.
                    return this._fieldBarcodeFiducialType;
                }
                if ((this._fieldFiducialOnTop != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                if ((this._fieldAlternativePlacementProcessParameters != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldAlternativePlacementProcessParameters)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // DefaultFeederType is the final child consulted before the hook.
                if ((this._fieldDefaultFeederType != null)) {
                    oReturnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalFindServerObject(nServerObjectId);
                    if ((oReturnValue != null)) {
                        return oReturnValue;
                    }
                }
                // When no child answers, the OnInternalFindServerObject hook supplies the result,
                // and null from it means the id was not found.
                oReturnValue = this.OnInternalFindServerObject(nServerObjectId);
                return oReturnValue;
            }
            catch (global::System.Exception ex) {
                // Logs under this method's name before the exception leaves this level.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        /// <summary>
        ///  Used by the Proxy-Framework to create a list which contains all connected server
        ///  objects belonging to this Server Object.
        ///  only intended for internal use.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // The dictionary is shared and filled in place across the whole traversal, keyed by
            // object with its hierarchy level as the value.
            try {
                // The level is raised once before any child is visited, so every entry added at
                // this depth shares it. Called with 0, the barcode fiducial type is recorded with
                // level 1, and each child receives 1 as its starting level.
                nHierarchyLevel = (nHierarchyLevel + 1);
                // Resource objects are skipped entirely: they are neither recursed into nor
                // recorded. For non-resource children only the recursion happens here, so any
                // adding to dictServerObjects for them is left to the child's own override.
                if (((this._fieldDIPF != null) 
                            && this._fieldDIPF.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // A child whose IsResourceObject is true contributes nothing here, including
                // anything it holds.
                if (((this._fieldReserveTypes != null) 
                            && this._fieldReserveTypes.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldNozzleCameraRel != null) 
                            && this._fieldNozzleCameraRel.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldMTCAccel != null) 
                            && this._fieldMTCAccel.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldDipHandlingInfo != null) 
                            && this._fieldDipHandlingInfo.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldDefaultReserveType != null) 
                            && this._fieldDefaultReserveType.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldComments != null) 
                            && this._fieldComments.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldGlueHandlingInfo != null) 
                            && this._fieldGlueHandlingInfo.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldExternalLinks != null) 
                            && this._fieldExternalLinks.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // An unfetched fiducial type is loaded only when the caller asks for everything
                // (bOnlyIncludeLoaded false) and its id is loaded. With bOnlyIncludeLoaded true,
                // an unfetched fiducial type is left out of the result.
                if ((bOnlyIncludeLoaded.Equals(false) 
                            && ((this._fieldBarcodeFiducialType == null) 
                            && this._fieldBarcodeFiducialTypeId.IsLoaded))) {
                    this._fieldBarcodeFiducialType = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, this._fieldBarcodeFiducialTypeId);
                }
                // Unlike the other children, the fiducial type is tested with IsServerObject
                // instead of IsResourceObject, and it is added to the dictionary by this method
                // directly.
                if (((this._fieldBarcodeFiducialType != null) 
                            && this._fieldBarcodeFiducialType.IsServerObject)) {
                    // ContainsKey guards Add, which would throw ArgumentException for a duplicate
                    // key. The first level recorded for an object is kept, even when the object is
                    // reached again at another depth.
                    if ((dictServerObjects.ContainsKey(this._fieldBarcodeFiducialType) == false)) {
                        dictServerObjects.Add(this._fieldBarcodeFiducialType, nHierarchyLevel);
                    }
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldBarcodeFiducialType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldFiducialOnTop != null) 
                            && this._fieldFiducialOnTop.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldAlternativePlacementProcessParameters != null) 
                            && this._fieldAlternativePlacementProcessParameters.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldAlternativePlacementProcessParameters)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // DefaultFeederType is the last child visited; it and the hook receive the same
                // already incremented level as every other child.
                if (((this._fieldDefaultFeederType != null) 
                            && this._fieldDefaultFeederType.IsResourceObject.Equals(false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook also gets the incremented level, so anything it adds sits at the same
                // depth as the fiducial type entry.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex) {
                // Logs the failure of the collection step. The dictionary may already hold entries
                // added before the exception.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        /// <summary>
        ///  Used by the Proxy-Framework to create a list which contains all server
        ///  objects belonging to this Server Object.
        ///  only intended for internal use.
        /// </summary>
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // Appends to the caller's list in place; nothing is cleared, so entries already in
            // childObjects stay.
            try {
                // Only children that are neither resource objects nor named objects are descended
                // into. The fields themselves are not appended here, so childObjects grows only
                // through the children's own overrides and the hook.
                if (((this._fieldDIPF != null) 
                            && (this._fieldDIPF.IsResourceObject.Equals(false) 
                            && this._fieldDIPF.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldReserveTypes != null) 
                            && (this._fieldReserveTypes.IsResourceObject.Equals(false) 
                            && this._fieldReserveTypes.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldNozzleCameraRel != null) 
                            && (this._fieldNozzleCameraRel.IsResourceObject.Equals(false) 
                            && this._fieldNozzleCameraRel.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldMTCAccel != null) 
                            && (this._fieldMTCAccel.IsResourceObject.Equals(false) 
                            && this._fieldMTCAccel.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldDipHandlingInfo != null) 
                            && (this._fieldDipHandlingInfo.IsResourceObject.Equals(false) 
                            && this._fieldDipHandlingInfo.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldDefaultReserveType != null) 
                            && (this._fieldDefaultReserveType.IsResourceObject.Equals(false) 
                            && this._fieldDefaultReserveType.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldComments != null) 
                            && (this._fieldComments.IsResourceObject.Equals(false) 
                            && this._fieldComments.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldGlueHandlingInfo != null) 
                            && (this._fieldGlueHandlingInfo.IsResourceObject.Equals(false) 
                            && this._fieldGlueHandlingInfo.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldExternalLinks != null) 
                            && (this._fieldExternalLinks.IsResourceObject.Equals(false) 
                            && this._fieldExternalLinks.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalGetChildSubObjects(childObjects);
                }
                // BarcodeFiducialType has no block in this method, so it and anything below it
                // never reach childObjects from here.
                if (((this._fieldFiducialOnTop != null) 
                            && (this._fieldFiducialOnTop.IsResourceObject.Equals(false) 
                            && this._fieldFiducialOnTop.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldAlternativePlacementProcessParameters != null) 
                            && (this._fieldAlternativePlacementProcessParameters.IsResourceObject.Equals(false) 
                            && this._fieldAlternativePlacementProcessParameters.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldAlternativePlacementProcessParameters)).InternalGetChildSubObjects(childObjects);
                }
                // DefaultFeederType follows the same two exclusions as the other children before
                // the hook runs.
                if (((this._fieldDefaultFeederType != null) 
                            && (this._fieldDefaultFeederType.IsResourceObject.Equals(false) 
                            && this._fieldDefaultFeederType.IsNamedObject.Equals(false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalGetChildSubObjects(childObjects);
                }
                // The hook runs after all child fields, so anything it appends comes after their
                // contributions in the list.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex) {
                // Logs under this method's name before rethrowing. childObjects keeps whatever was
                // appended before the failure.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        /// <summary>
        ///  Called by the Proxy-Framework to determine if this object is
        ///  referenced anywhere in the Server Object hierarchy.
        ///  This method only calls itself recursively.
        ///  only intended for internal use.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            // Widens the int OID to long without loss and returns the long overload's answer.
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }

        /// <summary>
        ///  Called by the Proxy-Framework to determine if this object is
        ///  referenced anywhere in the Server Object hierarchy.
        ///  This method only calls itself recursively.
        ///  only intended for internal use.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            // The try block logs any exception raised while testing this shape or its children
            // before letting it propagate.
            try {
                // A match on this object's own OID counts as referenced, so asking about the shape
                // itself always yields true.
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                // Each child is tested first by its own OID and then by its recursive check, and
                // the first true ends the search. A null field is simply skipped, so it can never
                // make the result true.
                if ((this._fieldDIPF != null)) {
                    if ((this._fieldDIPF.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDIPF)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldReserveTypes != null)) {
                    if ((this._fieldReserveTypes.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldReserveTypes)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldNozzleCameraRel != null)) {
                    if ((this._fieldNozzleCameraRel.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldNozzleCameraRel)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldMTCAccel != null)) {
                    if ((this._fieldMTCAccel.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldMTCAccel)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldDipHandlingInfo != null)) {
                    if ((this._fieldDipHandlingInfo.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDipHandlingInfo)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                // DefaultReserveType is tested like any other child. Finding the OID under
                // ReserveTypes first already ends the method with true.
                if ((this._fieldDefaultReserveType != null)) {
                    if ((this._fieldDefaultReserveType.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldComments != null)) {
                    if ((this._fieldComments.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldComments)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldGlueHandlingInfo != null)) {
                    if ((this._fieldGlueHandlingInfo.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldGlueHandlingInfo)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldExternalLinks != null)) {
                    if ((this._fieldExternalLinks.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldExternalLinks)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                // No loading happens here. The fiducial type is considered only if an earlier
                // call, such as InternalFindObjectDeep or InternalGetChildServerObjects, has
                // already cached it, so the same OID can give false before such a call and true
                // after it.
                if ((this._fieldBarcodeFiducialType != null)) {
                    if ((this._fieldBarcodeFiducialType.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldBarcodeFiducialType)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldFiducialOnTop != null)) {
                    if ((this._fieldFiducialOnTop.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldFiducialOnTop)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldAlternativePlacementProcessParameters != null)) {
                    if ((this._fieldAlternativePlacementProcessParameters.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldAlternativePlacementProcessParameters)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                // DefaultFeederType is the last child tested before the hook is asked.
                if ((this._fieldDefaultFeederType != null)) {
                    if ((this._fieldDefaultFeederType.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                // When no child matches, the hook's answer is the result, and false from it means
                // the OID was not found below this shape.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex) {
                // Logs under this method's name, and the bare throw that follows keeps the
                // original stack trace.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
    }
}
