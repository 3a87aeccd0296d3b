namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Architecture.Objects;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using LogLevel = Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    public partial class ElectricalEntityCapacitorPolarized
    {
        /// <summary>
        /// Searches internally for a given object
        /// Starting at this level.  Does not return self.
        /// </summary>
        /// <param name="nOid">object to find</param>
        /// <returns>The object found</returns>
        public override IObject InternalFindObject(int nOid)
        {
            // This object itself is returned when its OID matches. After that, children are
            // searched, Capacity first and then RatedVoltage, and the custom hook comes last. The
            // first hit wins.
            try
            {
                //in this object, check itself, then check all children.
                //check self
                if(this.OID == nOid)
                {
                    return this;
                }

                IObject objFound = null;

                // Check subobjects (& associations) here.
                if(_fieldCapacity != null)
                {
                    // The child's own search runs first. Its OID is compared directly only if that
                    // search returns null.
                    objFound = _fieldCapacity.InternalFindObject(nOid);
                    if(objFound != null) return objFound;
                    if(((IObject)_fieldCapacity).OID == nOid)
                    {
                        return _fieldCapacity;
                    }
                }
                if(_fieldRatedVoltage != null)
                {
                    objFound = _fieldRatedVoltage.InternalFindObject(nOid);
                    if(objFound != null) return objFound;
                    if(((IObject)_fieldRatedVoltage).OID == nOid)
                    {
                        return _fieldRatedVoltage;
                    }
                }
                
                // Reached only when neither this object nor its two fields match.
                objFound = OnInternalFindObject(nOid);
                return objFound;
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalFindObject(): Got exception!", LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches internally for a given object
        /// Starting at this level.  Does not return self.
        /// Performs a deep search on subobjects.
        /// </summary>
        /// <param name="nOid">object to find</param>
        /// <returns>The object found</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Same order as InternalFindObject, but each child is searched with the deep variant.
            try
            {
                IObject objFound = null;

                //in this object, check itself, then check all children.
                //check self
                if(this.OID == nOid)
                {
                    return this;
                }

                // Check subobjects (& associations) here.
                if(_fieldCapacity != null)
                {
                    objFound = _fieldCapacity.InternalFindObjectDeep(nOid);
                    if(objFound != null) return objFound;
                    if(((IObject)_fieldCapacity).OID == nOid)
                    {
                        return _fieldCapacity;
                    }
                }
                if(_fieldRatedVoltage != null)
                {
                    objFound = _fieldRatedVoltage.InternalFindObjectDeep(nOid);
                    if(objFound != null) return objFound;
                    if(((IObject)_fieldRatedVoltage).OID == nOid)
                    {
                        return _fieldRatedVoltage;
                    }
                }
                
                objFound = OnInternalFindObjectDeep(nOid);
                return objFound;
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalFindObjectDeep(): Got exception!", LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Attempts to find a proxy object based on the server object id passed in 
        /// Does not search the subobjects for the object with the oid.
        /// </summary>
        /// <returns>object with the oid</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // This object's own ids are never compared here. The search goes only through the
                // children and the custom hook.
                IObject objFound = null;

                // Check subobjects (& associations) here.
                if(_fieldCapacity != null)
                {
                    objFound = _fieldCapacity.InternalFindServerObject(nServerObjectId);
                    if(objFound != null) return objFound;
                }
                if(_fieldRatedVoltage != null)
                {
                    objFound = _fieldRatedVoltage.InternalFindServerObject(nServerObjectId);
                    if(objFound != null) return objFound;
                }
                
                objFound = OnInternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalFindServerObject(): Got exception!", LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Worker method for GetChildServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True if only already loaded objeccts shoul be collected.
        /// This *MUST* be set to true for processing notifications.
        /// The reason for this is that a non-loaded object may not have an OID assigned yet,
        /// Thus is cannot be found when a notification needs to find the oid of it to perform some actions.
        /// </param>
        /// <param name="nHierarchyLevel">current depth level in the hierarchy</param>
        /// <param name="dictServerObjects">the dictionary of server objects to which we will
        /// add objects we find in this class</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are visited one level deeper. For example, a call at level 2 passes 3
                // to Capacity, RatedVoltage and the hook. This object does not add itself.
                int nNewLevel = nHierarchyLevel + 1;

                // Add subobjects (& associations) here.
                if(_fieldCapacity != null && _fieldCapacity.IsResourceObject == false)
                {
                    // Resource objects are skipped because they are shared and not owned by this
                    // branch.
                    _fieldCapacity.InternalGetChildServerObjects(bOnlyIncludeLoaded, nNewLevel, dictServerObjects);
                }
                if(_fieldRatedVoltage != null && _fieldRatedVoltage.IsResourceObject == false)
                {
                    _fieldRatedVoltage.InternalGetChildServerObjects(bOnlyIncludeLoaded, nNewLevel, dictServerObjects);
                }

                // The custom hook receives the incremented level, just as the fields do.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nNewLevel, dictServerObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalGetChildServerObjects(): Got exception!", LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Worker method for GetChildSubObjects.
        /// </summary>
        /// <param name="childObjects">list to which worker method will add child objects that need to have ther event handlers attached.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added, and it is added before its children.
                childObjects.Add(this);
                // Add objects that may potentially need to have event handlers attached.
                if(_fieldCapacity != null && _fieldCapacity.IsResourceObject == false && _fieldCapacity.IsNamedObject == false)
                {
                    // Named and resource children are not descended into, so their handlers are
                    // not gathered from this branch.
                    _fieldCapacity.InternalGetChildSubObjects(childObjects);
                }
                if(_fieldRatedVoltage != null && _fieldRatedVoltage.IsResourceObject == false && _fieldRatedVoltage.IsNamedObject == false)
                {
                    _fieldRatedVoltage.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalGetChildSubObjects(): Got exception!", LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Determines if the given objectId is referenced in this branch of hierarchy.
        /// This is used by e.g. the temporary->real oid resolution algorithm to determine
        /// if an oid is part of the branch of a root object.
        /// This method searches objects of the hierarchy all the way to the leaf-most object.
        /// As soon as one object in the branch is true, true will be returned.
        /// </summary>
        /// <returns>true if found, false otherwise.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                //in this object, check itself, then check all children.
                //check self
                if(this.OID == nOid)
                {
                    // A match on this object ends the search before any child is visited.
                    return true;
                }

                // Check subobjects (& associations) here.
                if(_fieldCapacity != null)
                {
                    if(_fieldCapacity.InternalIsReferencedInHierarchy(nOid)) return true;
                    if((_fieldCapacity as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                if(_fieldRatedVoltage != null)
                {
                    if(_fieldRatedVoltage.InternalIsReferencedInHierarchy(nOid)) return true;
                    if((_fieldRatedVoltage as IObject).OID == nOid)
                    {
                        return true;
                    }
                }

                // False unless the custom hook finds the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.InternalIsReferencedInHierarchy(): Got exception!", LogLevel.Error, e);
                throw;
            }
        }
    }
}
