/*
 * Gives ClusterJob the lookup and traversal operations its proxy base class expects: finding an
 * object by server id, collecting reachable server objects with their depth, collecting nested sub
 * objects, and testing whether an id occurs below this job. Each operation walks the same members
 * in a fixed order: the job itself, the setup reference, the composite members such as the job and
 * recipe collections, the folder, inventory and restriction references, then comments and external
 * links. Each single reference is held as a coupler that carries the id, plus a field that caches
 * the resolved object. The find and traversal methods resolve a coupler lazily through
 * ObjectInstanceHelper and store the result, so calling them changes that cache. Each long-based
 * method hands the remaining work to an On... hook at the end, and logs then rethrows any
 * exception.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// The class ClusterJob contains jobs.
/// </summary>
public sealed partial class ClusterJob : 
    ServerObjectBase, // For derived classes of ObjectInstanceBase.
    IReferableNamedObject
{
    #region User-Extension
    #region InternalFindServerObject

    /// <summary>
    /// Tries to find a server type object with given id. Returns <value>null</value> if not found.
    /// </summary>
    /// <param name="nServerObjectId">Server id.</param>
    /// <returns>The found object.</returns>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
    {
        // Checks run in a fixed order and the first match wins. If two members ever reported the
        // same id, the one earlier in this sequence would be returned.
        try
        {
            // Holds the result of each delegated search. It stays null when a member is absent or
            // reports no match.
            IObject foundServerObject = null;

            // Compare the object Id.
            if (OID_Long == nServerObjectId)
            {
                // The job's own id is compared first, so a request for the job returns this
                // instance without touching any member.
                return this;
            }
            // Compare coupler.Oid.
            if (_fieldSetupRefId.IsLoaded && (_fieldSetupRefId.OID == nServerObjectId))
            {
                // A coupler is compared only when IsLoaded is true, so a coupler holding no id
                // never matches. The coupler carries just the id. The object is resolved on the
                // first match and cached in _fieldSetupRef, so later lookups and the traversal
                // methods reuse that instance instead of asking the helper again.
                if (_fieldSetupRef == null)
                {             
                    // Retrieve the loaded object.
                    _fieldSetupRef =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
                }
                // Each successful coupler match is logged with the resolved object's type. Matches
                // found inside composite members return without a log line from this method.
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetupRef.ObjectType);
                // Only the referenced object's own id is compared here. The search does not
                // descend into the setup, so objects nested under it are not found through this
                // job.
                return _fieldSetupRef;
            }

            // A null composite member is skipped and is not loaded. A present member is searched
            // through its own InternalFindServerObject, so how deep the search goes inside the
            // member is decided there.
            if (_fieldJobs != null)
            {
                // The cast to InternalIObject reaches the internal search entry point that the
                // public member interface does not expose.
                foundServerObject = ((InternalIObject)_fieldJobs).InternalFindServerObject(nServerObjectId);
                // A null result means this member holds no match, so the search falls through to
                // the next member.
                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            // Every composite member uses the same skip-if-null, delegate, return-on-hit pattern.
            // Reordering these blocks changes which object wins if ids ever collide.
            if (_fieldCompMaxSetupCounts != null)
            {
                foundServerObject = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindServerObject(nServerObjectId);
                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            if (_fieldXMLClusterParams != null)
            {
                foundServerObject = ((InternalIObject)_fieldXMLClusterParams).InternalFindServerObject(nServerObjectId);
                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            if (_fieldXMLClusterKeyData != null)
            {
                foundServerObject = ((InternalIObject)_fieldXMLClusterKeyData).InternalFindServerObject(nServerObjectId);
                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            if (_fieldClusterRecipes != null)
            {
                foundServerObject = ((InternalIObject)_fieldClusterRecipes).InternalFindServerObject(nServerObjectId);
                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            if (_fieldRecipesInAllClusters != null)
            {
                foundServerObject = ((InternalIObject)_fieldRecipesInAllClusters).InternalFindServerObject(nServerObjectId);
                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            if (_fieldRecipesInclusive != null)
            {
                foundServerObject = ((InternalIObject)_fieldRecipesInclusive).InternalFindServerObject(nServerObjectId);
                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            if (_fieldRecipesExclusive != null)
            {
                foundServerObject = ((InternalIObject)_fieldRecipesExclusive).InternalFindServerObject(nServerObjectId);
                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            // Compare coupler.Oid.
            if (_fieldJobFolderId.IsLoaded && (_fieldJobFolderId.OID == nServerObjectId))
            {
                // The job, recipe, setup and table folder couplers each use the same
                // resolve-and-cache step as the setup reference. Each resolves to a Folder stored
                // in its own field, so the four folders stay separate instances even though they
                // share a type.
                if (_fieldJobFolder == null)
                {             
                    // Retrieve the loaded object.
                    _fieldJobFolder =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldJobFolderId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldJobFolder.ObjectType);
                return _fieldJobFolder;
            }
            // Compare coupler.Oid.
            if (_fieldRecipeFolderId.IsLoaded && (_fieldRecipeFolderId.OID == nServerObjectId))
            {
                if (_fieldRecipeFolder == null)
                {             
                    // Retrieve the loaded object.
                    _fieldRecipeFolder =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldRecipeFolderId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRecipeFolder.ObjectType);
                return _fieldRecipeFolder;
            }
            // Compare coupler.Oid.
            if (_fieldSetupFolderId.IsLoaded && (_fieldSetupFolderId.OID == nServerObjectId))
            {
                if (_fieldSetupFolder == null)
                {             
                    // Retrieve the loaded object.
                    _fieldSetupFolder =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldSetupFolderId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetupFolder.ObjectType);
                return _fieldSetupFolder;
            }
            // Compare coupler.Oid.
            if (_fieldTableFolderId.IsLoaded && (_fieldTableFolderId.OID == nServerObjectId))
            {
                if (_fieldTableFolder == null)
                {             
                    // Retrieve the loaded object.
                    _fieldTableFolder =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldTableFolderId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldTableFolder.ObjectType);
                return _fieldTableFolder;
            }
            // Compare coupler.Oid.
            if (_fieldInventoryId.IsLoaded && (_fieldInventoryId.OID == nServerObjectId))
            {
                // The inventory coupler resolves to an Inventory object and is cached like the
                // folders.
                if (_fieldInventory == null)
                {             
                    // Retrieve the loaded object.
                    _fieldInventory =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldInventory.ObjectType);
                return _fieldInventory;
            }
            // Compare coupler.Oid.
            if (_fieldRestrictionId.IsLoaded && (_fieldRestrictionId.OID == nServerObjectId))
            {
                // The restriction coupler resolves to an OptRestrictions object, the last single
                // reference checked before comments and external links.
                if (_fieldRestriction == null)
                {             
                    // Retrieve the loaded object.
                    _fieldRestriction =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRestriction.ObjectType);
                return _fieldRestriction;
            }
            // Comments and external links are searched after every single reference, so their
            // contents are reached only when none of the couplers matched.
            if (_fieldComments != null)
            {
                foundServerObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            if (_fieldExternalLinks != null)
            {
                foundServerObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);                if (foundServerObject != null)
                {
                    return foundServerObject;
                }
            }
            // The hook runs only when nothing in the fixed member list matched. Its return value,
            // which may be null, is the method's result, and null tells the caller the id is not
            // under this job.
            foundServerObject = OnInternalFindServerObject(nServerObjectId);
            return foundServerObject;
        }
        catch (Exception ex)
        {
            // The exception is logged at error level and rethrown with a bare throw, which keeps
            // the original stack trace for the caller.
            Logger.DoLog("ClusterJob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    #endregion
    #region InternalGetChildServerObjects

    /// <summary>
    /// Gets all child server typed objects recursively.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Only retrieve loaded objects, i.e. don't load from server database.</param>
    /// <param name="nHierarchyLevel">The aggregation graph level we are one the object.</param>
    /// <param name="dictServerObjects">The dictionary into which to collect our direct or indirect subobjects.</param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
        // Callers pass one dictionary down every recursive call, so it accumulates the whole
        // reachable graph. nHierarchyLevel is a value parameter, so the increment below affects
        // only this call. For example, a call with level 0 stores the setup and folders found here
        // at level 1.
        try
        {
            // Increase hierarchy level.
            ++nHierarchyLevel;

            // --- Cyclic reference handling for 1:1 composite. 
            if (!bOnlyIncludeLoaded && (_fieldSetupRef == null) && (_fieldSetupRefId.IsLoaded))
            {
                // Unless bOnlyIncludeLoaded is set, a coupler that holds an id but has no cached
                // object is resolved now, and the object is kept in the field. With
                // bOnlyIncludeLoaded true, an unresolved reference is skipped, so nothing below it
                // is collected.
                _fieldSetupRef =
                    ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
            }
            
            // A referenced object is added and walked only when it reports IsServerObject. Other
            // referenced objects are ignored together with everything beneath them.
            if (_fieldSetupRef != null)
            {
                // If the referenced object is from the server, add it to our recursive list.
                if (_fieldSetupRef.IsServerObject)
                {
                    // ContainsKey prevents the ArgumentException that Dictionary.Add throws on a
                    // duplicate key. An object reached twice keeps the level from its first visit;
                    // for example, level 1 stays even if the object is met again at level 3.
                    if (!dictServerObjects.ContainsKey(_fieldSetupRef))
                    {
                        dictServerObjects.Add(_fieldSetupRef, nHierarchyLevel);
                    }
                    // Now recurse on the aggregated object.
                    ((InternalIObject)_fieldSetupRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
            // Composite members are not added to the dictionary by this method. They are only
            // recursed into with the same incremented level, and members flagged IsResourceObject
            // are skipped entirely.
            if (_fieldJobs != null && !_fieldJobs.IsResourceObject)
            {
                ((InternalIObject)_fieldJobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldCompMaxSetupCounts != null && !_fieldCompMaxSetupCounts.IsResourceObject)
            {
                ((InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldXMLClusterParams != null && !_fieldXMLClusterParams.IsResourceObject)
            {
                ((InternalIObject)_fieldXMLClusterParams).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldXMLClusterKeyData != null && !_fieldXMLClusterKeyData.IsResourceObject)
            {
                ((InternalIObject)_fieldXMLClusterKeyData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldClusterRecipes != null && !_fieldClusterRecipes.IsResourceObject)
            {
                ((InternalIObject)_fieldClusterRecipes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldRecipesInAllClusters != null && !_fieldRecipesInAllClusters.IsResourceObject)
            {
                ((InternalIObject)_fieldRecipesInAllClusters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldRecipesInclusive != null && !_fieldRecipesInclusive.IsResourceObject)
            {
                ((InternalIObject)_fieldRecipesInclusive).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldRecipesExclusive != null && !_fieldRecipesExclusive.IsResourceObject)
            {
                ((InternalIObject)_fieldRecipesExclusive).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            // --- Cyclic reference handling for 1:1 composite. 
            if (!bOnlyIncludeLoaded && (_fieldJobFolder == null) && (_fieldJobFolderId.IsLoaded))
            {
                // Each folder reference follows the same pattern as the setup: resolve if allowed,
                // record once if it is a server object, then recurse.
                _fieldJobFolder =
                    ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldJobFolderId);
            }
            
            if (_fieldJobFolder != null)
            {
                // If the referenced object is from the server, add it to our recursive list.
                if (_fieldJobFolder.IsServerObject)
                {
                    // The recursive call after this check runs whether or not the folder was
                    // already in the dictionary, so a shared object is walked again on every visit
                    // to it.
                    if (!dictServerObjects.ContainsKey(_fieldJobFolder))
                    {
                        dictServerObjects.Add(_fieldJobFolder, nHierarchyLevel);
                    }
                    // Now recurse on the aggregated object.
                    ((InternalIObject)_fieldJobFolder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
            // --- Cyclic reference handling for 1:1 composite. 
            if (!bOnlyIncludeLoaded && (_fieldRecipeFolder == null) && (_fieldRecipeFolderId.IsLoaded))
            {
                _fieldRecipeFolder =
                    ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldRecipeFolderId);
            }
            
            if (_fieldRecipeFolder != null)
            {
                // If the referenced object is from the server, add it to our recursive list.
                if (_fieldRecipeFolder.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldRecipeFolder))
                    {
                        dictServerObjects.Add(_fieldRecipeFolder, nHierarchyLevel);
                    }
                    // Now recurse on the aggregated object.
                    ((InternalIObject)_fieldRecipeFolder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
            // --- Cyclic reference handling for 1:1 composite. 
            if (!bOnlyIncludeLoaded && (_fieldSetupFolder == null) && (_fieldSetupFolderId.IsLoaded))
            {
                _fieldSetupFolder =
                    ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldSetupFolderId);
            }
            
            if (_fieldSetupFolder != null)
            {
                // If the referenced object is from the server, add it to our recursive list.
                if (_fieldSetupFolder.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldSetupFolder))
                    {
                        dictServerObjects.Add(_fieldSetupFolder, nHierarchyLevel);
                    }
                    // Now recurse on the aggregated object.
                    ((InternalIObject)_fieldSetupFolder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
            // --- Cyclic reference handling for 1:1 composite. 
            if (!bOnlyIncludeLoaded && (_fieldTableFolder == null) && (_fieldTableFolderId.IsLoaded))
            {
                _fieldTableFolder =
                    ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldTableFolderId);
            }
            
            if (_fieldTableFolder != null)
            {
                // If the referenced object is from the server, add it to our recursive list.
                if (_fieldTableFolder.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldTableFolder))
                    {
                        dictServerObjects.Add(_fieldTableFolder, nHierarchyLevel);
                    }
                    // Now recurse on the aggregated object.
                    ((InternalIObject)_fieldTableFolder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
            // --- Cyclic reference handling for 1:1 composite. 
            if (!bOnlyIncludeLoaded && (_fieldInventory == null) && (_fieldInventoryId.IsLoaded))
            {
                // The inventory reference is resolved as an Inventory and treated like the
                // folders.
                _fieldInventory =
                    ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
            }
            
            if (_fieldInventory != null)
            {
                // If the referenced object is from the server, add it to our recursive list.
                if (_fieldInventory.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldInventory))
                    {
                        dictServerObjects.Add(_fieldInventory, nHierarchyLevel);
                    }
                    // Now recurse on the aggregated object.
                    ((InternalIObject)_fieldInventory).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
            // --- Cyclic reference handling for 1:1 composite. 
            if (!bOnlyIncludeLoaded && (_fieldRestriction == null) && (_fieldRestrictionId.IsLoaded))
            {
                // The restriction reference is resolved as OptRestrictions and treated like the
                // folders.
                _fieldRestriction =
                    ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
            }
            
            if (_fieldRestriction != null)
            {
                // If the referenced object is from the server, add it to our recursive list.
                if (_fieldRestriction.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldRestriction))
                    {
                        dictServerObjects.Add(_fieldRestriction, nHierarchyLevel);
                    }
                    // Now recurse on the aggregated object.
                    ((InternalIObject)_fieldRestriction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
            // Comments and external links follow the composite rule: they are recursed into unless
            // they are resource objects, and they are never added to the dictionary here.
            if (_fieldComments != null && !_fieldComments.IsResourceObject)
            {
                ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
            {
                ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            // The hook receives the already incremented level and the shared dictionary. Anything
            // it adds sits at the same depth as this job's direct references.
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
            // The exception is logged at error level and rethrown with its stack trace intact.
            Logger.DoLog("ClusterJob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    #endregion
    #region InternalGetChildSubObjects

    /// <summary>
    /// Gets all child sub objects recursively.
    /// </summary>
    /// <param name="childObjects">The list to which add all recursively found sub objects.</param>
    public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
    {
        // Only composite members are visited in this walk. The setup, folder, inventory and
        // restriction references are never visited, and nothing is loaded or resolved here.
        try
        {
            // A member is skipped when it is null, a resource object or a named object. Named
            // objects and everything beneath them are therefore left out of the list gathered
            // through this job.
            if (_fieldJobs != null && !_fieldJobs.IsResourceObject && !_fieldJobs.IsNamedObject)
            {
                ((InternalIObject)_fieldJobs).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldCompMaxSetupCounts != null && !_fieldCompMaxSetupCounts.IsResourceObject && !_fieldCompMaxSetupCounts.IsNamedObject)
            {
                ((InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldXMLClusterParams != null && !_fieldXMLClusterParams.IsResourceObject && !_fieldXMLClusterParams.IsNamedObject)
            {
                ((InternalIObject)_fieldXMLClusterParams).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldXMLClusterKeyData != null && !_fieldXMLClusterKeyData.IsResourceObject && !_fieldXMLClusterKeyData.IsNamedObject)
            {
                ((InternalIObject)_fieldXMLClusterKeyData).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldClusterRecipes != null && !_fieldClusterRecipes.IsResourceObject && !_fieldClusterRecipes.IsNamedObject)
            {
                ((InternalIObject)_fieldClusterRecipes).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldRecipesInAllClusters != null && !_fieldRecipesInAllClusters.IsResourceObject && !_fieldRecipesInAllClusters.IsNamedObject)
            {
                ((InternalIObject)_fieldRecipesInAllClusters).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldRecipesInclusive != null && !_fieldRecipesInclusive.IsResourceObject && !_fieldRecipesInclusive.IsNamedObject)
            {
                ((InternalIObject)_fieldRecipesInclusive).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldRecipesExclusive != null && !_fieldRecipesExclusive.IsResourceObject && !_fieldRecipesExclusive.IsNamedObject)
            {
                ((InternalIObject)_fieldRecipesExclusive).InternalGetChildSubObjects(childObjects);
            }
            // Comments and external links pass through the same three-part filter as the other
            // composite members.
            if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
            {
                ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
            {
                ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
            }
            // The hook runs after all members, so anything it appends follows their entries in
            // list order.
            OnInternalGetChildSubObjects(childObjects);
        }
        catch (Exception ex)
        {
            // The exception is logged at error level and rethrown unchanged.
            Logger.DoLog("ClusterJob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    #endregion
    #region InternalIsReferencedInHierarchy

    /// <summary>
    /// Determines if the given object Id is referenced in hierarchy.
    /// </summary>
    /// <param name="nOid">Object Id to check.</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
        // Widening int to long is lossless, so this overload gives the same answer as the long
        // version for any int id.
        return InternalIsReferencedInHierarchy((long) nOid);
    }

    /// <summary>
    /// Determines if the given object Id is referenced in hierarchy.
    /// </summary>
    /// <param name="nOid">Object Id to check.</param>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
        // This check looks only at objects already cached in fields, unlike
        // InternalFindServerObject, which also compares coupler ids. An id held only in an
        // unresolved coupler is not found here unless the hook reports it.
        try
        {
            // The job's own id counts as referenced, so asking about the job itself returns true
            // at once.
            if (OID_Long == nOid)
            {
                return true;
            }
            // For each non-null member, the member's own OID_Long is compared first, and then the
            // search recurses into it. Unlike the find method, this also descends into the setup
            // and folder references.
            if (_fieldSetupRef != null)
            {
                if (_fieldSetupRef.OID_Long == nOid)
                {
                    return true;
                }
                // The recursion goes through the member's own InternalIsReferencedInHierarchy. A
                // true anywhere below it ends the whole search immediately.
                if (((InternalIObject)_fieldSetupRef).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            // Composite members use the same two-step test: their own id first, then their
            // subtree.
            if (_fieldJobs != null)
            {
                if (_fieldJobs.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldJobs).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldCompMaxSetupCounts != null)
            {
                if (_fieldCompMaxSetupCounts.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldCompMaxSetupCounts).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldXMLClusterParams != null)
            {
                if (_fieldXMLClusterParams.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldXMLClusterParams).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldXMLClusterKeyData != null)
            {
                if (_fieldXMLClusterKeyData.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldXMLClusterKeyData).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldClusterRecipes != null)
            {
                if (_fieldClusterRecipes.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldClusterRecipes).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldRecipesInAllClusters != null)
            {
                if (_fieldRecipesInAllClusters.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldRecipesInAllClusters).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldRecipesInclusive != null)
            {
                if (_fieldRecipesInclusive.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldRecipesInclusive).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldRecipesExclusive != null)
            {
                if (_fieldRecipesExclusive.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldRecipesExclusive).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            // The folder, inventory and restriction fields are consulted only if a find or
            // traversal call has already resolved and cached them. Otherwise they are null and
            // skipped.
            if (_fieldJobFolder != null)
            {
                if (_fieldJobFolder.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldJobFolder).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldRecipeFolder != null)
            {
                if (_fieldRecipeFolder.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldRecipeFolder).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldSetupFolder != null)
            {
                if (_fieldSetupFolder.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldSetupFolder).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldTableFolder != null)
            {
                if (_fieldTableFolder.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldTableFolder).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldInventory != null)
            {
                if (_fieldInventory.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldInventory).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldRestriction != null)
            {
                if (_fieldRestriction.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldRestriction).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            // Comments and external links are tested last among the members, matching their
            // position in the other three methods.
            if (_fieldComments != null)
            {
                if (_fieldComments.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            if (_fieldExternalLinks != null)
            {
                if (_fieldExternalLinks.OID_Long == nOid)
                {
                    return true;
                }
                if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            // Reached only when no member matched. The hook's answer becomes the result, so an
            // override can extend what counts as referenced.
            return OnInternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex)
        {
            // The exception is logged at error level and rethrown, so callers never receive a
            // false result in place of a failure.
            Logger.DoLog("ClusterJob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }
    #endregion
    #endregion
}
}
