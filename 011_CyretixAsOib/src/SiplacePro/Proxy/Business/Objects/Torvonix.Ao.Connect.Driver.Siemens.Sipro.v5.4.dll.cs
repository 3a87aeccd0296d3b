/*
 * Walks the object graph below a ClusterJob in three ways. It gathers reachable server objects
 * into a dictionary keyed by object, with a hierarchy level as the value. It gathers sub objects
 * into a caller-supplied list, and it tests whether a given OID occurs anywhere beneath the job.
 * The single references (setup, four folders, inventory, restriction) sit in fields that
 * InternalGetChildServerObjects may fill from their id couplers, so later calls to the other two
 * methods can see references the first walk resolved. The other fields are only followed when
 * already present and not resource objects. Each method finishes with an On... hook for extra
 * members, and logs then rethrows any exception.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Common.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Runtime.Versioning;
    using System.Security.Permissions;

    public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Adds every reachable server object to dictServerObjects with the level at which it was
        /// first met, then recurses into it. When bOnlyIncludeLoaded is true, only references
        /// already held in fields are followed. When it is false, missing single references are
        /// resolved from their ids where those ids report IsLoaded. The dictionary is shared across
        /// the whole recursion and is filled in place, so the caller owns it and reads the result
        /// from it.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment changes only this call's copy of the parameter, so every field
                // below is recorded at the same level, one deeper than the caller's. For example,
                // a call made with 0 registers the setup, the folders, the inventory and the
                // restriction at level 1.
                nHierarchyLevel++;
                // This reads as "not only-loaded and the reference is still null". With
                // bOnlyIncludeLoaded true, or with the field already set, no resolution is
                // attempted.
                if (!(bOnlyIncludeLoaded || (this._fieldSetupRef != null)))
                {
                    if (this._fieldSetupRefId.IsLoaded)
                    {
                        // The resolved setup is stored back into the field, so it stays set after
                        // this walk and later walks skip the resolution. An id that is not loaded
                        // leaves the field null, and the setup is then not visited at all.
                        this._fieldSetupRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(base.SessionInstance, this._fieldSetupRefId);
                    }
                }
                // Only references that report IsServerObject are recorded and descended into. Any
                // other referenced object is ignored here together with everything beneath it.
                if ((this._fieldSetupRef != null) && this._fieldSetupRef.IsServerObject)
                {
                    // Dictionary.Add throws on a duplicate key, so the check keeps the first level
                    // recorded for an object reached by more than one path. The recursion below
                    // still runs even when the object was already present.
                    if (!dictServerObjects.ContainsKey(this._fieldSetupRef))
                    {
                        dictServerObjects.Add(this._fieldSetupRef, nHierarchyLevel);
                    }
                    // The setup's own children are gathered by its own method, passing the level
                    // already incremented here.
                    this._fieldSetupRef.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // These fields are not added to the dictionary themselves. Only what their own
                // InternalGetChildServerObjects reports is added, and a field that is a resource
                // object is skipped completely.
                if ((this._fieldJobs != null) && !this._fieldJobs.IsResourceObject)
                {
                    this._fieldJobs.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldCompMaxSetupCounts != null) && !this._fieldCompMaxSetupCounts.IsResourceObject)
                {
                    this._fieldCompMaxSetupCounts.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldXMLClusterParams != null) && !this._fieldXMLClusterParams.IsResourceObject)
                {
                    this._fieldXMLClusterParams.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldXMLClusterKeyData != null) && !this._fieldXMLClusterKeyData.IsResourceObject)
                {
                    this._fieldXMLClusterKeyData.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldClusterRecipes != null) && !this._fieldClusterRecipes.IsResourceObject)
                {
                    this._fieldClusterRecipes.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldRecipesInAllClusters != null) && !this._fieldRecipesInAllClusters.IsResourceObject)
                {
                    this._fieldRecipesInAllClusters.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldRecipesInclusive != null) && !this._fieldRecipesInclusive.IsResourceObject)
                {
                    this._fieldRecipesInclusive.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldRecipesExclusive != null) && !this._fieldRecipesExclusive.IsResourceObject)
                {
                    this._fieldRecipesExclusive.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The job folder follows the same resolve, record and recurse pattern as the setup
                // reference. It is resolved as a Folder from its own id.
                if (!(bOnlyIncludeLoaded || (this._fieldJobFolder != null)))
                {
                    if (this._fieldJobFolderId.IsLoaded)
                    {
                        this._fieldJobFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(base.SessionInstance, this._fieldJobFolderId);
                    }
                }
                if ((this._fieldJobFolder != null) && this._fieldJobFolder.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(this._fieldJobFolder))
                    {
                        dictServerObjects.Add(this._fieldJobFolder, nHierarchyLevel);
                    }
                    this._fieldJobFolder.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The recipe folder is resolved separately from the job folder. If both resolve to
                // the same object, the ContainsKey check records it once, at this level.
                if (!(bOnlyIncludeLoaded || (this._fieldRecipeFolder != null)))
                {
                    if (this._fieldRecipeFolderId.IsLoaded)
                    {
                        this._fieldRecipeFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(base.SessionInstance, this._fieldRecipeFolderId);
                    }
                }
                if ((this._fieldRecipeFolder != null) && this._fieldRecipeFolder.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(this._fieldRecipeFolder))
                    {
                        dictServerObjects.Add(this._fieldRecipeFolder, nHierarchyLevel);
                    }
                    this._fieldRecipeFolder.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The setup folder uses the same pattern. It is only resolved when loading is
                // allowed and its id reports IsLoaded.
                if (!(bOnlyIncludeLoaded || (this._fieldSetupFolder != null)))
                {
                    if (this._fieldSetupFolderId.IsLoaded)
                    {
                        this._fieldSetupFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(base.SessionInstance, this._fieldSetupFolderId);
                    }
                }
                if ((this._fieldSetupFolder != null) && this._fieldSetupFolder.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(this._fieldSetupFolder))
                    {
                        dictServerObjects.Add(this._fieldSetupFolder, nHierarchyLevel);
                    }
                    this._fieldSetupFolder.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The table folder uses the same pattern. It is the last of the four Folder
                // references.
                if (!(bOnlyIncludeLoaded || (this._fieldTableFolder != null)))
                {
                    if (this._fieldTableFolderId.IsLoaded)
                    {
                        this._fieldTableFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(base.SessionInstance, this._fieldTableFolderId);
                    }
                }
                if ((this._fieldTableFolder != null) && this._fieldTableFolder.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(this._fieldTableFolder))
                    {
                        dictServerObjects.Add(this._fieldTableFolder, nHierarchyLevel);
                    }
                    this._fieldTableFolder.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The inventory reference is resolved as an Inventory from its own id, then
                // recorded and recursed like the folders.
                if (!(bOnlyIncludeLoaded || (this._fieldInventory != null)))
                {
                    if (this._fieldInventoryId.IsLoaded)
                    {
                        this._fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(base.SessionInstance, this._fieldInventoryId);
                    }
                }
                if ((this._fieldInventory != null) && this._fieldInventory.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(this._fieldInventory))
                    {
                        dictServerObjects.Add(this._fieldInventory, nHierarchyLevel);
                    }
                    this._fieldInventory.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The restriction reference is resolved as OptRestrictions and handled like the
                // other single references.
                if (!(bOnlyIncludeLoaded || (this._fieldRestriction != null)))
                {
                    if (this._fieldRestrictionId.IsLoaded)
                    {
                        this._fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(base.SessionInstance, this._fieldRestrictionId);
                    }
                }
                if ((this._fieldRestriction != null) && this._fieldRestriction.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(this._fieldRestriction))
                    {
                        dictServerObjects.Add(this._fieldRestriction, nHierarchyLevel);
                    }
                    this._fieldRestriction.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Comments and external links come after the single references. They follow the
                // same non-resource rule as the earlier member fields and are never resolved from
                // an id.
                if ((this._fieldComments != null) && !this._fieldComments.IsResourceObject)
                {
                    this._fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldExternalLinks != null) && !this._fieldExternalLinks.IsResourceObject)
                {
                    this._fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the same incremented level and the same dictionary. Members it
                // handles therefore appear at the level of the fields above.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                // A failure leaves the dictionary partly filled and some fields possibly already
                // resolved. The bare throw keeps the original stack trace for the caller.
                Logger.DoLog("ClusterJob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Appends sub objects to the caller's list by delegating to each member field that is
        /// present, not a resource object and not a named object. No references are resolved here.
        /// The setup, folder, inventory and restriction references are not visited, so only the
        /// other fields and the hook contribute. The list is not cleared, so entries from earlier
        /// calls remain.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // A field that is a named object is skipped, together with anything its own method
                // would have added.
                if (((this._fieldJobs != null) && !this._fieldJobs.IsResourceObject) && !this._fieldJobs.IsNamedObject)
                {
                    this._fieldJobs.InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldCompMaxSetupCounts != null) && !this._fieldCompMaxSetupCounts.IsResourceObject) && !this._fieldCompMaxSetupCounts.IsNamedObject)
                {
                    this._fieldCompMaxSetupCounts.InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldXMLClusterParams != null) && !this._fieldXMLClusterParams.IsResourceObject) && !this._fieldXMLClusterParams.IsNamedObject)
                {
                    this._fieldXMLClusterParams.InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldXMLClusterKeyData != null) && !this._fieldXMLClusterKeyData.IsResourceObject) && !this._fieldXMLClusterKeyData.IsNamedObject)
                {
                    this._fieldXMLClusterKeyData.InternalGetChildSubObjects(childObjects);
                }
                // The recipe-related fields are handled in the same way as the fields before them,
                // one after another. Entries are appended in the order these checks appear.
                if (((this._fieldClusterRecipes != null) && !this._fieldClusterRecipes.IsResourceObject) && !this._fieldClusterRecipes.IsNamedObject)
                {
                    this._fieldClusterRecipes.InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldRecipesInAllClusters != null) && !this._fieldRecipesInAllClusters.IsResourceObject) && !this._fieldRecipesInAllClusters.IsNamedObject)
                {
                    this._fieldRecipesInAllClusters.InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldRecipesInclusive != null) && !this._fieldRecipesInclusive.IsResourceObject) && !this._fieldRecipesInclusive.IsNamedObject)
                {
                    this._fieldRecipesInclusive.InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldRecipesExclusive != null) && !this._fieldRecipesExclusive.IsResourceObject) && !this._fieldRecipesExclusive.IsNamedObject)
                {
                    this._fieldRecipesExclusive.InternalGetChildSubObjects(childObjects);
                }
                // Comments and external links close the built-in list. Whatever the hook adds
                // comes after them.
                if (((this._fieldComments != null) && !this._fieldComments.IsResourceObject) && !this._fieldComments.IsNamedObject)
                {
                    this._fieldComments.InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldExternalLinks != null) && !this._fieldExternalLinks.IsResourceObject) && !this._fieldExternalLinks.IsNamedObject)
                {
                    this._fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }
                // The hook runs last, so anything it appends follows the fields handled above.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                // The exception is logged with the method name and rethrown. The list may already
                // hold some appended entries when this happens.
                Logger.DoLog("ClusterJob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Returns true as soon as nOid equals this object's OID, or the OID of any non-null member
        /// field, or is found by that field's own hierarchy check. Fields are tested in a fixed
        /// order and the first match ends the search. Nothing is resolved here, so a reference
        /// whose field is still null is not searched, even if its id is loaded.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A match on the job itself is found before any field is examined.
                if (this.OID == nOid)
                {
                    return true;
                }
                // Each field's hierarchy is searched first and its own OID compared afterwards.
                // Either one yields true.
                if (this._fieldSetupRef != null)
                {
                    if (this._fieldSetupRef.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldSetupRef.OID == nOid)
                    {
                        return true;
                    }
                }
                // The remaining member fields are checked exactly like the setup reference. A null
                // field is simply passed over.
                if (this._fieldJobs != null)
                {
                    if (this._fieldJobs.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldJobs.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldCompMaxSetupCounts != null)
                {
                    if (this._fieldCompMaxSetupCounts.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldCompMaxSetupCounts.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldXMLClusterParams != null)
                {
                    if (this._fieldXMLClusterParams.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldXMLClusterParams.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldXMLClusterKeyData != null)
                {
                    if (this._fieldXMLClusterKeyData.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldXMLClusterKeyData.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldClusterRecipes != null)
                {
                    if (this._fieldClusterRecipes.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldClusterRecipes.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldRecipesInAllClusters != null)
                {
                    if (this._fieldRecipesInAllClusters.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldRecipesInAllClusters.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldRecipesInclusive != null)
                {
                    if (this._fieldRecipesInclusive.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldRecipesInclusive.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldRecipesExclusive != null)
                {
                    if (this._fieldRecipesExclusive.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldRecipesExclusive.OID == nOid)
                    {
                        return true;
                    }
                }
                // The folder references only take part if they were already resolved, for example
                // by an earlier InternalGetChildServerObjects walk with bOnlyIncludeLoaded false.
                if (this._fieldJobFolder != null)
                {
                    if (this._fieldJobFolder.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldJobFolder.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldRecipeFolder != null)
                {
                    if (this._fieldRecipeFolder.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldRecipeFolder.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldSetupFolder != null)
                {
                    if (this._fieldSetupFolder.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldSetupFolder.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldTableFolder != null)
                {
                    if (this._fieldTableFolder.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldTableFolder.OID == nOid)
                    {
                        return true;
                    }
                }
                // The inventory and restriction references follow the same rule. They are searched
                // only when their fields are already set.
                if (this._fieldInventory != null)
                {
                    if (this._fieldInventory.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldInventory.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldRestriction != null)
                {
                    if (this._fieldRestriction.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldRestriction.OID == nOid)
                    {
                        return true;
                    }
                }
                // Comments and external links are the last built-in fields checked before the
                // hook.
                if (this._fieldComments != null)
                {
                    if (this._fieldComments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldComments.OID == nOid)
                    {
                        return true;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldExternalLinks.OID == nOid)
                    {
                        return true;
                    }
                }
                // When no built-in field matches, the result comes from the hook. It decides for
                // any members that are not covered above.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                // The error is logged under this method's name and rethrown unchanged, so callers
                // never receive a false result in place of the exception.
                Logger.DoLog("ClusterJob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }
    }
}
