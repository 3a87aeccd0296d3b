/*
 * Implements four recursive walks over a Component's child members for the proxy object layer: a
 * deep search by OID, a search for a server object by id, a collection of child server objects
 * with their hierarchy levels, and a collection of sub-objects for UI use. All four visit the
 * children in the same fixed order, from barcodes through the default feeder type, skip null
 * members, and finish with an On... hook call. The component shape is handled differently from
 * every other child. It is held as an id that can be turned into a ComponentShape instance on
 * demand through ObjectInstanceHelper and the session, so some walks can create that instance as a
 * side effect. Each walk logs any exception at Error level and rethrows it.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    
    
    /// <summary>
    /// <p>Definee a processing unit/s for manufacturing a product.
    ///                                             
    /// A component can implement concrete subtypes for a more specific description.</p>
    ///             
    /// <p>Subtypes for a component: <ul><li>
    /// Beeper</li><li> 
    /// Capacitor</li><li> 
    /// Connector</li><li> 
    /// Coolers</li><li> 
    /// Crystal</li><li> 
    /// Diode</li><li> 
    /// IC</li><li> 
    /// Inductor</li><li> 
    /// Resistor</li><li> 
    /// Transistor</li></ul>
    /// </p>
    /// 
    /// <p>Subtypes like Beeper and Inductor .. define a component more specific. 
    /// A component can implements (multiple inheritance) other subtypes, e.g. the electrical properties that describes a inductor.
    /// This method is called "aspect oriented programming".</p>
    /// <code>//.NET sample code
    /// //Create new Component.
    /// Component connector = new Component("COI_3004_33U_R");
    /// //Set Subtype. A component can has multiple subtypes.
    /// connector.ElectricalEntity = new IC("PART_NAME", "MFG_NAME", "magnetic"); 
    /// myLibrary.Components.AddToList(connector);
    /// //Use the local transaction for get a change set. Unit the Commit() method is called the library will not modified.
    /// library.BeginTransaction();
    /// library.Commit();
    /// //Save now all changes.
    /// library.SaveChanges();
    /// </code>
    /// </summary>
    public sealed partial class Component : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase {
        
        /// <summary>
        /// Searches this object and all of its child objects for the object with the given OID.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            // Returns the first match in visiting order, so if two children could both answer for
            // nOid, the one checked earlier wins. Reordering these blocks changes which object is
            // returned.
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject iObject;
                // The component's own OID is compared before any child is touched. A call with
                // this component's OID returns at once and does no lazy loading.
                if ((this.OID == nOid)) {
                    return this;
                }
                // Every child block follows one pattern. It first asks the child to search its own
                // subtree, then compares the child's own OID as a fallback, so a match is found
                // whether or not the child's search includes itself.
                if ((_fieldBarcodes != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldBarcodes)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    // This fallback runs only when the child's deep search returned null. For
                    // example, a child with OID 7 whose search returns null for nOid 7 is still
                    // returned here.
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldBarcodes)).OID == nOid)) {
                        return _fieldBarcodes;
                    }
                }
                if ((_fieldReserveTypes != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldReserveTypes)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldReserveTypes)).OID == nOid)) {
                        return _fieldReserveTypes;
                    }
                }
                // The default reserve type's OID is read directly, while the members above are
                // cast to IObject first. The comparison is the same in both forms.
                if ((_fieldDefaultReserveType != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldDefaultReserveType)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((_fieldDefaultReserveType.OID == nOid)) {
                        return _fieldDefaultReserveType;
                    }
                }
                if ((_fieldComments != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).OID == nOid)) {
                        return _fieldComments;
                    }
                }
                if ((_fieldExternalLinks != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).OID == nOid)) {
                        return _fieldExternalLinks;
                    }
                }
                if ((_fieldAlternativeComponentShapeDefinitions != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAlternativeComponentShapeDefinitions)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldAlternativeComponentShapeDefinitions)).OID == nOid)) {
                        return _fieldAlternativeComponentShapeDefinitions;
                    }
                }
                if ((_fieldElectricalEntity != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldElectricalEntity)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldElectricalEntity)).OID == nOid)) {
                        return _fieldElectricalEntity;
                    }
                }
                if ((_fieldElectricalVerificationHandling != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldElectricalVerificationHandling)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldElectricalVerificationHandling)).OID == nOid)) {
                        return _fieldElectricalVerificationHandling;
                    }
                }
                if ((_fieldFrontBacksideOffsetMeasurement != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFrontBacksideOffsetMeasurement)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFrontBacksideOffsetMeasurement)).OID == nOid)) {
                        return _fieldFrontBacksideOffsetMeasurement;
                    }
                }
                // When the shape instance is null but its id is loaded, a deep search creates or
                // fetches the ComponentShape through the session before searching it. A search can
                // therefore leave _fieldComponentShape set as a side effect. If the id is not
                // loaded, the shape is skipped.
                if ((_fieldComponentShape == null)) {
                    if (_fieldComponentShapeId.IsLoaded) {
                        _fieldComponentShape = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(SessionInstance, _fieldComponentShapeId);
                    }
                }
                // Once it is available, the shape is searched like any other child: first its
                // subtree, then its own OID.
                if ((_fieldComponentShape != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComponentShape)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComponentShape)).OID == nOid)) {
                        return _fieldComponentShape;
                    }
                }
                // The effective default reserve and feeder types and the plain default feeder type
                // are searched after the shape. Earlier members take precedence over them when
                // OIDs overlap.
                if ((_fieldEffectiveDefaultReserveType != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldEffectiveDefaultReserveType)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((_fieldEffectiveDefaultReserveType.OID == nOid)) {
                        return _fieldEffectiveDefaultReserveType;
                    }
                }
                if ((_fieldEffectiveDefaultFeederType != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldEffectiveDefaultFeederType)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((_fieldEffectiveDefaultFeederType.OID == nOid)) {
                        return _fieldEffectiveDefaultFeederType;
                    }
                }
                if ((_fieldDefaultFeederType != null)) {
                    iObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldDefaultFeederType)).InternalFindObjectDeep(nOid);
                    if ((iObject != null)) {
                        return iObject;
                    }
                    if ((_fieldDefaultFeederType.OID == nOid)) {
                        return _fieldDefaultFeederType;
                    }
                }
                // The hook is reached only when nothing above matched. Whatever it returns, null
                // included, becomes the method's result.
                iObject = this.OnInternalFindObjectDeep(nOid);
                return iObject;
            }
            catch (global::System.Exception e) {
                // The exception is logged with the method name and rethrown with throw, which
                // keeps the original stack trace for the caller.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// If a server object tree is updated internally, existing member references does not work anymore.
        /// This function is called after loading and serializing server data to update the internal client data structure.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            // Finds the object whose server id equals nServerObjectId, checking this component
            // first and then each child in the same order as the deep search. Unlike the deep
            // search, it never compares a child's own OID here. It relies entirely on the child's
            // own InternalFindServerObject.
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj;
                // A match on this component's own OID returns it before any child is visited.
                if ((OID == nServerObjectId)) {
                    return this;
                }
                // Each non-null child is asked once. A non-null answer ends the search, and a null
                // answer moves on to the next member.
                if ((_fieldBarcodes != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldBarcodes)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldReserveTypes != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldReserveTypes)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldDefaultReserveType != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldDefaultReserveType)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldComments != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldExternalLinks != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldAlternativeComponentShapeDefinitions != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAlternativeComponentShapeDefinitions)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldElectricalEntity != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldElectricalEntity)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldElectricalVerificationHandling != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldElectricalVerificationHandling)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldFrontBacksideOffsetMeasurement != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFrontBacksideOffsetMeasurement)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                // The shape is matched by the OID stored in its id, not by searching into the
                // shape. An id that is not loaded skips the shape entirely, even when an instance
                // already exists, and objects below the shape are never reached by this method.
                if (_fieldComponentShapeId.IsLoaded && (this._fieldComponentShapeId.OID == nServerObjectId)) {
                    if ((_fieldComponentShape == null)) {
                        // The shape instance is created or fetched only on an actual id match, so
                        // failed searches leave _fieldComponentShape untouched.
                        _fieldComponentShape = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(SessionInstance, _fieldComponentShapeId);
                    }
                    // The match is logged with the searched id and the found object's type before
                    // the shape is returned.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponentShape.ObjectType);
                    return _fieldComponentShape;
                }
                // The remaining reserve and feeder type members are asked only after the shape
                // check, in the same order as the deep search.
                if ((_fieldEffectiveDefaultReserveType != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldEffectiveDefaultReserveType)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldEffectiveDefaultFeederType != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldEffectiveDefaultFeederType)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                if ((_fieldDefaultFeederType != null)) {
                    obj = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldDefaultFeederType)).InternalFindServerObject(nServerObjectId);
                    if ((obj != null)) {
                        return obj;
                    }
                }
                // The hook runs only when no member matched, and its result, possibly null, is
                // returned as is.
                obj = this.OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (global::System.Exception e) {
                // Logged at Error level with the method name and rethrown unchanged.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Used for recursially write all server object in an dictionary.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // Fills dictServerObjects with server objects found below this component, mapped to
            // their hierarchy level. This component itself is not added here. Only the shape is
            // added directly, and the other children are recursed into so they can add their own.
            try {
                // Because the level is a value parameter, the increment affects only this call and
                // what it passes on. Called with level 0, children see 1, and the shape's own
                // recursion passes 2 to its children.
                nHierarchyLevel = (nHierarchyLevel + 1);
                // Children flagged as resource objects are skipped completely, so nothing below
                // them is collected through this component.
                if (((_fieldBarcodes != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldBarcodes)).IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldBarcodes)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldReserveTypes != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldReserveTypes)).IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldReserveTypes)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldDefaultReserveType != null) 
                            && (_fieldDefaultReserveType.IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldDefaultReserveType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldComments != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldExternalLinks != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldAlternativeComponentShapeDefinitions != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldAlternativeComponentShapeDefinitions)).IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAlternativeComponentShapeDefinitions)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldElectricalEntity != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldElectricalEntity)).IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldElectricalEntity)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldElectricalVerificationHandling != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldElectricalVerificationHandling)).IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldElectricalVerificationHandling)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldFrontBacksideOffsetMeasurement != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFrontBacksideOffsetMeasurement)).IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFrontBacksideOffsetMeasurement)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The shape is created from its id only when the caller asks for everything. With
                // bOnlyIncludeLoaded true, a shape that has not been created yet is left out.
                if ((bOnlyIncludeLoaded == false)) {
                    if ((_fieldComponentShape == null)) {
                        if (_fieldComponentShapeId.IsLoaded) {
                            _fieldComponentShape = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(SessionInstance, _fieldComponentShapeId);
                        }
                    }
                }
                // The shape is filtered by IsServerObject rather than by the resource flag used
                // for the other members.
                if (((_fieldComponentShape != null) 
                            && _fieldComponentShape.IsServerObject)) {
                    // An existing entry is never overwritten, so a shape reached through several
                    // paths keeps the level from its first visit. For example, if it was already
                    // added at level 1 and is met again at level 3, it stays at 1.
                    if ((dictServerObjects.ContainsKey(((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase)(_fieldComponentShape))) == false)) {
                        dictServerObjects.Add(((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase)(_fieldComponentShape)), nHierarchyLevel);
                    }
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComponentShape)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The reserve and feeder type members follow the same rule as the other children:
                // they are recursed into unless they are resource objects.
                if (((_fieldEffectiveDefaultReserveType != null) 
                            && (_fieldEffectiveDefaultReserveType.IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldEffectiveDefaultReserveType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldEffectiveDefaultFeederType != null) 
                            && (_fieldEffectiveDefaultFeederType.IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldEffectiveDefaultFeederType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldDefaultFeederType != null) 
                            && (_fieldDefaultFeederType.IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldDefaultFeederType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook gets the already incremented level, the same one the children received.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception e) {
                // Failures are logged with the method name and rethrown, so a partly filled
                // dictionary can reach the caller together with the exception.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Internal function to support the DynamicClass creation for UI purpose. 
        /// </summary>
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // Appends sub-objects to childObjects for the dynamic UI class. It only recurses into
            // children here and adds no entries itself. The component shape is not visited at all
            // by this walk.
            try {
                // A child is entered only when it is not a resource object. The named-object check
                // below adds a second condition.
                if (((_fieldBarcodes != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldBarcodes)).IsResourceObject == false))) {
                    // Named objects are treated as standalone, so neither they nor anything below
                    // them is added through this component.
                    if (((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldBarcodes)).IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldBarcodes)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldReserveTypes != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldReserveTypes)).IsResourceObject == false))) {
                    if (((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldReserveTypes)).IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldReserveTypes)).InternalGetChildSubObjects(childObjects);
                    }
                }
                // The default reserve type uses the same two checks, reading its flags without the
                // interface cast.
                if (((_fieldDefaultReserveType != null) 
                            && (_fieldDefaultReserveType.IsResourceObject == false))) {
                    if (((_fieldDefaultReserveType.IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldDefaultReserveType)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldComments != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).IsResourceObject == false))) {
                    if (((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldExternalLinks != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).IsResourceObject == false))) {
                    if (((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldAlternativeComponentShapeDefinitions != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldAlternativeComponentShapeDefinitions)).IsResourceObject == false))) {
                    if (((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldAlternativeComponentShapeDefinitions)).IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAlternativeComponentShapeDefinitions)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldElectricalEntity != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldElectricalEntity)).IsResourceObject == false))) {
                    if (((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldElectricalEntity)).IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldElectricalEntity)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldElectricalVerificationHandling != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldElectricalVerificationHandling)).IsResourceObject == false))) {
                    if (((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldElectricalVerificationHandling)).IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldElectricalVerificationHandling)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldFrontBacksideOffsetMeasurement != null) 
                            && (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFrontBacksideOffsetMeasurement)).IsResourceObject == false))) {
                    if (((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFrontBacksideOffsetMeasurement)).IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFrontBacksideOffsetMeasurement)).InternalGetChildSubObjects(childObjects);
                    }
                }
                // The effective and default reserve and feeder types come last and pass through
                // the same resource and named checks.
                if (((_fieldEffectiveDefaultReserveType != null) 
                            && (_fieldEffectiveDefaultReserveType.IsResourceObject == false))) {
                    if (((_fieldEffectiveDefaultReserveType.IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldEffectiveDefaultReserveType)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldEffectiveDefaultFeederType != null) 
                            && (_fieldEffectiveDefaultFeederType.IsResourceObject == false))) {
                    if (((_fieldEffectiveDefaultFeederType.IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldEffectiveDefaultFeederType)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldDefaultFeederType != null) 
                            && (_fieldDefaultFeederType.IsResourceObject == false))) {
                    if (((_fieldDefaultFeederType.IsNamedObject == false))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldDefaultFeederType)).InternalGetChildSubObjects(childObjects);
                    }
                }
                // The hook runs after all members, so any entries it appends come after those
                // added by the children.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception e) {
                // Logged at Error level and rethrown, so entries appended before the failure
                // remain in the caller's list.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}

#pragma warning restore 1591
