/*
 * Walks the panel's child attributes in three ways. It collects reachable server objects together
 * with their hierarchy depth. It tests whether an OID occurs anywhere beneath the panel. It
 * flattens the panel and its embedded sub-objects into a list. All three look at child panels,
 * fiducial list, polygon points and height measurement points, in that order; the placement list
 * takes part only in the first two. Each walk ends by calling its matching On… hook, then logs and
 * rethrows any exception.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Lists;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Commands;
    
    
    public sealed partial class Panel :
        NonServerObjectBase,
        IDeserializationCallback,
        IProxy,
        IUndo {

        /// <summary>
        /// Fills dictServerObjects with server objects reachable from this panel, mapped to the
        /// hierarchy level at which each was first recorded.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // Raised once, before any child is visited, so every direct child shares the same
                // depth. A call with level 2 records the placement list at 3. The caller's own
                // variable is unaffected because the int is passed by value.
                nHierarchyLevel = nHierarchyLevel + 1;
                // Null and resource children are skipped. These four children are not added to the
                // dictionary themselves; only server objects found by their own recursion are.
                if (!((object)(_fieldChildPanels) == null) && !_fieldChildPanels.IsResourceObject) {
                    _fieldChildPanels.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (!((object)(_fieldFiducialList) == null) && !_fieldFiducialList.IsResourceObject) {
                    _fieldFiducialList.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (!((object)(_fieldPolygonPoints) == null) && !_fieldPolygonPoints.IsResourceObject) {
                    _fieldPolygonPoints.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (!((object)(_fieldHeightMeasurementPoints) == null) && !_fieldHeightMeasurementPoints.IsResourceObject) {
                    _fieldHeightMeasurementPoints.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Only when loaded-only mode is off does an unresolved placement list get
                // materialized from its loaded id through the session. With bOnlyIncludeLoaded
                // true, an unresolved placement list stays null and is left out.
                if (!bOnlyIncludeLoaded) {
                    if (((object)(_fieldPlacementList) == null) && _fieldPlacementListId.IsLoaded) {
                        _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(this.SessionInstance, _fieldPlacementListId);
                    }
                }

                // The placement list is recorded only if it is itself a server object; otherwise
                // nothing beneath it is visited either.
                if (((_fieldPlacementList != null) 
                            && _fieldPlacementList.IsServerObject)) {
                    // Keeps the first recorded level and avoids Dictionary.Add throwing on a
                    // duplicate key. Recursion into the placement list still happens even when it
                    // was already present.
                    if (!dictServerObjects.ContainsKey(_fieldPlacementList)) {
                        dictServerObjects.Add(_fieldPlacementList, nHierarchyLevel);
                    }
                    _fieldPlacementList.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Runs after the built-in children, so any extra objects the hook adds come last.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (global::System.Exception e) {
                // The bare throw rethrows the original exception with its stack trace intact after
                // logging.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// This method checks whether a specific object (OID nOid) is indirectly
        /// being referenced from the current (this) object. In essence, the method
        /// verifies whether the object that is uniquely identified by nOid, is a
        /// child object (attribute) of the current object.
        /// </summary>
        /// <param name="nOid">Looking for this OID</param>
        /// <returns>true if the OID exists within (child) attributes of the current object</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            // Returns on the first match. The panel's own OID is checked first. For each non-null
            // child, its subtree is searched before the child's own OID is compared. Resource or
            // named status is not checked here, and nothing is loaded. If nothing matches, the
            // hook decides the result.
            try {
                if ((OID == nOid)) {
                    return true;
                }
                if (!((object)(_fieldChildPanels) == null)) {
                    if (_fieldChildPanels.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((_fieldChildPanels.OID == nOid)) {
                        return true;
                    }
                }

                if (!((object)(_fieldFiducialList) == null)) {
                    if (_fieldFiducialList.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((_fieldFiducialList.OID == nOid)) {
                        return true;
                    }
                }

                if (!((object)(_fieldPolygonPoints) == null)) {
                    if (_fieldPolygonPoints.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((_fieldPolygonPoints.OID == nOid)) {
                        return true;
                    }
                }

                if (!((object)(_fieldHeightMeasurementPoints) == null)) {
                    if (_fieldHeightMeasurementPoints.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((_fieldHeightMeasurementPoints.OID == nOid)) {
                        return true;
                    }
                }

                // Only an already resolved placement list is searched; an unresolved one is not
                // loaded from its id, so the search reports false for it.
                if (!((object)(_fieldPlacementList) == null)) {
                    if (_fieldPlacementList.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((_fieldPlacementList.OID == nOid)) {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            } catch (global::System.Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Appends the panel first, then its embedded sub-objects depth-first. Resource and named
        /// children are excluded, as is the placement list. The list is not checked for duplicates,
        /// so a caller passing a non-empty list keeps its earlier entries.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                childObjects.Add(this);
                if (!((object)(_fieldChildPanels) == null) && !_fieldChildPanels.IsResourceObject 
                            && !_fieldChildPanels.IsNamedObject) {
                    _fieldChildPanels.InternalGetChildSubObjects(childObjects);
                }

                if (!((object)(_fieldFiducialList) == null) && !_fieldFiducialList.IsResourceObject 
                            && !_fieldFiducialList.IsNamedObject) {
                    _fieldFiducialList.InternalGetChildSubObjects(childObjects);
                }

                if (!((object)(_fieldPolygonPoints) == null) && !_fieldPolygonPoints.IsResourceObject 
                            && !_fieldPolygonPoints.IsNamedObject) {
                    _fieldPolygonPoints.InternalGetChildSubObjects(childObjects);
                }

                if (!((object)(_fieldHeightMeasurementPoints) == null) && !_fieldHeightMeasurementPoints.IsResourceObject 
                            && !_fieldHeightMeasurementPoints.IsNamedObject) {
                    _fieldHeightMeasurementPoints.InternalGetChildSubObjects(childObjects);
                }

                // Gives the hook the last word, after this panel and its four standard children
                // have been appended.
                OnInternalGetChildSubObjects(childObjects);
            } catch (global::System.Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
